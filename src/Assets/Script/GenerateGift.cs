/*
 * Every 10 seconds, tries to place a gift below a random spawn point, on car ground found by a
 * short downward raycast.
 */
using UnityEngine;

public class GenerateGift : MonoBehaviour {
    public GameObject[] giftpoints;
    public GameObject gift;
    Transform targetTransform;
    float totalTime = 10f;
    float timer;
    int count;
    // Use this for initialization
    void Start () {
        timer = totalTime;
    }
	
	// Update is called once per frame
	void Update () {
        timer -= Time.deltaTime;
        if(timer <= 0)
        {
            int num = Random.Range(0, giftpoints.Length);
            targetTransform = giftpoints[num].transform;
           
            RaycastHit hit;
            if (Physics.Raycast(targetTransform.position, -targetTransform.up, out hit, 0.5f))
            {
                if (hit.collider.tag == "CarGround")
                {
                    Vector3 place = hit.normal;
                    Vector3 pos = hit.point;

                    Instantiate(gift, pos, Quaternion.Euler(place.x, place.y, place.z));
                    // The timer restarts only on success; otherwise it stays at or below zero and
                    // a new random point is tried next frame.
                    timer = totalTime;
                }
            }
            
        }
        
     
    }
}
