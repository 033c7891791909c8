/*
 * Places the player's car on the starting grid and shows the roof that matches their standing,
 * reading everything from PlayerPrefs. Start loads the championship, race number, car type and
 * title flags, finds the roof objects for the chosen car body, and picks a grade band from the
 * stored championship position. It moves the car to that band's slot and sets release on the
 * releasecars component of player. It then starts RaceNumber, which 0.2 seconds later rereads the
 * race number. For a title race it flags the race, sets release to 8 and calls FormGrid, which
 * moves the player and every AICar onto slots p1 to p16 from stored positions.
 */
using UnityEngine;
using System.Collections;
using System.Linq;

public class CarstatsAndGrade : MonoBehaviour {
	
	/// <summary>
	/// Taken from player in Start. RaceNumber also writes release through it, and its 0.2 second
	/// wait ends after that assignment has run.
	/// </summary>
	releasecars releasecars;
	/// <summary>
	/// True for cartype 0 and false for cartype 1. It selects which roof set is toggled: the plain
	/// names or the s-prefixed ones.
	/// </summary>
	public bool mondeo;
	public int racesstartedcareer;
	public float averagescore;
	public int playerchampionshipscore;
	public bool NZs;
	/// <summary>
	/// Grade slots: when the race is not a title race, Start moves playercar to one of these five
	/// according to the championship position band.
	/// </summary>
	public Transform white;
	public Transform yellow;
	public Transform blue;
	public Transform red;
	public Transform superstar;
	/// <summary>
	/// Numbered grid slots used by setTransformForCar, where position n maps to pn for n from 1 to
	/// 16.
	/// </summary>
	public Transform p1;
	public Transform p2;
	public Transform p3;
	public Transform p4;
	public Transform p5;
	public Transform p6;
	public Transform p7;
	public Transform p8;
	public Transform p9;
	public Transform p10;
	public Transform p11;
	public Transform p12;
	public Transform p13;
	public Transform p14;
	public Transform p15;
	public Transform p16;
	public Transform playercar;
	/// <summary>
	/// Set by RaceNumber for title races. Start reads it before that coroutine resumes, so inside
	/// Start it holds only its serialized value.
	/// </summary>
	public bool championshiprace;
	/// <summary>
	/// Roofs of the cartype 0 body, filled by GameObject.Find in Start. The s-prefixed fields below
	/// are the roofs of the cartype 1 body.
	/// </summary>
	public GameObject whiteroof;
	public GameObject yellowroof;
	public GameObject blueroof;
	public GameObject redroof;
	public GameObject superroof;
	public GameObject britishroof;
	public GameObject scottishroof;
	public GameObject goldroof;
	public GameObject orcroof;
	public GameObject irishroof;
	public GameObject nationalroof;
	public GameObject swhiteroof;
	public GameObject syellowroof;
	public GameObject sblueroof;
	public GameObject sredroof;
	public GameObject ssuperroof;
	public GameObject sbritishroof;
	public GameObject sscottishroof;
	public GameObject sgoldroof;
	public GameObject sorcroof;
	public GameObject sirishroof;
	public GameObject snationalroof;
	public float releasecar;
	public GameObject player;
	public int cartype;
	public float currentpointsl;
	public float level;
	/// <summary>
	/// The stored standing in the current championship. It defaults to 7 when the key is missing
	/// and keeps its prior value when championshipnumber is outside 1 to 11.
	/// </summary>
	public int champposition;
	public int championshipnumber;
	public int racenumber;
	public int gridposition;
	public bool rw = true;
	public bool added = true;
	/// <summary>
	/// Selects the title roof to show, from 1 to 6; 0 keeps the grade roofs.
	/// </summary>
	public int championroof;
	public bool champion;
	/// <summary>
	/// Title flags per championship. If their sum is positive, the player counts as a champion.
	/// </summary>
	public int scottishp;
	public int irishp;
	public int britishp;
	public int nationalp;
	public int orcp;
	public int goldp; 

