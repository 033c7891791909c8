/*
 * Fires bullets from a touch button with a small magazine and timed reloads. A touch that begins
 * inside the GUITexture found in Awake spawns a bullet pushed along transform.forward, provided
 * the cooldown has passed and ammo remains. Emptying the magazine clears shoot and starts Load3 or
 * Load10. Update turns shoot back on only once bulletsleft reads 3 or at least 10.
 */
using UnityEngine;
using System.Collections;

public class MobileShip4 : MonoBehaviour {

	public float bulletSpawnPosition = 1;
	public float bulletSpeed = 1000;
	public float bulletsleft = 3;
	public UnityEngine.UI.Text nobullets;	
    public GameObject reload1;
	public GameObject loadbullet1;
	public GameObject loadbullet2;
	public GameObject loadbullet3;
	public GameObject bullet;
    public GameObject iconp1;
	public GameObject sound4;

	public float shottimer;
	public bool shoot;
	public bool shot;
	public bool bonus;
	public bool reloadbool;
	public bool shootbullet;


	
	public GUITexture shootplayer4;

    void Awake() 
	{
		nobullets.enabled = false;


		shootplayer4 = GameObject.Find("GUIShoot4").GetComponent<GUITexture>();

	}

	// Use this for initialization
	void Start () 
	{
	
	}


	/// <summary>
	/// Normal reload shows nobullets for 3 s and relights the indicators one per second. It then
	/// refills to 3, taking about 5 s in all.
	/// </summary>
	IEnumerator Load3()
	{

		nobullets.enabled = true;
		yield return new WaitForSeconds (3);
		loadbullet1.SetActive (true);
		yield return new WaitForSeconds (1);
		loadbullet2.SetActive (true);
		yield return new WaitForSeconds (1);
		loadbullet3.SetActive (true);
		nobullets.enabled = false;
		bulletsleft = 3f;
	}

	/// <summary>
	/// Bonus reload keeps the same timing but also enables sound4 and refills to 10. It sets
	/// reloadbool true and bonus false, so the next empty magazine takes Load3.
	/// </summary>
	IEnumerator Load10()
	{

		nobullets.enabled = true;
		yield return new WaitForSeconds (3);
		loadbullet1.SetActive (true);
		yield return new WaitForSeconds (1);
		loadbullet2.SetActive (true);
		yield return new WaitForSeconds (1);
		loadbullet3.SetActive (true);
		nobullets.enabled = false;
		sound4.SetActive (true);
		bulletsleft = 10f;
		reloadbool = true;
		bonus = false;
	}
	
	public void Update()
	{

		// Runs every frame, so a touch is seen in the one frame it begins. shot becomes true
		// 0.15 s after a shot.
		shottimer += Time.deltaTime; 

		// Between 0.14 and 0.15 s neither test fires, so shot keeps its previous value.
		if (shottimer >= 0.15) {
		
			shot = true;
		}

		if (shottimer <= 0.14) {
		
			shot = false;
		}


		if (bulletsleft >= 10f) {
		
			iconp1.SetActive (true);
			loadbullet1.SetActive (true);		
			loadbullet2.SetActive (true);	
			loadbullet3.SetActive (true);	
			nobullets.enabled = false;	
			shoot = true;
		}


		if (bulletsleft == 3f) {
		
			iconp1.SetActive (false);
			shoot = true;
		}

		
		// Indicators go out as ammo drops: 3 left shows all three, 2 hides loadbullet1, 1 hides
		// loadbullet2, and the shot that reaches 0 hides loadbullet3.
		if (bulletsleft == 2f) {
			loadbullet1.SetActive (false);
		}
		
		if (bulletsleft == 1f) {
			loadbullet2.SetActive (false);
		}


		if (shoot) 
		{

			foreach (Touch touch in Input.touches) 
			{    


				if (touch.phase == TouchPhase.Began && shootplayer4.HitTest(touch.position) && shot && bulletsleft >= 1)
				{	

					GameObject gBullet = Instantiate (bullet, transform.position + transform.forward*bulletSpawnPosition, Quaternion.identity) as GameObject;
					gBullet.GetComponent<Rigidbody>().AddForce (transform.forward*bulletSpeed);
					bulletsleft--;
					shottimer = 0;


					// Which refill starts depends on the pair of flags: reloadbool without bonus
					// gives Load3, and bonus without reloadbool gives Load10.
					if (bulletsleft == 0f && reloadbool && !bonus) {
					
						loadbullet3.SetActive(false);
						shoot = false;
						shootbullet = false;
						StartCoroutine (Load3());							
					}

					if (bulletsleft == 0f && !reloadbool && bonus) {
						
						loadbullet3.SetActive(false);
						shoot = false;
						shootbullet = false;
						StartCoroutine (Load10());							
					}

					

				}
			}

				
			 
		}


	}
}
