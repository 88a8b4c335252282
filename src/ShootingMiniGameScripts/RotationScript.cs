using UnityEngine;

/// <summary>
/// Spins the object about z by speed degrees every frame, so the rotation rate depends on frame
/// rate.
/// </summary>
public class RotationScript : MonoBehaviour
{
	private void Start()
	{
	}

	private void Update()
	{
		if (this.isRotation)
		{
			base.transform.Rotate(new Vector3(0f, 0f, this.speed));
		}
	}

	[SerializeField]
	private float speed;

	[SerializeField]
	private bool isRotation = true;
}
