/*
 * On start, hides one of the two car models according to the saved cartype: 0 hides sapphire, 1
 * hides mondeo, and any other value hides neither.
 */
using UnityEngine;

public class Carselection : MonoBehaviour {
	
    public GameObject mondeo;
    public GameObject sapphire;
	
	public  int car;
	
	// Use this for initialization
	void Start () {
		
		car = PlayerPrefs.GetInt("cartype", 0);
		
		if(car==1)
		{
		mondeo.SetActive(false);	
		}	
		
		if(car==0)
		{
		sapphire.SetActive(false);		
		}
	}
}
