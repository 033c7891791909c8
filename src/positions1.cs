/*
 * Tracks race order at a trigger that cars pass through once per lap, and turns the finishing
 * order into saved championship points and win statistics. Each Player or AICar entering the
 * trigger is appended to the list for its floored lap count, so a car's index in that list is its
 * position on that lap. Awake and Start load saved counters and each car's points from
 * PlayerPrefs, and Start also allocates the lap lists that OnTriggerEnter writes into. When a
 * car's lap equals totallaps, updatePointsForThisCar saves 17 minus its position. The player's
 * finish also updates mode-specific win counts and streaks and sets the controller's finished
 * flag.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// Points are stored per car under "ChampionshipPoints-&lt;championshipnumber&gt;-&lt;car
/// name&gt;", so every car in the scene needs a distinct name.
/// </summary>
public class positions1 : MonoBehaviour
{
	public Text p1position;
	public Text p1positioneor;
	public Text raceovermessage;
	public float playerlap;
	/// <summary>
	/// Lap count at which a car has finished; compared with exact float equality against the lap
	/// counters, and shortened by OnTriggerEnter when the player is wrecked.
	/// </summary>
	public float totallaps;
	/// <summary>
	/// Lap threshold from which an AI car that is ahead of the player triggers the warning bleep.
	/// </summary>
	public float togo3;
	public float reset;
	public float positionP1;
	/// <summary>
	/// Count of cars that have finished so far, player included; the player's race points are 17
	/// minus this value.
	/// </summary>
	public float changeposition = 0;
	private LapCounter LapCounter;
	private LapCounterAI LapCounterAI;
	public GameObject car1;
	public GameObject car2;
	public GameObject car3;
	public GameObject car4;
	public GameObject car5;
	public GameObject car6;
	public GameObject car7;
	public GameObject car8;
	public GameObject car9;
	public GameObject car10;
	public GameObject car11;
	public GameObject car12;
	public GameObject car13;
	public GameObject car14;
	public GameObject car15;
	public GameObject player;
	public bool racefinished;
	public bool won;
	public AudioSource playbleep;
	public AudioSource playbleep2nd;

	public bool bleeper;
	public GameObject careermessage;

	public bool letdadwin;
	public bool rebels;
	public bool NZs;
	public bool nz;
	public bool first;

	public bool bangers = true;
	/// <summary>
	/// Each car's points at scene start, keyed by object name; it is not updated as cars finish, so
	/// finishing adds to the value loaded in Start.
	/// </summary>
	public Dictionary<string, int> scoresDictionary = new Dictionary<string, int>();
	/// <summary>
	/// Guards updatePointsForThisCar so that each car is scored at most once per race.
	/// </summary>
	public List<GameObject> carHasFinished = new List<GameObject> ();
	public List<GameObject> carHasNOTFinished = new List<GameObject> ();
	/// <summary>
	/// One list per floored lap number, in the order cars crossed the trigger on that lap, so lap
	/// indexes must stay below 50.
	/// </summary>
	private List<GameObject>[] positionList = new List<GameObject>[50];

	private string championshipPointsBase;
	/// <summary>
	/// addwin and addwinat make each win or loss count once per race, since the player can re-enter
	/// the trigger on the final lap.
	/// </summary>
	public bool added = true, addwin = true, addwinat = true, wrecked;
	public bool clearChampionshipPoints;
	public int newchamp;

	public int totalpointsl, currentpointsl;

	public int championshipnumber;

	public float totalNZpoints, totalnzpoints;
	public float level;
	public int NZwin, nzwin, testab,briwin, natwin, wfwin, racenumber, finalnumber;

	public bool stopped, final, finalrace;
	public int streakwin, streakwinrecord, streakloose, streaklooserecord, winning;
	// Use this for initialization
	void Awake()
	{
		winning = PlayerPrefs.GetInt ("winning",0);
		streakwin = PlayerPrefs.GetInt ("streakwin", 0);
		streakwinrecord = PlayerPrefs.GetInt ("streakwinrecord", 0);
		streakloose = PlayerPrefs.GetInt ("streakloose",0);
		streaklooserecord = PlayerPrefs.GetInt ("streaklooserecord", 0);
		briwin = PlayerPrefs.GetInt ("briwin", 0);
		finalnumber = PlayerPrefs.GetInt ("final", 0);
		briwin = PlayerPrefs.GetInt ("briwin", 0);
		natwin = PlayerPrefs.GetInt ("natwin", 0);
		wfwin = PlayerPrefs.GetInt ("wfwin", 0);
		NZwin = PlayerPrefs.GetInt ("NZwin", 0);
		nzwin = PlayerPrefs.GetInt ("nzwin", 0);

		newchamp = PlayerPrefs.GetInt ("startnew", 0);
		totalNZpoints = PlayerPrefs.GetFloat ("totalNZscore", 0);
		totalnzpoints = PlayerPrefs.GetFloat ("totalnzscore", 0);
		// A saved loss clears the current win streak, and a saved win clears the loss streak.
		if (winning == 0) {
			streakwin = 0;
		}
		if (winning == 1) {
			streakloose = 0;
		}

		// "startnew" is a one-shot request: it is reset to 0 here so the points wipe happens only
		// in the first scene that reads it.
		if (newchamp == 1) {
			clearChampionshipPoints = true;
			PlayerPrefs.SetInt ("startnew", 0);
		} else {
			clearChampionshipPoints = false;
		}

		if (clearChampionshipPoints) {
			string playerName = GameObject.FindGameObjectWithTag ("Player").name;
			championshipPointsBase = "ChampionshipPoints-" + PlayerPrefs.GetInt ("championshipnumber") + "-";
			PlayerPrefs.SetInt (championshipPointsBase + playerName, 0);

			// AI cars are visited in hierarchy order via GetSiblingIndex, giving a stable order.
			foreach (GameObject enemyObject in GameObject.FindGameObjectsWithTag("AICar").OrderBy( g => g.transform.GetSiblingIndex())) {
				playerName = enemyObject.name;
				PlayerPrefs.SetInt (championshipPointsBase + playerName, 0);
			}
		}
	}

	void Start()
	{
		level = PlayerPrefs.GetFloat ("level", 0);
		championshipnumber = PlayerPrefs.GetInt ("championshipnumber", 0);
		string playerName = GameObject.FindGameObjectWithTag ("Player").name;
		championshipPointsBase = "ChampionshipPoints-"+PlayerPrefs.GetInt("championshipnumber")+"-";

		// Dictionary.Add throws on a repeated key, so the player and the AI cars must not share a
		// name.
		scoresDictionary.Add (playerName, PlayerPrefs.GetInt (championshipPointsBase + playerName, 0));
		foreach(GameObject enemyObject in GameObject.FindGameObjectsWithTag("AICar").OrderBy( g => g.transform.GetSiblingIndex()))
		{
			playerName = enemyObject.name;
			scoresDictionary.Add(playerName, PlayerPrefs.GetInt (championshipPointsBase + playerName, 0));
		}
		// Missing preferences default to 2, so the bleeper is off unless 1 (on) was saved.
		if (PlayerPrefs.GetFloat ("bleeper", 2) == 1) {
			bleeper = true;
		} else {
			bleeper = false;
		}
		// Must run before any car enters the trigger, because OnTriggerEnter adds to these lists
		// without checking for null.
		for(int i = 0; i<positionList.Length; i++){
			positionList[i] = new List<GameObject>();
		}
	}

	/// <summary>
	/// Shows the position text for 4 seconds, then hides it; positionP1 is cleared only while the
	/// race is still running.
	/// </summary>
	IEnumerator resetback()
	{
		p1position.enabled = true;
		yield return new WaitForSeconds(4);
		p1position.enabled = false;
		if(!racefinished)
			positionP1 = 0;
	}

	/// <summary>
	/// Shows "Race Over" and keeps the position text visible for 20 seconds.
	/// </summary>
	IEnumerator endofrace()
	{
		p1position.enabled = true;
		raceovermessage.text = "Race Over";
		yield return new WaitForSeconds(20);
		p1position.enabled = false;
	}

	IEnumerator message()
	{
		yield return new WaitForSeconds(1);
		careermessage.SetActive (true);
	}

	// Update is called once per frame
	public void Update () {
	
		// This check comes before the block that sets finalrace, so the points reset runs on the
		// frame after final is detected, and only once.
		if (finalrace) {
			ResetPointsForThisCar ();
			finalrace = false;
		}
		// When the saved "final" flag was 1, marks this race as the final between 1 and 2 seconds
		// after load and clears the flag so later loads do not repeat it.
		if (Time.timeSinceLevelLoad > 1 && Time.timeSinceLevelLoad < 2 && finalnumber == 1) {
			final = true;
			finalrace = true;
			PlayerPrefs.SetInt ("final", 0);
		}
		// During the first second, loads the race number for championships 11, 8 and 6; the win
		// checks in OnTriggerEnter compare it against a fixed race per championship.
		if (Time.timeSinceLevelLoad < 1) {
			if (championshipnumber == 11) {
				racenumber = PlayerPrefs.GetInt ("racenumberNZ11", 0);
			}
			if (championshipnumber == 8) {
				racenumber = PlayerPrefs.GetInt ("racenumberNZ8", 0);
			}
			if (championshipnumber == 6) {
				racenumber = PlayerPrefs.GetInt ("racenumberNZ6", 0);
			}
		}


			// wrecked is refreshed only in nz mode, so the shortened race in OnTriggerEnter can
			// only apply there.
			if (nz) {
			wrecked = player.GetComponent<CarControllerFoneshale> ().wrecked;

		}
		Debug.Log ("Race Finished: " + racefinished);
	}

	void OnTriggerEnter(Collider collider)
	{
		if (collider.tag == "Player" || collider.tag == "AICar") {
			int currentCarLap = 0;
			if (collider.tag == "Player") {
				currentCarLap = Mathf.FloorToInt (collider.gameObject.GetComponent<LapCounter>().lap);
			}
			if (collider.tag == "AICar") {
				currentCarLap = Mathf.FloorToInt (collider.gameObject.GetComponent<LapCounterAI>().lap);
			}

			// A wrecked player shortens the race once, to three laps past the lap of the car now
			// crossing; for example, a crossing on lap 5 sets totallaps to 8.
			if (wrecked && currentCarLap < 13 && !stopped) {
				totallaps = currentCarLap + 3;
				stopped = true;
			}
			// Append order is the ranking: the first car added to positionList[4] is first on lap
			// 4.
			List<GameObject> carList = positionList [currentCarLap];
			carList.Add (collider.gameObject);
			positionList [currentCarLap] = carList;
		}

		if (collider.CompareTag("AICar")) {
			float otherLaps = collider.gameObject.GetComponent<LapCounterAI>().lap;
			int otherLapsFloored = Mathf.FloorToInt(otherLaps);
			if(otherLaps == totallaps)
			{
				// The counter starts at 0, so the first car to finish brings it to 1 and the
				// second to 2. A finishing player therefore reads 1 when no AI car finished
				// first, and the 17 - changeposition award gives the winner 16.
				changeposition++;
				updatePointsForThisCar(collider.gameObject, otherLaps);
				if (rebels) {
					collider.gameObject.GetComponent<AiCarControllerRebeltarmac> ().finished = true;
				}
				if(NZs)
				{
					collider.gameObject.GetComponent<AiCarControllerBangertest>().finished = true;
				}
				if (nz) {
					collider.gameObject.GetComponent<AiCarControllerFone3shale> ().finished = true;
				}
			}
			// Plays the second-place bleep when the player leads this lap and this AI car is
			// second on it.
			if (isThePlayerWinning(otherLapsFloored) && isCarInPosition(collider.gameObject, otherLapsFloored, 2))
			{
				playbleep2nd.Play();

			}
			// An AI car on a higher lap than the player has lapped or passed them; once it reaches
			// togo3 the bleep sounds if enabled.
			if(otherLaps > playerlap)
			{
				if(otherLaps >= togo3 && bleeper)
				{
					playbleep.Play();
				}
				if(otherLaps == totallaps && otherLapsFloored > playerlap)
				{
					won = true;
				}

			}
		}
		if(collider.CompareTag("Player"))
		{
			float lapNumber = player.GetComponent<LapCounter>().lap;
			int lapNumberFloored = Mathf.FloorToInt(lapNumber);
			playerlap = lapNumber;
			// Position is the player's 1-based place in this lap's list, or -1 if the player is
			// missing from it.
			p1position.text = whatPositionIsThePlayer(lapNumberFloored) +  string.Empty;
			StartCoroutine(resetback());

			if(playerlap == totallaps)
			{
				racefinished = true;
				changeposition++;
				if(racefinished)
				{
					// first is true only if the player was the first car added to the final lap's
					// list.
					first = isThePlayerWinning(Mathf.FloorToInt(totallaps));
					p1positioneor.text = whatPositionIsThePlayer(lapNumberFloored) + string.Empty;
				}
				if(NZs && championshipnumber > 0)
				{
					// For example, with two AI cars finished before the player, changeposition is
					// 3 and the player gets 14 points.
					PlayerPrefs.SetFloat("NewPoints", (17-changeposition));
					PlayerPrefs.SetFloat("totalNZscore", totalNZpoints + (17 - changeposition));

					if (level > 2 && addwinat && NZs) {
						if (changeposition == 1) {
							NZwin++;
							PlayerPrefs.SetInt ("NZwin", NZwin);
							addwinat = false;
						}
					}
				}

				// The three race-specific wins below share addwin, so at most one of them is
				// counted per race.
				if(championshipnumber == 11 && racenumber == 1 && addwin && NZs && changeposition == 1)
				{
					wfwin++;
					PlayerPrefs.SetInt("wfwin", wfwin);
					addwin = false;
				}

				if(championshipnumber == 8 && racenumber == 4 && addwin && NZs && changeposition == 1)
				{
					briwin++;
					PlayerPrefs.SetInt("briwin", briwin);
					addwin = false;
				}
				if(championshipnumber == 6 && racenumber == 12 && addwin && NZs && changeposition == 1)
				{
					natwin++;
					PlayerPrefs.SetInt("natwin", natwin);
					addwin = false;
				}

				if(nz && championshipnumber > 0)
				{
					PlayerPrefs.SetFloat("nzNewPoints", (17-changeposition));
					PlayerPrefs.SetFloat("totalnzscore", totalnzpoints + (17 - changeposition));

					// A win in nz mode also extends the win streak, stores a new record if it
					// beats the old one, and saves winning = 1 for the next load.
					if (level > 2 && addwin && nz) {
						if (changeposition == 1) {
							nzwin++;
							PlayerPrefs.SetInt ("nzwin", nzwin);
							if (championshipnumber > 0) {
								
								if(changeposition == 1)
								{
									streakwin++;
									PlayerPrefs.SetInt ("streakwin", streakwin);
									if(streakwin > streakwinrecord)
									{
										PlayerPrefs.SetInt ("streakwinrecord", streakwin);
									}
								}

							PlayerPrefs.SetInt ("winning", 1);
							}
							addwin = false;

						}
					}
					// Runs only if no win set addwin false first, so a finish below first place
					// counts as exactly one loss and saves winning = 0.
					if (championshipnumber > 0 && addwin && changeposition > 1) {
						streakloose++;
						PlayerPrefs.SetInt ("streakloose",streakloose);
						if (streakloose > streaklooserecord) {
							PlayerPrefs.SetInt ("streaklooserecord",streakloose);
						}
						addwin = false;
						PlayerPrefs.SetInt ("winning",0);

					}


				}


				// Goes through the same once-per-car guard as the AI cars, so repeated crossings
				// on the final lap add no more points.
				updatePointsForThisCar(player, playerlap);
				// The finished flag goes to whichever controller this mode uses for the player.
				if(letdadwin)
				{
					player.GetComponent<AiCarControllerBangertest>().finished = true;
				}
				else
				{
					if(NZs)
					{
						player.GetComponent<CarController>().finished = true;
					}
					if (nz) {
						player.GetComponent<CarControllerFoneshale> ().finished = true;
					}
				}
				StartCoroutine(message());
			}

			// Hides the career message once the player starts lap 1.
			if(playerlap == 1)
			{
				careermessage.SetActive(false);
			}
		}
	}

	private bool isThePlayerWinning(int lapNumber)
	{
		// Returns false when nobody has crossed on this lap yet, rather than indexing an empty
		// list.
		if(positionList[lapNumber].Count > 0)
		{
			return positionList [lapNumber] [0] == player;
		}
		return false;
	}

	private bool isCarInPosition(GameObject car, int lapNumber, int position)
	{
		// position is 1-based; position 2 reads index 1.
		return positionList [lapNumber] [position-1] == car;
	}

	private int whatPositionIsThePlayer(int lapNumber)
	{
		return whatPositionIsThisCar (player, lapNumber);
	}

	/// <summary>
	/// Counts from 1 through the lap list; for a list holding an AI car, then the player, then
	/// another AI car, the player gets 2. A car not in the list gives -1 with a warning.
	/// </summary>
	private int whatPositionIsThisCar(GameObject carToFind, int lapNumber)
	{
		List<GameObject> lap = positionList [lapNumber];
		if (!lap.Contains (carToFind)) {
			Debug.LogWarning (string.Format ("Car {0} NOT finished this lap which is a PROBLEM!", carToFind.name));
			return -1;
		}

		int position = 1;
		foreach (GameObject car in lap) {
			if(car == carToFind)
			{
				return position;
			}
			position++;
		}
		return -1;
	}

	/// <summary>
	/// Sets the player's and every AI car's saved points for the current championship to 0; Update
	/// calls it at the start of a final race.
	/// </summary>
	private void ResetPointsForThisCar(){
		string playerName = GameObject.FindGameObjectWithTag ("Player").name;
		championshipPointsBase = "ChampionshipPoints-"+PlayerPrefs.GetInt("championshipnumber")+"-";

		PlayerPrefs.SetInt(championshipPointsBase + playerName, 0);

		foreach(GameObject enemyObject in GameObject.FindGameObjectsWithTag("AICar").OrderBy( g => g.transform.GetSiblingIndex()))
		{
			playerName = enemyObject.name;
			PlayerPrefs.SetInt(championshipPointsBase + playerName, 0);
		}
	}

	private void updatePointsForThisCar(GameObject car, float laps){
		if (laps == totallaps && !carHasFinished.Contains(car)) {
			carHasFinished.Add (car);
			carHasNOTFinished.Remove (car);
			
			string carName = car.name;
			int previousScore = 0;
			scoresDictionary.TryGetValue (carName, out previousScore);
			// The position comes from the car's order in the finishing lap's list, so first place
			// earns 16 and second earns 15.
			int pointsEarned = 17 - whatPositionIsThisCar (car, (int)laps);

				// Outside a final, race points are added to the total loaded in Start; in a final
				// they replace it, so only the final's result is saved.
				if (!final) {
					PlayerPrefs.SetInt (championshipPointsBase + carName, previousScore + pointsEarned);
					// The last logged value reads a key without the championship number, and shows
					// -1 when that key is absent.
					Debug.LogWarning (string.Format ("New Points ({0}) = S: {1}, F: {2}, T: {3} PP-T: {4}", championshipPointsBase + carName, previousScore, pointsEarned, 
					(previousScore + pointsEarned), PlayerPrefs.GetInt ("ChampionshipPoints-" + carName, -1)));
				}
				if (final) {
					PlayerPrefs.SetInt (championshipPointsBase + carName, pointsEarned);
					Debug.LogWarning (string.Format ("New Points ({0}) = S: {1}, F: {2}, T: {3} PP-T: {4}", championshipPointsBase + carName, previousScore, pointsEarned, 
						(previousScore + pointsEarned), PlayerPrefs.GetInt ("ChampionshipPoints-" + carName, -1)));
				}
		}
	}
}
