/*
 * Ranks horses as they enter this trigger. Each Horse-tagged collider increments postionCount, and
 * the object named "<horse name>_pos" is tweened to the local x slot for that rank. Entries are
 * counted only while GameManager's gamewin is false, which Start sets.
 */
using UnityEngine;

public class PostionCounter : MonoBehaviour {

	public int postionCount;

	// Use this for initialization
	void Start () {
		// Clears gamewin so that entries in this scene are counted.
		GameManager.Instance.gamewin = false;
	}
	
	// Update is called once per frame
	void Update () {

	}
	void OnTriggerEnter(Collider other){
		if(other.gameObject.tag == "Horse"){
			if(!GameManager.Instance.gamewin){
				
			
			postionCount++;
			// Slots step about 0.54 apart, from -1.93 for first to 1.83 for eighth.
			if(postionCount == 1)
			{
				iTween.MoveTo(GameObject.Find(""+other.gameObject.name+"_pos"), iTween.Hash ("x", -1.93f, "islocal",true));
			}
			if(postionCount == 2)
			{
				iTween.MoveTo(GameObject.Find(""+other.gameObject.name+"_pos"), iTween.Hash ("x", -1.39f, "islocal",true));
			}
			if(postionCount == 3)
			{
				iTween.MoveTo(GameObject.Find(""+other.gameObject.name+"_pos"), iTween.Hash("x", -0.86f, "islocal",true));
			}
			if(postionCount == 4)
			{
				iTween.MoveTo(GameObject.Find(""+other.gameObject.name+"_pos"), iTween.Hash("x", -0.32, "islocal",true));
			}
			if(postionCount == 5)
			{
				iTween.MoveTo(GameObject.Find(""+other.gameObject.name+"_pos"), iTween.Hash("x", 0.22f, "islocal",true));
			}
			if(postionCount == 6)
			{
				iTween.MoveTo(GameObject.Find(""+other.gameObject.name+"_pos"), iTween.Hash("x", 0.76f, "islocal",true));
			}
			if(postionCount == 7)
			{
				iTween.MoveTo(GameObject.Find(""+other.gameObject.name+"_pos"), iTween.Hash("x", 1.29f, "islocal",true));
			}
			if(postionCount == 8)
			{
				iTween.MoveTo(GameObject.Find(""+other.gameObject.name+"_pos"), iTween.Hash("x", 1.83f, "islocal",true));
				// The count resets after the eighth entry, so a ninth entry goes to the first slot
				// again.
				postionCount = 0;
			}
			}
		}
	}
}
