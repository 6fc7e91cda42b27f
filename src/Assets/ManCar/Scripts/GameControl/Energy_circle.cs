/*
 * Animates an energy orb that always spins; while idle, it pulses its light intensity and scale
 * between their limits. Once GameControl sets goToCollectionplace, the orb shrinks steadily. When
 * isDead is also set, its light and sprite alpha fade. When it is nearly transparent, it schedules
 * its own destruction, re-enables CarMovement, and clears GameControl.getFalltargetPlace so the
 * next collection can record a new target. The car and GameControl are found by tag in Start.
 */
using UnityEngine;

public class Energy_circle : MonoBehaviour
{
	public Light energyLight;
	public float maxLightIntensity;
	public float minLightIntensity;
	public float speedLightIntensity;
	public bool lightUp;

	public float scaleRate;
	private float currScale;
	public float maxScale;
	public float minScale;
	public bool scaleUp;
	public float rotateSpeed;

	public bool isDead;

	private CarMovement carMovement;
	private GameControl gameControl;

	public bool goToCollectionplace;

	// Use this for initialization
	void Start ()
	{
		currScale = transform.localScale.x;
		FindCar();
		gameControl = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<GameControl>();
	}
	
	// Update is called once per frame
	void Update ()
	{
		transform.Rotate(Vector3.forward, Time.deltaTime * rotateSpeed);

		if(goToCollectionplace)
		{

			ChaneScaleDesd();

			if(isDead)
			{
				GoingDie();
			}
		}
		else
		{
			if(!isDead)
			{
				LightControl();
				ScaleControl();
			}
		}


	}

	public void LightControl()
	{
		// The two checks run one after the other, not as else branches. In the frame where the
		// peak is crossed, the intensity therefore also drops back once.
		if(lightUp)
		{
			energyLight.intensity += Time.deltaTime * speedLightIntensity;

			if(energyLight.intensity > maxLightIntensity)
			{
				lightUp = false;
			}
		}

		if(!lightUp)
		{
			energyLight.intensity -= Time.deltaTime * speedLightIntensity;

			if(energyLight.intensity < minLightIntensity)
			{
				lightUp = true;
			}
		}


	}

	public void ScaleControl()
	{
		if(scaleUp)
		{
			currScale += (Time.deltaTime) * scaleRate;

			if(currScale > maxScale)
			{
				scaleUp = false;
			}
		}
		
		if(!scaleUp)
		{
			currScale -= (Time.deltaTime) * scaleRate;
			
			if(currScale < minScale)
			{
				scaleUp = true;
			}
		}

		// z is kept as is; only x and y follow the pulse.
		transform.localScale = new Vector3(currScale, currScale, transform.localScale.z);
	}

	public void GoingDie()
	{
		energyLight.intensity -= Time.deltaTime * speedLightIntensity/2;
		Color al = GetComponent<SpriteRenderer>().color;
		
		// Alpha falls by 0.5 per second, so a fully opaque sprite fades out in about two seconds.
		al.a -= Time.deltaTime*0.5f;
		GetComponent<SpriteRenderer>().color = al;
		
		// The object lives another 0.2 s, so this block can run on several frames before
		// destruction.
		if(al.a < 0.001) 
		{ 
			Destroy(gameObject, 0.2f); 
			carMovement.enabled = true;

			gameControl.getFalltargetPlace = false;
		}
		
	}

	public void FindCar()
	{
		carMovement = GameObject.FindGameObjectWithTag("Car").GetComponent<CarMovement>();
	}

	public void ChaneScaleDesd()
	{
		// Shrinks by 0.4 per second on x and y, with no lower bound.
		transform.localScale = new Vector3(transform.localScale.x - (Time.deltaTime * 0.4f), transform.localScale.y - (Time.deltaTime * 0.4f), transform.localScale.z);
	}


}
