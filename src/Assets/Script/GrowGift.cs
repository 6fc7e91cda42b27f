/*
 * Fades a newly spawned gift in and stretches it to about 0.8 wide by 1.1 high.
 */
using UnityEngine;

public class GrowGift : MonoBehaviour {
    SpriteRenderer spriteRenderer;
    float growSpeed = 2;
    float wideScale = 0.8f;
    float hightScale = 1.1f;
    float colorChangeSpeed = 1f;
    // Use this for initialization
    void Start () {
        spriteRenderer = GetComponent<SpriteRenderer>();
    }
	
	// Update is called once per frame
	void Update () {
		// Both axes grow at 2 per second while either is short; an axis already past its cap is
		// first reset to it, so it finishes just above the cap. Example from 0: X reaches 0.8
		// after 0.4 seconds, then hovers there while Y grows for about 0.15 seconds more.
		if((transform.localScale.x<wideScale) || (transform.localScale.y < hightScale))
        {
            if (transform.localScale.x > wideScale)
            {
                transform.localScale = new Vector3(wideScale, transform.localScale.y, transform.localScale.z);
            }
            if(transform.localScale.y > hightScale)
            {
                transform.localScale = new Vector3(transform.localScale.x, hightScale, transform.localScale.z);
            }
            transform.localScale = new Vector3(transform.localScale.x + Time.deltaTime * growSpeed, transform.localScale.y + Time.deltaTime * growSpeed, transform.localScale.z);
        }
        if(spriteRenderer.color.a < 0.99f)
        {
            Color temp;
            temp = spriteRenderer.color;
            temp.a = temp.a + Time.deltaTime * colorChangeSpeed;
            spriteRenderer.color = temp;
        }
    }
}
