/*
 * Spawns one random string pattern at this object's position when created, picking from the first
 * four prefabs or, once the score passes 50, from all eight.
 */
using UnityEngine;

public class string_parent : MonoBehaviour {
    public GameObject circle;
    int lvl;
    public Rigidbody2D telcikyap;
    public Rigidbody2D tel1;
    public Rigidbody2D tel2;
    public Rigidbody2D tel3;
    public Rigidbody2D tel4;
    public Rigidbody2D tel5;
    public Rigidbody2D tel6;
    public Rigidbody2D tel7;
    public Rigidbody2D tel8;
    public float telno;

    void Start () {
        if(circle.GetComponent<circle_main>().score>50)
        {
            lvl = 8;
        }
        else
        {
            lvl = 4;
        }
        // telno falls between 0 and lvl and picks a prefab by band: with lvl 4, 0.5 gives tel1,
        // 2.5 gives tel3 and 3.9 gives tel4. tel1's band is 1.1 wide, while the top band is 0.9
        // wide.
        telno = Random.value * lvl;
        if(telno<1.1f)
        {
            telcikyap = tel1;
        }
        else if (telno < 2.1f)
        {
            telcikyap = tel2;
        }
        else if (telno < 3.1f)
        {
            telcikyap = tel3;
        }
        else if (telno < 4.1f)
        {
            telcikyap = tel4;
        }
        else if (telno < 5.1f)
        {
            telcikyap = tel5;
        }
        else if (telno < 6.1f)
        {
            telcikyap = tel6;
        }
        else if (telno < 7.1f)
        {
            telcikyap = tel7;
        }
        else if (telno < 8.1f)
        {
            telcikyap = tel8;
        }

        // Runs once per instance, so each string_parent creates exactly one pattern.
        Instantiate(telcikyap, new Vector2(transform.position.x, transform.position.y), Quaternion.Euler(0, 0, 0));
    }
	
	
	void Update () {
		 
	}
}
