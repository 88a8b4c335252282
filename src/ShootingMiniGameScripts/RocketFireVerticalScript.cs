/*
 * Drives a reusable rocket: Initialized places and arms it, Update moves it while isMove is set,
 * and any trigger contact explodes it, launching four fireballs, shaking the camera and vibrating
 * the pad, then hides it after three seconds. Start caches the vibrate script and rigidbody that
 * the hit handler uses.
 */
using UnityEngine;

public class RocketFireVerticalScript : MonoBehaviour
{
	private void Start()
	{
		this.gamePadVibrateScript = GameObject.Find("GamePadVibrate").GetComponent<GamePadVibrateScript>();
		this.rigidbody2D = base.GetComponent<Rigidbody2D>();
	}

	private void Update()
	{
		if (this.isMove)
		{
			// 20 units per second on both axes gives a 45-degree descent to the lower left,
			// frame-rate independent.
			base.transform.position = new Vector3(base.transform.position.x - 20f * Time.deltaTime, base.transform.position.y - 20f * Time.deltaTime, base.transform.position.z);
		}
	}

	public void Initialized(Vector3 vector3)
	{
		base.gameObject.active = true;
		// Fireball pieces go back to their local origin and stay hidden until the next explosion.
		this.fireBall.active = false;
		this.fireBallObj[0].transform.localPosition = new Vector3(0f, 0f, 0f);
		this.fireBallObj[1].transform.localPosition = new Vector3(0f, 0f, 0f);
		this.fireBallObj[2].transform.localPosition = new Vector3(0f, 0f, 0f);
		this.fireBallObj[3].transform.localPosition = new Vector3(0f, 0f, 0f);
		this.isMove = true;
		base.transform.position = vector3;
		this.audioRocket.Play();
		this.boxCollider2D.enabled = true;
		this.anim.active = true;
		this.explosionEffect.active = false;
		this.explosionEffect.transform.position = base.transform.position;
	}

	private void OnTriggerEnter2D(Collider2D collision)
	{
		this.gamePadVibrateScript.PadVibrate(0.5f);
		GameObject.Find("Main Camera").GetComponent<CameraShakeCheck>().shakeTime = 0.2f;
		// Launches the four fireballs in a symmetric fan, with horizontal speeds -8, -4, 4 and 8
		// and the same upward speed of 25.
		this.fireBallObj[0].GetComponent<Rigidbody2D>().velocity = new Vector2(-8f, 25f);
		this.fireBallObj[1].GetComponent<Rigidbody2D>().velocity = new Vector2(-4f, 25f);
		this.fireBallObj[2].GetComponent<Rigidbody2D>().velocity = new Vector2(4f, 25f);
		this.fireBallObj[3].GetComponent<Rigidbody2D>().velocity = new Vector2(8f, 25f);
		this.fireBall.active = true;
		this.anim.active = false;
		// Zeroing velocity and gravity freezes the rocket at the impact point while the effects
		// play.
		this.rigidbody2D.velocity = new Vector2(0f, 0f);
		this.rigidbody2D.gravityScale = 0f;
		this.isMove = false;
		// Disabling the collider stops further triggers from repeating the explosion.
		this.boxCollider2D.enabled = false;
		this.bang.gameObject.active = true;
		this.boomSound.Play();
		this.explosionEffect.active = true;
		// DisActive hides the whole rocket after 3 seconds so Initialized can reuse it.
		base.Invoke("DisActive", 3f);
	}

	private void DisActive()
	{
		base.gameObject.active = false;
	}

	[SerializeField]
	private GameObject bang;

	[SerializeField]
	private GameObject anim;

	[SerializeField]
	private AudioSource audioRocket;

	[SerializeField]
	private bool isMove;

	[SerializeField]
	private AudioSource boomSound;

	[SerializeField]
	private BoxCollider2D boxCollider2D;

	[SerializeField]
	private GameObject fireBall;

	[SerializeField]
	private GameObject[] fireBallObj;

	private Rigidbody2D rigidbody2D;

	[SerializeField]
	private GameObject explosionEffect;

	private GamePadVibrateScript gamePadVibrateScript;
}