	void Start () {
		
		// The flags are read before the race 1 resets below, so a reset only affects the next
		// load, not this one.
		scottishp = PlayerPrefs.GetInt("currentscottish",0);
		irishp = PlayerPrefs.GetInt("currentirish", 0);
		britishp =PlayerPrefs.GetInt("currentbritish",0); 
		nationalp =PlayerPrefs.GetInt("currentnational",0);
		orcp =PlayerPrefs.GetInt("currentorc",0);
		goldp =PlayerPrefs.GetInt("currentworld",0); 	

		cartype =  PlayerPrefs.GetInt("cartype",0);
		championshipnumber =  PlayerPrefs.GetInt("championshipnumber",0);

		
		// For championship numbers outside 6 to 10, racenumber keeps its prior value until
		// RaceNumber rereads it.
		if(championshipnumber==7){
			racenumber =  PlayerPrefs.GetInt("racenumberNZ7",0);
		}
		
		if(championshipnumber==8){
			racenumber =  PlayerPrefs.GetInt("racenumberNZ8",0);
		}

		if(championshipnumber==9){
			racenumber =  PlayerPrefs.GetInt("racenumberNZ9",0);
		}
		if(championshipnumber==10){
			racenumber =  PlayerPrefs.GetInt("racenumberNZ10",0);
		}
		
		if(championshipnumber==6){
			racenumber =  PlayerPrefs.GetInt("racenumberNZ6",0);
		}

		
		// On race 1 of a championship, that championship's title flag key is cleared. Championship
		// 6 clears both the national and the world flags.
		if(championshipnumber==6 && racenumber==1){
			PlayerPrefs.SetInt("currentnational",0);
		}
		
		if(championshipnumber==6 && racenumber==1){
			PlayerPrefs.SetInt("currentworld",0);
		}
		
		if(championshipnumber==7 && racenumber==1){
			PlayerPrefs.SetInt("currentorc",0);
		}
		
		if(championshipnumber==8 && racenumber==1){
			PlayerPrefs.SetInt("currentbritish",0);
		}
		if(championshipnumber==9 && racenumber==1){
			PlayerPrefs.SetInt("currentscottish",0);

		}
		if(championshipnumber==10 && racenumber==1){
			PlayerPrefs.SetInt("currentirish",0);		
		}
		
		if(cartype==0){
			mondeo=true;
		}
		if(cartype==1){
			mondeo=false;
		}
		
		
		// Only the current body's roofs are looked up and the other set stays null, so later
		// toggles pick the set through cartype or mondeo.
		if(cartype==0){
			whiteroof = GameObject.Find("/playerNZ/NZ/mondeoroofwhite");
			yellowroof = GameObject.Find("/playerNZ/NZ/mondeoroofyellow");
			blueroof = GameObject.Find("/playerNZ/NZ/mondeoroofblue");
			redroof = GameObject.Find("/playerNZ/NZ/mondeoroofred");
			superroof = GameObject.Find("/playerNZ/NZ/mondeoroofsuper");
			
			britishroof = GameObject.Find("/playerNZ/NZ/mondeoroofbritish");
			scottishroof = GameObject.Find("/playerNZ/NZ/mondeoroofscottish");
			goldroof = GameObject.Find("/playerNZ/NZ/mondeoroofgold");
			orcroof = GameObject.Find("/playerNZ/NZ/mondeoroofORC");
			irishroof = GameObject.Find("/playerNZ/NZ/mondeoroofirish");
			nationalroof = GameObject.Find("/playerNZ/NZ/mondeoroofNational");
			
			
		}
		
		if(cartype==1){
			swhiteroof = GameObject.Find("/playerNZ/NZSap (1)/whitesap");
			syellowroof = GameObject.Find("/playerNZ/NZSap (1)/yellowsap");
			sblueroof = GameObject.Find("/playerNZ/NZSap (1)/bluesap");
			sredroof = GameObject.Find("/playerNZ/NZSap (1)/redsap");
			ssuperroof = GameObject.Find("/playerNZ/NZSap (1)/superstar");
			sbritishroof = GameObject.Find("/playerNZ/NZSap (1)/british");
			sscottishroof = GameObject.Find("/playerNZ/NZSap (1)/scottish");
			sgoldroof = GameObject.Find("/playerNZ/NZSap (1)/gold");
			sorcroof = GameObject.Find("/playerNZ/NZSap (1)/ORC");
			sirishroof = GameObject.Find("/playerNZ/NZSap (1)/irish");
			snationalroof = GameObject.Find("/playerNZ/NZSap (1)/National");
		}
		
		// Example: britishp 1 with every other flag 0 sums to 1, so champion is true. Every grade
		// band below is then skipped except the top one, which accepts champions.
		if(scottishp + irishp + britishp + orcp + nationalp + goldp > 0){
			champion=true;
		}
		
		championroof =  PlayerPrefs.GetInt("championroof",0);	

		
		// A title roof replaces the grade roofs, so all five grade roofs of the current body are
		// hidden first.
		if(championroof>0){
			if(cartype==0){
				whiteroof.SetActive(false);
				yellowroof.SetActive(false);
				blueroof.SetActive(false);
				redroof.SetActive(false);
				superroof.SetActive(false);
			}
			if(cartype==1){
				swhiteroof.SetActive(false);
				syellowroof.SetActive(false);
				sblueroof.SetActive(false);
				sredroof.SetActive(false);
				ssuperroof.SetActive(false);
			}
			
		}

		
		// Each championroof value pairs with one flag: 1 british, 2 scottish, 3 gold, 4 ORC, 5
		// irish, 6 national. If the flag is 1, that title roof is shown; if it is 0, the superstar
		// roof is shown instead.
		if(championroof==1 && britishp==1){
			if(mondeo){
				britishroof.SetActive(true);
			}
			if(!mondeo){
				sbritishroof.SetActive(true);
			}
		}
		

		if(championroof==1 && britishp==0){
			if(mondeo){
				superroof.SetActive(true);
			}else{
				ssuperroof.SetActive(true);
			}
		}
		
		
		if(championroof==2 && scottishp==1){
			if(mondeo){
				scottishroof.SetActive(true);
			}
			if(!mondeo){
				sscottishroof.SetActive(true);
			}
		}
		
		if(championroof==2 && scottishp==0){
			if(mondeo){
				superroof.SetActive(true);
			}else{
				ssuperroof.SetActive(true);
			}
		}
		
		
		if(championroof==3 && goldp==1){
			if(mondeo){
				goldroof.SetActive(true);
			}
			if(!mondeo){
				sgoldroof.SetActive(true);
			}
		}
		
		if(championroof==3 && goldp==0){
			if(mondeo){
				superroof.SetActive(true);
			}else{
				ssuperroof.SetActive(true);
			}
		}
	
		
	
		if(championroof==4 && orcp==1){
			if(mondeo){
				orcroof.SetActive(true);
			}
			if(!mondeo){
				sorcroof.SetActive(true);
			}
		}
		
		if(championroof==4 && orcp==0){
			if(mondeo){
				superroof.SetActive(true);
			}else{
				ssuperroof.SetActive(true);
			}
		}
		
		
		
		if(championroof==5 && irishp==1){
			if(mondeo){
				irishroof.SetActive(true);
			}
			if(!mondeo){
				sirishroof.SetActive(true);
			}
		}
		
		if(championroof==5 && irishp==0){
			if(mondeo){
				superroof.SetActive(true);
			}else{
				ssuperroof.SetActive(true);
			}
		}
		
		
		if(championroof==6 && nationalp==1){
			if(mondeo){
				nationalroof.SetActive(true);
			}
			if(!mondeo){
				snationalroof.SetActive(true);
			}
		}
		
		

		if(championroof==6 && nationalp==0){
			if(mondeo){
				superroof.SetActive(true);
			}else{
				ssuperroof.SetActive(true);
			}
		}
		

		// The coroutine runs synchronously up to its first yield. It resumes 0.2 seconds later,
		// after the rest of Start has placed the car and set release, so FormGrid can then
		// override that placement.
		StartCoroutine(RaceNumber());
		
		championshipnumber =  PlayerPrefs.GetInt("championshipnumber",0);
		level =  PlayerPrefs.GetFloat("level",0);


		if(championshipnumber==1){
			champposition =  PlayerPrefs.GetInt("ChampPos1",7);
		}
		
		if(championshipnumber==2){
			champposition =  PlayerPrefs.GetInt("ChampPos2",7);
		}
		
		if(championshipnumber==3){
			champposition =  PlayerPrefs.GetInt("ChampPos3",7);
		}
		
		
		if(championshipnumber==4){
			champposition =  PlayerPrefs.GetInt("ChampPos4",7);
		}	
		
		
		if(championshipnumber==5){
			champposition =  PlayerPrefs.GetInt("ChampPos5",7);
		}	
				
		if(championshipnumber==6){
			champposition =  PlayerPrefs.GetInt("ChampPos6",7);
		}	
		
		
		if(championshipnumber==7){
			champposition =  PlayerPrefs.GetInt("ChampPos7",7);
		}	
		
		if(championshipnumber==8){
			champposition =  PlayerPrefs.GetInt("ChampPos8",7);
		}			
		if(championshipnumber==9){
			champposition =  PlayerPrefs.GetInt("ChampPos9",7);
		}
		if(championshipnumber==10){
			champposition =  PlayerPrefs.GetInt("ChampPos10",7);
		}
		if(championshipnumber==11){
			champposition =  PlayerPrefs.GetInt("ChampPos11",7);
		}

		// Must be assigned before RaceNumber resumes, because that coroutine writes
		// releasecars.release.
		this.releasecars = player.GetComponent<releasecars>();
				
		currentpointsl = PlayerPrefs.GetFloat("totalNZscore",0);
		// No default is given, so a missing key reads 0.
		racesstartedcareer = PlayerPrefs.GetInt("racenumberNZcareer");
		// A float divided by an int is float division, so with 0 races started the result is
		// infinity or NaN rather than an exception.
		if(NZs){
			averagescore = currentpointsl/racesstartedcareer;
		}


		// Parsed as (champposition<4 && !champion) || champion, so every champion enters this
		// block. Example: position 2 without a title enters, and so does position 9 with a title.
		// Champions skip the superstar roof here, which leaves any title roof shown above as it
		// is.
		if(champposition<4 && !champion || champion==true){
		
			if(!championshiprace){
				playercar.transform.position = superstar.transform.position;
				releasecars.release=8;
			}
			
			if(mondeo && !champion){
				superroof.SetActive(true);
			}else{
				if(!champion){
					ssuperroof.SetActive(true);
				}
				// Reached for cartype 1, and for cartype 0 when the player is a champion. In both
				// cases release is set to 8.
				releasecars.release=8;
			}
		}


		
		// Bands by position: 4 to 6 is red with release 8, 7 to 9 is blue with 7, 10 to 13 is
		// yellow with 6, and above 13 is white with 5. Example: the default position 7 falls in
		// the blue band.
		if(champposition>3 && champposition<7 && champion==false){
			
			if(!championshiprace){
				playercar.transform.position = red.transform.position;
				releasecars.release=8;
			}
			
			// For cartype 0, release is set only in the !championshiprace branch above. In the
			// else branch it is set whether or not the race is a title race.
			if(mondeo){
				redroof.SetActive(true);
			}else{
				sredroof.SetActive(true);
				releasecars.release=8;
			}
			
			
		}
		
		
		
		if(champposition>6 && champposition<10 && champion==false){
			
			if(!championshiprace){
				playercar.transform.position = blue.transform.position;
				releasecars.release=7;
			}
			
			if(mondeo){
				blueroof.SetActive(true);
			}else{
				sblueroof.SetActive(true);
				releasecars.release=7;
			}
			
		}
		
		if(champposition>9 && champposition<=13&& champion==false){
			
			if(!championshiprace){
				playercar.transform.position = yellow.transform.position;
				releasecars.release=6;
			}
			
			if(mondeo){
				yellowroof.SetActive(true);
			}else{
				syellowroof.SetActive(true);
				releasecars.release=6;
			}
		}
		
		
		if(champposition>13 && champion==false){
			
			if(!championshiprace){
				playercar.transform.position = white.transform.position;
				releasecars.release=5;
			}
			
			if(mondeo){
				whiteroof.SetActive(true);
			}else{
				swhiteroof.SetActive(true);
				releasecars.release=5;
			}
			
		}
	}

