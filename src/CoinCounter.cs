/*
 * Loads the saved coin counts, overall and for each of ten levels, from PlayerPrefs into static
 * fields on Awake so other scripts can read them without touching storage. It only reads; nothing
 * here writes the values back.
 */
using UnityEngine;

[System.Serializable]
public class CoinCounter : MonoBehaviour {

//CHANGE IF ADDING MORE LEVELS

		[System.NonSerialized]
		public static int level1Coins;

		[System.NonSerialized]
		public static int level2Coins;

		[System.NonSerialized]
		public static int level3Coins;

		[System.NonSerialized]
		public static int level4Coins;

		[System.NonSerialized]
		public static int level5Coins;

		[System.NonSerialized]
		public static int level6Coins;

		[System.NonSerialized]
		public static int level7Coins;

		[System.NonSerialized]
		public static int level8Coins;

		[System.NonSerialized]
		public static int level9Coins;

		[System.NonSerialized]
		public static int level10Coins;

		/// <summary>
		/// Kept under its own key rather than summed from the level counts.
		/// </summary>
		[System.NonSerialized]
		public static int totalCoins;


	// Use this for initialization
	public virtual void Awake () {
		// PlayerPrefs.GetInt returns 0 for a missing key, so a first run starts every count at
		// zero.
		totalCoins = PlayerPrefs.GetInt ("totalCoins");
		level1Coins = PlayerPrefs.GetInt ("level1Coins");
		level2Coins = PlayerPrefs.GetInt ("level2Coins");
		level3Coins = PlayerPrefs.GetInt ("level3Coins");
		level4Coins = PlayerPrefs.GetInt ("level4Coins");
		level5Coins = PlayerPrefs.GetInt ("level5Coins");
		level6Coins = PlayerPrefs.GetInt ("level6Coins");
		level7Coins = PlayerPrefs.GetInt ("level7Coins");
		level8Coins = PlayerPrefs.GetInt ("level8Coins");
		level9Coins = PlayerPrefs.GetInt ("level9Coins");
		level10Coins = PlayerPrefs.GetInt ("level10Coins");

	}

    public virtual void Main() {
    }
}
