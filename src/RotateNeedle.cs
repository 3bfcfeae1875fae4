/*
 * Each frame, tests whether this object's collider bounds overlap those of the objects named
 * "yellowArea", "greenArea" or "redArea", and on any overlap changes the tag of "Runhorse" from
 * "2" to "1".
 */
using UnityEngine;

public class RotateNeedle : MonoBehaviour {
	private float rotateSpeed=50f;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// The three checks share one outcome, so overlapping several areas in a frame retags only
		// once: after the first match, later checks see tag "1" and skip.
		if(gameObject.GetComponent<Collider>().bounds.Intersects(GameObject.Find("yellowArea").GetComponent<Collider>().bounds)&& GameObject.Find("Runhorse").tag=="2")
		{
			GameObject.Find("Runhorse").tag="1";
		}

		if(gameObject.GetComponent<Collider>().bounds.Intersects(GameObject.Find("greenArea").GetComponent<Collider>().bounds)&& GameObject.Find("Runhorse").tag=="2")
		{
			GameObject.Find("Runhorse").tag="1";
		}

		if(gameObject.GetComponent<Collider>().bounds.Intersects(GameObject.Find("redArea").GetComponent<Collider>().bounds)&& GameObject.Find("Runhorse").tag=="2")
		{
			GameObject.Find("Runhorse").tag="1";
		}


	}
}
