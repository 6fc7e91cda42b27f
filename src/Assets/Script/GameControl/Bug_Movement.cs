/*
 * Drives the player bug: every frame it moves along its own up axis at moveSpeed, steers with the
 * arrow keys while its Rigidbody is kinematic, and dashes on keypad Enter. Update runs movement,
 * then the dash logic, then the heading-based angleRate and then the running sound, so the dash
 * uses last frame's angleRate. Bug_ground changes the Rigidbody, isUnderGround, isDash, canDsh and
 * maxMoveSpeed from outside and calls the speed setters at the ground transitions. The lights and
 * DashBar show the cooldown.
 */
using UnityEngine;

public class Bug_Movement : MonoBehaviour {
    public bool canDsh = true;
    public bool isUnderGround = true;
    public float moveSpeed;
    public float startMoveSpeed;
    public float maxMoveSpeed;
    public float rotateSpeed;
    public bool isDash;

    public float dashStartSpeedRate;
    public float dashEndSpeedRate;
    /// <summary>
    /// False from the first StartDash frame until EndDash is back at startMoveSpeed; the cooldown
    /// lights refill only after that.
    /// </summary>
    bool finishDash = true;

    public float angleRate;
    public bool getSide;
    /// <summary>
    /// Set when a dash starts and cleared when the lights have refilled, blocking a new dash in
    /// between.
    /// </summary>
    bool startCoolDown;
    public Light light1;
    public Light light2;
    bool lightHasCool;
    public GameObject tail;
    public AudioSource bugMusic;
    public float MusicValue = 0.5f;
    /// <summary>
    /// False makes ControlRunMusic start the looping bug sound on its next call.
    /// </summary>
    bool playDash;
    float dashLightChangeRate;
    public bool useForUI;
    private CarBeenAttack Car;

    Vector3 oldPos;

    public float minX;
    public float maxX;
    public float minY;

    bool controlOverSide;


    public GameObject DashBar;

    // Use this for initialization
    void Start () {
        moveSpeed = startMoveSpeed;
        if (!useForUI)
        {
            Car = GameObject.FindGameObjectWithTag("Car").GetComponent<CarBeenAttack>();
        }
    }
	
	// Update is called once per frame
	void Update () {
        Movement();
        DashControl();
        ControlExccleration();
        if (!useForUI)
        {
            ControlRunMusic();
        }
        

    }

    void Movement()
    {
        if (!useForUI)
        {
            CheckMovingRange();
        }
        
        MoveForward();
        CheckTackCar();
        ControlTurnRound();
    }

    void MoveForward()
    {
        oldPos = transform.position;
        transform.Translate(Vector3.up * Time.deltaTime * moveSpeed);
    }

    /// <summary>
    /// Raycasts along this frame's movement from oldPos, so a car part crossed in one large step
    /// still counts; the hit tag picks the CarBeenAttack call.
    /// </summary>
    void CheckTackCar()
    {
        Vector3 dir = transform.position - oldPos;
        float length = Mathf.Abs(Vector3.Distance(transform.position, oldPos));
        RaycastHit hit;

        if (Physics.Raycast(oldPos, dir, out hit, length))
        {
            if (hit.collider.tag == "CarWheel")
            {
                Car.WheelAttack();
            }
            if (hit.collider.tag == "CarUp")
            {
                Car.UpAttack();
            }
            if (hit.collider.tag == "CarButtom")
            {
                Car.ButtomAttack();
            }

        }


    }

    void ControlTurnRound()
    {
        // Steering needs a kinematic body and getSide false; the left arrow turns positively about
        // Z at rotateSpeed degrees per second.
        if (GetComponent<Rigidbody>().isKinematic == true && getSide == false)
        {
            if (Input.GetKey(KeyCode.LeftArrow))
            {
                transform.Rotate(Vector3.forward, rotateSpeed * Time.deltaTime);
            }

            if (Input.GetKey(KeyCode.RightArrow))
            {
                transform.Rotate(Vector3.forward, -rotateSpeed * Time.deltaTime);
            }
        }
    }


