/*
 * Switches the bug between underground and surface modes from trigger events. Entering the first
 * ground piece makes the Rigidbody kinematic, raises body drag and sets the underground speed.
 * Leaving the last piece hands the bug to physics, lowers drag, ends any dash, shakes the screen
 * and may spawn a ground-break effect. HardGround tightens the dash limits on entry and restores
 * them on exit, and a few other tags adjust the body directly.
 */
using UnityEngine;

public class Bug_ground : MonoBehaviour {
    Bug_Movement bugMovement;
    public GameObject[] bug_bodys;
    /// <summary>
    /// Scratch counter for how many UnderGrounds entries are marked inside or outside; it is reset
    /// to 0 after each use.
    /// </summary>
    int count;
    public UnderGround[] UnderGrounds;
    public float maxDrag = 30;
    public float maxAngularDrag = 2;
    public float minDrag = 5;
    public float minAngularDrag = 1;
    float maxspeed;
    float secondMaxspeed;
    float thirdMaxspeed;
    public ScreenShake screenShake;
    public GameObject breakGroundAni;

    public LayerMask downGround;
    // Use this for initialization
    void Start () {
        bugMovement = gameObject.GetComponent<Bug_Movement>();
        maxspeed = bugMovement.maxMoveSpeed;
        // Caps used inside HardGround: 3/5 and 2/5 of the starting maxMoveSpeed, for example 6 and
        // 4 when it is 10.
        secondMaxspeed = bugMovement.maxMoveSpeed / 5 * 3;
        thirdMaxspeed = bugMovement.maxMoveSpeed / 5 * 2;
    }

    public void OnTriggerExit(Collider other)
    {
        // Entries are matched to the collider by object name.
        for (int i = 0; i < UnderGrounds.Length; i++)
        {
            if (other.name == UnderGrounds[i].name)
            {
                UnderGrounds[i].inside = false;
            }
        }
        if (other.name == "ground" || other.name == "ground1" || other.name == "ground2" || other.name == "ground3")
        {
            for (int i = 0; i < UnderGrounds.Length; i++)
            {
                if (UnderGrounds[i].inside == false)
                {
                    count++;
                }
            }

            // Every entry is outside, so the bug has left the last ground piece.
            if (count == UnderGrounds.Length)
            {
                screenShake.isshakeCamera = true;
                gameObject.GetComponent<Rigidbody>().isKinematic = false;
                // Leaving at more than 6 above start speed lets the bug pop out at twice start
                // speed; otherwise it keeps start speed.
                if (bugMovement.moveSpeed > bugMovement.startMoveSpeed + 6)
                {
                    bugMovement.OutGround();
                }
                else
                {
                    bugMovement.CanNotOutGround();
                }
                for (int i = 0; i < bug_bodys.Length; i++)
                {
                    
                    bug_bodys[i].gameObject.GetComponent<Rigidbody>().drag = minDrag;
                    bug_bodys[i].gameObject.GetComponent<Rigidbody>().angularDrag = minAngularDrag;
                }
                bugMovement.isUnderGround = false;
                bugMovement.isDash = false;
                RaycastHit hit;
                // Looks 2 units below the bug on the downGround layers; the effect is placed at
                // the hit point, turned to face along the surface normal and lifted 0.2 along it.
                if (Physics.Raycast(transform.position, -transform.up, out hit, 2f, downGround))
                {
                    if (hit.collider.tag == "DownGround")
                    {
                        Vector3 place = hit.normal;
                        GameObject Ani = Instantiate(breakGroundAni, hit.point, Quaternion.identity);
                        Ani.transform.up = place;
                        Ani.transform.position =new Vector3(Ani.transform.position.x + place.x * 0.2f, Ani.transform.position.y + place.y * 0.2f, Ani.transform.position.z + place.z * 0.2f);

                    }
                    
                }

            }

            count = 0;

        }

        // Undoes the HardGround limits using the maxMoveSpeed saved at Start.
        if(other.tag == "HardGround")
        {
            bugMovement.canDsh = true;
            bugMovement.maxMoveSpeed = maxspeed;
        }
    }


    public void OnTriggerEnter(Collider other)
    {
        for (int i = 0; i < UnderGrounds.Length; i++)
        {
            if (other.name == UnderGrounds[i].name)
            {
                UnderGrounds[i].inside = true;
            }
        }

        if (other.name == "ground" || other.name == "ground1" || other.name == "ground2" || other.name == "ground3")
        {
            for (int i = 0; i < UnderGrounds.Length; i++)
            {
                if (UnderGrounds[i].inside == true)
                {
                    count++;
                }
            }

            // Exactly one entry inside means this is the first piece entered; moving into an
            // adjacent piece gives 2 and skips re-applying the underground setup.
            if (count == 1)
            {

                gameObject.GetComponent<Rigidbody>().isKinematic = true;
                bugMovement.AtGround();
                for (int i = 0; i < bug_bodys.Length; i++)
                {
                    bug_bodys[i].gameObject.GetComponent<Rigidbody>().drag = maxDrag;
                    bug_bodys[i].gameObject.GetComponent<Rigidbody>().angularDrag = maxAngularDrag;
                }

                bugMovement.isUnderGround = true;



            }

            count = 0;
        }

        if (other.tag == "HardGround")
        {
            // The entry angle decides the penalty: angleRate below 1.5 (heading more than about 70
            // degrees above horizontal) blocks dashing, below 4 (any upward heading) caps speed at
            // 2/5 of max, and otherwise the cap is 3/5.
            if(bugMovement.angleRate < 1.5f)
            {
                bugMovement.canDsh = false;
            }
            else if(bugMovement.angleRate < 4f)
            {
                bugMovement.maxMoveSpeed = thirdMaxspeed;
            }
            else
            {
                bugMovement.maxMoveSpeed = secondMaxspeed;
            }

           
            
        }

        if (other.tag == "BugUpBoundary")
        {
            gameObject.GetComponent<Rigidbody>().isKinematic = false;
        }

        if (other.tag == "Gift")
        {
            Destroy(other.gameObject);
        }

        // Corner triggers nudge the bug inward and down by one frame's worth: 10 and 5 units per
        // second times deltaTime.
        if(other.tag == "UpConer")
        {
            if(other.name == "right")
            {
                transform.localPosition = new Vector3(transform.localPosition.x - Time.deltaTime * 10, transform.localPosition.y - Time.deltaTime * 5, transform.localPosition.z);
            }
            if(other.name == "left")
            {
                transform.localPosition = new Vector3(transform.localPosition.x + Time.deltaTime * 10, transform.localPosition.y - Time.deltaTime * 5, transform.localPosition.z);
            }
        }
    }

    public void BreakGroundAni()
    {
       
    }

    /// <summary>
    /// Reasserted every frame: DownGround keeps the body kinematic, and BugUpBoundary keeps it
    /// under physics.
    /// </summary>
    public void OnTriggerStay(Collider other)
    {
        if (other.tag == "DownGround")
        {
            gameObject.GetComponent<Rigidbody>().isKinematic = true;
        }

        if (other.tag == "BugUpBoundary")
        {
            gameObject.GetComponent<Rigidbody>().isKinematic = false;
        }

        if(other.tag == "boundry")
        {

        }

        

    }

}
