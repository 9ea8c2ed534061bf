/*
 * Holds the floor being picked, starting from the guild's current floor.
 */
using UnityEngine;

public class FloorChangeSystem : MonoBehaviour {

	public int target_floor;

	void Start () {
		target_floor = GameSystem.guild.NowFloor;
		}
	void Update () {
	
	}
}
