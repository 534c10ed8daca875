/*
 * Each frame, chases target across the ground plane at speed units per second.
 */
using UnityEngine;

public class zombie : MonoBehaviour {

	public float speed;
	public GameObject target;
	// Update is called once per frame
	void Update () {
		// Uses its own height instead of the target's, so LookAt turns only around the vertical
		// axis and never tilts.
		Vector3 targetPosition = new Vector3 (target.transform.position.x, transform.position.y, target.transform.position.z);
		transform.LookAt (targetPosition);
		transform.Translate(Vector3.forward * speed * Time.deltaTime);
	}

}
