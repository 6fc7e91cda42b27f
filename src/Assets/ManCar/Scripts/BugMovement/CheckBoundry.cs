/*
 * Each frame casts a 1.5-unit ray along the object's up axis. On hitting a collider tagged
 * "boundry", it records how far and which way to turn and sets Bug_Movement.getSide. It also
 * spawns one bounce effect at the hit point. It then rotates the object a little each frame until
 * the turn is done, which clears the flags. touchSide gates the sequence, so further hits are
 * ignored while a turn is in progress.
 */
using UnityEngine;

public class CheckBoundry : MonoBehaviour
{
	private float rotateDegree;
	private Vector3 newDir;
	private bool touchSide;
	private int turnLeftRight;
	public float rotatSpeed = 5f;
	private Vector3 oldDir;
	private Bug_Movement bugMovement;
	public GameObject bouncing;
    private bool isplayBounce;

    // Use this for initialization
    void Start ()
    {
		bugMovement = gameObject.GetComponent<Bug_Movement>();
	}
	
	// Update is called once per frame
	void Update ()
    {
		
		CheckTurn();
	}
	
	void CheckTurn()
	{
		RaycastHit hit;

		if(Physics.Raycast(transform.position, transform.up, out hit, 1.5f) && hit.collider.tag == "boundry" && !touchSide)
		{
			oldDir = transform.up;

			// Doubles the angle between the reversed heading and the surface normal; TurnRound
			// uses this to end the turn at a mirror reflection.
			rotateDegree = (Vector3.Angle(-transform.up, hit.normal))*2;

			Vector3 turnLeftRightVector = Vector3.Cross(-transform.up, hit.normal);

			// The sign of the cross product's z picks the rotation direction about the forward
			// axis.
			if(turnLeftRightVector.z < 0)
			{
				turnLeftRight = 1;
			}
			else
			{
				turnLeftRight = -1;
			}

			touchSide = true;
			bugMovement.getSide = true;

            // isplayBounce makes sure only one bounce effect is spawned per turn; TurnRound clears
            // it when the turn completes.
            if (!isplayBounce)
            {
                GameObject newbounce = Instantiate(bouncing, hit.point, Quaternion.identity);
                newbounce.transform.up = -hit.normal;
                isplayBounce = !isplayBounce;
            }
        }

		

		if(touchSide)
		{
			TurnRound();
		}
	}

	public void TurnRound()
	{
		transform.Rotate(Vector3.forward, turnLeftRight * rotatSpeed * Time.deltaTime);

		// The turn stops once the heading is 180 minus rotateDegree away from oldDir. A head-on
		// hit (angle 0) therefore turns 180, and a 30 degree approach (rotateDegree 60) turns 120.
		if((Vector3.Angle(-transform.up, oldDir)) - rotateDegree < 0.1f)
		{
			bugMovement.getSide = false;
			touchSide = false;

            isplayBounce = false;
		}
	}
}
