using UnityEngine;

public class GearRound : MonoBehaviour {
    public float roundSpeed = 100f;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        // Spins roundSpeed degrees per second about z, independent of frame rate.
        transform.Rotate(Vector3.forward, Time.deltaTime * roundSpeed);
    }
}
