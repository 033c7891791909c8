using UnityEngine;

/// <summary>
/// Counts how often a roll from 1 to 10 hits testnumber, counting a run of repeated hits only once.
/// </summary>
public class HowRandom : MonoBehaviour {

public int random;
public int one;
public bool stop;

public float time;
public int testnumber;
	// Use this for initialization
	void Start () {

	
	}
	
	// Update is called once per frame
	void Update () {

		time = time + Time.deltaTime;

		// The upper bound of the int overload is exclusive, so this yields 1 to 10.
		random = Random.Range (1,11);

		if (random == testnumber) {
			if(stop){
			one = one + 1;
			stop = false;
		}

		}
		if (random > testnumber) {
			stop = true;
		}
		if (random < testnumber) {
			stop = true;
		}
	}
}
