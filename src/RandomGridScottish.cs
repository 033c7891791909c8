/*
 * Randomly grids the player and AI cars only when the saved championship is 9; for any other value
 * Start does nothing and no car is moved. A random race number from 1 to 3 decides which of the
 * three position groups fills first. The player is placed first, then the AI cars in ascending
 * sibling index. Each car takes a random slot from the first group that still has one.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

public class RandomGridScottish : MonoBehaviour
{

    [Header("Race Number used for Grid Sorting")]
    public int racenumbernz;
	
	[Header("List of Start Position locations")]
	[Space (10)]
	public Transform pos1;
    public Transform pos2;
    public Transform pos3;
    public Transform pos4;
    public Transform pos5;
    public Transform pos6;
    public Transform pos7;
    public Transform pos8;
    public Transform pos9;
    public Transform pos10;
    public Transform pos11;
    public Transform pos12;
    public Transform pos13;
    public Transform pos14;
    public Transform pos15;
    public Transform pos16;
	
	public int championshipnumber;
	
	
	    /// <summary>
	    /// These stay empty unless championship 9 runs, so no placement is attempted otherwise.
	    /// </summary>
	    List<Transform> frontGroupTransform = new List<Transform>();
        List<Transform> middleGroupTransform = new List<Transform>();
        List<Transform> backGroupTransform = new List<Transform>();
	
	
	// Use this for initialization
	void Start ()
	{




	
	championshipnumber = PlayerPrefs.GetInt("championshipnumber", 0);

	

	if(championshipnumber == 9){

        // The integer overload of Random.Range excludes the upper bound, so the result is 1, 2 or
        // 3, each choosing a different group to fill first.
        racenumbernz = Random.Range(1, 4);
        

        frontGroupTransform.Add(pos1);
        frontGroupTransform.Add(pos2);
        frontGroupTransform.Add(pos3);
        frontGroupTransform.Add(pos4);
        frontGroupTransform.Add(pos5);
        frontGroupTransform.Add(pos6);

        middleGroupTransform.Add(pos7);
        middleGroupTransform.Add(pos8);
        middleGroupTransform.Add(pos9);
        middleGroupTransform.Add(pos10);
        middleGroupTransform.Add(pos11);

        backGroupTransform.Add(pos12);
        backGroupTransform.Add(pos13);
        backGroupTransform.Add(pos14);
        backGroupTransform.Add(pos15);
        backGroupTransform.Add(pos16);
	
	GameObject player = GameObject.FindGameObjectWithTag("Player");
	selectRandomGridPositionFromOrderedGroup(player);

	// Ascending sibling order means AI cars earlier in the hierarchy draw first and take whatever
	// the preferred group has left after the player.
	GameObject[] aiCars = GameObject.FindGameObjectsWithTag("AICar").OrderBy(g => g.transform.GetSiblingIndex()).ToArray();
        foreach(var car in aiCars)
        {
            selectRandomGridPositionFromOrderedGroup(car);
        }
	
	
	}
	
	}

	
    void selectRandomGridPositionFromOrderedGroup(GameObject car)
    {
        var transformed = false;
        // 1 fills front, then middle, then back; 2 fills middle, back, front; 3 fills back, front,
        // middle.
        switch(racenumbernz) {
        case 1:
            transformed = transformingCar(car, frontGroupTransform, middleGroupTransform, backGroupTransform);
            break;
        case 2:
            transformed = transformingCar(car, middleGroupTransform, backGroupTransform, frontGroupTransform);
            break;
        default:
            transformed = transformingCar(car, backGroupTransform, frontGroupTransform, middleGroupTransform);
            break;
        }

        if(!transformed)
        {
            Debug.LogError("Car: " + car.name + " - was not able to be positioned on track due to no transforms left");
        }
    }

    /// <summary>
    /// The first non-empty group wins. Returns false only when all three groups are empty, and sets
    /// position but not rotation.
    /// </summary>
    private bool transformingCar(GameObject car, List<Transform> firstGroup, List<Transform> secondGroup, List<Transform> lastGroup) {
        if (firstGroup.Count > 0)
        {
            var trans = firstGroup.RemoveRandom();
            car.transform.position = trans.transform.position;
            return true;
        }
        else if (secondGroup.Count > 0)
        {
            var trans = secondGroup.RemoveRandom();
            car.transform.position = trans.transform.position;
            return true;
        }
        else if (lastGroup.Count > 0)
        {
            var trans = lastGroup.RemoveRandom();
            car.transform.position = trans.transform.position;
            return true;
        }
         return false;
    }

}
