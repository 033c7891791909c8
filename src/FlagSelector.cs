/*
 * Shows just one of six flag objects, picked by the saved "flag" value. Start first activates all
 * six, then destroys every flag except the chosen one: 1 to 3 keep nz1 to nz3, 4 keeps nznorth, 5
 * keeps nzsouth and 6 keeps nzmadcow.
 */
using UnityEngine;

public class FlagSelector : MonoBehaviour {

public GameObject nz1;
public GameObject nz2;
public GameObject nz3;
public GameObject nznorth;
public GameObject nzsouth;
public GameObject nzmadcow;

public int selected;

	// Use this for initialization
	void Start () {
		nz1.SetActive (true);
		nz2.SetActive (true);
		nz3.SetActive (true);
		nznorth.SetActive (true);
		nzsouth.SetActive (true);
		nzmadcow.SetActive (true);

		// A missing key reads as 0, which destroys all six flags. A value above 6 matches no
		// branch, so all six stay active.
		selected = PlayerPrefs.GetInt ("flag");

		if (selected == 0) {
			Destroy(nz1);
			Destroy(nz2);
			Destroy(nz3);
			Destroy(nznorth);
			Destroy(nzsouth);
			Destroy(nzmadcow);
		}

		if (selected == 1) {
			Destroy(nz2);
			Destroy(nz3);
			Destroy(nznorth);
			Destroy(nzsouth);
			Destroy(nzmadcow);
		}

		if (selected == 2) {
			Destroy(nz1);
			Destroy(nz3);
			Destroy(nznorth);
			Destroy(nzsouth);
			Destroy(nzmadcow);
		}

		if (selected == 3) {
			Destroy(nz1);
			Destroy(nz2);
			Destroy(nznorth);
			Destroy(nzsouth);
			Destroy(nzmadcow);
		}

		if (selected == 4) {
			Destroy(nz1);
			Destroy(nz2);
			Destroy(nz3);
			Destroy(nzsouth);
			Destroy(nzmadcow);
		}

		if (selected == 5) {
			Destroy(nz1);
			Destroy(nz2);
			Destroy(nz3);
			Destroy(nznorth);
			Destroy(nzmadcow);
		}

		if (selected == 6) {
			Destroy(nz1);
			Destroy(nz2);
			Destroy(nz3);
			Destroy(nznorth);
			Destroy(nzsouth);
		}
	}
}
