/*
 * Scrolls the object forward at belt_Speed units per second, returning it to respawn_Point
 * whenever it enters a trigger.
 */
using UnityEngine;
using UnityEngine.Events;

public class Move_Left : MonoBehaviour
{
	public Transform respawn_Point;
	public int belt_Speed = 25;

	// Update is called once per frame
	void Update()
	{
		transform.Translate(Vector3.forward * Time.deltaTime * belt_Speed);
	}
	void OnTriggerEnter(Collider other)
	{
		transform.position = respawn_Point.position;
	}
}
