using UnityEngine;

/// <summary>
/// One static flag drives every wheel at once; setting it spins all instances.
/// </summary>
public class MonsterWheelRotation : MonoBehaviour {

	public static bool wheelRotateBool = false;

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
		if(wheelRotateBool == true)
		{
			// 500 degrees per second around local x, scaled by frame time so speed is frame-rate
			// independent.
			gameObject.transform.Rotate(Time.deltaTime * 500, 0, 0,Space.Self);
		}
	}
}
