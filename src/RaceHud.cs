using UnityEngine;

/// <summary>
/// Hands the race scene's HUD objects to GameManager, which hides them at the finish.
/// </summary>
public class RaceHud : MonoBehaviour {

	public GameObject wibar;
	public GameObject bar;
	public GameObject horserunbtn;
	// Use this for initialization
	void Start () {
		GameManager.Instance.wibar=wibar;
		GameManager.Instance.bar=bar;
		GameManager.Instance.horserunbtn=horserunbtn;
	}
}
