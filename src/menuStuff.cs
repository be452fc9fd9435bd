/*
 * Draws a game's menus with Unity's immediate-mode GUI: a main menu, a character shop, a coin
 * store and a 40-stage select grid. Boolean flags pick which screen OnGUI draws, and each
 * navigation button clears one flag and sets the next. Start reads saved character ownership,
 * mission flags and the coin total from PlayerPrefs and counts completed stages. Update refreshes
 * the shown coin count, the position of the selection mark and the audio mute every frame. Several
 * flags are static (mainMenu, worldMenu, loading, muteEverything, chooseChar, totalCoins,
 * destroyAd), so they keep their values across scene loads and are shared by every instance.
 */
using System;
using System.Diagnostics;
using UnityEngine;


/// <summary>
/// Four flags choose the screen: mainMenu and worldMenu are static, while characterMenu and
/// coinMenu are per instance. Because OnGUI tests each flag in its own if, more than one screen
/// would be drawn in the same pass if two flags were true at once.
/// </summary>
[Serializable]
public class menuStuff : MonoBehaviour
{





    
    // ____________GUI
    //Main Menu
    public Texture gamesB;
    public Texture coinsB;
    public Texture charB;
    public Texture playB;
    
    //characters
    public Texture derp;
    public Texture derpina;
    public Texture areyouf;
    public Texture challenge;
    public Texture determined;
    public Texture fyea;
    /// <summary>
    /// Texture of the selection mark, which OnGUI draws at checkPosX with the same row and size as
    /// the character buttons, so it sits on top of the chosen character.
    /// </summary>
    public Texture check;
    
    
    
    //styles
    public GUISkin guiSkin;
    public GUISkin stageSkin;
    public GUIStyle style;
    /// <summary>
    /// Number of missions 1 to 39 whose saved flag equals 1, counted once in Start. It starts at 0
    /// and is never reset, so a second call to Start would add to the earlier count.
    /// </summary>
    public int stagesComplete = 0;
    
    //speakers
    public Texture mute;
    public Texture notmute;
    
    //back
    public Texture updates;
    public Texture facebook;
    public Texture backB;
    
    /// <summary>
    /// Texture of the main-menu button that starts a purchase of the "ads.remove_" item.
    /// </summary>
    public Texture getitonPlay;
    
    //missions
    public static bool mainMenu = true;
    public bool characterMenu = false;
    public bool coinMenu = false;
    
    /// <summary>
    /// Ownership flags copied from the PlayerPrefs keys "derpina", "areyouf", "challenge",
    /// "determined" and "fyea". A value of 1 means owned. A missing key reads as 0, which counts as
    /// not owned, so a first launch shows every paid character as locked.
    /// </summary>
    public int boughtDerpina = 0;
    public int boughtAreYouF = 0;
    public int boughtChallenge = 0;
    public int boughtDetermined = 0;
    public int boughtFYea = 0;

    public Vector2 scrollPosition = Vector2.zero;
    
    //adjustments
    public static int chooseChar;
    /// <summary>
    /// Index of the selected character, from 0 to 5. Index 0 needs no purchase, and 1 to 5 follow
    /// the order of the buttons in the character menu. Update maps this index to checkPosX. A value
    /// outside 0 to 5 matches none of its ifs, so the mark keeps its last position.
    /// </summary>
    public static bool loading;
    /// <summary>
    /// True while a mission scene is loading, and OnGUI then draws every control disabled. The
    /// value is static, so it outlives the scene load, and Awake sets it back to false whenever an
    /// instance of this component wakes.
    /// </summary>
    public static bool muteEverything;
    /// <summary>
    /// Horizontal position of the selection mark, recomputed from chooseChar every frame in Update.
    /// </summary>
    public float checkPosX;
    public float checkPosY;
    /// <summary>
    /// Coin count shown on the label drawn on every screen except the main menu. Update reads it
    /// from PlayerPrefs each frame, so it follows the saved value, not the static totalCoins.
    /// </summary>
    public int showCoins;
    public static bool worldMenu;

    /// <summary>
    /// Set to true once AndroidPurchases reports "ads.remove_" as purchased. Nothing in this class
    /// ever sets it back to false.
    /// </summary>
    public static bool destroyAd;
    public Texture coin;
    /// <summary>
    /// Static coin balance. It is read in Start and again at the start of every character-menu GUI
    /// pass, and it is saved to the "totalCoins" key right after each character purchase.
    /// </summary>
    public static int totalCoins;
    public static int maxCoins = 99999999;

    //complete levels
    public float buttonSize;

