/*
 * Defines the named string constants that other code uses as keys and identifiers, covering the
 * first-run and rating flags, ad removal, coin and tyre purchases, horse and car unlocks, stored
 * money and upgrade values, and a balance entry. Apart from the static productList array, every
 * member is a compile-time const, so its value is copied into each place that uses it.
 */
using UnityEngine;
public class AppConstants : MonoBehaviour {


	public const string KEY = "YOUR_LICENSE_PUBLIC_KEY";

	public const string IS_FIRST_TIME = "isFirstTime";
	public const string RATING_DIALOG = "rating_dialog";


	public const string REMOVE_ADS = "camelracing_unlock_remove_ads";
	public const string TRACK_COUNTER_STRING = "trackcounter";
	public const string Moneyprefix = "Money";
	public const string Fuelvalue = "Fuelvalue";
	public const string WheelValue = "WheelValue";
	public const string EnginValue = "EnginValue";

	public const string requestDataString = "cts_unlock_remove_ads";

	/// <summary>
	/// The array is built once from REMOVE_ADS, so it starts with exactly one entry. It is static
	/// and not readonly, so other code can replace it or its elements at run time, which the const
	/// strings do not allow.
	/// </summary>
	public static string[] productList = new string[] {REMOVE_ADS};


	public const string BUY_200_COINS = "buy_200_coins";	
	public const string BUY_300_COINS = "buy_300_coins";
	public const string BUY_500_COINS = "buy_500_coins";
	public const string BUY_1000_COINS = "buy_1000_coins";
	public const string BUY_THIRD_TYRE = "BUY_THIRD_TYRE";
	public const string BUY_FOTH_TYRE = "BUY_FOTH_TYRE";



	public const string second = "secondhorse";
	public const string third = "thirdhorse";

	public const string forth = "forth";
	public const string fifth = "fifth";
	public const string sixth = "sixth";
	public const string seventh = "seventh";
	public const string eight = "eight";


	public const string THIRD_TYRE = "THIRD_TYR";
	public const string FOTH_TYRE = "FOTH_TYRE";

	
	public const string SECONDCAR = "SECONDCAR";
	public const string THIRDCAR = "THIRDCAR";


	/// <summary>
	/// Code that uses this constant matches on the string value exactly as written, not on the
	/// field name.
	/// </summary>
	public const string	Balance	="Balacne";











}
