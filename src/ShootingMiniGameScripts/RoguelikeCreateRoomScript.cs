/*
 * Counts room requests; with maxRoom 6, calls one to six return true, later calls false.
 */
using UnityEngine;

public class RoguelikeCreateRoomScript : MonoBehaviour
{
	private void Start()
	{
	}

	private void Update()
	{
	}

	public bool CheckCreateRoom()
	{
		this.rooms++;
		return this.rooms <= this.maxRoom;
	}

	public int rooms;

	public int maxRoom = 6;
}