    /// <summary>
    /// Builds an empty mission array for Start and OnGUI to index. Without it, the first
    /// mission[...] access in Start would fail on a null reference.
    /// </summary>
    public	menuStuff() {
    	scrollPosition = Vector2.zero;
    	mission = new UnityScript.Lang.Array();
    }
    /// <summary>
    /// Loads the saved state in this order: character ownership, mission flags 1 to 39, the coin
    /// balance, ad removal, then the count of completed stages. The count is last because it reads
    /// the mission flags loaded just before it.
    /// </summary>
    public void Start () {
        // Integer division comes first and the float is set afterwards, so 800 / 20 gives 40 and
        // 810 / 20 gives 40 too. This side length is used for every stage button.
        buttonSize = (Screen.width / 20);
        boughtDerpina = PlayerPrefs.GetInt("derpina");
        boughtAreYouF = PlayerPrefs.GetInt("areyouf");
        boughtChallenge = PlayerPrefs.GetInt("challenge");
        boughtDetermined = PlayerPrefs.GetInt("determined");
        boughtFYea = PlayerPrefs.GetInt("fyea");
        
        // Each mission n is read from the PlayerPrefs key "n" into slot n, for n from 1 to 39.
        // Slot 0 is never filled or read. A missing key reads as 0, which keeps the next stage
        // locked. No key for mission 40 is read here.
        mission[1] = PlayerPrefs.GetInt("1");
        mission[2] = PlayerPrefs.GetInt("2");
        mission[3] = PlayerPrefs.GetInt("3");
        mission[4] = PlayerPrefs.GetInt("4");
        mission[5] = PlayerPrefs.GetInt("5");
        mission[6] = PlayerPrefs.GetInt("6");
        mission[7] = PlayerPrefs.GetInt("7");
        mission[8] = PlayerPrefs.GetInt("8");
        mission[9] = PlayerPrefs.GetInt("9");
        mission[10] = PlayerPrefs.GetInt("10");
        mission[11] = PlayerPrefs.GetInt("11");
        mission[12] = PlayerPrefs.GetInt("12");
        mission[13] = PlayerPrefs.GetInt("13");
        mission[14] = PlayerPrefs.GetInt("14");
        mission[15] = PlayerPrefs.GetInt("15");
        mission[16] = PlayerPrefs.GetInt("16");
        mission[17] = PlayerPrefs.GetInt("17");
        mission[18] = PlayerPrefs.GetInt("18");
        mission[19] = PlayerPrefs.GetInt("19");
        mission[20] = PlayerPrefs.GetInt("20");
        mission[21] = PlayerPrefs.GetInt("21");
        mission[22] = PlayerPrefs.GetInt("22");
        mission[23] = PlayerPrefs.GetInt("23");
        mission[24] = PlayerPrefs.GetInt("24");
        mission[25] = PlayerPrefs.GetInt("25");
        mission[26] = PlayerPrefs.GetInt("26");
        mission[27] = PlayerPrefs.GetInt("27");
        mission[28] = PlayerPrefs.GetInt("28");
        mission[29] = PlayerPrefs.GetInt("29");
        mission[30] = PlayerPrefs.GetInt("30");
        mission[31] = PlayerPrefs.GetInt("31");
        mission[32] = PlayerPrefs.GetInt("32");
        mission[33] = PlayerPrefs.GetInt("33");
        mission[34] = PlayerPrefs.GetInt("34");
        mission[35] = PlayerPrefs.GetInt("35");
        mission[36] = PlayerPrefs.GetInt("36");
        mission[37] = PlayerPrefs.GetInt("37");
        mission[38] = PlayerPrefs.GetInt("38");
        mission[39] = PlayerPrefs.GetInt("39");
        
        
        // The balance is loaded into the static field that the character shop spends from.
        totalCoins = PlayerPrefs.GetInt("totalCoins");
        
        // The purchase state is loaded and restored before the "ads.remove_" item is checked, so
        // destroyAd can be set on launch, not only when Play is pressed.
        AndroidPurchases.Load();
        AndroidPurchases.RestoreTransactions();
        if (AndroidPurchases.HasPurchased("ads.remove_")) {
            destroyAd = true;
        }
        // Each test boxes both sides and compares them with object.Equals, so only a stored
        // integer exactly equal to 1 counts as complete. Values like 2 or -1 are not counted. For
        // example, flags 1, 1, 0 for missions 1 to 3 add 2.
        if (Equals(mission[1], 1))  
            stagesComplete += 1;
        if (Equals(mission[2], 1))  
            stagesComplete += 1;
        if (Equals(mission[3], 1))  
            stagesComplete += 1;
        if (Equals(mission[4], 1))  
            stagesComplete += 1;
        if (Equals(mission[5], 1))  
            stagesComplete += 1;
        if (Equals(mission[6], 1))  
            stagesComplete += 1;
        if (Equals(mission[7], 1))  
            stagesComplete += 1;
        if (Equals(mission[8], 1))  
            stagesComplete += 1;
        if (Equals(mission[9], 1))  
            stagesComplete += 1;
        if (Equals(mission[10], 1))  
            stagesComplete += 1;
        if (Equals(mission[11], 1))  
            stagesComplete += 1;
        if (Equals(mission[12], 1))  
            stagesComplete += 1;
        if (Equals(mission[13], 1))  
            stagesComplete += 1;
        if (Equals(mission[14], 1))  
            stagesComplete += 1;
        if (Equals(mission[15], 1))  
            stagesComplete += 1;
        if (Equals(mission[16], 1))  
            stagesComplete += 1;
        if (Equals(mission[17], 1))  
            stagesComplete += 1;
        if (Equals(mission[18], 1))  
            stagesComplete += 1;
        if (Equals(mission[19], 1))  
            stagesComplete += 1;
        if (Equals(mission[20], 1))  
            stagesComplete += 1;
        if (Equals(mission[21], 1))  
            stagesComplete += 1;
        if (Equals(mission[22], 1))  
            stagesComplete += 1;
        if (Equals(mission[23], 1))  
            stagesComplete += 1;
        if (Equals(mission[24], 1))  
            stagesComplete += 1;
        if (Equals(mission[25], 1))  
            stagesComplete += 1;
        if (Equals(mission[26], 1))  
            stagesComplete += 1;
        if (Equals(mission[27], 1))  
            stagesComplete += 1;
        if (Equals(mission[28], 1))  
            stagesComplete += 1;
        if (Equals(mission[29], 1))  
            stagesComplete += 1;
        if (Equals(mission[30], 1))  
            stagesComplete += 1;
        if (Equals(mission[31], 1))  
            stagesComplete += 1;
        if (Equals(mission[32], 1))  
            stagesComplete += 1;
        if (Equals(mission[33], 1))  
            stagesComplete += 1;
        if (Equals(mission[34], 1))  
            stagesComplete += 1;
        if (Equals(mission[35], 1))  
            stagesComplete += 1;
        if (Equals(mission[36], 1))  
            stagesComplete += 1;
        if (Equals(mission[37], 1))  
            stagesComplete += 1;
        if (Equals(mission[38], 1))  
            stagesComplete += 1;
        if (Equals(mission[39], 1))  
            stagesComplete += 1;
    }
    
