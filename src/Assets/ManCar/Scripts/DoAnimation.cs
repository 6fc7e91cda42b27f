/*
 * Cycles a SpriteRenderer through the explosion sprites, switching every timer seconds. After a
 * full cycle it either destroys its object or, when needPause is set, waits before looping again.
 * The first wait lasts minTotaltime; later waits are random between minTotaltime and maxTotaltime.
 */
using UnityEngine;

public class DoAnimation : MonoBehaviour
{
	public Sprite[] explosion;
	public float timer = 0.1f;
	private SpriteRenderer spriteRenderer;
	private int countNext = 1;
	public bool needDestroy = true;
	private float colodown;
	
	public float pauseTimer;
	public float minTotaltime;
	public float maxTotaltime;
	private bool isPause;
	public bool needPause;

	// Use this for initialization
	void Start ()
	{
		colodown = timer;
		spriteRenderer = gameObject.GetComponent<SpriteRenderer>();
		pauseTimer = minTotaltime;

	}
	
	// Update is called once per frame
	void Update ()
	{
		if(needPause)
		{
			DoPause();
		}
		if(!isPause)
		{

			RunAnimation();
		}
	}

	void RunAnimation()
	{
		colodown -= Time.deltaTime;
		if(colodown <= 0)
		{
			// countNext starts at 1, so the first swap shows the second sprite; the modulo keeps
			// the index in range.
			spriteRenderer.sprite = explosion[countNext % explosion.Length];
			countNext += 1;
			colodown = timer;
		}

		// When the counter reaches Length the cycle ends. The counter wraps to 0, so the next
		// shown sprite is the first.
		if(countNext == explosion.Length)
		{
			countNext = 0;
			
			if(needDestroy)
			{
				Destroy(gameObject);
			}

			if(needPause)
			{
				isPause = true;
			}
			else
			{
				isPause = false;
			}


		}
	}

	void DoPause()
	{

		if(isPause)
		{
			pauseTimer -= Time.deltaTime;

			if(pauseTimer <= 0)
			{
                // The next wait is drawn here, so only the first pause uses minTotaltime exactly.
                pauseTimer  = Random.Range(minTotaltime, maxTotaltime);
				isPause = false;

			}
		}
	}
}
