/*
 * Runs the car's delivery loop: touching the oil well stops the car and sets goleft, and reaching
 * the factory afterwards counts a delivery and clears goleft. The two flags make each stop count
 * once per trip.
 */
using UnityEngine;

public class CarForOil : MonoBehaviour {


    CarMovement carMovement;
    GameControl gameControl;
    int energyNumber;
    bool atOilWell;
    /// <summary>
    /// Starts true so the factory counts nothing until the well has been visited.
    /// </summary>
    bool atFactory = true;

	// Use this for initialization
	void Start () {
        carMovement = GetComponent<CarMovement>();
        gameControl = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<GameControl>();

    }

    public void OnTriggerStay(Collider other)
    {

        if(other.tag == "OilWell" && atOilWell == false)
        {
            carMovement.curSpeed = 0;
            carMovement.goleft = true;
            carMovement.dashCount = 1;
            gameControl.doRunEnergy = true;
            atOilWell = true;
	    atFactory = false;
        }

        if(other.tag == "Factory" && atFactory == false)
        {
            energyNumber++;
            // The fifth delivery ends the game with GameControl.bugloose set.
            if(energyNumber >= 5)
            {
                gameControl.gameOver = true;
                GameControl.bugloose = true;
            }
            print(energyNumber);
            carMovement.goleft = false;
            carMovement.dashCount = 1;
            atFactory = true;
            atOilWell = false;
        }

    }
}
