using UnityEngine;

public class Hill_frontMovement : MonoBehaviour
{
	public GameObject bug;
		// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
    {
		// Follows the bug on x only, keeping its own y and z.
		transform.position = new Vector3(bug.transform.position.x, transform.position.y, transform.position.z);
	}
}
