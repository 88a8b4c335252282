/*
 * Moves a platform between local y -1.85 and 4.4 with 4-second tweens and carries anything
 * touching it by parenting.
 */
using DG.Tweening;
using UnityEngine;

public class RG_PlantMoveScript : MonoBehaviour
{
	private void Start()
	{
		// Oscillation starts only if the platform is placed at or past an end; otherwise it stays
		// still.
		if (base.transform.localPosition.y <= -1.85f)
		{
			MoveUp();
		}
		if (base.transform.localPosition.y >= 4.4f)
		{
			MoveDown();
		}
	}

	private void Update()
	{
	}

	private void MoveUp()
	{
		base.transform.DOLocalMoveY(4.4f, 4f, false);
		// The Invoke delay matches the tween time, so MoveUp and MoveDown alternate forever.
		base.Invoke("MoveDown", 4f);
	}

	private void MoveDown()
	{
		base.transform.DOLocalMoveY(-1.85f, 4f, false);
		base.Invoke("MoveUp", 4f);
	}

	private void OnCollisionEnter2D(Collision2D collision)
	{
		// Parenting makes the collider ride along; for Nell it also sets isUseSpLayer.
		collision.transform.parent = base.transform;
		if (collision.transform.name == "Nell")
		{
			collision.gameObject.GetComponent<Nell_Script>().isUseSpLayer = true;
		}
	}

	private void OnCollisionExit2D(Collision2D collision)
	{
		collision.transform.parent = null;
		if (collision.transform.name == "Nell")
		{
			collision.gameObject.GetComponent<Nell_Script>().isUseSpLayer = false;
		}
	}

	[SerializeField]
	private bool isUpStay;
}
