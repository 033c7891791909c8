/*
 * Shows the saved season number (default 1) on two labels at Start; AddSeason advances it and
 * saves it along with a new shuffle value.
 */
using UnityEngine;

public class SeasonCount : MonoBehaviour {

	public int seasonnumber;

	public UnityEngine.UI.Text whitetext;

	public UnityEngine.UI.Text blacktext;

	public int random;
	public int shuffle;
	// Use this for initialization
	void Start () {

		shuffle = PlayerPrefs.GetInt ("shuffle", 0);
		seasonnumber = PlayerPrefs.GetInt ("seasonnumber", 1);

		whitetext.text = "Season " + seasonnumber.ToString ("F0");
		blacktext.text = "Season " + seasonnumber.ToString ("F0");
	}
	
	// Update is called once per frame
	void Update () {

		// Random.Range with ints excludes the maximum, so random is 1 to 8, rerolled each frame
		// until AddSeason saves it.
		random = Random.Range (1, 9);

	}

	public void AddSeason()
	{

		seasonnumber++;
		PlayerPrefs.SetInt ("shuffle", random);
		PlayerPrefs.SetInt ("seasonnumber", seasonnumber);

	}
}
