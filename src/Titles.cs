/*
 * Shows how many times each of six titles has been won, from counts saved in PlayerPrefs. Start
 * copies the counts into the A fields once, while Update rebuilds each label from PlayerPrefs
 * every frame. As a result the labels follow later changes but the fields do not.
 */
using UnityEngine;

public class Titles : MonoBehaviour {

	public UnityEngine.UI.Text European;
	public UnityEngine.UI.Text British;
	public UnityEngine.UI.Text UK;
	public UnityEngine.UI.Text Fig8;
	public UnityEngine.UI.Text Worlds;
	public UnityEngine.UI.Text National;

	public int EuropeanA;
	public int BritishA;
	public int UkA;
	public int Fig8A;
	public int WorldA;
	public int NationalA;

	/// <summary>
	/// Keys shared with whatever code saves these counts; a missing key reads as 0.
	/// </summary>
	private string EuropeanKey = "European";
	private string BritishKey = "British";
	private string UkKey = "Uk";
	private string Fig8Key = "Fig8";
	private string WorldKey = "World";
	private string NationalKey = "National";


	// Use this for initialization
	void Start () {

		EuropeanA = PlayerPrefs.GetInt (EuropeanKey, 0);
		BritishA = PlayerPrefs.GetInt (BritishKey, 0);
		UkA = PlayerPrefs.GetInt (UkKey, 0);
		Fig8A = PlayerPrefs.GetInt (Fig8Key, 0);
		WorldA = PlayerPrefs.GetInt (WorldKey, 0);
		NationalA = PlayerPrefs.GetInt (NationalKey, 0);



	}
	
	// Update is called once per frame
	void Update () {

		European.text = "Europeans  " + PlayerPrefs.GetInt (EuropeanKey);
		British.text = "British  " + PlayerPrefs.GetInt (BritishKey);
		UK.text = "UK Opens  " + PlayerPrefs.GetInt (UkKey);
		Fig8.text = "Fig 8 Worlds  " + PlayerPrefs.GetInt (Fig8Key);
		Worlds.text = "World Championships  " + PlayerPrefs.GetInt (WorldKey);
		National.text = "National's  " + PlayerPrefs.GetInt (NationalKey);
	}
}
