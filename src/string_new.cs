/*
 * String segment that chains and cleans itself up: a frontcheck-tagged object spawns the next
 * telyap here, and a backcheck-tagged object destroys annetel.
 */
using UnityEngine;

public class string_new : MonoBehaviour
{
    public bool touch;
   public GameObject annetel;
    public Rigidbody2D telyap;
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
            Instantiate(telyap, new Vector2(transform.position.x, transform.position.y), Quaternion.Euler(0, 0, 0));
            

        }
        if (collision.gameObject.tag.Equals("backcheck"))
        {
            Destroy(annetel);
        }
    }
}
