/*
 * Builds a rope at Start by instantiating link prefabs below this object, each hinged to the
 * previous body starting from the hook, and attaches the last link to the bell.
 */
using System;
using UnityEngine;

public class RopeScript : MonoBehaviour
{
	private void Start()
	{
		this.RopeLink();
	}

	private void RopeLink()
	{
		Rigidbody2D rigidbody2D = this.hook;
		for (int i = 0; i < this.links; i++)
		{
			// Every link spawns at the same spot, 0.06 below this object.
			GameObject gameObject = UnityEngine.Object.Instantiate<GameObject>(this.linkPrefab, new Vector3(base.transform.position.x, base.transform.position.y - 0.06f, base.transform.position.z), Quaternion.identity);
			gameObject.GetComponent<HingeJoint2D>().connectedBody = rigidbody2D;
			if (i < this.links - 1)
			{
				rigidbody2D = gameObject.GetComponent<Rigidbody2D>();
			}
			else
			{
				this.bell.ConnectRopeEnd(gameObject.GetComponent<Rigidbody2D>());
			}
		}
	}

	public Rigidbody2D hook;

	public GameObject linkPrefab;

	public BellScript bell;

	public int links = 7;
}
