/*
 * Chains backgrounds: whenever an object tagged frontcheck enters this trigger, a copy of new_back
 * spawns at this object's position.
 */
using UnityEngine;

public class background_new : MonoBehaviour
{
    public Rigidbody2D new_back;

    void Start()
    {
        
    }

    
    void Update()
    {
       
    }
    void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.tag.Equals("frontcheck"))
        {
            Instantiate(new_back, new Vector2(transform.position.x, transform.position.y), Quaternion.Euler(0, 0, 0));
        }
    }
}
