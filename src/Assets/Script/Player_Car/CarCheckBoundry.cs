/*
 * Tilts the car each frame to match the slope below it, found by a 2-unit raycast down its own
 * axis.
 */
using UnityEngine;

public class CarCheckBoundry : MonoBehaviour {
    public float rotatSpeed = 5;
    float rotateDegree;
    int turnLeftRight;
	
	// Update is called once per frame
	void Update () {
        AdjustAngle();
	}

    void AdjustAngle()
    {
        Debug.DrawRay(transform.position, -transform.up * 2.0f);
        RaycastHit hit;
        if (Physics.Raycast(transform.position, -transform.up, out hit, 2f))
        {
            if(hit.collider.tag == "CarGround")
            {
                // The Z of the cross product tells which side the ground normal lies on, so
                // turnLeftRight turns the car's up toward it at rotatSpeed degrees per second
                // until the two are within 0.1 degrees.
                if (Vector3.Cross(transform.up, hit.normal).z < 0)
                {
                    turnLeftRight = -1;
                }
                else
                {
                    turnLeftRight = 1;
                }


                if (Vector3.Angle(transform.up, hit.normal) > 0.1f)
                {

                   
                           transform.Rotate(Vector3.forward,turnLeftRight * rotatSpeed * Time.deltaTime);

                    
                }

            }
        }
       
    }

}
