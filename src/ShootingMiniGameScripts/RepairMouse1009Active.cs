/*
 * Each frame, activates the second mouse whenever the first is active; it never deactivates it.
 */
using UnityEngine;

public class RepairMouse1009Active : MonoBehaviour
{
	private void Start()
	{
	}

	private void Update()
	{
		if (this.mouseScripts[0].isActive && !this.mouseScripts[1].isActive)
		{
			this.mouseScripts[1].isActive = true;
		}
	}

	[SerializeField]
	private MouseScript[] mouseScripts;
}
