/*
 * Scrolls the object left at one unit per second in world space and wraps it 36 units right once x
 * drops below 90.
 */
using UnityEngine;

public class RockLauncherMove1_5Script : MonoBehaviour
{
	private void Start()
	{
	}

	private void Update()
	{
		base.transform.position = new Vector3(base.transform.position.x - 1f * Time.deltaTime, base.transform.position.y, base.transform.position.z);
		if (base.transform.position.x < 90f)
		{
			base.transform.position = new Vector3(base.transform.position.x + 36f, base.transform.position.y, base.transform.position.z);
		}
	}
}