    /// <summary>
    /// Awake runs before Start. Clearing the static loading flag here enables the GUI again when
    /// this menu is loaded after a mission had set it.
    /// </summary>
    public void Awake () {
        loading = false;
    }
    public void Update () {
        // Re-reads the saved balance every frame, so the label shows purchases saved anywhere
        // without waiting for this component to reload.
        showCoins = PlayerPrefs.GetInt("totalCoins");
        

        //character menu
        if (chooseChar == 0) 
            checkPosX = (Screen.width / 10) - (Screen.width / 40);
        // The offsets repeat the x positions of the character buttons in OnGUI. For example, on an
        // 800-pixel-wide screen, index 0 gives 800/10 − 800/40 = 80 − 20 = 60, and index 2 gives
        // 80 + 800/3.8 ≈ 290.5. If a button moves, the matching offset here must change as well.
        if (chooseChar == 1) 
            checkPosX = (Screen.width / 10) + (Screen.width / 8);
        if (chooseChar == 2) 
            checkPosX = (Screen.width / 10) + (Screen.width / 3.8f);
        if (chooseChar == 3) 
            checkPosX = (Screen.width / 10) + (Screen.width / 2.5f);
        if (chooseChar == 4) 
            checkPosX = (Screen.width / 10) + (Screen.width / 1.9f);
        if (chooseChar == 5) 
            checkPosX = (Screen.width / 10) + (Screen.width / 1.55f);

        
        //text chars
        style.normal.textColor = Color.black;

        
        //mute everything
        if (muteEverything == true) {
            // The AudioSource on this object follows the static mute flag every frame. A toggle
            // made in OnGUI therefore takes effect on the next Update.
            audio.mute = true;
        }else {
            audio.mute = false;
        }
    }
    
