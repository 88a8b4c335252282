/*
 * Fades the named background music at 0.5 volume units per second, then destroys it and stores
 * BGM_Loop as 0.
 */
using System;
using UnityEngine;

public class ReduceBGMScript : MonoBehaviour
{
	private void Start()
	{
		this.BGM = GameObject.Find(this.bgmName).GetComponent<BGMVolumeCtrlScript>();
	}

	private void Update()
	{
		try
		{
			if (this.BGM.adjustVolume <= 0f)
			{
				try
				{
					UnityEngine.Object.Destroy(this.BGM.gameObject);
				}
				catch
				{
				}
				PlayerPrefs.SetInt("BGM_Loop", 0);
			}
			else
			{
				try
				{
					// Scaled by deltaTime, so a drop of 1.0 takes two seconds.
					this.BGM.adjustVolume -= 0.5f * Time.deltaTime;
				}
				catch
				{
				}
			}
		}
		catch
		{
		}
	}

	[SerializeField]
	private BGMVolumeCtrlScript BGM;

	[SerializeField]
	private string bgmName;
}