	/// <summary>
	/// Unlike Start, this also reads the race number for championship 11.
	/// </summary>
	IEnumerator RaceNumber(){
		yield return new WaitForSeconds(0.2f);
		if(championshipnumber==7){
			racenumber =  PlayerPrefs.GetInt("racenumberNZ7",0);
		}
		
		if(championshipnumber==8){
			racenumber =  PlayerPrefs.GetInt("racenumberNZ8",0);
		}
		
		if(championshipnumber==9){
			racenumber =  PlayerPrefs.GetInt("racenumberNZ9",0);
		}
		if(championshipnumber==10){
			racenumber =  PlayerPrefs.GetInt("racenumberNZ10",0);
		}
		if(championshipnumber==11){
			racenumber =  PlayerPrefs.GetInt("racenumberNZ11",0);
		}
		
		if(championshipnumber==6){
			racenumber =  PlayerPrefs.GetInt("racenumberNZ6",0);
		}
		
		
		// Title races: race 4 in championships 7, 8 and 10, race 1 in 9 and 11, race 13 in 6.
		if(championshipnumber==7 || championshipnumber==8 || championshipnumber==10){
			if(racenumber==4){
				championshiprace=true;
				releasecars.release=8;
			}
	

		}
		
		if(championshipnumber==9 || championshipnumber==11){
			if(racenumber==1){
				championshiprace=true;
				releasecars.release=8;
			}  
		}
		
		if(championshipnumber==6 && racenumber==13){
			championshiprace=true;
			releasecars.release=8;
		}
		
		
		// Only title races use the numbered grid. Otherwise the grade slot chosen in Start stays
		// in place.
		if (championshiprace) {
			FormGrid ();
		}
	}

