using UnityEngine;

/// <summary>
/// Sector and finish-line flags of up to six cars, set by Sector1 and Sector2 on the finish line.
/// </summary>
public class Laps : MonoBehaviour {

	public bool car1sector1;
	public bool car2sector1;
	public bool car3sector1;
	public bool car4sector1;
	public bool car5sector1;
	public bool car6sector1;

	public bool car1sector2;
	public bool car2sector2;
	public bool car3sector2;
	public bool car4sector2;
	public bool car5sector2;
	public bool car6sector2;

	public bool car1finishline;
	public bool car2finishline;
	public bool car3finishline;
	public bool car4finishline;
	public bool car5finishline;
	public bool car6finishline;
}
