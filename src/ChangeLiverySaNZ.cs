/*
 * Keeps a livery index, loaded from the PlayerPrefs key "livery" at start and stepped by
 * rightlivery and leftlivery, and applies it every frame. Each Update puts one material from
 * materials on all ten renderers and derives from the index which of two car models is shown. It
 * records that model as "cartype", moves the chosen car to inview and the other to outview, and
 * writes the index back to "livery". Because Update rebuilds everything from the field each frame,
 * the step methods only need to change livery.
 */
using UnityEngine;

public class ChangeLiverySaNZ : MonoBehaviour
{
	/// <summary>
	/// Livery materials, indexed by livery modulo the array length, so an index past the end reuses
	/// earlier materials.
	/// </summary>
	public Material[] materials;
	/// <summary>
	/// Current livery index, shared by Update and the step methods and saved under "livery".
	/// </summary>
	public int livery;
	public Renderer bwoa;
	public Renderer rrc;
	public Renderer rwa;
	public Renderer sqa;
	public Renderer co;
	public Renderer np;
	public Renderer cos;
	public Renderer nps;
	public Renderer bss;
	public Renderer rrcs;
	public bool mondeo;
	public bool sapphire;
	public Transform mondeocar;
	public Transform sapphirecar;
	/// <summary>
	/// Target positions: inview takes the car matching the livery, outview the other car.
	/// </summary>
	public Transform inview;
	public Transform outview;
	void Start()
	{
		// Defaults to 0 when no livery has been saved.
		livery = PlayerPrefs.GetInt ("livery", 0);
	}

	//FIXED UPDATE

	void FixedUpdate()
	{ 

	}

	//UPDATE

