/*
 * Turns on a tick object for each championship with a saved result, reading ten PlayerPrefs
 * integers once at Start.
 */
using UnityEngine;

public class StatusChampionships : MonoBehaviour {

	/// <summary>
	/// Saved values per championship; a key never written reads as 0, which leaves its tick as
	/// placed in the scene.
	/// </summary>
	public int northp;
	public int southp;
	public int nzgpp;
	public int bosp;
	public int invitationp;
	public int nzminipointsp;
	public int nzminichampp;
	public int nationalpointsp;
	public int nationalchampp;
	public int nzchampp;


	public GameObject tick1;
	public GameObject tick2;
	public GameObject tick3;
	public GameObject tick4;
	public GameObject tick5;
	public GameObject tick6;
	public GameObject tick7;
	public GameObject tick8;
	public GameObject tick9;
	public GameObject tick10;

	// Use this for initialization
	void Start () {


		northp = PlayerPrefs.GetInt ("currentnorth", 0);
		southp = PlayerPrefs.GetInt ("currentsouth", 0);
		nzgpp = PlayerPrefs.GetInt ("currentnzgp", 0);
		bosp = PlayerPrefs.GetInt ("currentnzbos", 0);
		invitationp = PlayerPrefs.GetInt ("currentinvitation", 0);
		nzminipointsp = PlayerPrefs.GetInt ("currentnzminipoints", 0);
		nzminichampp = PlayerPrefs.GetInt ("currentnzminichamp", 0);
		nationalpointsp = PlayerPrefs.GetInt ("currentnationalpoints", 0);
		nationalchampp = PlayerPrefs.GetInt ("currentnationalchamp", 0);
		nzchampp = PlayerPrefs.GetInt ("currentchamp", 0);


		// Ticks are only ever switched on here, never off; each of the first nine shows for any
		// value above 0.
		if (northp > 0) {

			tick1.SetActive (true);
				}

		if (southp > 0) {
		
			tick2.SetActive (true);
				}
		if (nzgpp > 0) {
		
			tick3.SetActive (true);
				}
		if (bosp > 0) {
		
			tick4.SetActive (true);
				}
		if (invitationp > 0) {
		
			tick5.SetActive (true);
				}
		if (nzminipointsp > 0) {
		
			tick6.SetActive (true);
				}
		if (nzminichampp > 0) {
		
			tick7.SetActive (true);
				}
		if (nationalpointsp > 0) {
		
			tick8.SetActive (true);
				}
		if (nationalchampp > 0) {
		
			tick9.SetActive (true);
				}
		// The last tick needs the value to be exactly 1, so a value of 2 or more leaves it
		// unchanged, unlike the others.
		if (nzchampp == 1) {
		
			tick10.SetActive (true);
				}


	}
}
