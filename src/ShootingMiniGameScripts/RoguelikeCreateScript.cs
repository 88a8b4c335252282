/*
 * Once the object named Nell comes within 50 units on x, this hides the marker's sprite. If the
 * CreateRoomCheck script allows it, it also spawns a random ground prefab as the marker's child,
 * using any index other than roomNumber.
 */
using System;
using UnityEngine;

public class RoguelikeCreateScript : MonoBehaviour
{
	private void Start()
	{
		this.nellObj = GameObject.Find("Nell");
	}

	private void Update()
	{
		// The x gap is signed, so a marker left behind Nell also passes; isCreate limits this to
		// one call.
		if (base.transform.position.x - this.nellObj.transform.position.x < 50f && !this.isCreate)
		{
			this.isCreate = true;
			this.CreateRoom();
		}
	}

	private void CreateRoom()
	{
		this.roguelikeCreateRoomScript = GameObject.Find("CreateRoomCheck").GetComponent<RoguelikeCreateRoomScript>();
		GetComponent<SpriteRenderer>().enabled = false;
		int num = UnityEngine.Random.Range(0, this.groundGroup.Length);
		if (this.roguelikeCreateRoomScript.CheckCreateRoom())
		{
			if (this.roomNumber != num)
			{
				Instantiate(this.groundGroup[num], base.transform.position, Quaternion.identity).transform.parent = base.transform;
			}
			else
			{
				// Redraws until the index differs from roomNumber.
				do
				{
					num = UnityEngine.Random.Range(0, this.groundGroup.Length);
				}
				while (this.roomNumber == num);
				Instantiate(this.groundGroup[num], base.transform.position, Quaternion.identity).transform.parent = base.transform;
			}
		}
	}

	[SerializeField]
	private int roomNumber;

	[SerializeField]
	private GameObject[] groundGroup;

	private RoguelikeCreateRoomScript roguelikeCreateRoomScript;

	private GameObject nellObj;

	private bool isCreate;
}
