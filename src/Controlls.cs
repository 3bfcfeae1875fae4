/*
 * Handles the menu buttons for replaying, returning to the main menu, choosing betting or racing
 * play, rating the game and sending feedback. The navigation methods act only while
 * GameManager.Instance.isenable is true, load a scene by build index and then set the flag true
 * again. Play picks its scene from isracingmood, which BettingPlay and RacingPlay set just before
 * they call it.
 */
using UnityEngine;

public class Controlls : MonoBehaviour {

	public GameObject RateUs;
	public bool isEnable;
	// Use this for initialization
	void Start () {
		// Start sets the shared flag to true so the guarded navigation methods respond from the
		// first frame.
		RateUs.SetActive(false);
		GameManager.Instance.isenable=true;

	}
	
	// Update is called once per frame
	void Update () {

	}
	private void  Replay()
	{
		if(GameManager.Instance.isenable)
		{
			Application.LoadLevel(3);
			// LoadLevel takes effect after the current frame, so this call still runs before the
			// scene changes.
			GSSdk.Instance.ShowSequence(4);
			
			GameManager.Instance.isenable=true;
		}
	}
	private void MainMenu()
	{
		if(GameManager.Instance.isenable)
		{
			Application.LoadLevel(0);
			// A race can end with timeScale at 0.3, so it is restored here before the menu runs.
			Time.timeScale=1;
			GameManager.Instance.isenable=true;
			
		}
	}
	private void Play()
	{
		if(GameManager.Instance.isenable)
		{
			// False loads scene 1 and true loads scene 2. For example, BettingPlay sets false, so
			// Play loads scene 1.
			if(!GameManager.Instance.isracingmood)
			{
				Application.LoadLevel(1);
			}
			else
			{
				Application.LoadLevel(2);
			}
			Time.timeScale=1;
			GameManager.Instance.isenable=true;
		}
		
		
	}
	private void BettingPlay()
	{
		GameManager.Instance.isracingmood=false;
		Play();
	}
	private void RacingPlay()
	{
		GameManager.Instance.isracingmood=true;
		Play();
	}
	public void RateUsBtn()
	{
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.racinggame");
		RateUs.SetActive(false);
		GameManager.Instance.isenable=true;
		
	}
	private void  Nobtnpress()
	{
		
		
		// The panel stays active and slides to local x 10 over half a second with a bouncing ease.
		iTween.MoveTo (RateUs, iTween.Hash ("x", 10, "islocal", true,"easeType", iTween.EaseType.easeOutBounce, "time", .5f));
		
		
		
		
		GameManager.Instance.isenable=true;
		
	}
	public void SendEmail()
	{
		RateUs.SetActive(false);
		string email = "support@studio.example";
		string subject = MyEscapeURL("Feeback");
		string body = MyEscapeURL("");
		Application.OpenURL("mailto:" + email + "?subject=" + subject + "&body=" + body);
		GameManager.Instance.isenable=true;
		
		
	}
	string MyEscapeURL (string url)
	{
		// EscapeURL encodes spaces as "+", which a mailto link would show as-is, so they become
		// "%20". For example, "a b" becomes "a+b" and then "a%20b".
		return WWW.EscapeURL(url).Replace("+","%20");
	}
	
}
