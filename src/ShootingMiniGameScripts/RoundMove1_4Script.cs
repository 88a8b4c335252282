using DG.Tweening;
using UnityEngine;

/// <summary>
/// Starts a 5-second tween to the opposite end only when local y sits exactly at -3.5 or 2.5.
/// </summary>
public class RoundMove1_4Script : MonoBehaviour
{
	private void Start()
	{
	}

	private void Update()
	{
		if (base.transform.localPosition.y == -3.5f)
		{
			base.transform.DOLocalMoveY(2.5f, 5f, false);
		}
		if (base.transform.localPosition.y == 2.5f)
		{
			base.transform.DOLocalMoveY(-3.5f, 5f, false);
		}
	}
}
