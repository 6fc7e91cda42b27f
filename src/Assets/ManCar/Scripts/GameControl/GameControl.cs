/*
 * Runs the match state: car lives, the queue of energy orbs, and ending or restarting the match.
 * DropEnergy spawns a random orb at energyFallPlace, and EnergyGotoNewPlace glides it to
 * energyFalltargetPlace until touchNewPlace is set. While doRunEnergy is true, RunEnergy freezes
 * the car and records the front orb's position as that fall target, so the next orb lands where
 * the collected one stood. It then flies the front orb to energyPlace and then energyPlace2, where
 * it is marked dead and dequeued. Game over shows the mask and loads scene 2 after three seconds;
 * Escape or the replay button loads scene 0.
 */
using UnityEngine;
using System.Collections.Generic;

public class GameControl : MonoBehaviour
{
	public BugAttackCar bugAttackCar;
    public List<GameObject> cars = new List<GameObject>();
    public List<GameObject> energies = new List<GameObject>();

    public Transform energyPlace;
    public Transform energyPlace2;
    /// <summary>
    /// Marks that the orb has reached energyPlace and should head for energyPlace2. Update resets
    /// it whenever no collection is running.
    /// </summary>
    bool getFirstplace = false;

    public bool doRunEnergy;
	public float energyMoveSpeed;
	private float curEnergyMoveSpeed;
	private Vector3 energyFalltargetPlace;
	public bool getFalltargetPlace = false;
	private bool touchNewPlace = true;
	
	public Vector3 energyFallPlace;

	public GameObject energy1;
	public GameObject energy2;
	private GameObject targetEnergy;
	private GameObject newEnergy;
    private CarMovement carMovement;

    public bool gameOver;
    /// <summary>
    /// Static so GameOverBoard can read who lost after the scene changes; Start resets both flags.
    /// </summary>
    public static bool carloose;
    public static bool bugloose;
    public GameObject track;

    float timer;
    float totalTime = 3.0f;
    public GamePlayMask gamePlayMask;
    private bool replay;

    public AudioSource energyCollectionSound;

	// Use this for initialization
	void Start ()
	{
        carMovement = GameObject.FindGameObjectWithTag("Car").GetComponent<CarMovement>();
        timer = totalTime;
        carloose = false;
        bugloose = false;
	}
	
	// Update is called once per frame
	void Update ()
	{
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            replay = true;
        }

        GameOverScene();

        // A falling orb must settle first, because RunEnergy only runs once touchNewPlace is true.
        if (!touchNewPlace)
        {
            EnergyGotoNewPlace();
        }

        if (doRunEnergy&&touchNewPlace)
        {
            RunEnergy();
        }
        else
        {
            getFirstplace = false;
        }

