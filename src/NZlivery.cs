/*
 * Applies the saved NZ livery at start. The stored index picks a material, which goes on this
 * object's renderer and six assigned renderers, and the air filter is hidden only for livery 9.
 */
using UnityEngine;
using UnityEngine.UI;

public class NZlivery : MonoBehaviour {
	public Material[] materials;
	public int livery;
	public Renderer rend;
	
	
	public Renderer af;
	public Renderer b;
	public Renderer c;
	public Renderer i;
	public Renderer rno;
	public Renderer w;

	public GameObject airfilter;
	
	void Start () {
	
		 livery = PlayerPrefs.GetInt("liverynz",0);
		if (livery == 9){
			airfilter.SetActive (false);
			
		}
		else{
			airfilter.SetActive (true);
		}
		
		rend = GetComponent<Renderer>();
		rend.enabled = true;
		
		// With no materials the renderers keep their current material, although the air filter has
		// already been toggled and this renderer enabled.
		if(materials.Length == 0){
			return;
		}
		int curMaterialIndex = Mathf.FloorToInt(livery);
		// The modulo wraps indexes past the end of the array: livery 12 with 10 materials picks
		// materials[2].
		curMaterialIndex %= materials.Length;
		rend.sharedMaterial = materials[curMaterialIndex];

		af.sharedMaterial = materials[curMaterialIndex];
		b.sharedMaterial = materials[curMaterialIndex];
		c.sharedMaterial = materials[curMaterialIndex];
		i.sharedMaterial = materials[curMaterialIndex];
		rno.sharedMaterial = materials[curMaterialIndex];
		w.sharedMaterial = materials[curMaterialIndex];
	}
	
	
}
