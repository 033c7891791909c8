/*
 * Each frame, turns another car's speed and health into coloured status text for two labels. The
 * car's AiCarControllerBangertest supplies carhealth and speed.
 */
using UnityEngine;
using UnityEngine.UI;

public class HowsDadDoing : MonoBehaviour {

	AiCarControllerBangertest AiCarControllerBangertest;

	public Text dadmessage;
	public Text daddamage;

	public GameObject dad;

	public float dadshealth;
	public float dadsspeed;

	public float time;
	public float flash;

	public bool started;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame

	void Update () {

		// Uses the speed read on the previous frame. Once the car passes 30, started stays true
		// for good.
		if (dadsspeed > 30) {
			started = true;
		}

		// After the first time the car goes fast, one second in a row below 30 turns the message
		// red.
		if (dadsspeed < 30 && started) {
			time = time + Time.deltaTime;
		} else {
			time = 0;
		}

		dadshealth = dad.GetComponent<AiCarControllerBangertest>().carhealth;
		dadsspeed = dad.GetComponent<AiCarControllerBangertest>().speed;
		

		if (time <= 1f) {
			dadmessage.color = Color.green;
			dadmessage.text = "He is doing good!";
		}

		if (time > 1f) {
						dadmessage.color = Color.red;
						dadmessage.text = "HE NEEDS HELP!";
				}

		// A value of exactly 450, 650 or 750 matches no range, so the label keeps its last text.
		if (dadshealth < 450) {
			daddamage.color = Color.green;
			daddamage.text = "He is healthy";
				}
		
		if (dadshealth > 450 && dadshealth < 650) {
						daddamage.color = Color.yellow;
						daddamage.text = "He is okay!";
				}

		if (dadshealth > 650 && dadshealth < 750) {
			daddamage.color = Color.red;
			daddamage.text = "Almost Wrecked!";
			
		}

		if (dadshealth > 750) {
			daddamage.color = Color.red;
			daddamage.text = "Wrecked!";

			// On a one-second cycle, "Wrecked!" shows for the first half and is blanked for the
			// second, which makes it blink.
			flash = flash + Time.deltaTime;
			
			if(flash > 0.5f){
				daddamage.text = "";
			}
			
			
			if(flash > 1f){
				flash = 0f;
			}
		}

	}
}