    /// <summary>
    /// Ends the current process at once through System.Diagnostics, so no further Unity callbacks
    /// run after it.
    /// </summary>
    public void QuitGame () {
        Process.GetCurrentProcess().Kill();
    }
    /// <summary>
    /// Unity calls this once or more per frame, once for each GUI event. Every control is therefore
    /// drawn and tested on each call, and the order of the blocks below is the drawing order.
    /// </summary>
    public void OnGUI () {
        // Setting GUI.enabled here covers every control drawn after it in this pass, so while a
        // level loads, all buttons show as disabled and ignore clicks.
        if (loading == true) {
            GUI.enabled = false;
        }else {
            GUI.enabled = true;
        }
        
        // The main skin is set before the mute button so it does not pick up the stage skin left
        // from the previous pass's world-select block.
        GUI.skin = guiSkin;
        //mute sound
        if (muteEverything == false) {
            // On an 800×480 screen this rect starts at about (622, 373) and is about 229×137, so
            // it runs past the right and bottom edges. Both mute states use the same rect.
            if (GUI.Button(new Rect(Screen.width - (Screen.width / 4.5f), Screen.height - (Screen.height / 4.5f), Screen.width / 3.5f, Screen.height / 3.5f), notmute)) {
                muteEverything = true;
            }
        }
        // This is a separate if, not an else. On the pass where the first button sets the flag to
        // true, this block also runs and draws the mute texture in the same place.
        if (muteEverything == true) {
            if (GUI.Button(new Rect(Screen.width - (Screen.width / 4.5f), Screen.height - (Screen.height / 4.5f), Screen.width / 3.5f, Screen.height / 3.5f), mute)) {
                muteEverything = false;
            }
        }
        
        
        // Main menu: Play, Characters, Coins and Games, followed by a purchase button and a link
        // button along the bottom edge.
        if (mainMenu == true) {
            GUI.skin = guiSkin;
            //Play
            if (GUI.Button(new Rect((Screen.width / 10) - (Screen.width / 10), Screen.height / 2.75f, (Screen.width / 4), (Screen.height / 4)), playB)) {
                // Purchases are checked again before the world menu opens, so an ad-removal bought
                // during this session sets destroyAd here.
                checkAds();
                mainMenu = false;
                worldMenu = true;
            }
            //characters
            if (GUI.Button(new Rect((Screen.width / 10) + (Screen.width / 16), Screen.height / 2.75f, (Screen.width / 4), (Screen.height / 4)), charB)) {
                mainMenu = false;
                characterMenu = true;
            }
            //coins for sale
            if (GUI.Button(new Rect((Screen.width / 10) + (Screen.width / 4), Screen.height / 2.75f, (Screen.width / 4), (Screen.height / 4)), coinsB)) {
                mainMenu = false;
                coinMenu = true;
            }
            //Games
            if (GUI.Button(new Rect((Screen.width / 10) + (Screen.width / 2.3f), Screen.height / 2.75f, (Screen.width / 4), (Screen.height / 4)), gamesB)) {
                Application.OpenURL("market://search?q=pub:Example Games");
            }
            // Starts the store purchase of the ad-removal item. Its result only reaches destroyAd
            // later, through checkAds or Start.
            if (GUI.Button(new Rect(0, Screen.height - (Screen.height / 3.5f), Screen.width / 2.5f, Screen.height / 2.5f), getitonPlay)) {
                AndroidPurchases.PurchaseItem("ads.remove_");
            }
            if (GUI.Button(new Rect((Screen.width / 2.5f)+5, Screen.height - (Screen.height / 3.5f), Screen.width / 2.5f, Screen.height / 2.5f), facebook)) {
                Application.OpenURL("http://www.facebook.com/examplegames");
            }
        }
        
        //char menu
        if (characterMenu == true) {
            //char selecter
            totalCoins = PlayerPrefs.GetInt("totalCoins");
            //derp
            if (GUI.Button(new Rect((Screen.width / 10) - (Screen.width / 40), Screen.height-(Screen.height / 1.7f), Screen.width / 5, Screen.height / 5), derp)) {
                // The first character needs no purchase and can always be selected.
                chooseChar = 0;
            }
            //derpina
            if (GUI.Button(new Rect((Screen.width / 10) + (Screen.width / 8), Screen.height-(Screen.height / 1.7f), Screen.width / 5, Screen.height / 5), derpina)) {
                // The owned check runs before the purchase check. On the click that buys a
                // character, only the second block runs, and it sets chooseChar itself, so one
                // click buys and selects.
                if (boughtDerpina == 1) {
                    chooseChar = 1;
                }
                // For example, with 1000 coins and Derpina not owned, the test passes, the balance
                // drops to 200, and index 1 is selected. The next click then takes the owned
                // branch. With fewer than 800 coins, a click on an unowned character does nothing.
                if (totalCoins >= 800 && boughtDerpina == 0) {
                    //purchase
                    totalCoins = totalCoins - 800;
                    //set character
                    chooseChar = 1;
                    boughtDerpina = 1;
                    // The new balance and ownership flag are written straight to PlayerPrefs, so
                    // the purchase survives a restart even though Start is not run again.
                    PlayerPrefs.SetInt("totalCoins", totalCoins);
                    PlayerPrefs.SetInt("derpina", 1);
                }
            }
            // The price label is drawn only while the character is unowned, so it disappears on
            // the pass after the purchase.
            if (boughtDerpina == 0) {
                GUI.Label(new Rect((Screen.width / 10) + (Screen.width / 4.8f), Screen.height - (Screen.height / 2.5f), Screen.width / 6.671f, Screen.height / 3.75f), "x 800");
            }
            //areyouf
            if (GUI.Button(new Rect((Screen.width / 10) + (Screen.width / 3.8f), Screen.height-(Screen.height / 1.7f), Screen.width / 5, Screen.height / 5), areyouf)) {
                if (boughtAreYouF == 1) {
                    chooseChar = 2;
                }
                // Same pattern as Derpina, at a price of 1200 for index 2 and the key "areyouf".
                if (totalCoins >= 1200 && boughtAreYouF == 0) {
                    //purchase
                    totalCoins = totalCoins - 1200;
                    //set character
                    chooseChar = 2;
                    boughtAreYouF = 1;
                    PlayerPrefs.SetInt("totalCoins", totalCoins);
                    PlayerPrefs.SetInt("areyouf", 1);
                }
            }
            if (boughtAreYouF == 0) {
                GUI.Label(new Rect((Screen.width / 10) + (Screen.width / 2.9f), Screen.height - (Screen.height / 2.5f), Screen.width / 6.671f, Screen.height / 3.75f), "x 1200");
            }
            //challenge
            if (GUI.Button(new Rect((Screen.width / 10) + (Screen.width / 2.5f), Screen.height-(Screen.height / 1.7f), Screen.width / 5, Screen.height / 5), challenge)) {
                if (boughtChallenge == 1) {
                    chooseChar = 3;
                }
                // Same pattern at a price of 1800 for index 3 and the key "challenge".
                if (totalCoins >= 1800 && boughtChallenge == 0) {
                    //purchase
                    totalCoins = totalCoins - 1800;
                    //set character
                    chooseChar = 3;
                    boughtChallenge = 1;
                    PlayerPrefs.SetInt("totalCoins", totalCoins);
                    PlayerPrefs.SetInt("challenge", 1);
                }
            }
            if (boughtChallenge == 0) {
                GUI.Label(new Rect((Screen.width / 10) + (Screen.width / 2.1f), Screen.height - (Screen.height / 2.5f), Screen.width / 6.671f, Screen.height / 3.75f), "x 1800");
            }
            //determined
            if (GUI.Button(new Rect((Screen.width / 10) + (Screen.width / 1.9f), Screen.height-(Screen.height / 1.7f), Screen.width / 5, Screen.height / 5), determined)) {
                if (boughtDetermined == 1) {
                    chooseChar = 4;
                }
                // Same pattern at a price of 2700 for index 4 and the key "determined".
                if (totalCoins >= 2700 && boughtDetermined == 0) {
                    //purchase
                    totalCoins = totalCoins - 2700;
                    //set character
                    chooseChar = 4;
                    boughtDetermined = 1;
                    PlayerPrefs.SetInt("totalCoins", totalCoins);
                    PlayerPrefs.SetInt("determined", 1);
                }
            }
            if (boughtDetermined == 0) {
                GUI.Label(new Rect((Screen.width / 10) + (Screen.width / 1.67f), Screen.height - (Screen.height / 2.5f), Screen.width / 6.671f, Screen.height / 3.75f), "x 2700");
            }
            //fyea
            if (GUI.Button(new Rect((Screen.width / 10) + (Screen.width / 1.55f), Screen.height-(Screen.height / 1.7f), Screen.width / 5, Screen.height / 5), fyea)) {
                if (boughtFYea == 1) {
                    chooseChar = 5;
                }
                // Same pattern at a price of 3500 for index 5 and the key "fyea". Prices rise with
                // each button from left to right.
                if (totalCoins >= 3500 && boughtFYea == 0) {
                    //purchase
                    totalCoins = totalCoins - 3500;
                    //set character
                    chooseChar = 5;
                    boughtFYea = 1;
                    PlayerPrefs.SetInt("totalCoins", totalCoins);
                    PlayerPrefs.SetInt("fyea", 1);
                }
            }
            if (boughtFYea == 0) {
                GUI.Label(new Rect((Screen.width / 10) + (Screen.width / 1.39f), Screen.height - (Screen.height / 2.5f), Screen.width / 6.671f, Screen.height / 3.75f), "x 3500");
            }
            //back
            if (GUI.Button(new Rect(0, Screen.height-(Screen.height / 3.75f), Screen.width / 6.671f, Screen.height / 3.75f), backB)) {
                // Returns to the main menu. chooseChar keeps the current selection.
                mainMenu = true;
                characterMenu = false;
            }
            //selector
            if (GUI.Button(new Rect(checkPosX, Screen.height-(Screen.height / 1.7f), Screen.width / 5, Screen.height / 5), check)) {
            }
        }
        
        //coins to buy
        if (coinMenu == true) {
            // Each button only passes a product id to AndroidPurchases. The code that adds coins
            // to the balance lies outside this class.
            if (GUI.Button(new Rect((Screen.width / 10) - (Screen.width / 40), Screen.height / 2.75f, (Screen.width / 4), (Screen.height / 4)), "buy 2000 coins")) {
                AndroidPurchases.PurchaseItem("coins.2k_");
            }
            if (GUI.Button(new Rect((Screen.width / 10) + (Screen.width / 4), Screen.height / 2.75f, (Screen.width / 4), (Screen.height / 4)), "buy 5000 coins")) {
                AndroidPurchases.PurchaseItem("coins.5k_true");
            }
            if (GUI.Button(new Rect((Screen.width / 10) + (Screen.width / 2), Screen.height / 2.75f, (Screen.width / 4), (Screen.height / 4)), "buy 10000 coins")) {
                AndroidPurchases.PurchaseItem("coins.10k_");
            }
            // The back button here uses the same rect as the other screens' back buttons.
            if (GUI.Button(new Rect(0, Screen.height-(Screen.height / 3.75f), Screen.width / 6.671f, Screen.height / 3.75f), backB)) {
                mainMenu = true;
                coinMenu = false;
            }
        }
        
        
        //world select menu
        if (worldMenu == true) {
            // The stage buttons use their own skin. It is swapped back after the grid so the back
            // button and the coin label use the main skin.
            GUI.skin = stageSkin;
            //Stage world selector
            if (GUI.Button(new Rect((Screen.width / 12) * 1, Screen.height / 3.5f, buttonSize, buttonSize), "1")) {
                // Stage 1 has no unlock condition. Every later stage is gated on the flag of the
                // stage before it.
                loading = true;
                Application.LoadLevel("mission1");
            }
            // Because && short-circuits, GUI.Button is not even called while mission 1's flag is
            // not 1, so a locked stage draws no button at all, not a disabled one.
            if (Equals(mission[1], 1) && GUI.Button(new Rect((Screen.width / 12) * 2, Screen.height / 3.5f, buttonSize, buttonSize), "2")) {
                loading = true;
                // Some missions set the static shoot.gameplayType to 0 before loading. The others
                // leave it at whatever value it last had.
                shoot.gameplayType = 0;
                Application.LoadLevel("mission2");
            }
            if (Equals(mission[2], 1) && GUI.Button(new Rect((Screen.width / 12) * 3, Screen.height / 3.5f, buttonSize, buttonSize), "3")) {
                loading = true;
                Application.LoadLevel("mission3");
            }
            if (Equals(mission[3], 1) && GUI.Button(new Rect((Screen.width / 12) * 4, Screen.height / 3.5f, buttonSize, buttonSize), "4")) {
                loading = true;
                Application.LoadLevel("mission4");
            }
            if (Equals(mission[4], 1) && GUI.Button(new Rect((Screen.width / 12) * 5, Screen.height / 3.5f, buttonSize, buttonSize), "5")) {
                loading = true;
                shoot.gameplayType = 0;
                Application.LoadLevel("mission5");
            }
            if (Equals(mission[5], 1) && GUI.Button(new Rect((Screen.width / 12) * 6, Screen.height / 3.5f, buttonSize, buttonSize), "6")) {
                loading = true;
                Application.LoadLevel("mission6");
            }
            if (Equals(mission[6], 1) && GUI.Button(new Rect((Screen.width / 12) * 7, Screen.height / 3.5f, buttonSize, buttonSize), "7")) {
                loading = true;
                shoot.gameplayType = 0;
                Application.LoadLevel("mission7");
            }
            if (Equals(mission[7], 1) && GUI.Button(new Rect((Screen.width / 12) * 8, Screen.height / 3.5f, buttonSize, buttonSize), "8")) {
                loading = true;
                shoot.gameplayType = 0;
                Application.LoadLevel("mission8");
            }
            if (Equals(mission[8], 1) && GUI.Button(new Rect((Screen.width / 12) * 9, Screen.height / 3.5f, buttonSize, buttonSize), "9")) {
                loading = true;
                Application.LoadLevel("mission9");
            }
            if (Equals(mission[9], 1) && GUI.Button(new Rect((Screen.width / 12) * 10, Screen.height / 3.5f, buttonSize, buttonSize), "10")) {
                loading = true;
                Application.LoadLevel("mission10");
            }
            // Second row, at a height of Screen.height / 2.6. The x positions restart at column 1
            // using (Screen.width / 12) × n. For example, an 800-pixel-wide screen gives 66 × n
            // because of integer division.
            if (Equals(mission[10], 1) && GUI.Button(new Rect((Screen.width / 12)*1, Screen.height/2.6f, buttonSize, buttonSize), "11")) {
                loading = true;
                shoot.gameplayType = 0;
                Application.LoadLevel("mission11");
            }
            if (Equals(mission[11], 1) &&GUI.Button(new Rect((Screen.width / 12)*2, Screen.height/2.6f, buttonSize, buttonSize), "12")) {
                loading = true;
                Application.LoadLevel("mission12");
            }
            if (Equals(mission[12], 1) &&GUI.Button(new Rect((Screen.width / 12)*3, Screen.height/2.6f, buttonSize, buttonSize), "13")) {
                loading = true;
                Application.LoadLevel("mission13");
            }
            if (Equals(mission[13], 1) &&GUI.Button(new Rect((Screen.width / 12)*4, Screen.height/2.6f, buttonSize, buttonSize), "14")) {
                loading = true;
                Application.LoadLevel("mission14");
            }
            if (Equals(mission[14], 1) &&GUI.Button(new Rect((Screen.width / 12)*5, Screen.height/2.6f, buttonSize, buttonSize), "15")) {
                loading = true;
                Application.LoadLevel("mission15");
            }
            if (Equals(mission[15], 1) &&GUI.Button(new Rect((Screen.width / 12)*6, Screen.height/2.6f, buttonSize, buttonSize), "16")) {
                loading = true;
                shoot.gameplayType = 0;
                Application.LoadLevel("mission16");
            }
            if (Equals(mission[16], 1) &&GUI.Button(new Rect((Screen.width / 12)*7, Screen.height/2.6f, buttonSize, buttonSize), "17")) {
                loading = true;
                shoot.gameplayType = 0;
                Application.LoadLevel("mission17");
            }
            if (Equals(mission[17], 1) &&GUI.Button(new Rect((Screen.width / 12)*8, Screen.height/2.6f, buttonSize, buttonSize), "18")) {
                loading = true;
                Application.LoadLevel("mission18");
            }
            if (Equals(mission[18], 1) &&GUI.Button(new Rect((Screen.width / 12)*9, Screen.height/2.6f, buttonSize, buttonSize), "19")) {
                loading = true;
                shoot.gameplayType = 0;
                Application.LoadLevel("mission19");
            }
            if (Equals(mission[19], 1) &&GUI.Button(new Rect((Screen.width / 12)*10, Screen.height/2.6f, buttonSize, buttonSize), "20")) {
                loading = true;
                shoot.gameplayType = 0;
                Application.LoadLevel("mission20");
            }
            // Third row, at a height of Screen.height / 2, holding stages 21 to 30.
            if (Equals(mission[20], 1) &&GUI.Button(new Rect((Screen.width / 12)*1, Screen.height/2, buttonSize, buttonSize), "21")) {
                loading = true;
                Application.LoadLevel("mission21");
            }
            if (Equals(mission[21], 1) &&GUI.Button(new Rect((Screen.width / 12)*2, Screen.height/2, buttonSize, buttonSize), "22")) {
                loading = true;
                shoot.gameplayType = 0;
                Application.LoadLevel("mission22");
            }
            if (Equals(mission[22], 1) &&GUI.Button(new Rect((Screen.width / 12)*3, Screen.height/2, buttonSize, buttonSize), "23")) {
                loading = true;
                shoot.gameplayType = 0;
                Application.LoadLevel("mission23");
            }
            if (Equals(mission[23], 1) &&GUI.Button(new Rect((Screen.width / 12)*4, Screen.height/2, buttonSize, buttonSize), "24")) {
                loading = true;
                Application.LoadLevel("mission24");
            }
            if (Equals(mission[24], 1) &&GUI.Button(new Rect((Screen.width / 12)*5, Screen.height/2, buttonSize, buttonSize), "25")) {
                loading = true;
                Application.LoadLevel("mission25");
            }
            if (Equals(mission[25], 1) &&GUI.Button(new Rect((Screen.width / 12)*6, Screen.height/2, buttonSize, buttonSize), "26")) {
                loading = true;
                Application.LoadLevel("mission26");
            }
            if (Equals(mission[26], 1) &&GUI.Button(new Rect((Screen.width / 12)*7, Screen.height/2, buttonSize, buttonSize), "27")) {
                loading = true;
                shoot.gameplayType = 0;
                Application.LoadLevel("mission27");
            }
            if (Equals(mission[27], 1) &&GUI.Button(new Rect((Screen.width / 12)*8, Screen.height/2, buttonSize, buttonSize), "28")) {
                loading = true;
                shoot.gameplayType = 0;
                Application.LoadLevel("mission28");
            }
            if (Equals(mission[28], 1) &&GUI.Button(new Rect((Screen.width / 12)*9, Screen.height/2, buttonSize, buttonSize), "29")) {
                loading = true;
                Application.LoadLevel("mission29");
            }
            if (Equals(mission[29], 1) &&GUI.Button(new Rect((Screen.width / 12)*10, Screen.height/2, buttonSize, buttonSize), "30")) {
                loading = true;
                shoot.gameplayType = 0;
                Application.LoadLevel("mission30");
            }
            // Fourth row, at a height of Screen.height / 1.6, holding stages 31 to 40. On a
            // 480-pixel-tall screen the four rows sit at about 137, 185, 240 and 300.
            if (Equals(mission[30], 1) &&GUI.Button(new Rect((Screen.width / 12)*1, Screen.height/1.6f, buttonSize, buttonSize), "31")) {
                loading = true;
                Application.LoadLevel("mission31");
            }
            if (Equals(mission[31], 1) &&GUI.Button(new Rect((Screen.width / 12)*2, Screen.height/1.6f, buttonSize, buttonSize), "32")) {
                loading = true;
                shoot.gameplayType = 0;
                Application.LoadLevel("mission32");
            }
            if (Equals(mission[32], 1) &&GUI.Button(new Rect((Screen.width / 12)*3, Screen.height/1.6f, buttonSize, buttonSize), "33")) {
                loading = true;
                Application.LoadLevel("mission33");
            }
            if (Equals(mission[33], 1) &&GUI.Button(new Rect((Screen.width / 12)*4, Screen.height/1.6f, buttonSize, buttonSize), "34")) {
                loading = true;
                shoot.gameplayType = 0;
                Application.LoadLevel("mission34");
            }
            if (Equals(mission[34], 1) &&GUI.Button(new Rect((Screen.width / 12)*5, Screen.height/1.6f, buttonSize, buttonSize), "35")) {
                loading = true;
                Application.LoadLevel("mission35");
            }
            if (Equals(mission[35], 1) &&GUI.Button(new Rect((Screen.width / 12)*6, Screen.height/1.6f, buttonSize, buttonSize), "36")) {
                loading = true;
                Application.LoadLevel("mission36");
            }
            if (Equals(mission[36], 1) &&GUI.Button(new Rect((Screen.width / 12)*7, Screen.height/1.6f, buttonSize, buttonSize), "37")) {
                loading = true;
                shoot.gameplayType = 0;
                Application.LoadLevel("mission37");
            }
            if (Equals(mission[37], 1) &&GUI.Button(new Rect((Screen.width / 12)*8, Screen.height/1.6f, buttonSize, buttonSize), "38")) {
                loading = true;
                Application.LoadLevel("mission38");
            }
            if (Equals(mission[38], 1) &&GUI.Button(new Rect((Screen.width / 12)*9, Screen.height/1.6f, buttonSize, buttonSize), "39")) {
                loading = true;
                shoot.gameplayType = 0;
                Application.LoadLevel("mission39");
            }
            // The last stage is unlocked by mission 39's flag, the highest index that Start loads.
            if (Equals(mission[39], 1) && GUI.Button(new Rect((Screen.width / 12) * 10, Screen.height / 1.6f, buttonSize, buttonSize), "40")) {
                loading = true;
                shoot.gameplayType = 0;
                Application.LoadLevel("mission40");
            }

            // The main skin is restored before the back button, so it looks the same as the back
            // buttons on the other screens.
            GUI.skin = guiSkin;

            // Going back clears only worldMenu. loading stays false because nothing was loaded.
            if (GUI.Button(new Rect(0, Screen.height - (Screen.height / 3.75f), Screen.width / 6.671f, Screen.height / 3.75f), backB)) {
                mainMenu = true;
                worldMenu = false;
            }
        }
        
        
        //coin icon and number on all menus but the main
        if (mainMenu == false) {
            // This block runs on every screen except the main menu and shows the coin icon next to
            // showCoins, which Update refreshes each frame.
            GUI.Label(new Rect(Screen.width/2.5f, Screen.height-(Screen.height / 3.55f), Screen.width/8.671f, Screen.height/5.75f), coin);
            GUI.Label(new Rect(Screen.width/2.1f, Screen.height - (Screen.height / 4.45f), Screen.width / 6.671f, Screen.height / 3.75f), "x " + showCoins);
        }
    }
    /// <summary>
    /// Loads and restores the purchase state, then sets destroyAd if the ad-removal item is owned.
    /// It only ever sets the flag, never clears it.
    /// </summary>
    public virtual void checkAds () {
        AndroidPurchases.Load();
        AndroidPurchases.RestoreTransactions();
        if (AndroidPurchases.HasPurchased("ads.remove_")) {
            destroyAd = true;
        }
    }
    /// <summary>
    /// Sets the mission array to 40 slots, indices 0 to 39, which covers the keys 1 to 39 that
    /// Start reads.
    /// </summary>
    public void Main () {
        mission.length = 40;
    }
    /// <summary>
    /// Holds boxed integers read from PlayerPrefs and is indexed by mission number. Both Start and
    /// the stage gating in OnGUI compare each entry against 1 with object.Equals.
    /// </summary>
    public UnityScript.Lang.Array mission;
}
