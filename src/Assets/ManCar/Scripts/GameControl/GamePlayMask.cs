/*
 * Fades a full-screen sprite out at the start of the match, then hides it. Once gameOver is set,
 * it fades the sprite back in while active.
 */
using UnityEngine;

public class GamePlayMask : MonoBehaviour
{

    bool startgamne = true;

    public bool gameOver;
	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
        if (startgamne)
        {
            Color al = GetComponent<SpriteRenderer>().color;

            // Alpha drops by 1 per second; below 0.1 the object deactivates, which stops this
            // Update until GameControl reactivates it.
            al.a -= Time.deltaTime * 1.0f;
            GetComponent<SpriteRenderer>().color = al;
            if (al.a < 0.1f)
            {
                startgamne = false;
                gameObject.SetActive(false);
            }
        }

        // After reactivation startgamne is already false, so only this fade-in runs.
        if (gameOver)
        {
            Color al = GetComponent<SpriteRenderer>().color;

            // Alpha rises by 0.5 per second; from 0.1 it reaches full opacity in about 1.8
            // seconds.
            al.a += Time.deltaTime * 0.5f;
            GetComponent<SpriteRenderer>().color = al;
            if (GetComponent<SpriteRenderer>().color.a > 9.9f)
            {
                startgamne = false; 
                gameObject.SetActive(false);
            }
        }
    }
}