	/// <summary>
	/// Position keys combine the championship number with the car's GameObject name. Example:
	/// championship 7 and a car named AI3 read ChampionshipPosition-7-AI3. The player is placed
	/// first, then the AI cars.
	/// </summary>
	private void FormGrid() {
		string positionKeyPrefix = "ChampionshipPosition-" + PlayerPrefs.GetInt ("championshipnumber") + "-";
		// With no active object tagged Player this returns null, and reading its name then throws.
		GameObject player_car = GameObject.FindGameObjectWithTag("Player");
		
		// A missing key reads 0, which setTransformForCar logs as an error and leaves the car in
		// place.
		int position = PlayerPrefs.GetInt (positionKeyPrefix + player_car.name);
		setTransformForCar (player_car, position);
		
		// Sorted by sibling index, so cars are placed in hierarchy order. Two cars with the same
		// stored position end up on the same slot.
		var carsList = from car in GameObject.FindGameObjectsWithTag("AICar")
					orderby car.transform.GetSiblingIndex()
					select car;
		foreach (GameObject car in carsList) {
			position = PlayerPrefs.GetInt (positionKeyPrefix + car.name);
			setTransformForCar (car, position);
		}
	}

	/// <summary>
	/// Moves the car to slot pn for a position n from 1 to 16. Any other value only logs a message
	/// and leaves the car where it is.
	/// </summary>
	private void setTransformForCar(GameObject car, int position) {
		switch (position) {
		case 1:
			car.transform.position = p1.transform.position;
			break;
		case 2:
			car.transform.position = p2.transform.position;
			break;
		case 3:
			car.transform.position = p3.transform.position;
			break;
		case 4:
			car.transform.position = p4.transform.position;
			break;
		case 5:
			car.transform.position = p5.transform.position;
			break;
		case 6:
			car.transform.position = p6.transform.position;
			break;
		case 7:
			car.transform.position = p7.transform.position;
			break;
		case 8:
			car.transform.position = p8.transform.position;
			break;
		case 9:
			car.transform.position = p9.transform.position;
			break;
		case 10:
			car.transform.position = p10.transform.position;
			break;
		case 11:
			car.transform.position = p11.transform.position;
			break;
		case 12:
			car.transform.position = p12.transform.position;
			break;
		case 13:
			car.transform.position = p13.transform.position;
			break;
		case 14:
			car.transform.position = p14.transform.position;
			break;
		case 15:
			car.transform.position = p15.transform.position;
			break;
		case 16:
			car.transform.position = p16.transform.position;
			break;
		default:
			Debug.Log ("Error With Transform ...");
			break;
		}
	}
}
