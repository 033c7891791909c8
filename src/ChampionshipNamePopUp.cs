/*
 * Shows a title-race banner for the first three seconds after a scene loads. Start reads the
 * current championship. Update rereads its race number during the first second and writes the
 * matching title into both Text fields while under three seconds. After three seconds it clears
 * both fields and sets running to false.
 */
using UnityEngine;
using UnityEngine.UI;

public class ChampionshipNamePopUp : MonoBehaviour {

	public Text message;
	public Text messageblk;
	public int championshipnumber;
	public int racenumber;
	public bool running;

	void Start () {
		running = true;
		championshipnumber=PlayerPrefs.GetInt("championshipnumber",0);
	}
	

	void Update () {
		// The race number is read only during the first second. There is no key read for
		// championship 5, so racenumber keeps its value there.
		if(Time.timeSinceLevelLoad<1){
			if(championshipnumber==1){
				racenumber=PlayerPrefs.GetInt("racenumberNZ1",0);
			}
			if(championshipnumber==2){
				racenumber=PlayerPrefs.GetInt("racenumberNZ2",0);
			}
			if(championshipnumber==3){
				racenumber=PlayerPrefs.GetInt("racenumberNZ3",0);
			}
			
			if(championshipnumber==4){
				racenumber=PlayerPrefs.GetInt("racenumberNZ4",0);
			}
			
			if(championshipnumber==6){
				racenumber=PlayerPrefs.GetInt("racenumberNZ6",0);
			}
			if(championshipnumber==7){
				racenumber=PlayerPrefs.GetInt("racenumberNZ7",0);
			}
			
			if(championshipnumber==8){
				racenumber=PlayerPrefs.GetInt("racenumberNZ8",0);
			}
			
			if(championshipnumber==9){
				racenumber=PlayerPrefs.GetInt("racenumberNZ9",0);
			}
			
			if(championshipnumber==10){
				racenumber=PlayerPrefs.GetInt("racenumberNZ10",0);
			}
			
			if(championshipnumber==11){
				racenumber=PlayerPrefs.GetInt("racenumberNZ11",0);
			}
			
			if(championshipnumber==12){
				racenumber=PlayerPrefs.GetInt("racenumberNZ12",0);
			}		
		}
		
		// The bannered races match those flagged in CarstatsAndGrade, except race 13 of
		// championship 6, which gets no banner here.
		if(championshipnumber==8 && racenumber==4 && Time.timeSinceLevelLoad<3){
			message.text="British Championship Final";
			messageblk.text="British Championship Final";
		}
		
		if(championshipnumber==9 && racenumber==1 && Time.timeSinceLevelLoad<3){
			message.text="Scottish Championship Race";
			messageblk.text="Scottish Championship Race";
		}
		if(championshipnumber==10 && racenumber==4 && Time.timeSinceLevelLoad<3){
			message.text="Irish Championship";
			messageblk.text="Irish Championship";
		}
		
		if(championshipnumber==11 && racenumber==1 && Time.timeSinceLevelLoad<3){
			message.text="World Final";
			messageblk.text="World Final";
		}
		if(championshipnumber==7 && racenumber==4 && Time.timeSinceLevelLoad<3){
			message.text="O.R.C Championship Race";
			messageblk.text="O.R.C Championship Race";
		}
		
		
		// After three seconds this clears the fields on every frame, not just once.
		if(Time.timeSinceLevelLoad>3){
			message.text=string.Empty;
			messageblk.text=string.Empty;
			running=false;
		}
	}
}
