/*
 * Places the player and AI cars onto sixteen start positions split into a front group (pos1–pos6),
 * a middle group (pos7–pos11) and a back group (pos12–pos16). Awake finds each car by child name
 * under CarCollection and, for saved championships 1–8, moves some of them in the sibling order.
 * Start reads the saved race number, maps it to 1–3 to choose which group fills first, places the
 * player, then places the AI cars in descending sibling index. Awake runs before Start, so that
 * reordering decides which AI cars draw from the preferred group first.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

public class RandomGrid : MonoBehaviour
{

    /// <summary>
    /// Overwritten in Start; after mapping, 1 fills the front first, 2 the middle first, and any
    /// other value the back first.
    /// </summary>
    [Header("Race Number used for Grid Sorting")]
    public int racenumbernz;

	public GameObject CarCollection;
	public Transform car1;
	public Transform car2;
	public Transform car3;
	public Transform car4;
	public Transform car5;
	public Transform car6;
	public Transform car7;
	public Transform car8;
	public Transform car9;
	public Transform car10;
	public Transform car11;
	public Transform car12;
	public Transform car13;
	public Transform car14;
	public Transform car15;
	public Transform car16;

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
	/// Not assigned in this class; each reorder in Awake uses this value minus shuffle as the
	/// target sibling index.
	/// </summary>
	public int index;

	public int shuffle;


    /// <summary>
    /// Pools of still-free start positions, filled once in Start; each placement draws one out
    /// through RemoveRandom.
    /// </summary>
    List<Transform> frontGroupTransform = new List<Transform>();
    List<Transform> middleGroupTransform = new List<Transform>();
    List<Transform> backGroupTransform = new List<Transform>();




        void Awake()
	{


       // Saved offset subtracted from index to get the sibling index the listed cars are moved to.
       shuffle = PlayerPrefs.GetInt("shuffle", 0);

       CarCollection = GameObject.Find("CarCollection"); 
       // Each named child must exist under CarCollection, since Find returns null when it does not
       // and .transform is read straight from the result.
       car1 = GameObject.Find("CarCollection/118").transform;
       car2 = GameObject.Find("CarCollection/26").transform;
       car3 = GameObject.Find("CarCollection/34").transform;
       car4 = GameObject.Find("CarCollection/81").transform;
       car5 = GameObject.Find("CarCollection/37").transform;
       car6 = GameObject.Find("CarCollection/3").transform;
       car7 = GameObject.Find("CarCollection/87").transform;
       car8 = GameObject.Find("CarCollection/62").transform;
       car9 = GameObject.Find("CarCollection/33").transform;
       car10 = GameObject.Find("CarCollection/9").transform;
       car11 = GameObject.Find("CarCollection/22").transform;
       car12 = GameObject.Find("CarCollection/89").transform;
       car13 = GameObject.Find("CarCollection/2").transform;
       car14 = GameObject.Find("CarCollection/1").transform;
       car15 = GameObject.Find("CarCollection/581").transform;
       car16 = GameObject.Find("CarCollection/HumanCar").transform;
       
	
	championshipnumber = PlayerPrefs.GetInt("championshipnumber", 0);

	// Each listed car is moved to the same sibling index in turn, so the last one moved ends at
	// that index. This order is what Start sorts the AI cars by. Championships outside 1–8 keep
	// the hierarchy order as authored.
	if(championshipnumber == 1){
	car1.SetSiblingIndex(index - shuffle);
	car2.SetSiblingIndex(index - shuffle);
	car3.SetSiblingIndex(index - shuffle);
	car4.SetSiblingIndex(index - shuffle);
	}

	if(championshipnumber == 2){
	car3.SetSiblingIndex(index - shuffle);
	car4.SetSiblingIndex(index - shuffle);
	car11.SetSiblingIndex(index - shuffle);
	car12.SetSiblingIndex(index - shuffle);
	}

	if(championshipnumber == 3){
	car5.SetSiblingIndex(index - shuffle);
	car6.SetSiblingIndex(index - shuffle);
	car7.SetSiblingIndex(index - shuffle);
	car8.SetSiblingIndex(index - shuffle);
	}

	if(championshipnumber == 4){
	car7.SetSiblingIndex(index - shuffle);
	car8.SetSiblingIndex(index - shuffle);
	car11.SetSiblingIndex(index - shuffle);
	car12.SetSiblingIndex(index - shuffle);
	}

	if(championshipnumber == 5){
	car9.SetSiblingIndex(index - shuffle);
	car10.SetSiblingIndex(index - shuffle);
	car3.SetSiblingIndex(index - shuffle);
	car4.SetSiblingIndex(index - shuffle);
	}

	if(championshipnumber == 6){
	car11.SetSiblingIndex(index - shuffle);
	car12.SetSiblingIndex(index - shuffle);
	car7.SetSiblingIndex(index - shuffle);
	car8.SetSiblingIndex(index - shuffle);
	car11.SetSiblingIndex(index - shuffle);
	car12.SetSiblingIndex(index - shuffle);
	}

	if(championshipnumber == 7){
	car13.SetSiblingIndex(index - shuffle);
	car14.SetSiblingIndex(index - shuffle);
	car9.SetSiblingIndex(index - shuffle);
	car10.SetSiblingIndex(index - shuffle);
	car3.SetSiblingIndex(index - shuffle);
	car4.SetSiblingIndex(index - shuffle);

	}

	if(championshipnumber == 8){
	car15.SetSiblingIndex(index - shuffle);
	car16.SetSiblingIndex(index - shuffle);
	car1.SetSiblingIndex(index - shuffle);
	car2.SetSiblingIndex(index - shuffle);
	car3.SetSiblingIndex(index - shuffle);
	car4.SetSiblingIndex(index - shuffle);

	}
	}
	
	// Use this for initialization
	void Start ()
    {


	
	// Read again to pick the race key for this championship; 0 selects the career key.
	championshipnumber = PlayerPrefs.GetInt("championshipnumber", 0);

	if(championshipnumber == 0){
	racenumbernz = PlayerPrefs.GetInt("racenumbernzcareer", 0);
	}
	if(championshipnumber == 1){
	racenumbernz = PlayerPrefs.GetInt("racenumbernz1", 0);
	}
	if(championshipnumber == 2){
	racenumbernz = PlayerPrefs.GetInt("racenumbernz2", 0);
	}
	if(championshipnumber == 3){
	racenumbernz = PlayerPrefs.GetInt("racenumbernz3", 0);
	}
	if(championshipnumber == 4){
	racenumbernz = PlayerPrefs.GetInt("racenumbernz4", 0);
	}
	if(championshipnumber == 5){
	racenumbernz = PlayerPrefs.GetInt("racenumbernz5", 0);
	}
	if(championshipnumber == 6){
	racenumbernz = PlayerPrefs.GetInt("racenumbernz6", 0);
	}
	if(championshipnumber == 7){
	racenumbernz = PlayerPrefs.GetInt("racenumbernz7", 0);
	}
	if(championshipnumber == 8){
	racenumbernz = PlayerPrefs.GetInt("racenumbernz8", 0);
	}
	





        // Races 4–12 map onto 1–3 in a repeating cycle. For example, race 8 becomes 2, so the
        // middle group fills first. Races 1–3 are left as they are, and any other value reaches
        // the switch default.
        if(racenumbernz == 4 || racenumbernz == 7 || racenumbernz == 10){
	      racenumbernz = 1;  
        }
	
	      if(racenumbernz == 5 || racenumbernz == 8 || racenumbernz == 11){
	      racenumbernz = 2;  
        }

	     if(racenumbernz == 6 || racenumbernz == 9 || racenumbernz == 12){
	      racenumbernz = 3;  
        }

        

        // Sixteen slots in all: six front, five middle and five back.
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
	
	// The player is placed before any AI car, so it gets a random slot in the preferred group
	// while that group is still full.
	GameObject player = GameObject.FindGameObjectWithTag("Player");
	selectRandomGridPositionFromOrderedGroup(player);

	// AI cars later in the hierarchy draw first. With race 1 and fifteen AI cars, the player and
	// the first five AI cars fill the front group, the next five the middle and the last five the
	// back.
	GameObject[] aiCars = GameObject.FindGameObjectsWithTag("AICar").OrderByDescending(g => g.transform.GetSiblingIndex()).ToArray();
	foreach(var car in aiCars)
	{
	    selectRandomGridPositionFromOrderedGroup(car);
	}
	
	}

	
    /// <summary>
    /// Maps the race number to a group order: front-middle-back, middle-back-front or
    /// back-front-middle. A car only spills into a later group once the earlier ones are empty.
    /// </summary>
    void selectRandomGridPositionFromOrderedGroup(GameObject car)
    {
        var transformed = false;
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

        // Reached only when all three groups are empty, for example for a seventeenth car; that
        // car keeps its current position.
        if(!transformed)
        {
            Debug.LogError("Car: " + car.name + " - was not able to be positioned on track due to no transforms left");
        }
    }

    /// <summary>
    /// Moves the car to a position drawn from the first non-empty group and reports whether one was
    /// found. Only position is copied; the car's rotation is left unchanged.
    /// </summary>
    private bool transformingCar(GameObject car, List<Transform> firstGroup, List<Transform> secondGroup, List<Transform> lastGroup) 
    {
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