	void Update()
	{
		// bwoa is replaced with this object's own Renderer every frame, so whatever was assigned
		// to the field beforehand is not used here.
		bwoa = GetComponent<Renderer> ();
		bwoa.enabled = true;
		// With no materials the rest is skipped for this frame: no material, car type, position or
		// save.
		if (materials.Length == 0)
		{
			return;
		}
		int curMaterialIndex = Mathf.FloorToInt(livery);
		// Wraps the index, e.g. livery 12 with 10 materials gives material 2.
		curMaterialIndex = curMaterialIndex % materials.Length;
		bwoa.sharedMaterial = materials[curMaterialIndex];
		rrc.sharedMaterial = materials[curMaterialIndex];
		sqa.sharedMaterial = materials[curMaterialIndex];
		rwa.sharedMaterial = materials[curMaterialIndex];
		co.sharedMaterial = materials[curMaterialIndex];
		np.sharedMaterial = materials[curMaterialIndex];
		cos.sharedMaterial = materials[curMaterialIndex];
		nps.sharedMaterial = materials[curMaterialIndex];
		bss.sharedMaterial = materials[curMaterialIndex];
		rrcs.sharedMaterial = materials[curMaterialIndex];

		// These eight liveries select the Sapphire and every other index selects the Mondeo, with
		// cartype saved as 1 or 0 respectively on every frame.
		if (livery == 4 || livery == 5 || livery == 7 || livery == 12 || livery == 15 || livery == 16 || livery == 24 || livery == 25) {
			sapphire = true;
			mondeo = false;
			PlayerPrefs.SetInt ("cartype", 1);
		} else {
			sapphire = false;
			mondeo = true;
			PlayerPrefs.SetInt ("cartype", 0);
		}

		// The cars swap positions rather than being shown or hidden: the chosen car sits at inview
		// and the other at outview.
		if (sapphire)
		{
			sapphirecar.transform.position = inview.transform.position;
			mondeocar.transform.position = outview.transform.position;
		}
		else
		{
			sapphirecar.transform.position = outview.transform.position;
			mondeocar.transform.position = inview.transform.position;
		}

		// Each branch only saves the current index, so indices 0 to 34 are written to "livery"
		// every frame and any other value is left unsaved.
		if (livery == 0)
		{
			PlayerPrefs.SetInt ("livery", 0);
			livery = 0;
		}

		if (livery == 1)
		{
			PlayerPrefs.SetInt ("livery", 1);
			livery = 1;
		}

		if (livery == 2)
		{
			PlayerPrefs.SetInt ("livery", 2);
			livery = 2;
		}

		if (livery == 3)
		{
			PlayerPrefs.SetInt ("livery", 3);
			livery = 3;
		}

		if (livery == 4)
		{
			PlayerPrefs.SetInt ("livery", 4);
			livery = 4;
		}

		if (livery == 5)
		{
			PlayerPrefs.SetInt ("livery", 5);
			livery = 5;
		}

		if (livery == 6)
		{
			PlayerPrefs.SetInt ("livery", 6);
			livery = 6;
		}

		if (livery == 7)
		{
			PlayerPrefs.SetInt ("livery", 7);
			livery = 7;
		}

		if (livery == 8)
		{
			PlayerPrefs.SetInt ("livery", 8);
			livery = 8;
		}

		if (livery == 9)
		{
			PlayerPrefs.SetInt ("livery", 9);
			livery = 9;
		}

		if (livery == 10)
		{
			PlayerPrefs.SetInt ("livery", 10);
			livery = 10;
		}

		if (livery == 11)
		{
			PlayerPrefs.SetInt ("livery", 11);
			livery = 11;
		}

		if (livery == 12)
		{
			PlayerPrefs.SetInt ("livery", 12);
			livery = 12;
		}

		if (livery == 13)
		{
			PlayerPrefs.SetInt ("livery", 13);
			livery = 13;
		}

		if (livery == 14)
		{
			PlayerPrefs.SetInt ("livery", 14);
			livery = 14;
		}

		if (livery == 15)
		{
			PlayerPrefs.SetInt ("livery", 15);
			livery = 15;
		}

		if (livery == 16)
		{
			PlayerPrefs.SetInt ("livery", 16);
			livery = 16;
		}

		if (livery == 17)
		{
			PlayerPrefs.SetInt ("livery", 17);
			livery = 17;
		}

		if (livery == 18)
		{
			PlayerPrefs.SetInt ("livery", 18);
			livery = 18;
		}

		if (livery == 19)
		{
			PlayerPrefs.SetInt ("livery", 19);
			livery = 19;
		}

		if (livery == 20)
		{
			PlayerPrefs.SetInt ("livery", 20);
			livery = 20;
		}

		if (livery == 21)
		{
			PlayerPrefs.SetInt ("livery", 21);
			livery = 21;
		}

		if (livery == 22)
		{
			PlayerPrefs.SetInt ("livery", 22);
			livery = 22;
		}

		if (livery == 23)
		{
			PlayerPrefs.SetInt ("livery", 23);
			livery = 23;
		}

		if (livery == 24)
		{
			PlayerPrefs.SetInt ("livery", 24);
			livery = 24;
		}

		if (livery == 25)
		{
			PlayerPrefs.SetInt ("livery", 25);
			livery = 25;
		}

		if (livery == 26)
		{
			PlayerPrefs.SetInt ("livery", 26);
			livery = 26;
		}
		if (livery == 26)
		{
			PlayerPrefs.SetInt ("livery", 26);
			livery = 26;
		}
		if (livery == 27)
		{
			PlayerPrefs.SetInt ("livery", 27);
			livery = 27;
		}
		if (livery == 28)
		{
			PlayerPrefs.SetInt ("livery", 28);
			livery = 28;
		}
		if (livery == 29)
		{
			PlayerPrefs.SetInt ("livery", 29);
			livery = 29;
		}
		if (livery == 30)
		{
			PlayerPrefs.SetInt ("livery", 30);
			livery = 30;
		}
		if (livery == 31)
		{
			PlayerPrefs.SetInt ("livery", 31);
			livery = 31;
		}
		if (livery == 32)
		{
			PlayerPrefs.SetInt ("livery", 32);
			livery = 32;
		}
		if (livery == 33)
		{
			PlayerPrefs.SetInt ("livery", 33);
			livery = 33;
		}
		if (livery == 34)
		{
			PlayerPrefs.SetInt ("livery", 34);
			livery = 34;
		}
	}

	/// <summary>
	/// Steps forward one livery, stopping at 33; the next Update applies and saves the change.
	/// </summary>
	public void rightlivery()
	{
		if (livery < 33)
		{
			livery = livery + 1;
		}
	}

	/// <summary>
	/// Steps back one livery, stopping at 0; the next Update applies and saves the change.
	/// </summary>
	public void leftlivery()
	{
		if (livery > 0)
		{
			livery = livery - 1;
		}
	}



} // PROGRAM ENDS
