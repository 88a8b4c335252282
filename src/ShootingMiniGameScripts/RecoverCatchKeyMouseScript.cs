/*
 * On any trigger entry, releases the caught key mouse: clears its catch flag, stops the audio and
 * destroys the catch object, zeroing passive speed for KeyMouse.
 */
using System;
using UnityEngine;

public class RecoverCatchKeyMouseScript : MonoBehaviour
{
	private void Start()
	{
	}

	private void Update()
	{
	}

	private void OnTriggerEnter2D(Collider2D collision)
	{
		this.keyMouse.isCatch = false;
		this.audioSource.Stop();
		UnityEngine.Object.Destroy(this.mouseCatch);
		if (collision.name == "KeyMouse")
		{
			collision.GetComponent<MouseScript>().passiveRightMoveSpeed = 0f;
		}
	}

	[SerializeField]
	private MouseScript keyMouse;

	[SerializeField]
	private GameObject mouseCatch;

	[SerializeField]
	private AudioSource audioSource;
}
