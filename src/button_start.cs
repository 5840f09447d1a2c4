/*
 * Start button that begins a run when clicked: it puts circle_main into play state 0, hides the
 * menu objects and shows the string base.
 */
using UnityEngine;

public class button_start : MonoBehaviour {
    public GameObject circle;
    public GameObject share;
    public GameObject string_base;
    public GameObject HOOP;
    public GameObject leaderboard;
    void Start () {
		
	}
	
	
	void Update () {
		 
	}
    private void OnMouseDown()
    {
        // State 0 is the value circle_main treats as playing, so its physics and scoring start
        // here.
        circle.GetComponent<circle_main>().state = 0;
        gameObject.SetActive(false);
        share.SetActive(false);
        HOOP.SetActive(false);
        leaderboard.SetActive(false);
        string_base.SetActive(true);
    }
}
