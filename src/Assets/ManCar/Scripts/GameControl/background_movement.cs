/*
 * Moves this object horizontally by moveRate times the bug's x offset from where it was in Start.
 * For example, with moveRate 0.5 and a bug that has moved 4 units, the object moves 2.
 */
using UnityEngine;

public class background_movement : MonoBehaviour
{
	public GameObject bug;
    public float moveRate;

    float bug_x;
    float its_x;
    bool move = true;


	void Start ()
    {
        bug_x = bug.transform.position.x;
        its_x = transform.position.x;
	}

	// Update is called once per frame
	void Update ()
    {
        if (move)
        {
            float bug_moved_x = bug.transform.position.x - bug_x;
            // y and z stay fixed; only x tracks the bug.
            transform.position = new Vector3(its_x + bug_moved_x * moveRate, transform.position.y, transform.position.z);
        }
        
	}
}
