/*
 * Switches the active camera when a tagged object enters this trigger, then turns the trigger
 * object off so it fires once. The tags MainCamera, MainCamera1 and MainCamera2 make cam2, cam3 or
 * cam4 the only active camera. MainCamera3 ends the sequence: it stops the "run" audio, shows
 * FinalCam, slows time and hides three GameManager UI objects.
 */
using UnityEngine;

public class CollideWithCamera : MonoBehaviour {

	public  int camerapoints;
	public GameObject cam1;
	public GameObject cam2;
	public GameObject cam3;
	public GameObject cam4;
	public GameObject cam5;
	public GameObject FinalCam;
	// Use this for initialization
	void Start () 
	{
		// timeScale is global and outlives scene loads, and the MainCamera3 branch leaves it at
		// 0.3, so Start resets it to normal speed.
		Time.timeScale=1;
		cam2.SetActive (false);
		cam3.SetActive (false);
		cam4.SetActive (false);
		cam5.SetActive (false);

	}
	
	/// <summary>
	/// The tag checks are separate ifs, but an object has one tag, so at most one branch runs per
	/// call.
	/// </summary>
	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.tag== "MainCamera")
		{
			cam1.SetActive(false);
			cam2.SetActive(true);
			cam3.SetActive(false);
			cam4.SetActive(false);
			cam5.SetActive(false);
		
			gameObject.SetActive(false);
		}
		if(other.gameObject.tag == "MainCamera1")
		{
			cam1.SetActive(false);
			cam2.SetActive(false);
			cam3.SetActive(true);
			cam4.SetActive(false);
			cam5.SetActive(false);
			gameObject.SetActive(false);
		}
		if(other.gameObject.tag == "MainCamera2")
		{
			cam1.SetActive(false);
			cam2.SetActive(false);
			cam3.SetActive(false);
			cam4.SetActive(true);
			cam5.SetActive(false);
			gameObject.SetActive(false);
		}
		if(other.gameObject.tag == "MainCamera3")
		{
			// This needs an active object named "run" with an AudioSource in the scene when the
			// trigger fires.
			GameObject.Find("run").GetComponent<AudioSource>().Stop();
			cam5.SetActive(false);
			FinalCam.SetActive(true);
			// At 0.3, one real second advances game time by 0.3 seconds, giving the finish a
			// slow-motion effect.
			Time.timeScale=0.3f;
			gameObject.SetActive(false);
			GameManager.Instance.wibar.SetActive(false);
			GameManager.Instance.bar.SetActive(false);
			GameManager.Instance.horserunbtn.SetActive(false);
			
			
			
		}
		if(other.gameObject.tag == "MainCamera4")
		{
		
		
		}
	}
}
