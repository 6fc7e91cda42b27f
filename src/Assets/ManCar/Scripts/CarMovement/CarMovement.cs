/*
 * Drives a car along its local x axis from A/D input, easing the current speed toward a target
 * with Lerp. goleft is read every frame to set facing, which also swaps which speed limit each key
 * uses and the sign of the dash. Space starts a timed dash that uses one charge and half the dash
 * bar, and gifts touched by the trigger restore both. The engine sound's pitch follows speed, and
 * the dash bar object shows only while a charge remains.
 */
using UnityEngine;
using UnityEngine.UI;

public class CarMovement : MonoBehaviour
{
    public float curSpeed;
    public float targetSpeed;
    public float maxForwardSpeed;
    public float maxBackSpeed;
    public float maxLeftSpeed;
    public float maxRightSpedd;

	private bool isDashing;
	public float dashSpeed;
	public float curDashSpeed;
    public float moveRate;
    public float dashRate;

	public float totaltime;
	private float timer;
	public int dashCount;

    public GameObject carTail;
    public Image dashBar;
    public AudioSource carMusic;
    public AudioClip carDead;
    public AudioClip carRun;
    public AudioClip carHit;
    public GameObject DashBar;

	public bool goleft = true;
    private bool playCarMusic = true;

	// Use this for initialization
	void Start ()
    {
		timer = totaltime;
		dashCount = 1;
        maxLeftSpeed = maxForwardSpeed;
        maxRightSpedd = maxBackSpeed;

    }
	

	// Update is called once per frame
	void Update ()
    {
        // Pins z to a fixed depth every frame, whatever the translation does.
        transform.position = new Vector3(transform.position.x, transform.position.y, 0.72f);
        ControlRunMusic();
        ControlDashBar();

        CarGo();

        // Starting a dash needs a charge, but the charge itself is deducted only when the dash
        // timer runs out in CarGo.
        if (Input.GetKeyDown(KeyCode.Space) && !isDashing && dashCount > 0)
        {
            dashBar.fillAmount -= 0.5f;
            isDashing = true;
        }

        if (goleft)
        {
            GoLeft();
        }
        else
        {
            GoRight();
        }

    }

    void CarGo()
    {      

        if (!isDashing)
        {
            carTail.SetActive(false);

            if (Input.GetKey(KeyCode.A))
            {
                targetSpeed = maxLeftSpeed;
            }
            else if (Input.GetKey(KeyCode.D))
            {
                targetSpeed = -maxRightSpedd;
            }
            else
            {
                targetSpeed = 0f;
            }

            // Each frame this closes a fraction of the gap to the target. With moveRate 2 at 0.016
            // s per frame, that is about 3% of the remaining difference.
            curSpeed = Mathf.Lerp(curSpeed, targetSpeed, moveRate * Time.deltaTime);
        }
        else
        {
           
            carTail.SetActive(true);
            if (dashCount > 0)
            {
                // The dash lasts totaltime seconds; the timer is then reset for the next dash.
                timer -= Time.deltaTime;
                if (timer < 0)
                {
                    isDashing = false;
                    timer = totaltime;
                    dashCount -= 1;
                }


                targetSpeed = curDashSpeed;
                curSpeed = Mathf.Lerp(curSpeed, targetSpeed, moveRate * Time.deltaTime);
            }
            else
            {
                isDashing = false;
            }
        }

        // A positive curSpeed moves the car toward its local left, so A's positive target moves it
        // left and D's negative target moves it right.
        transform.Translate(Vector3.left * Time.deltaTime * curSpeed);
    }
	/// <summary>
	/// Facing left, A uses the forward limit, D uses the back limit, and the dash speed is
	/// positive.
	/// </summary>
	void GoLeft()
	{
        maxLeftSpeed = maxForwardSpeed;
        maxRightSpedd = maxBackSpeed;
        curDashSpeed = dashSpeed;

        // The negative x scale mirrors the sprite to face left.
        transform.localScale = new Vector3(-0.7f, 0.7f, 1);

    }
	/// <summary>
	/// Facing right swaps the limits so that D is forward, and the dash speed becomes negative.
	/// </summary>
	void GoRight()
	{
        maxLeftSpeed = maxBackSpeed;
        maxRightSpedd = maxForwardSpeed;
        curDashSpeed = -dashSpeed;

        transform.localScale = new Vector3(0.7f, 0.7f, 1);
    }


    public void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Gift")
        {
            // A charge is added only when the bar is below full. A gift picked up at a full bar is
            // still destroyed but adds nothing.
            if (dashBar.fillAmount < 1)
            {
                dashBar.fillAmount += 0.5f;
                dashCount += 1;
            }

            Destroy(other.gameObject);
        }
    }


    public void ControlRunMusic()
    {
        // Speed as a fraction of dashSpeed. For example, curSpeed 5 with dashSpeed 10 gives 0.5
        // and a pitch of 1.5; at rest the pitch is 0.5.
        float run_rate = Mathf.Abs(1f / dashSpeed * curSpeed);

        if (Options.efxMusic)
        {
            // playCarMusic acts as a latch, so Play and Stop are called once per change of the
            // setting rather than every frame.
            if (playCarMusic)
            {
                carMusic.Play();
                playCarMusic = false;
            }

            
        }
        else
        {
            if (!playCarMusic)
            {
                carMusic.Stop();
                playCarMusic = true;
            }
            
        }

        carMusic.pitch = run_rate*2 + 0.5f;
    }

    public void ControlDashBar()
    {
        if(dashCount >= 1)
        {
            DashBar.SetActive(true);
        }
        else
        {
            DashBar.SetActive(false);
        }
    }
}
