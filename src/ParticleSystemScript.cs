/*
 * Moves particle objects depending on the loaded scene. In scene 3, Start gives the six assigned
 * objects endless linear iTween drifts: right ones move 170 left and left ones move 170 right,
 * each over 30 seconds. In scene 0, Update sweeps this object's x back and forth.
 */
using UnityEngine;

public class ParticleSystemScript : MonoBehaviour {

	private float min;
	private float max;
	private float timecheck;
	public GameObject R_current_ParticleObj;
	public GameObject L_current_ParticleObj;
	public GameObject R2_current_ParticleObj;
	public GameObject L2_current_ParticleObj;
	public GameObject R3_current_ParticleObj;
	public GameObject L3_current_ParticleObj;
	// Use this for initialization
	void Start () {
	
		timecheck = Time.time;
		min = -10f;
		// min and max bound the scene 0 sweep in Update.
		max = 60f;
		if(Application.loadedLevel.Equals(3))
		{
			iTween.MoveBy(R_current_ParticleObj, iTween.Hash("x",-170, "easeType", "linear", "loopType", "loop", "time", 30 ));
			iTween.MoveBy(L_current_ParticleObj, iTween.Hash("x",170, "easeType", "linear", "loopType", "loop", "time", 30 ));
			
			iTween.MoveBy(R2_current_ParticleObj, iTween.Hash("x",-170, "easeType", "linear", "loopType", "loop", "time", 30 ));
			iTween.MoveBy(L2_current_ParticleObj, iTween.Hash("x",170, "easeType", "linear", "loopType", "loop", "time", 30 ));
			
			iTween.MoveBy(R3_current_ParticleObj, iTween.Hash("x",-170, "easeType", "linear", "loopType", "loop", "time", 30 ));
			iTween.MoveBy(L3_current_ParticleObj, iTween.Hash("x",170, "easeType", "linear", "loopType", "loop", "time", 30 ));
		}
	}
	
	// Update is called once per frame
	void Update () {
	    Debug.Log(Application.loadedLevel.ToString());
	    if(Application.loadedLevel.Equals(0))
		{
		// PingPong(Time.time*5, 70) climbs 0 to 70 and back at 5 units per second, and adding min
		// gives x from -10 to 60. For example, at t=16, PingPong(80, 70) is 60, so x is 50.
		transform.position = new Vector3(Mathf.PingPong(Time.time * 5, max - min) + min, transform.position.y, transform.position.z);
		}
		if(Application.loadedLevel.Equals(3))
		{
		}
	}
}
