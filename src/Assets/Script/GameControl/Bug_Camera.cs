/*
 * Keeps the camera on the car: X follows the car directly within the left and right bounds, and Y
 * follows the car's vertical movement, scaled by upDownRate, within the up and down bounds.
 */
using UnityEngine;

public class Bug_Camera : MonoBehaviour {
    public GameObject car;
    /// <summary>
    /// True only while the car's X lies inside the bounds, so the camera is tracking rather than
    /// pinned.
    /// </summary>
    public bool move;
    public float upDownRate;
    float car_y;
    float its_y;

    public float leftBound = -0.31f;
    public float rightBound = 11.45f;
    public float upBound = 4.87f;
    public float downBound = -0.61f;
    // Use this for initialization
    void Start () {
        car_y = car.transform.position.y;
        its_y = transform.position.y;
    }
	
	// Update is called once per frame
	void Update () {
        float changeX, changeY;
        float curY;
        float posY;
        changeX = car.transform.position.x;
        if(changeX < leftBound)
        {
            changeX = leftBound;
        }
        if(changeX > rightBound)
        {
            changeX = rightBound;
        }
        if(car.transform.position.x > rightBound)
        {
            move = false;
        }
        else
        {
            if(car.transform.position.x < leftBound)
            {
                move = false;
            }
            else
            {
                move = true;
            }
        }
        curY = car.transform.position.y;
        changeY = curY - car_y;
        // Example: the car started at y 0 and the camera at y 1, with upDownRate 0.5; a car at y 4
        // gives 1 + 2 = 3, and a car at y 10 gives 6, clamped to upBound 4.87.
        posY = its_y + changeY * upDownRate;
        if (posY < downBound)
        {
            posY = downBound;
        }
        if (posY > upBound)
        {
            posY = upBound;
        }
        transform.position = new Vector3(changeX, posY, transform.position.z);
    }
}
