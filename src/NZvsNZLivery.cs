/*
 * Applies the saved livery at start. The livery index picks a material with wrap-around, and that
 * material goes on this object's renderer and ten assigned renderers. Liveries 4, 5, 7 and 12 set
 * sapphire, and every other index sets mondeo, so exactly one of the two flags is true.
 */
using UnityEngine;

public class NZvsNZLivery : MonoBehaviour {
	public Material[] materials;
	public int livery;
	public Renderer rend;
	
	public bool mondeo;
	public bool sapphire;
	
	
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
	public int car;

	
	void Start () {
		
		car = PlayerPrefs.GetInt("cartype",0);
		livery = PlayerPrefs.GetInt("livery",0);
		
		// The flag test uses the raw saved index, not the wrapped material index.
		if(livery == 4 || livery == 5 || livery == 7 || livery == 12){
			sapphire = true;
			mondeo = false;
		}
		else{
			sapphire = false;
			mondeo = true;
		}
		
		rend = GetComponent<Renderer>();
		rend.enabled = true;
		
		// With no materials the renderers keep their current material, but car and both flags are
		// already set by this point.
		if(materials.Length == 0){
			return;
		}
		int curMaterialIndex = Mathf.FloorToInt(livery);
		// The modulo wraps the index onto the array: livery 12 with 8 materials picks
		// materials[4].
		curMaterialIndex %= materials.Length;
		rend.sharedMaterial = materials[curMaterialIndex];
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

	}
	
	
	
	
	
}
