/*
 * Turns a trigger hit on a tagged car part into damage on the car's CarBeenAttack: a wheel hit
 * costs one point, while a top or bottom hit is fatal.
 */
using UnityEngine;

public class BugBodyChackCar : MonoBehaviour {
    private CarBeenAttack Car;
    public bool useForUI;
	// Use this for initialization
	void Start () {
        // When used for UI the car lookup is skipped and Car stays unset.
        if (!useForUI)
        {
            Car = GameObject.FindGameObjectWithTag("Car").GetComponent<CarBeenAttack>();
        }
        
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    public void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "CarWheel")
        {
            Car.WheelAttack();
        }
        if (other.gameObject.tag == "CarUp")
        {
            Car.UpAttack();
        }
        if (other.gameObject.tag == "CarButtom")
        {
            Car.ButtomAttack();
        }

    }
}
