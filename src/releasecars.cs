/*
 * Holds a car in place at race start and lets it go after a countdown. Start records in
 * PlayerPrefs that the championship stored under "championshipnumber" has begun, picks a random
 * delay, and finds the Player-tagged object. Each frame, Update picks a release time from the
 * flags and drives the nz start lights. Once timeSinceLevelLoad reaches that time, it clears the
 * Rigidbody's X and Z position freezes and, for bangers, re-enables the AI controller. Later it
 * disables itself.
 */
using UnityEngine;
using UnityEngine.UI;

public class releasecars : MonoBehaviour
{
		 CircuitIdProgression CircuitIdProgression;
	
		 CarstatsAndGrade CarstatsAndGrade;
	
		 public bool bangers = true;
		 public bool human = true;

		 public GameObject playercar;

		 public int br;

		 /// <summary>
		 /// Seconds after level load at which the car is unfrozen; the inspector value holds unless
		 /// Update overwrites it.
		 /// </summary>
		 public float release;
		 public bool rebels;
		 public bool fone;
		 public bool NZ;

		 public bool survive;

         public bool nz;
         public bool letdadwin;

         public float random;

         public GameObject redlight;
         public GameObject greenlight;

		 public bool championshiprace;

		 public int championshipnumber;
    void Start(){

		// With the default 0, no branch below matches and no started flag is written.
		championshipnumber = PlayerPrefs.GetInt("championshipnumber", 0);

		// Used only when nz is set, e.g. 6.2 releases the car 0.2 s after the light turns green at
		// 6 s.
		random = Random.Range(6f,6.5f);

		playercar = GameObject.FindGameObjectWithTag("Player");

		if (championshipnumber == 1){
			PlayerPrefs.SetInt("northstarted", 1);
		}
		
		if (championshipnumber == 2){
			PlayerPrefs.SetInt("southstarted", 1);
		}
		
		if (championshipnumber == 3){
			PlayerPrefs.SetInt("nationalstarted", 1);
		}
		
		if (championshipnumber == 4){
			PlayerPrefs.SetInt("ministarted", 1);
		}
		
		if (championshipnumber == 5){
			PlayerPrefs.SetInt("nzgpstarted", 1);
		}
		
		if (championshipnumber == 6){
			PlayerPrefs.SetInt("invitationstarted", 1);
		}
		
		if (championshipnumber == 7){
			PlayerPrefs.SetInt("nzchampstarted", 1);
		}
		
		if (championshipnumber == 8){
			PlayerPrefs.SetInt("battlestarted", 1);
		}
    }
	void Update () {

		// Copied only during the first second, so the value is settled well before release is
		// checked.
		if(Time.timeSinceLevelLoad < 1f && NZ){
		championshiprace = playercar.GetComponent<CarstatsAndGrade>().championshiprace;
		}




        // Keeps the AI off from the first frames so the car cannot drive before release.
        if (bangers && Time.timeSinceLevelLoad >= 0.01f)
        {    
            GetComponent<AiCarControllerBangertest>().enabled = false;
        }  

        // && binds tighter than ||, so br 6 gives 5 seconds even with nz, and br 5 only without
        // nz.
        if (!nz && br == 5 || br == 6){
            release = 5f;
        }

        // Red from 4 to 6 s, green from 6 to 9 s, then both off.
        if (nz && Time.timeSinceLevelLoad > 4f && Time.timeSinceLevelLoad < 6f){
            redlight.SetActive(true);
        }
        if (nz && Time.timeSinceLevelLoad > 6f && Time.timeSinceLevelLoad < 9f){
            redlight.SetActive(false);
            greenlight.SetActive(true);
        }
        if (nz && Time.timeSinceLevelLoad > 9f){
            greenlight.SetActive(false);
        }

		if (nz){
		
		// Reassigned every frame, and the championship assignment below runs later, so 8 seconds
		// takes priority over the random delay.
		release = random;

		}

		if(championshiprace){
			release = 8f;
		}


        // Runs every frame until disabled. &= ~ clears only these two bits, so rotation freezes
        // and other constraints stay as they were.
        if (Time.timeSinceLevelLoad >= release)
        {
            if (bangers)
            {    
                GetComponent<AiCarControllerBangertest>().enabled = true;
                GetComponent<Rigidbody>().constraints &= ~RigidbodyConstraints.FreezePositionX;
                GetComponent<Rigidbody>().constraints &= ~RigidbodyConstraints.FreezePositionZ;
            }

            if (fone)
            {
                GetComponent<Rigidbody>().constraints &= ~RigidbodyConstraints.FreezePositionX;
                GetComponent<Rigidbody>().constraints &= ~RigidbodyConstraints.FreezePositionZ;
            }

            if (human)
            {
                GetComponent<Rigidbody>().constraints &= ~RigidbodyConstraints.FreezePositionX;
                GetComponent<Rigidbody>().constraints &= ~RigidbodyConstraints.FreezePositionZ;
            }

            if (rebels && !human)
            {
                GetComponent<Rigidbody>().constraints &= ~RigidbodyConstraints.FreezePositionX;
                GetComponent<Rigidbody>().constraints &= ~RigidbodyConstraints.FreezePositionZ;
            }

            if (NZ)
            {
                GetComponent<Rigidbody>().constraints &= ~RigidbodyConstraints.FreezePositionX;
                GetComponent<Rigidbody>().constraints &= ~RigidbodyConstraints.FreezePositionZ;
            }
            if (nz)
            {
                GetComponent<Rigidbody>().constraints &= ~RigidbodyConstraints.FreezePositionX;
                GetComponent<Rigidbody>().constraints &= ~RigidbodyConstraints.FreezePositionZ;
            }
        }

        // Example: release 5 disables the script at 6 s, so the unfreeze steps above run for a
        // full second first.
        if (!nz && Time.timeSinceLevelLoad >= release + 1f)
        { 
            GetComponent<releasecars>().enabled = false;
        }
        if (nz && Time.timeSinceLevelLoad >= release + 4f)
        {
            GetComponent<releasecars>().enabled = false;
        }

    // Set after the checks, so it counts from the next frame, and only if none of the assignments
    // above replace it first.
    if (survive){
		release = 5f;
	}

	}
}
