/*
 * Runs the betting screen. All state lives on the GameManager singleton. Chip buttons move amounts
 * from BalanceAmount to BetAmount. Update saves the balance every frame, redraws the balance, bet
 * and possible-win texts, and derives winamount from the bet and the chosen win/place/show flag.
 * On a first visit, IsfirstTimesel blocks every control except the three help buttons until
 * thirdhelpbtn clears it. A self-restarting coroutine cycles three point lights at one-second
 * steps.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Soomla.Store;
using Soomla;
public class SelectonScreen : MonoBehaviour {
	public GameObject[] Rider;
	public GameObject Race;
	public GameObject purchasemoney;
	public GameObject Helpscreen;
	public GameObject firsthelptext;
	public GameObject Secondhelptext;
	public GameObject thirdhelptext;
	public GameObject firsthelp;
	public GameObject Secondhelp;
	public GameObject thirdhelp;
	public GameObject nextbtn;
	public GameObject backbtn;
	/// <summary>
	/// Needs at least three entries; only indexes 0 to 2 are used.
	/// </summary>
	public GameObject[] pointLightArray;
	
	public bool once=true;
	
	
	/// <summary>
	/// Static and reset to 1 in Start, so a new visit always begins at the first horse.
	/// </summary>
	public static int  hoursenum=1;
	
	void Awake()
	{
		
		
	}
	
	
	
	
	// Use this for initialization
	void Start () {
		
		
		StartCoroutine(PointLightMethod());
		Time.timeScale=1f;
		GameManager.Instance.HourseNumber=1;
		hoursenum=1;
		GameManager.Instance.BalanceAmount=PlayerPrefs.GetInt("Balacne",0);
		purchasemoney.SetActive(false);
		GameManager.Instance.BetAmount=0;
		
		// First visit: shows the first help step and hides Rider[0]; thirdhelpbtn reverses both.
		if(GameManager.Instance.IsfirstTimesel)
		{
			firsthelp.SetActive(true);
			firsthelptext.SetActive(true);
			Rider[0].SetActive(false);
		}
		
		
		if(!PlayerPrefsX.GetBool("camelracing_unlock_remove_ads")){
		GSSdk.Instance.ShowSequence(1);
		}
		GSSdk.Instance.LogScreen("Selection Screen");
	}
	
	
	
	//for balance amount
	// Update is called once per frame
	
	void Update () {
		// Shown whenever balance and bet are both zero. Only Start and Buy hide it, and Buy raises
		// the balance so this check stops firing.
		if(GameManager.Instance.BalanceAmount==0 && GameManager.Instance.BetAmount==0)
		{
			purchasemoney.SetActive(true);
		}
		
		
		
		GameObject.Find("Balance").GetComponent<tk2dTextMesh>().text=""+GameManager.Instance.BalanceAmount;
		GameObject.Find("BetAmount").GetComponent<tk2dTextMesh>().text=""+GameManager.Instance.BetAmount;
		
		// The saved value leaves out whatever is currently staked in BetAmount; backlevel adds the
		// bet back before leaving.
		PlayerPrefs.SetInt("Balacne",GameManager.Instance.BalanceAmount);
		//possible winamt
		
		
		if(GameManager.Instance.winselect && GameManager.Instance.BalanceAmount>=0)
		{
			GameObject.Find("PossibleAmountwin").GetComponent<tk2dTextMesh>().text=""+GameManager.Instance.BetAmount*4;
			GameManager.Instance.winamount=GameManager.Instance.BetAmount*4;
		}
		else if(GameManager.Instance.placeselect && GameManager.Instance.BalanceAmount>=0)
		{
			GameObject.Find("PossibleAmountwin").GetComponent<tk2dTextMesh>().text=""+GameManager.Instance.BetAmount*3;
			GameManager.Instance.winamount=GameManager.Instance.BetAmount*3;
		}
		else if(GameManager.Instance.showselect && GameManager.Instance.BalanceAmount>=0)
		{
			GameObject.Find("PossibleAmountwin").GetComponent<tk2dTextMesh>().text=""+GameManager.Instance.BetAmount*2;
			GameManager.Instance.winamount=GameManager.Instance.BetAmount*2;
		}
		// The race button stays hidden until a positive amount is staked.
		if(GameManager.Instance.BetAmount>0)
		{
			Debug.Log("inside the bet race");
			Race.SetActive(true);
		}
		else
		{
			Race.SetActive(false);
		}
		
		
	}
	
	/// <summary>
	/// Lights 0, 1 and 2 each stay on for one second. After three seconds the routine starts a
	/// fresh copy of itself and ends, so the cycle repeats for as long as this component runs its
	/// coroutines.
	/// </summary>
	IEnumerator PointLightMethod()
	{
		
		PointLight_One_Active();
		yield return new WaitForSeconds(1f);
		PointLight_Two_Active();
		yield return new WaitForSeconds(1f);
		PointLight_Three_Active();
		yield return new WaitForSeconds(1f);
		StartCoroutine(PointLightMethod());
		
		
	}
	
	
	
	void PointLight_One_Active()
	{
		
		pointLightArray[0].SetActive(true);
		
		pointLightArray[1].SetActive(false);
		pointLightArray[2].SetActive(false);
	}
	
	void PointLight_Two_Active()
	{
		pointLightArray[0].SetActive(false);
		
		pointLightArray[1].SetActive(true);
		pointLightArray[2].SetActive(false);
	}
	
	
	void PointLight_Three_Active()
	{
		pointLightArray[0].SetActive(false);
		
		pointLightArray[1].SetActive(false);
		pointLightArray[2].SetActive(true);
	}
	
	
	
	/// <summary>
	/// Same stepping as the race selection screen, but with no lock check, and blocked during the
	/// first-visit help.
	/// </summary>
	void next()
	{
		if(!GameManager.Instance.IsfirstTimesel)
		{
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
				for(int i=1;i<9;i++)
				{
					
					if(i==hoursenum)
					{
						Rider[i-1].SetActive(true);
						
					}
					else
					{
						Rider[i-1].SetActive(false);
						
					}
					
				}
				
			}
		}
		
	}
	
	
	void back()
	{
		if(!GameManager.Instance.IsfirstTimesel)
		{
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
						
					}
					else
					{
						Rider[i-1].SetActive(false);
						
					}
					
				}
				
			}
		}
		
	}
	
	/// <summary>
	/// The 1, 10 and 20 chip buttons each move their amount only when the balance covers it. With a
	/// balance of 15, Max does nothing, while tenplus leaves 5 and stakes 10.
	/// </summary>
	void oneplus()
	{
		if(!GameManager.Instance.IsfirstTimesel)
		{
			if(GameManager.Instance.BalanceAmount>=1)
			{
				GameManager.Instance.BetAmount+=1;
				GameManager.Instance.BalanceAmount-=1;
			}
		}
		
	}
	
	void tenplus()
	{
		if(!GameManager.Instance.IsfirstTimesel)
		{
			if(GameManager.Instance.BalanceAmount>=10)
			{
				GameManager.Instance.BetAmount+=10;
				GameManager.Instance.BalanceAmount-=10;
			}
		}
		
	}
	
	
	void Max()
	{
		if(!GameManager.Instance.IsfirstTimesel)
		{
			if(GameManager.Instance.BalanceAmount>=20)
			{
				GameManager.Instance.BetAmount+=20;
				GameManager.Instance.BalanceAmount-=20;
			}
		}
		
	}
	/// <summary>
	/// Returns the whole stake to the balance. For example, balance 5 and bet 10 become balance 15
	/// and bet 0.
	/// </summary>
	void Clear()
	{
		
		if(!GameManager.Instance.IsfirstTimesel)
		{
			if(GameManager.Instance.BalanceAmount>=0)
			{
				GameManager.Instance.BalanceAmount+=GameManager.Instance.BetAmount;
				GameManager.Instance.BetAmount=0;
				
			}
		}
		
	}
	
	
	
	/// <summary>
	/// win, place and Show set exactly one of the three flags, which chooses the multiplier Update
	/// applies.
	/// </summary>
	void win()
	{
		if(!GameManager.Instance.IsfirstTimesel)
		{
			GameManager.Instance.winselect=true;
			GameManager.Instance.placeselect=false;
			GameManager.Instance.showselect=false;
		}
		
	}
	
	void place()
	{
		if(!GameManager.Instance.IsfirstTimesel)
		{
			
			GameManager.Instance.winselect=false;
			GameManager.Instance.placeselect=true;
			GameManager.Instance.showselect=false;
		}
		
	}
	
	void Show()
	{
		if(!GameManager.Instance.IsfirstTimesel)
		{
			GameManager.Instance.winselect=false;
			GameManager.Instance.placeselect=false;
			GameManager.Instance.showselect=true;
		}
		
	}
	
	
	
	void Racebtn()
	{
		if(!GameManager.Instance.IsfirstTimesel)
		{
			GameManager.Instance.HourseNumber=hoursenum;
			UnityEngine.Debug.Log("hOURSE NUM"+GameManager.Instance.HourseNumber);
			// loseamount records the stake; winamount was already set by Update in earlier frames.
			GameManager.Instance.loseamount=GameManager.Instance.BetAmount;
			
			Application.LoadLevel(3);
			
			GSSdk.Instance.HideBanner();
			GSSdk.Instance.LogScreen("Playbtnpress");
		}
		
		}
	
	
	/// <summary>
	/// Always hides the purchase panel, but grants 100 only when the balance is zero or below, then
	/// saves it. For example, a balance of 0 becomes 100.
	/// </summary>
	void Buy()
	{
		if(!GameManager.Instance.IsfirstTimesel)
		{
			purchasemoney.SetActive(false);
			if(GameManager.Instance.BalanceAmount<=0)
			{
				GameManager.Instance.BalanceAmount+=100;
				GSSdk.Instance.ShowSequence(2);
				
				
				PlayerPrefs.SetInt("Balacne",GameManager.Instance.BalanceAmount);
				GSSdk.Instance.LogScreen("MoreCashbtnpress");
			}
		}
		
		}
	
	
	/// <summary>
	/// Refunds the current stake into the balance and saves it before loading scene 0. BetAmount is
	/// not cleared here; the Start methods of both selection scripts set it to 0.
	/// </summary>
	void backlevel()
	{
		if(!GameManager.Instance.IsfirstTimesel)
		{
			UnityEngine.Debug.Log(""+GameManager.Instance.BetAmount);
			GameManager.Instance.BalanceAmount+=GameManager.Instance.BetAmount;
			
			PlayerPrefs.SetInt("Balacne",GameManager.Instance.BalanceAmount);
			
			Application.LoadLevel(0);
		}
		
		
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
	/// The help steps advance first to second to third. The last step hides all help text, clears
	/// IsfirstTimesel and shows Rider[0], which unlocks every other control.
	/// </summary>
	void Firsthelpbtn()
	{
		
		firsthelptext.SetActive(false);
		Secondhelptext.SetActive(true);
		thirdhelptext.SetActive(false);
	}
	void Secondhelpbtn()
	{
		firsthelptext.SetActive(false);
		Secondhelptext.SetActive(false);
		thirdhelptext.SetActive(true);
		
		
		
	}
	void thirdhelpbtn()
	{
		
		firsthelptext.SetActive(false);
		Secondhelptext.SetActive(false);
		thirdhelptext.SetActive(false);
		GameManager.Instance.IsfirstTimesel=false;
		Rider[0].SetActive(true);
		
	}
	
}
