/*
 * Body trigger that damages the car by which part it touches; a wheel hit costs one point, while
 * top, bottom and weapon contact are fatal.
 */
using UnityEngine;

public class BugBodyTouchCar : MonoBehaviour {
    private CarBeenAttack Car;
    // Use this for initialization
    void Start () {
       FindCar();
    }


   public  void OnTriggerEnter(Collider other)
    {
        if(other.tag == "CarWheel")
        {
            Car.WheelAttack();
        }
        if (other.tag == "CarUp")
        {
            Car.UpAttack();
        }
        if (other.tag == "CarButtom")
        {
            Car.ButtomAttack();
        }
        // Weapon contact uses the bottom attack, a kill with an upward push.
        if (other.tag == "CarWeapom")
        {

            Car.ButtomAttack();
        }
    }

    public void FindCar()
    {
        Car = GameObject.FindGameObjectWithTag("Car").GetComponent<CarBeenAttack>();

    }

}
