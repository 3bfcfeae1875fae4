/*
 * Runs a horse selection screen with purchasable unlocks. A static 1-based index, hoursenum (1 to
 * 8), is stepped by next and back, which show only the matching Rider entry, toggle the navigation
 * buttons and call checklock. checklock enables the race button for horse 1 or for any horse whose
 * PlayerPrefs flag reads "true". The purchase methods deduct a fixed price from GameManager's
 * balance, persist both the flag and the balance, then re-run checklock. Racebtn copies the index
 * into GameManager before loading scene 3.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Soomla.Store;
using Soomla;
public class SelectionRacescript : MonoBehaviour {
	/// <summary>
	/// Indexed as Rider[hoursenum - 1], so next and back need at least 8 entries (indexes 0 to 7).
	/// </summary>
	public GameObject[] Rider;
	public GameObject purchasemoney;
	public GameObject nextbtn;
	public GameObject backbtn;
	public GameObject racebtnup;
	public GameObject notenooughmoney;
	public bool once=true;
	/// <summary>
	/// Static, so the value outlives this component; Start resets it to 1 so each visit begins at
	/// the first horse.
	/// </summary>
	public static int  hoursenum=1;
	
	void Awake()
	{
		
		
	}
	
	
	
	
	// Use this for initialization
	void Start () {
		SpotLight();
		// SpotLight has already run once above; InvokeRepeating then calls it again after 1 second
		// and every 20 seconds after that.
		InvokeRepeating("SpotLight",1f,20f);
		// WaitForSeconds in notenoughmoney runs on scaled time, so a time scale of 0 here would
		// keep the warning from ever hiding.
		Time.timeScale=1f;
		GameManager.Instance.HourseNumber=1;
		hoursenum=1;
		// "Balacne" is the key every purchase writes back to, and missing data starts the balance
		// at 0.
		GameManager.Instance.BalanceAmount=PlayerPrefs.GetInt("Balacne",0);
		purchasemoney.SetActive(false);
		GameManager.Instance.BetAmount=0;
		notenooughmoney.SetActive(false);
		
		
		// Skipped once the "camelracing_unlock_remove_ads" flag is true, which
		// SoomlaFoo.remove_ads sets after the first-position product is bought.
		if(!PlayerPrefsX.GetBool("camelracing_unlock_remove_ads")){
		GSSdk.Instance.ShowSequence(1);
		}
		GSSdk.Instance.LogScreen("Selection Screen");
	}
	
	//Spot light method
	void SpotLight()
	{
		
		
	}
	
	
	
	//for balance amount
	// Update is called once per frame
	void Update () {
		// Rewritten every frame, so purchases show the new balance on the next frame without any
		// explicit refresh.
		GameObject.Find("Balance").GetComponent<tk2dTextMesh>().text=""+GameManager.Instance.BalanceAmount;
		
	}
	
	
	void next()
	{
		// Valid only for 1 to 7. Stepping from 7 to 8 hides the next button and leaves back alone;
		// back was already turned on at the first step past 1.
		if(hoursenum>=1 && hoursenum<8)
		{
			
			hoursenum++;
			
			if(hoursenum==8)
			{
				nextbtn.SetActive(false);
			}
			else
			{
				backbtn.SetActive(true);
				nextbtn.SetActive(true);
			}
			// Loops i from 1 to 8 and shows only Rider[hoursenum - 1]; checklock runs for that
			// horse alone, so the race button reflects the horse now on screen.
			for(int i=1;i<9;i++)
			{
				
				if(i==hoursenum)
				{
					Rider[i-1].SetActive(true);
					checklock(hoursenum);
				}
				else
				{
					Rider[i-1].SetActive(false);
					
				}
				
			}
			
		}
		
	}
	
	
	void back()
	{
		// Mirror of next: valid for 2 to 8. Stepping down to 1 hides back; any other result shows
		// both buttons.
		if(hoursenum >1 && hoursenum<=8)
		{
			
			
			
			hoursenum--;
			
			if(hoursenum==1)
			{
				backbtn.SetActive(false);
			}
			else
			{
				backbtn.SetActive(true);
				nextbtn.SetActive(true);
			}
			for(int i=1;i<9;i++)
			{
				
				if(i==hoursenum)
				{
					Rider[i-1].SetActive(true);
					checklock(hoursenum);
				}
				else
				{
					Rider[i-1].SetActive(false);
					
				}
				
			}
			
		}
		
	}
	
	
	void Racebtn()
	{
		
		
		
		// The chosen index reaches scene 3 only through GameManager.HourseNumber.
		GameManager.Instance.HourseNumber=hoursenum;
		
		
		Application.LoadLevel(3);
		GSSdk.Instance.HideBanner();
		GSSdk.Instance.LogScreen("Playbtnpress");
	}
	
	
	
	
	
	void backlevel()
	{
		
		Application.LoadLevel(0);
	}
	void OnApplicationPause(bool pauseStatus) {
		if(pauseStatus)
		{
			UnityEngine.Debug.Log("Game is exit from Selection  scene****************************************************************");
			
			GSSdk.Instance.LogEvent("ExitGame","Selection Screen","Game is Exit",0);
			GSSdk.Instance.LogScreen("Game is exit from selection screen");
		}
		
		
	}
	
	/// <summary>
	/// Horse 1 is always unlocked. For horses 2 to 8 the race button is enabled only when the
	/// matching PlayerPrefs string equals "true", and in that case the scene object holding that
	/// horse's buy button is destroyed by name. Any other value of i changes nothing.
	/// </summary>
	void checklock(int i)
	{
		if(i==1)
		{
			racebtnup.SetActive(true);
		}
		if(i==2)
		{
			if(PlayerPrefs.GetString("secondhorse","")=="true")
			{
				racebtnup.SetActive(true);
				Destroy(GameObject.Find("buysecondgame"));
				Debug.Log("inside the second purchase");
			}
			else
			{
				racebtnup.SetActive(false);
			}
		}
		if(i==3)
		{
			if(PlayerPrefs.GetString("thirdhorse","")=="true")
			{
				racebtnup.SetActive(true);
				Destroy(GameObject.Find("buythird"));
			}
			else
			{
				racebtnup.SetActive(false);
			}
		}
		
		if(i==4)
		{
			if(PlayerPrefs.GetString("forth","")=="true")
			{
				racebtnup.SetActive(true);
				Destroy(GameObject.Find("buyforth"));
			}
			else
			{
				racebtnup.SetActive(false);
			}
		}
		if(i==5)
		{
			if(PlayerPrefs.GetString("fifth","")=="true")
			{
				racebtnup.SetActive(true);
				Destroy(GameObject.Find("buyfifth"));
			}
			else
			{
				racebtnup.SetActive(false);
			}
		}
		if(i==6)
		{
			if(PlayerPrefs.GetString("sixth","")=="true")
			{
				racebtnup.SetActive(true);
				Destroy(GameObject.Find("buySixth"));
			}
			else
			{
				racebtnup.SetActive(false);
			}
		}
		if(i==7)
		{
			if(PlayerPrefs.GetString("seventh","")=="true")
			{
				racebtnup.SetActive(true);
				Destroy(GameObject.Find("buyseventh"));
			}
			else
			{
				racebtnup.SetActive(false);
			}
		}
		if(i==8)
		{
			if(PlayerPrefs.GetString("eight","")=="true")
			{
				racebtnup.SetActive(true);
				Destroy(GameObject.Find("buyeight"));
			}
			else
			{
				racebtnup.SetActive(false);
			}
		}
	}
	
	
	/// <summary>
	/// Horse n costs (n - 1) * 100: 100 for the second horse, up to 700 for the eighth. For
	/// example, a balance of 250 buying the third horse passes the 200 check, leaves 50, saves it,
	/// and checklock(3) enables racing. A balance of 150 fails the check and only flashes the
	/// warning.
	/// </summary>
	void secondpurchase()
	{
		
		if(GameManager.Instance.BalanceAmount>=100)
		{
			// The unlock flag is written before the balance changes. Both go to PlayerPrefs, so
			// they survive a restart.
			PlayerPrefs.SetString("secondhorse","true");
			GameManager.Instance.BalanceAmount=GameManager.Instance.BalanceAmount-100;
			PlayerPrefs.SetInt("Balacne",GameManager.Instance.BalanceAmount);
			checklock(2);
		}
		else
		{
			
			StartCoroutine(notenoughmoney());
		}
		
	}
	void thirdpurchase()
	{
		if(GameManager.Instance.BalanceAmount>=200)
		{
			PlayerPrefs.SetString("thirdhorse","true");
			GameManager.Instance.BalanceAmount=GameManager.Instance.BalanceAmount-200;
			PlayerPrefs.SetInt("Balacne",GameManager.Instance.BalanceAmount);
			
			checklock(3);
		}
		else
		{
			
			StartCoroutine(notenoughmoney());
		}
		
	}
	void forthpurchase()
	{
		if(GameManager.Instance.BalanceAmount>=300)
		{
			PlayerPrefs.SetString("forth","true");
			GameManager.Instance.BalanceAmount=GameManager.Instance.BalanceAmount-300;
			PlayerPrefs.SetInt("Balacne",GameManager.Instance.BalanceAmount);
			
			checklock(4);
		}
		else
		{
			
			StartCoroutine(notenoughmoney());
		}
	}
	void fifthpurchase()
	{
		if(GameManager.Instance.BalanceAmount>=400)
		{
			PlayerPrefs.SetString("fifth","true");
			GameManager.Instance.BalanceAmount=GameManager.Instance.BalanceAmount-400;
			PlayerPrefs.SetInt("Balacne",GameManager.Instance.BalanceAmount);
			
			checklock(5);
		}
		else
		{
			
			StartCoroutine(notenoughmoney());
		}
	}
	
	void sixthpurchases()
	{
		if(GameManager.Instance.BalanceAmount>=500)
		{
			PlayerPrefs.SetString("sixth","true");
			GameManager.Instance.BalanceAmount=GameManager.Instance.BalanceAmount-500;
			PlayerPrefs.SetInt("Balacne",GameManager.Instance.BalanceAmount);
			
			checklock(6);
		}
		else
		{
			
			StartCoroutine(notenoughmoney());
		}
	}
	
	void seventhpurchase()
	{
		if(GameManager.Instance.BalanceAmount>=600)
		{
			PlayerPrefs.SetString("seventh","true");
			GameManager.Instance.BalanceAmount=GameManager.Instance.BalanceAmount-600;
			PlayerPrefs.SetInt("Balacne",GameManager.Instance.BalanceAmount);
			
			checklock(7);
		}
		else
		{
			
			StartCoroutine(notenoughmoney());
		}
	}
	void eightpurchase()
	{
		if(GameManager.Instance.BalanceAmount>=700)
		{
			PlayerPrefs.SetString("eight","true");
			GameManager.Instance.BalanceAmount=GameManager.Instance.BalanceAmount-700;
			PlayerPrefs.SetInt("Balacne",GameManager.Instance.BalanceAmount);
			
			checklock(8);
		}
		else
		{
			
			StartCoroutine(notenoughmoney());
		}
	}
	
	
	
	
	
	/// <summary>
	/// Shows the warning for one second and then hides it. Taps that overlap start separate
	/// coroutines, and the first one to finish hides the panel.
	/// </summary>
	IEnumerator notenoughmoney()
	{
		
		notenooughmoney.SetActive(true);
		yield return new WaitForSeconds(1f);
		notenooughmoney.SetActive(false);
	}
	
	
	
	
}
