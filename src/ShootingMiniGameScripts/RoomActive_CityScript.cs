/*
 * Shows a room's objects 0.4 seconds after Nell enters the trigger and hides them when Nell
 * leaves, provided isNeedHide is set.
 */
using UnityEngine;

public class RoomActive_CityScript : MonoBehaviour
{
	private void Start()
	{
	}

	private void Update()
	{
	}

	public void EnemyShow()
	{
		for (int i = 0; i < this.roomObj.Length; i++)
		{
			// Each object gets its own try, so a failing entry skips only itself and the rest
			// still toggle.
			try
			{
				this.roomObj[i].active = true;
			}
			catch
			{
			}
		}
	}

	public void EnemyHide()
	{
		for (int i = 0; i < this.roomObj.Length; i++)
		{
			try
			{
				if (this.isNeedHide)
				{
					this.roomObj[i].active = false;
				}
			}
			catch
			{
			}
		}
	}

	private void OnTriggerEnter2D(Collider2D collision)
	{
		if (collision.name == "Nell")
		{
			base.Invoke("EnemyShow", 0.4f);
		}
	}

	private void OnTriggerExit2D(Collider2D collision)
	{
		if (collision.name == "Nell")
		{
			// The same loop as EnemyHide, run inline so hiding happens at once rather than after a
			// delay.
			for (int i = 0; i < this.roomObj.Length; i++)
			{
				try
				{
					if (this.isNeedHide)
					{
						this.roomObj[i].active = false;
					}
				}
				catch
				{
				}
			}
		}
	}

	[SerializeField]
	private GameObject[] roomObj;

	[SerializeField]
	private bool isNeedHide = true;

	[SerializeField]
	private bool isShow;
}
