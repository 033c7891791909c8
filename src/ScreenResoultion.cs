/*
 * Records whether the display is widescreen or standard and, when start is set, saves that once as
 * PlayerPrefs screensize 1 or 0.
 */
using UnityEngine;

public class ScreenResoultion : MonoBehaviour {

    public float width;
	public float height;
	public float ratio;


	public bool widescreen;
	public bool standard;

	public bool start;
	public bool test1;
	public bool test2;

	public int screensize;
	


	// Use this for initialization
void Start () {
	
		width = Screen.currentResolution.width;
		height = Screen.currentResolution.height;
		// Example: 1920 by 1080 gives 1.78, above 1.7, so the screen counts as widescreen, while
		// 1024 by 768 gives 1.33, standard.
		ratio = width / height;


		screensize = PlayerPrefs.GetInt("screensize");
	}
	
	// Update is called once per frame
	void Update () {

		if (ratio > 1.7f) {
		
			widescreen = true;

		} else {

			standard = true;

		}


		// && binds before ||, so test1 alone forces this write every frame, even without start.
		if(widescreen && start || test1 )
		{

			PlayerPrefs.SetInt ("screensize", 1);
			start = false;
		}


		if(standard && start || test2 )
		{

			PlayerPrefs.SetInt ("screensize", 0);
			start = false;
		}
	}
}
