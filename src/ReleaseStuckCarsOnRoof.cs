/*
 * Hides fakeroof while a Player- or AICar-tagged collider stays in this trigger. Shows it again
 * when any collider leaves, whatever its tag.
 */
using UnityEngine;

public class ReleaseStuckCarsOnRoof : MonoBehaviour
{

    public GameObject fakeroof;
    public bool test;

   

    // Use this for initialization
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
       
    }

    void OnTriggerStay(Collider target)
    {
        if (target.tag == "Player")
        {

            fakeroof.SetActive(false);
            test = true;
        }

        if (target.tag == "AICar")
        {

            fakeroof.SetActive(false);
            test = true;
        }



    }

    void OnTriggerExit(Collider target)
    {

        fakeroof.SetActive(true);

    }
}
