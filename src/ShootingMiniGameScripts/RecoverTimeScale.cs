/*
 * Resets Time.timeScale to normal speed once, when the object starts.
 */
using UnityEngine;

public class RecoverTimeScale : MonoBehaviour
{
	private void Start()
	{
		Time.timeScale = 1f;
	}

	private void Update()
	{
	}
}