        if (replay)
        {
            Replay();
        }
    }

    public void CarDead()
    {
        if (cars.Count >= 0)
        {
            // Each call hides and removes the first car in the list. The game is over when none
            // remain.
            if (cars.Count > 0)
            {
                cars[0].SetActive(false);
                cars.RemoveAt(0);
            }


            if (cars.Count == 0)
            {
                gameOver = true;
                carloose = true;

            }
        }
    }

	public void RunEnergy()
	{
		carMovement.enabled = false;
        // Indexes energies[0], so at least one orb must be queued while doRunEnergy is set.
        energies[0].GetComponent<Energy_circle>().goToCollectionplace = true;

		// Latched by getFalltargetPlace, so the sound plays and the target is recorded once per
		// collection. Energy_circle clears the latch when the orb finishes fading.
		if(!getFalltargetPlace)
		{
			PlayEnergySound();
			energyFalltargetPlace = energies[0].gameObject.transform.position;
			getFalltargetPlace = true;
		}


        if (!getFirstplace)
        {

            Vector3 targetplace = energyPlace.position;
            float targetDistance = Mathf.Abs(Vector3.Distance(energies[0].transform.position, targetplace));
            Vector3 direction = targetplace - energies[0].transform.position;
            Debug.DrawRay(energies[0].transform.position, direction * 5);

            // Lerp clamps t to 1, so this simply sets curEnergyMoveSpeed to energyMoveSpeed.
            curEnergyMoveSpeed = Mathf.Lerp(curEnergyMoveSpeed, energyMoveSpeed, 100);
            // The step is proportional to the remaining offset, so the orb slows as it nears the
            // target. At speed 2 and 0.016 s per frame, it covers about 3% of the gap each frame.
            energies[0].transform.Translate(direction * Time.deltaTime * curEnergyMoveSpeed, Space.World);
            // The first waypoint uses a looser 0.3 threshold than the 0.03 used for the second.
            if (targetDistance < 0.3)
            {
                curEnergyMoveSpeed = 0;
                getFirstplace = true;
            }
        }
        else
        {
            Vector3 targetplace = energyPlace2.position;
            float targetDistance = Mathf.Abs(Vector3.Distance(energies[0].transform.position, targetplace));
            Vector3 direction = targetplace - energies[0].transform.position;
            Debug.DrawRay(energies[0].transform.position, direction * 5);

            curEnergyMoveSpeed = Mathf.Lerp(curEnergyMoveSpeed, energyMoveSpeed, 100);
            energies[0].transform.Translate(direction * Time.deltaTime * curEnergyMoveSpeed, Space.World);
            if (targetDistance < 0.03f)
            {
                curEnergyMoveSpeed = 0;
                energies[0].GetComponent<Energy_circle>().isDead = true;
                energies.RemoveAt(0);
                doRunEnergy = false;
            }
        }



    }

	public void DropEnergy()
	{
		// The integer Random.Range excludes its maximum, so this yields 1 or 2 with equal odds.
		int dropWhichOne = Random.Range(1, 3);
		
		if(dropWhichOne == 1)
		{
			targetEnergy = energy1;
		}
		else
		{
			targetEnergy = energy2;
		}

		newEnergy = Instantiate(targetEnergy, energyFallPlace, Quaternion.identity);

        energies.Add(newEnergy);
		touchNewPlace = false;

	}

	public void EnergyGotoNewPlace()
	{
		// Moves only newEnergy, the most recently dropped orb.
		float targetDistance = Mathf.Abs(Vector3.Distance(newEnergy.transform.position, energyFalltargetPlace));
		Vector3 direction = energyFalltargetPlace - newEnergy.transform.position;

		curEnergyMoveSpeed = Mathf.Lerp(curEnergyMoveSpeed, energyMoveSpeed, 80);
        newEnergy.transform.Translate(direction * Time.deltaTime * curEnergyMoveSpeed, Space.World);
        if (targetDistance < 0.03f)
        {
			curEnergyMoveSpeed = 0;
			energyFalltargetPlace = Vector3.zero;
			touchNewPlace = true;
        }
	}


    public void GameOverScene()
    {
        if (gameOver)
        {
            track.GetComponent<CarMovement>().enabled = false;

            timer -= Time.deltaTime;

           // The mask starts fading in one second after game over, when the 3 s timer reaches 2.
           if(timer <= 2.0f)
           {
               gamePlayMask.gameObject.SetActive(true);
               gamePlayMask.gameOver = true;
           }
            
            if (timer <= 0)
            {
                Application.LoadLevel(2);
            }
        }

        
    }

    public void ClickReplayGame()
    {
        replay = true;
    }

    private void Replay()
    {
        // Restores normal time so the timer below can advance.
        Time.timeScale = 1.0f;

        timer -= Time.deltaTime;

        gamePlayMask.gameObject.SetActive(true);
        gamePlayMask.gameOver = true;

        // Shares timer with GameOverScene. From a fresh 3 s timer, scene 0 loads after 1.5 s.
        if (timer <= 1.5f)
        {
            Application.LoadLevel(0);
        }
    }

    private void PlayEnergySound()
    {
        if (Options.efxMusic)
        {
            energyCollectionSound.Play();
        }
    }
}
