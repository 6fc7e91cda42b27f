/*
 * Flips the car sprite between two frames every 0.2 seconds, using the carFull pair while
 * carMovement.goleft is true and carEmpty otherwise.
 */
using UnityEngine;

public class CarAnimation : MonoBehaviour {
    CarMovement carMovement;
    SpriteRenderer spriteRenderer;
    public Sprite[] carEmpty;
    public Sprite[] carFull;
    float totalTime = 0.2f;
    float timer;
    int count;
    // Use this for initialization
    void Start () {
        carMovement = GetComponent<CarMovement>();
        spriteRenderer = gameObject.GetComponent<SpriteRenderer>();
        timer = totalTime;
    }
	
	// Update is called once per frame
	void Update () {
        timer -= Time.deltaTime;
        if(timer <= 0)
        {
            count++;
            if (carMovement.goleft == false)
            {
                // count % 2 alternates 1, 0, 1, ..., so each array must hold at least two sprites.
                spriteRenderer.sprite = carEmpty[count % 2];
            }
            else
            {
                
                spriteRenderer.sprite = carFull[count % 2];
            }
            
            timer = totalTime;
        }
        
    }
}
