/*
 * Shows or hides this object's renderer by zone. OnTriggerStay sets one flag for each LOD-tagged
 * trigger the object is inside, and OnTriggerExit clears all of them. Update draws the object only
 * while a zone flag and its matching level flag are both true.
 */
using UnityEngine;

public class LODer : MonoBehaviour {

public Renderer rend;

public bool LOD1;
public bool LOD2;
public bool LOD3;
public bool LOD4;
public bool LOD5;
public bool level1;
public bool level2;
public bool level3;
public bool level4;
public bool level5;


	// Use this for initialization
	void Start () {
	
	// Starts visible until Update first applies the zone rules.
	rend = GetComponent<Renderer>();
	rend.enabled = true;
	}
	
	// Update is called once per frame
	void Update () {
	
	    // Off unless inside at least one zone whose level flag is ticked.
	    rend.enabled = false;
	    if (LOD1 && level1)
	{
		rend.enabled = true;

	}
	
		
		
		if (LOD2 && level2)
	{
		rend.enabled = true;

	}
	
		
		
		if (LOD3 && level3)
	{
		rend.enabled = true;
		
	}
	
		
		if (LOD4 && level4)
	{
		rend.enabled = true;
		
	}
	
		
	
		
		if (LOD5 && level5)
	{
		rend.enabled = true;

		
	}

	}
		
		
		
		
		void OnTriggerStay ( Collider other  ) 
	{	
	
	
	
		// Any other tag leaves the flags unchanged.
		if(other.GetComponent<Collider>().tag == "LOD1"){
		LOD1 = true;
		
		
		
	}
	
		if(other.GetComponent<Collider>().tag == "LOD2"){
		LOD2 = true;
		
		
		
	}
	
		if(other.GetComponent<Collider>().tag == "LOD3"){
		LOD3 = true;
	}
	
		if(other.GetComponent<Collider>().tag == "LOD4"){
		LOD4 = true;
		
		
	}
	
		if(other.GetComponent<Collider>().tag == "LOD5"){
		LOD5 = true;
		
		
	}
	
}

/// <summary>
/// Leaving any one trigger clears all five flags, even for zones the object is still inside. Those
/// zones set their flags again on their next OnTriggerStay.
/// </summary>
void OnTriggerExit ( Collider other  ) 
{
	
	LOD1 = false;
	LOD2 = false;
	LOD3 = false;
	LOD4 = false;
	LOD5 = false;
	
}
}
