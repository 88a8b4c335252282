/*
 * Vector2 helpers: rotation by degrees, plus unsigned and signed angle measurement built on
 * Unity's Vector2.Angle.
 */
using UnityEngine;

public static class Vector2Extension
{
	public static Vector2 Rotate(this Vector2 v, float degrees)
	{
		// Converts degrees to radians (pi / 180).
		float num = degrees * 0.017453292f;
		float num2 = Mathf.Sin(num);
		float num3 = Mathf.Cos(num);
		return new Vector2(num3 * v.x - num2 * v.y, num2 * v.x + num3 * v.y);
	}

	public static float Angle(this Vector2 v)
	{
		return Vector2.Angle(Vector2.right, v);
	}

	public static float SignedAngle(Vector2 v1, Vector2 v2)
	{
		return Vector2.Angle(v1, v2) * Mathf.Sign(v1.x * v2.y - v1.y * v2.x);
	}
}
