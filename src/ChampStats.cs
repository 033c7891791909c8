/*
 * Keeps and shows the best points total reached in each of six championships. OnEnable compares
 * each latest result from the temp keys with the stored best and saves any higher value. It then
 * fills six Text labels with the best score over a fixed maximum.
 */
using UnityEngine;
using UnityEngine.UI;

public class ChampStats : MonoBehaviour {


	/// <summary>
	/// The latest points per championship, read from the temp keys.
	/// </summary>
	public int championship1;
	public int championship2;
	public int championship3;
	public int championship4;
	public int championship5;
	public int championship6;
	
	/// <summary>
	/// The best points so far per championship. OnEnable only ever raises these values.
	/// </summary>
	public int champ1total;
	public int champ2total;
	public int champ3total;
	public int champ4total;
	public int champ5total;
	public int champ6total;
	
	public Text championship1t;
	public Text championship2t;
	public Text championship3t;
	public Text championship4t;
	public Text championship5t;
	public Text championship6t;

	/// <summary>
	/// Runs each time the object is enabled, so the labels refresh whenever it is shown again.
	/// </summary>
	void OnEnable () {
		
		championship1 =  PlayerPrefs.GetInt("ChampionshipPoints1temp",0);
		championship2 =  PlayerPrefs.GetInt("ChampionshipPoints2temp",0);
		championship3 =  PlayerPrefs.GetInt("ChampionshipPoints3temp",0);	
		championship4 =  PlayerPrefs.GetInt("ChampionshipPoints4temp",0);	
		championship5 =  PlayerPrefs.GetInt("ChampionshipPoints5temp",0);	
		championship6 =  PlayerPrefs.GetInt("ChampionshipPoints6temp",0);	
		
		champ1total =  PlayerPrefs.GetInt("Championship1Points",0);
		champ2total =  PlayerPrefs.GetInt("Championship2Points",0);	
		champ3total =  PlayerPrefs.GetInt("Championship3Points",0);
		champ4total =  PlayerPrefs.GetInt("Championship4Points",0);
		champ5total =  PlayerPrefs.GetInt("Championship5Points",0);
		champ6total =  PlayerPrefs.GetInt("Championship6Points",0);
		
		

		// Example: temp 40 against a stored best of 35 saves and shows 40, while temp 30 leaves
		// 35. Equal values write nothing.
		if(championship1>champ1total){
			champ1total = championship1;
			PlayerPrefs.SetInt("Championship1Points",championship1);
		}
		
		if(championship2>champ2total){
			champ2total = championship2;
			PlayerPrefs.SetInt("Championship2Points",championship2);
		}
		
		if(championship3>champ3total){
			champ3total = championship3;
			PlayerPrefs.SetInt("Championship3Points",championship3);
		}
		
		if(championship4>champ4total){
			champ4total = championship4;
			PlayerPrefs.SetInt("Championship4Points",championship4);
		}
		
		if(championship5>champ5total){
			champ5total = championship5;
			PlayerPrefs.SetInt("Championship5Points",championship5);
		}
		
		if(championship6>champ6total){
			champ6total = championship6;
			PlayerPrefs.SetInt("Championship6Points",championship6);
		}
		
		// The maximums are fixed strings per championship. F0 prints the integer without decimals,
		// giving for example 40 / 96.
		championship1t.text = champ1total.ToString("F0") + " / 96";
		championship2t.text = champ2total.ToString("F0") + " / 96";
		championship3t.text = champ3total.ToString("F0") + " / 160";
		championship4t.text = champ4total.ToString("F0") + " / 160";
		championship5t.text = champ5total.ToString("F0") + " / 192";
		championship6t.text = champ6total.ToString("F0") + " / 160";

	}
	
	
	
	void Update () {

	}
}
