/*
 * Lets the main menu cycle through NZ liveries. The left and right button methods only change a
 * counter. Each frame, Update wraps that counter into range, paints six renderers with the
 * matching material, toggles the air filter for livery 9 and saves the index under the same key
 * NZlivery reads at race start. resetback is the number of liveries before the counter wraps back
 * to 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class NZliveryMainMenu : MonoBehaviour {
	public Material[] materials;
	public int livery;
	public int resetback;
	
	
	public Renderer af;
	public Renderer b;
	public Renderer c;
	public Renderer i;
	public Renderer rno;
	public Renderer w;
	
	public GameObject airfilter;


	/// <summary>
	/// Starts from the saved livery so the menu opens on the current choice.
	/// </summary>
	void Start () {
	
		 livery = PlayerPrefs.GetInt("liverynz",0);
		
	}
	
	void FixedUpdate () {

	}

	void Update () {
		if (livery == 9){
			airfilter.SetActive (false);
			
		}
		else{
			airfilter.SetActive (true);
		}
		// Stepping left below 0 jumps to the last livery, resetback - 1.
		if(livery <= -1){
			livery = resetback - 1;
		}
		
		if(materials.Length == 0){
			return;
		}
		
		// The modulo wraps the index onto the material array: with 10 materials, livery 13 uses
		// materials[3].
		int curMaterialIndex = Mathf.FloorToInt(livery);
		curMaterialIndex %= materials.Length;
		
		af.sharedMaterial = materials[curMaterialIndex];
		b.sharedMaterial = materials[curMaterialIndex];
		c.sharedMaterial = materials[curMaterialIndex];
		i.sharedMaterial = materials[curMaterialIndex];
		rno.sharedMaterial = materials[curMaterialIndex];
		w.sharedMaterial = materials[curMaterialIndex];
		
		
		
		// Each branch saves the current index only when it is between 0 and 16, so a higher index
		// is shown but never stored. Setting livery again leaves its value unchanged.
		if(livery == 0){
			
			PlayerPrefs.SetInt ("liverynz", 0);
			
			livery = 0;
		}
		if(livery == 1){
			
			PlayerPrefs.SetInt ("liverynz", 1);
			
			livery = 1;
		}
		if(livery == 2){
			
			PlayerPrefs.SetInt ("liverynz", 2);
			
			livery = 2;
		}
		if(livery == 3){
			
			PlayerPrefs.SetInt ("liverynz", 3);
			
			livery = 3;
		}
		if(livery == 4){
			
			PlayerPrefs.SetInt ("liverynz", 4);
			
			livery = 4;
		}
		if(livery == 5){
			
			PlayerPrefs.SetInt ("liverynz", 5);
			
			livery = 5;
		}
		if(livery == 6){
			
			PlayerPrefs.SetInt ("liverynz", 6);
			
			livery = 6;
		}
		if(livery == 7){
			
			PlayerPrefs.SetInt ("liverynz", 7);
			
			livery = 7;
		}
		if(livery == 8){
			
			PlayerPrefs.SetInt ("liverynz", 8);
			
			livery = 8;
		}
		if(livery == 9){
			
			PlayerPrefs.SetInt ("liverynz", 9);
			
			livery = 9;
		}
		if(livery == 10){
			
			PlayerPrefs.SetInt ("liverynz", 10);
			
			livery = 10;
		}
		if(livery == 11){
			
			PlayerPrefs.SetInt ("liverynz", 11);
			
			livery = 11;
		}
		if(livery == 12){
			
			PlayerPrefs.SetInt ("liverynz", 12);
			
			livery = 12;
		}
		if(livery == 13){
			
			PlayerPrefs.SetInt ("liverynz", 13);
			
			livery = 13;
		}
		if(livery == 14){
			
			PlayerPrefs.SetInt ("liverynz", 14);
			
			livery = 14;
		}
		if(livery == 15){
			
			PlayerPrefs.SetInt ("liverynz", 15);
			
			livery = 15;
		}
		if(livery == 16){
			
			PlayerPrefs.SetInt ("liverynz", 16);
			
			livery = 16;
		}
		
		// The wrap comes after the save. Stepping right from resetback - 1 therefore shows
		// materials[resetback % Length] for one frame and may store resetback, if it is 16 or
		// less, before the next frame saves 0.
		if(livery == resetback){
			livery = 0;
		}
	}
	/// <summary>
	/// Both steppers only move the counter; Update applies, wraps and saves it on the next frame.
	/// </summary>
	public void rightlivery () {
		livery = livery+1;
		
	}
	public void leftlivery () {
		livery = livery-1;
		
	}
}
