/*
 * Shows twelve assigned objects one at a time, 0.2 seconds apart. Each frame's time is added to
 * appear, and every track whose threshold has been passed is switched on. back() zeroes the timer
 * and hides them all, so the sequence plays again from the start.
 */
using UnityEngine;

public class AnimateCanvas : MonoBehaviour {
	public float appear;
	public GameObject track1;
	public GameObject track2;
	public GameObject track3;
	public GameObject track4;
	public GameObject track5;
	public GameObject track6;
	public GameObject track7;
	public GameObject track8;
	public GameObject track9;
	public GameObject track10;
	public GameObject track11;
	public GameObject track12;
	// Use this for initialization
	void Awake () {
	
	}
	
	// Update is called once per frame
	void Update () {
		appear = appear + Time.deltaTime;
		
		// These are separate ifs, so one long frame that pushes appear past several thresholds
		// switches all of those tracks on in that frame.
		if(appear>0.2f)
		{
			track1.SetActive(true);
		}
		
		if(appear>0.4f)
		{
			track2.SetActive(true);
		}
		
		if(appear>0.6f)
		{
			track3.SetActive(true);
		}
		
		if(appear>0.8f)
		{
			track4.SetActive(true);
		}
		
		if(appear>1f)
		{
			track5.SetActive(true);
		}
		
		if(appear>1.2f)
		{
			track6.SetActive(true);
		}
		
		if(appear>1.4f)
		{
			track7.SetActive(true);
		}
		
		if(appear>1.6f)
		{
			track8.SetActive(true);
		}
		
		if(appear>1.8f)
		{
			track9.SetActive(true);
		}
		
		if(appear>2f)
		{
			track10.SetActive(true);
		}
		
		if(appear>2.2f)
		{
			track11.SetActive(true);
		}
		
		if(appear>2.4f)
		{
			track12.SetActive(true);
		}
	
	}
	
	public void back()
	{
		// The timer is reset before the hiding, so the next Update starts again with track1, shown
		// once appear passes 0.2.
		appear = 0.0f;
		
		track1.SetActive(false);
		track2.SetActive(false);
		track3.SetActive(false);
		track4.SetActive(false);
		track5.SetActive(false);
		track6.SetActive(false);
		track7.SetActive(false);
		track8.SetActive(false);
		track9.SetActive(false);
		track10.SetActive(false);
		track11.SetActive(false);
		track12.SetActive(false);
		
	}
}
