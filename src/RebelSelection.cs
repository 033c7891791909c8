using UnityEngine;

public class RebelSelection : MonoBehaviour
{

	//This array holds our different materials.
	public Material[] materials;
	//This integer allows us to cycle through the different materials.
	public int livery;
	//Our game object's renderer.
	public Renderer rend;
	public Renderer rendarch;
	public Renderer rendbarg;
	public Renderer rendchas;
	public Renderer rendinstockbars;
	public Renderer rendstockchas;
	public Renderer rendinside;
    public bool below;
	// Use this for initialization
	void Start()
	{
		livery = PlayerPrefs.GetInt("livery", 0);
	}

	void FixedUpdate()
	{

	}

	// Update is called once per frame
	void Update()
	{


		// Stepping left from 0 wraps to 14, the last livery.
		if (livery <= -1)
		{
			livery = 14;
		}

		// The Renderer is fetched and re-enabled every frame.
		rend = GetComponent<Renderer>();
		rend.enabled = true;

		// With no materials the method returns early, so the save and the wrap back to 0 below are
		// skipped.
		if (materials.Length == 0)
			return;

		//Mathf.FloorToInt() rounds a float down to an integer. 
		//Here, we give it the input parameter of _selectedMaterial for convenience.
		int selection = Mathf.FloorToInt(livery);
		//selection %= materials.Length means the selection variable will be 
		//divided by the materials.Length and the remainder will become
		//the new value of selection. 
		//This is a simply way of preventing us stepping out of range on our array 
		//while looping it.
		selection %= materials.Length;
		//We set the shared material of our renderer to the material found at 
		//element[selection] of the materials array;
		rend.sharedMaterial = materials[selection];
		rendarch.sharedMaterial = materials[selection];
		rendbarg.sharedMaterial = materials[selection];
		rendchas.sharedMaterial = materials[selection];
		rendinside.sharedMaterial = materials[selection];
		rendinstockbars.sharedMaterial = materials[selection];
		rendstockchas.sharedMaterial = materials[selection];

		// Livery values 0 to 14 are written to PlayerPrefs every frame. 15 is not saved and is
		// wrapped to 0.
		if (livery == 0)
		{
			PlayerPrefs.SetInt("livery", 0);
			livery = 0;
		}
		if (livery == 1)
		{
			PlayerPrefs.SetInt("livery", 1);
			livery = 1;
		}
		if (livery == 2)
		{
			PlayerPrefs.SetInt("livery", 2);
			livery = 2;
		}
		if (livery == 3)
		{
			PlayerPrefs.SetInt("livery", 3);
			livery = 3;
		}
		if (livery == 4)
		{
			PlayerPrefs.SetInt("livery", 4);
			livery = 4;
		}
		if (livery == 5)
		{
			PlayerPrefs.SetInt("livery", 5);
			livery = 5;
		}
		if (livery == 6)
		{
			PlayerPrefs.SetInt("livery", 6);
			livery = 6;
		}
		if (livery == 7)
		{
			PlayerPrefs.SetInt("livery", 7);
			livery = 7;
		}
		if (livery == 8)
		{
			PlayerPrefs.SetInt("livery", 8);
			livery = 8;
		}
		if (livery == 9)
		{
			PlayerPrefs.SetInt("livery", 9);
			livery = 9;
		}
		if (livery == 10)
		{
			PlayerPrefs.SetInt("livery", 10);
			livery = 10;
		}
		if (livery == 11)
		{
			PlayerPrefs.SetInt("livery", 11);
			livery = 11;
		}
		if (livery == 12)
		{
			PlayerPrefs.SetInt("livery", 12);
			livery = 12;
		}
		if (livery == 13)
		{
			PlayerPrefs.SetInt("livery", 13);
			livery = 13;
		}
		if (livery == 14)
		{
			PlayerPrefs.SetInt("livery", 14);
			livery = 14;
		}


		// Stepping right from 14 reaches 15, which wraps to 0 here on the same frame.
		if (livery == 15)
		{
			livery = 0;
		}
	}

//***********************Button Commands**********************		

	public void rightlivery()
	{

		livery++;

	}
	public void leftlivery()
	{

		livery--;
	}
}
