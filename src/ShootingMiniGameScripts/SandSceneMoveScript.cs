/*
 * Slides the object along local x by speed each frame and jumps it back to rePosition once x
 * reaches targetPositon, making a looping scroll.
 */
using UnityEngine;

public class SandSceneMoveScript : MonoBehaviour
{
	private void Start()
	{
	}

	private void Update()
	{
		// The step is per frame, not scaled by time.
		base.transform.localPosition = new Vector3(base.transform.localPosition.x + this.speed, base.transform.localPosition.y, base.transform.localPosition.z);
		if (base.transform.localPosition.x >= this.targetPositon)
		{
			base.transform.localPosition = new Vector3(this.rePosition, base.transform.localPosition.y, base.transform.localPosition.z);
		}
	}

	[SerializeField]
	private float rePosition;

	[SerializeField]
	private float targetPositon;

	[SerializeField]
	private float speed;
}
