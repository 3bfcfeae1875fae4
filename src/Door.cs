/*
 * Sets the object's world z to 47.7 on start. The coroutine waits one second, then sets the local
 * z to the same value.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Door : MonoBehaviour {

	// Use this for initialization
	void Start () {
		gameObject.transform.position = new Vector3 (gameObject.transform.position.x, gameObject.transform.position.y, 47.7f);		
	}
	
	IEnumerator opendoor(){
		yield return new WaitForSeconds(1);
		// This sets localPosition, while Start sets world position.
		gameObject.transform.localPosition = new Vector3 (gameObject.transform.localPosition.x, gameObject.transform.localPosition.y, 47.7f);		
	}

	// Update is called once per frame
	void Update () {
	
	}
}
