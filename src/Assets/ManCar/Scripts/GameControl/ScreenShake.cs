/*
 * While isshakeCamera is set, jitters the camera viewport's origin by up to shakeDelta about fps
 * times per second. Afterwards it restores the full viewport and resets the settings. The first
 * shake lasts 1 second and later ones 0.5.
 */
using UnityEngine;

public class ScreenShake : MonoBehaviour
{

	float shakeTime;
    float fps = 20.0f;                     //ゆれのフレームレート
    float shakeDelta = 0.005f;			     //ゆれの幅
    float frameTime;

    public Camera cam;

    public bool isshakeCamera;


	// Use this for initialization
	void Start ()
    {
		shakeTime = 1.0f;
        fps = 20;
        // frameTime starts above 1/fps, so the first shaking frame moves the viewport at once.
        frameTime = 0.03f;
        shakeDelta = 0.005f;
	}
	
	// Update is called once per frame
	void Update ()
    {
		if(isshakeCamera)
        {
			if (shakeTime > 0)
			{
				shakeTime -= Time.deltaTime;
				if (shakeTime <= 0)
				{
					cam.rect = new Rect(0, 0, 1, 1);
                    isshakeCamera = false;
                    shakeTime = 0.5f;
                    fps = 20;
                    frameTime = 0.03f;
                    shakeDelta = 0.005f;
				}
				else
				{
					frameTime += Time.deltaTime;
						
					// At fps 20, a new offset is chosen every 0.05 s.
					if(frameTime>1.0 / fps)
					{
						frameTime = 0;
						// Each axis offset is uniform between -shakeDelta and shakeDelta.
						cam.rect = new Rect (shakeDelta * (-1.0f+2.0f*Random.value),shakeDelta * (-1.0f+2.0f*Random.value), 1, 1); 
					}
				}
			}	
		}
	}
}
