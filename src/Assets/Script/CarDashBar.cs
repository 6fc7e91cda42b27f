/*
 * Blinks the sprite on and off, switching its visibility every 0.5 seconds of game time.
 */
using UnityEngine;

public class CarDashBar : MonoBehaviour {
    SpriteRenderer spriteRenderer;
    float totalTime = 0.5f;
    float timer;
    bool close;
	// Use this for initialization
	void Start () {
        spriteRenderer = GetComponent<SpriteRenderer>();
        timer = totalTime;
    }
	
	// Update is called once per frame
	void Update () {
        CountTime();
        if(close == true)
        {
            spriteRenderer.enabled = false; 
        }
        else
        {
            spriteRenderer.enabled = true;
        }

	}

    /// <summary>
    /// Counts down and, each time the timer reaches zero, flips close and restarts from totalTime;
    /// both branches flip, so the result is a plain toggle.
    /// </summary>
    void CountTime()
    {
        timer -= Time.deltaTime;
        if (timer <= 0)
        {
            if (close == true)
            {
                close = !close;
            }
            else
            {
                close = !close;
            }

            timer = totalTime;
        }
    }
}
