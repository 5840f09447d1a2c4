/*
 * Builds the sample scene in code: it creates the ball, buttons, camera, trigger checks,
 * background and string holder, then wires each script's fields to the objects it drives. Creation
 * order sets the order in which the frame loop starts and updates objects and the order in which
 * the status line lists them. The eight string pieces are kept out of the scene as templates.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds in code the scene that the game's editor would hold: the objects, their scripts and the
/// links between them.
/// </summary>
public static class SampleScene
{
    public static void Build()
    {
        GameObject ball = new GameObject("ball");
        ball.AddComponent<Rigidbody2D>();
        GameObject score = new GameObject("score");
        GameObject best = new GameObject("best");
        best.SetActive(false);
        GameObject hoop = new GameObject("hoop");
        GameObject start = new GameObject("start");
        GameObject share = new GameObject("share");
        share.AddComponent<share>();
        GameObject leaderboard = new GameObject("leaderboard");
        leaderboard.AddComponent<leaderb>();
        GameObject retry = new GameObject("retry");
        retry.AddComponent<retry>();
        new GameObject("camera").AddComponent<camera>().halka = ball;
        // Each check object carries a tag equal to its name and a collider, and Program's front
        // and back commands hand that collider to a target's OnTriggerEnter2D.
        Check("frontcheck");
        Check("backcheck");
        // Body turns gravity off, so the frame loop's physics leaves background and strings in
        // place unless they are given a velocity.
        Rigidbody2D background = Body(new GameObject("background"));
        background.gameObject.AddComponent<background_new>().new_back = background;
        background.gameObject.AddComponent<bg>();
        Rigidbody2D strings = Body(new GameObject("strings"));
        // While hidden, strings is neither started, moved nor found by name.
        strings.gameObject.SetActive(false);
        strings.gameObject.AddComponent<destroy_strings>();

        circle_main main = ball.AddComponent<circle_main>();
        main.best = best;
        main.retry_objj = retry;
        main.string_base = strings.gameObject;
        main.scorecu = score.AddComponent<Text>();
        button_start button = start.AddComponent<button_start>();
        button.circle = ball;
        button.share = share;
        button.string_base = strings.gameObject;
        button.HOOP = hoop;
        button.leaderboard = leaderboard;
        string_parent parent = strings.gameObject.AddComponent<string_parent>();
        parent.circle = ball;
        parent.tel1 = Tel("tel1", strings);
        parent.tel2 = Tel("tel2", strings);
        parent.tel3 = Tel("tel3", strings);
        parent.tel4 = Tel("tel4", strings);
        parent.tel5 = Tel("tel5", strings);
        parent.tel6 = Tel("tel6", strings);
        parent.tel7 = Tel("tel7", strings);
        parent.tel8 = Tel("tel8", strings);
    }

    static void Check(string tag)
    {
        new GameObject(tag) { tag = tag }.AddComponent<Collider2D>();
    }

    static Rigidbody2D Body(GameObject owner)
    {
        Rigidbody2D body = owner.AddComponent<Rigidbody2D>();
        body.gravityScale = 0;
        return body;
    }

    static Rigidbody2D Tel(string name, Rigidbody2D strings)
    {
        GameObject prefab = new GameObject(name) { tag = "tel" };
        // Taking each piece out of the scene right away keeps it from Find, the frame loop and the
        // status line, so it serves only as an Instantiate template whose clones keep the tel tag.
        Engine.scene.Remove(prefab);
        string_new line = prefab.AddComponent<string_new>();
        // annetel links the piece to itself, which Instantiate redirects to each clone, while
        // telyap keeps pointing at the shared strings body.
        line.annetel = prefab;
        line.telyap = strings;
        return Body(prefab);
    }
}
