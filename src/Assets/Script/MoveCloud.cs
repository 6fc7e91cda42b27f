using UnityEngine;

public class MoveCloud : MonoBehaviour {
    float speed = 1f;
    float rightX = 48.8f;
    float leftX = -44.5f;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        transform.Translate(Vector3.left * Time.deltaTime * speed);
        // Drifts left 1 unit/s and wraps from -44.5 to 48.8, about 93 s per pass.
        if(transform.position.x < leftX)
        {
            transform.position = new Vector3(rightX, transform.position.y, transform.position.z);
        }
    }
}
