/*
 * Camera follows halka along x only, keeping its own y and z each frame.
 */
using UnityEngine;

public class camera : MonoBehaviour
{
    public GameObject halka;
    
    void Start()
    {
        
    }

    
    void Update()
    {
        GetComponent<Transform>().position = new Vector3(halka.GetComponent<Transform>().position.x, GetComponent<Transform>().position.y, GetComponent<Transform>().position.z);
    }
}