    /// <summary>
    /// Outside minX or maxX the bug is pushed back inward at 10 and down at 5 units per second
    /// while turning at 200 degrees per second; below minY it rises at 20 per second and turns at
    /// 600.
    /// </summary>
    void CheckMovingRange()
    {
        if (transform.localPosition.x < minX)
        {
            if (controlOverSide == false)
            {
                transform.localPosition = new Vector3(minX, transform.localPosition.y, transform.localPosition.z);
                controlOverSide = false;
            }

            transform.localPosition = new Vector3(transform.localPosition.x + Time.deltaTime * 10, transform.localPosition.y - Time.deltaTime * 5, transform.localPosition.z);
            Vector3 cross = Vector3.Cross(transform.up, Vector3.left);
            if (cross.x > 0)
            {
                transform.Rotate(Vector3.forward, -200f * Time.deltaTime);
            }
            else
            {
                transform.Rotate(Vector3.forward, 200f * Time.deltaTime);
            }



        }
        else if (transform.localPosition.x > maxX)
        {
            if (controlOverSide == false)
            {
                transform.localPosition = new Vector3(maxX, transform.localPosition.y, transform.localPosition.z);
                controlOverSide = false;
            }
            transform.localPosition = new Vector3(transform.localPosition.x - Time.deltaTime * 10, transform.localPosition.y - Time.deltaTime * 5, transform.localPosition.z);
            Vector3 cross2 = Vector3.Cross(transform.up, Vector3.right);

            if (cross2.x > 0)
            {
                transform.Rotate(Vector3.forward, 200f * Time.deltaTime);
            }
            else
            {
                transform.Rotate(Vector3.forward, -200f * Time.deltaTime);
            }
        }
        else
        {
            controlOverSide = true;
        }

        if (transform.localPosition.y < minY)
        {
            if (controlOverSide == false)
            {
                transform.localPosition = new Vector3(transform.localPosition.x, minY, transform.localPosition.z);
                controlOverSide = false;
            }
            transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y + Time.deltaTime * 20, transform.localPosition.z);
            Vector3 cross3 = Vector3.Cross(transform.up, Vector3.up);

            if (cross3.x > 0)
            {
                transform.Rotate(Vector3.forward, -600f * Time.deltaTime);
            }
            else
            {
                transform.Rotate(Vector3.forward, 600f * Time.deltaTime);
            }

           

        }
        else
        {
            controlOverSide = true;
        }

        




    }

    void DashControl()
    {
        // Only the key-down frame counts, and only with no cooldown running, canDsh true and a
        // kinematic body.
        if(Input.GetKeyDown(KeyCode.KeypadEnter) && startCoolDown == false && canDsh && GetComponent<Rigidbody>().isKinematic == true)
        {
            playDash = false;
            tail.SetActive(true);
            
            isDash = true;
            startCoolDown = true;
        }

        // Speed builds only underground; StartDash clears isDash at the cap, after which EndDash
        // slows the bug back down.
        if (isDash && isUnderGround)
        {
            StartDash();
        }

        if (!isDash)
        {
            EndDash();
        }

        ControlLight();
    }

    void ControlLight()
    {
        if(startCoolDown && !lightHasCool)
        {
            light1.intensity = 0;
            light2.intensity = 0;
            lightHasCool = true;
            DashBar.SetActive(false);
        }

        if (lightHasCool && finishDash)
        {
            if(light1.intensity <= 7)
            {
                // Mathf.Lerp clamps its factor to 1, so the rate becomes 7.9 at once and the
                // lights refill from 0 past 7 in about 0.9 seconds.
                dashLightChangeRate = Mathf.Lerp(dashLightChangeRate, 7.9f, 1.5f);
                light1.intensity += Time.deltaTime * dashLightChangeRate;
                light2.intensity += Time.deltaTime * dashLightChangeRate;
            }
            else
            {
                tail.SetActive(false);
                dashLightChangeRate = 0;
                startCoolDown = false;
                lightHasCool = false;
                DashBar.SetActive(true);
            }
        }
        


    }

    /// <summary>
    /// Folds the heading into 0 to 90 degrees from horizontal, treating left and right alike, and
    /// makes it negative when pointing down. Level gives angleRate 4; upward it falls to (2 -
    /// a/90)^2, which is 1 when straight up; downward it rises to ((a/90 + 2)^2 - 4)/3 + 4, about
    /// 5.67 straight down.
    /// </summary>
    void ControlExccleration()
    {
        float angle = Vector3.Angle(transform.up, Vector3.right);
        if (Vector3.Cross(transform.up, Vector3.right).z > 0)
        {
            angle = -angle;
        }
        if(angle < 0)
        {
            float angleTrue = -angle;
            if (angleTrue > 90)
            {
                angleTrue = 180 - angleTrue;
            }

            angleRate = (((angleTrue/90) +2) * (angleTrue / 90 + 2) - 4) / 3 + 4;
        }
        else
        {
            if(angle > 90)
            {
                angle = 180 - angle;
            }
            angleRate = ((2-angle / 90) * (2 - angle /90));
        }

    }

    public void StartDash()
    {
        finishDash = false;
        // Cap = start + 3/4 of the range + 1/4 of the range / angleRate. With start 2 and max 10,
        // level (4) caps at 8.5 and straight up (1) at 10; the speed gain also scales with
        // angleRate.
        if (moveSpeed < (maxMoveSpeed - startMoveSpeed) /4 /angleRate+ (maxMoveSpeed - startMoveSpeed) * 3 / 4 + startMoveSpeed)
        {
            moveSpeed += dashStartSpeedRate * Time.deltaTime*angleRate;
        }
        else
        {
            isDash = false;
        }
    }


    public void EndDash()
    {
        
        if(moveSpeed > startMoveSpeed)
        {
            moveSpeed -= dashEndSpeedRate * Time.deltaTime*angleRate;
        }
        else
        {
            finishDash = true;
            if(playDash == false)
            {
             playDash = true;
            }
          
          
        }

    }

    /// <summary>
    /// Speed setters called by Bug_ground: 1.5x start on entering ground, 2x when surfacing fast,
    /// and plain start when surfacing slowly.
    /// </summary>
    public void AtGround()
    {
        moveSpeed = startMoveSpeed * 1.5f;
    }

    public void OutGround()
    {
        moveSpeed = startMoveSpeed * 2;
    }
    public void CanNotOutGround()
    {
        moveSpeed = startMoveSpeed;
    }

    public void ControlRunMusic()
    {
        // 0 at startMoveSpeed and 1 at maxMoveSpeed; halfway gives pitch 2.0 and volume 1.1.
        float value = Mathf.Abs(1 / (maxMoveSpeed - startMoveSpeed) * (moveSpeed - startMoveSpeed));
        if (Options.efxMusic == true)
        {


            if (playDash == false)
            {
                bugMusic.Play();
                playDash = true;
                bugMusic.loop = true;
            }

            bugMusic.pitch = value * 1f + 1.5f;
            bugMusic.volume = value * 2f + 0.1f;


        }

        else
        {
            // Turning effects off clears playDash, so the sound starts again once they are back
            // on.
            playDash = false;
            bugMusic.loop = false;
        }
    }

}
