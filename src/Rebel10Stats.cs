/*
 * Shows the latest and best saved values and a grade for the best one, where lower is better and
 * 160 is the default. Each frame it saves a new record when the latest value beats it and the run
 * is flagged complete.
 */
using UnityEngine;
using UnityEngine.UI;

public class Rebel10Stats : MonoBehaviour
{

	public Text latesttext;
	public Text recordtext;
    public Text gradetext;


	public float lat;
	public float rec;
    public float test;
    public int complete;
   

	// Use this for initialization
	void Start()
	{
	    complete = PlayerPrefs.GetInt("complete", 0);
	    lat = PlayerPrefs.GetFloat("positionKey", 160f);
	    rec = PlayerPrefs.GetFloat("recordKey", 160f);

	}

	// Update is called once per frame
	void Update()
	{
	    // A stored record of zero is treated as no record.
	    if (rec == 0)
	    {
	        rec = 160f;
	    }

        latesttext.text =  "" + lat;
        recordtext.text =  "" + rec;

        if (lat < rec && complete == 1)
		{
			rec = lat;
			PlayerPrefs.SetFloat("recordKey", rec);
		}
        
        // Thresholds are checked from loosest to tightest and each match overwrites the text, so
        // the tightest one wins; a record of 45 ends as European. Above 160 the text is left
        // unchanged.
        if(rec <= 160){
        gradetext.text = "Unranked";
        }
        if(rec <= 140){
        gradetext.text = "White";
        }
        if(rec <= 120){
        gradetext.text = "Yellow";
        }
        if(rec <= 100){
        gradetext.text = "Blue";
        }
        if(rec <= 80){
        gradetext.text = "Red";
        }
        if(rec <= 60){
        gradetext.text = "Superstar";
        }
        if(rec <= 50){
        gradetext.text = "European";
        }
        if(rec <= 40){
        gradetext.text = "UK";
        }
        if(rec <= 30){
        gradetext.text = "British";
        }
        if(rec <= 20){
        gradetext.text = "National";
        }
        if(rec <= 15){
        gradetext.text = "World";
        }
        if(rec <= 10){
        gradetext.text = "Supremacy";
        }

	}
}
