/*
 * Tracks the car's hit points and, once they reach zero, explodes the car, tells GameControl,
 * refills the points and respawns it at one of two tagged places chosen by travel direction.
 */
using UnityEngine;

public class CarBeenAttack : MonoBehaviour {
    public int blood = 4;
    public GameObject carProfab;
    Transform reLifePlaceLeft;
    Transform reLifePlaceRight;
    CarMovement carMovement;
    Rigidbody rig;
    public int curBlood;
    public float force;
    GameControl gameControl;

    public GameObject explosion;

    public AudioSource carExplosion;

	// Use this for initialization
	void Start () {
        curBlood = blood;
        rig = gameObject.GetComponent<Rigidbody>();
        carMovement = gameObject.GetComponent<CarMovement>();
        gameControl = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<GameControl>();
        reLifePlaceLeft = GameObject.FindGameObjectWithTag("CarRelifePlaceLeft").transform;
        reLifePlaceRight = GameObject.FindGameObjectWithTag("CarRelifePlaceRight").transform;
        
    }
	
	// Update is called once per frame
	void Update () {
        // Death is handled on the next Update after the damage, not in the attack call itself.
        if (curBlood <= 0)
        {

            carExplosion.Play();
            Instantiate(explosion, transform.position, Quaternion.identity);
            gameControl.CarDead();
            curBlood = blood;
            
           

            carMovement.dashCount = 1;
            carMovement.curSpeed = 0;
            // goleft false respawns the car at the left place; goleft true respawns it at the
            // right place and drops energy at that spot.
            if (carMovement.goleft == false)
            {
                transform.position = reLifePlaceLeft.position;
                

            }
            else

            {
                
                transform.position = reLifePlaceRight.position;
                gameControl.energyFallPlace = transform.position;
                gameControl.DropEnergy();
                gameControl.doRunEnergy = true;

            }

        }
    }

    /// <summary>
    /// Costs one point and pushes the car along its up axis; with the default 4 points, the fourth
    /// wheel hit kills.
    /// </summary>
    public void WheelAttack()
    {
        rig.AddForce(transform.up * force);
        curBlood--;
    }

    public void ButtomAttack()
    {
        rig.AddForce(transform.up * force);
        curBlood = 0;

    }

    public void UpAttack()
    {
        curBlood = 0;
    }
}
