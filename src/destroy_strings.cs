/*
 * Removes this string object once an object tagged backcheck enters its trigger.
 */
using UnityEngine;

public class destroy_strings : MonoBehaviour
{
    void Start()
    {

    }

    void Update()
    {

    }

    void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.tag.Equals("backcheck"))
        {
            Destroy(gameObject);
        }
    }
}
