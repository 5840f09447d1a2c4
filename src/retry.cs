/*
 * Retry button: releasing the mouse reloads SampleScene after raising omu.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class retry : MonoBehaviour
{
    public bool omu=false;
    

    void Start()
    {
        omu = false;
    }


    void Update()
    {

    }
    void OnMouseUp()
    {
        // omu lets circle_main destroy its ads before the reload.
        omu = true;
        SceneManager.LoadScene("SampleScene");
    }
}
