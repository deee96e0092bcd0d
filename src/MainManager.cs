/*
 * Runs the main hub screen of the game. Each frame it derives the player level from experience,
 * grants crates into fixed display slots, shows crates flagged as present, marks conquered
 * territory, records card unlocks and refreshes the currency, trophy and level labels. Progress is
 * held in static fields, so LoadData, SaveData and other scripts can read and change it without a
 * reference to this component. Start collects chest and upgrade components into static lists and
 * loads the saved game. It then runs the crate and level steps once before the first frame. The
 * other public methods open or close panels, toggle audio and ads, start battles and move through
 * the tutorial.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class MainManager : MonoBehaviour
{
    /// <summary>
    /// CrateSelection grants a new crate only while currentCrates is at most this value.
    /// </summary>
    public static int maxCrates = 3;
    /// <summary>
    /// Static starting amounts that Update writes into the balance and gold labels every frame.
    /// </summary>
    public static int balance = 5000;
    public static int gold = 250;
    public Text balanceText;
    public Text trophyText;
    public Text goldText;
    public Text levelText;
    public Text rewardButtonText;
    public Text tutorialText;
    public Text modeText;
    public GameObject chestPanel;
    public GameObject tutorialPoint;
    public GameObject tutDull;
    public GameObject errorChest;
    public GameObject chestRewardPanel;
    public GameObject crate1;
    public GameObject crate2;
    public GameObject crate3;
    public GameObject crate4;
    public GameObject crate5;
    public GameObject rewardCard1;
    public GameObject rewardCard2;
    public GameObject rewardCard3;
    public GameObject rewardCard4;
    public GameObject rewardCard5;
    public GameObject rewardCard6;
    public GameObject rewardCard7;
    public GameObject rewardCard8;
    public GameObject rewardCard9;
    public GameObject rewardCard10;
    public GameObject rewardMoney;
    public GameObject rewardGold;
    public GameObject rewardtrophy;
    public Text[] rewardCountText;
    public GameObject silverCrate1;
    public GameObject silverCrate2;
    public GameObject silverCrate3;
    public GameObject silverCrate4;
    public GameObject goldCrate1;
    public GameObject goldCrate2;
    public GameObject goldCrate3;
    public GameObject goldCrate4;
    public GameObject epicCrate1;
    public GameObject epicCrate2;
    public GameObject epicCrate3;
    public GameObject epicCrate4;
    public GameObject rareCrate1;
    public GameObject rareCrate2;
    public GameObject rareCrate3;
    public GameObject rareCrate4;
    public GameObject blackCrate1;
    public GameObject blackCrate2;
    public GameObject blackCrate3;
    public GameObject blackCrate4;
    public GameObject companyLogo;
    public GameObject gameLogo;
    public Slider logoSlider;
    public Scrollbar BossScroll;
    public GameObject creditsPanel;
    public GameObject supportPanel;
    public GameObject tandcPanel;
    public GameObject adsPanel;
    public GameObject cardScriptPanel;
    public GameObject scene1;
    public GameObject scene2;
    public GameObject scene3;
    public GameObject scene4;
    public Scrollbar snapScrollBar;
    public GameObject bossDefeat1;
    public GameObject bossDefeat2;
    public GameObject bossDefeat3;
    public GameObject bossDefeat4;
    public GameObject bossDefeat5;
    public GameObject bossDefeat6;
    public GameObject bossDefeat7;
    public GameObject bossDefeat8;
    public GameObject bossDefeat9;
    public GameObject bossDefeat10;
    public GameObject bossDefeat11;
    public GameObject bossDefeat12;
    public GameObject bossDefeat13;
    public GameObject bossDefeat14;
    public GameObject bossDefeat15;
    public GameObject bossDefeat16;
    public GameObject bossDefeat17;
    public GameObject bossDefeat18;
    public GameObject bossDefeat19;
    public GameObject bossDefeat20;
    public GameObject Map;
    /// <summary>
    /// Territory recolours these materials, two per win, up to index 38, so the array needs at
    /// least 39 entries. Changing a Material's colour affects every renderer that shares that
    /// material.
    /// </summary>
    public Material[] country;
    public InputField nameField;
    /// <summary>
    /// Copied from the name field every frame while nameSaved is 0. After that, Update copies it
    /// back into the locked field instead.
    /// </summary>
    public static string playerNameText = null;
    /// <summary>
    /// 0 while the name can still be edited, and 1 after SaveName.
    /// </summary>
    public static int nameSaved;
    public Camera sceneCam;

    /// <summary>
    /// Slot flags for the crate objects: 0 means the slot is empty and 1 means a crate sits there.
    /// CrateSelection sets a flag to 1 when it fills a slot, and RecoverCrate reactivates every
    /// slot flagged 1.
    /// </summary>
    public static int silverCrateExist1;
    public static int silverCrateExist2;
    public static int silverCrateExist3;
    public static int silverCrateExist4;

    public static int goldCrateExist1;
    public static int goldCrateExist2;
    public static int goldCrateExist3;
    public static int goldCrateExist4;

    public static int epicCrateExist1;
    public static int epicCrateExist2;
    public static int epicCrateExist3;
    public static int epicCrateExist4;

    public static int rareCrateExist1;
    public static int rareCrateExist2;
    public static int rareCrateExist3;
    public static int rareCrateExist4;

    public static int blackCrateExist1;
    public static int blackCrateExist2;
    public static int blackCrateExist3;
    public static int blackCrateExist4;

    /// <summary>
    /// CardUnlock sets each flag to 1 once the matching GameManagerLab card count is above zero.
    /// Nothing in this class sets them back to 0.
    /// </summary>
    public static int unlockedCard1;
    public static int unlockedCard2;
    public static int unlockedCard3;
    public static int unlockedCard4;
    public static int unlockedCard5;
    public static int unlockedCard6;
    public static int unlockedCard7;
    public static int unlockedCard8;
    public static int unlockedCard9;
    public static int unlockedCard10;
    public static int unlockedCard11;
    public static int unlockedCard12;
    public static int unlockedCard13;
    public static int unlockedCard14;
    public static int unlockedCard15;

    public static int blackDefeat1;
    public static int blackDefeat2;
    public static int blackDefeat3;
    public static int blackDefeat4;
    public static int blackDefeat5;
    public static int blackDefeat6;
    public static int blackDefeat7;
    public static int blackDefeat8;
    public static int blackDefeat9;
    public static int blackDefeat10;
    public static int blackDefeat11;
    public static int blackDefeat12;
    public static int blackDefeat13;
    public static int blackDefeat14;
    public static int blackDefeat15;
    public static int blackDefeat16;
    public static int blackDefeat17;
    public static int blackDefeat18;
    public static int blackDefeat19;
    public static int blackDefeat20;    

    public bool crateUnlocking;
    public static int crateTypeUnlocking;
    /// <summary>
    /// Current tutorial step. Start resets it to 1, and TutorialInc raises it to at most 9.
    /// </summary>
    public static int tutorialNo;

    public int randomcCardInc;
    public int randomrCardInc;
    public int randomeCardInc;
    public int randomlCardInc;

    public int finalcCardInc;
    public int finalrCardInc;
    public int finaleCardInc;
    public int finallCardInc;

    public int ccardAmountInc;
    public int rcardAmountInc;
    public int ecardAmountInc;
    public int lcardAmountInc;

    public int[] commonCards = new int[] { 1, 2, 4, 5 };
    public int[] rareCards = new int[] { 3, 8 };
    public int[] epicCards = new int[] { 6, 7 };
    public int[] legendaryCards = new int[] { 9, 10 };
    public int[] darkCards = new int[] { 11, 15 };

    public int moneyReward;

    /// <summary>
    /// True while the startup logos play. Start sets it, and Update clears it once currentTime
    /// passes gameLogoTime.
    /// </summary>
    public static bool startTime = true;
    /// <summary>
    /// Thresholds in seconds: the company logo hides after the first, and the game logo hides after
    /// the second.
    /// </summary>
    public int companyLogoTime = 5;
    public int gameLogoTime = 9;
    public int bossNumber;
    public static bool bossWar;
    public static int enemyLevel;

    /// <summary>
    /// Crate progress counter. Update wraps it to 0 once it goes above 250. CrateSelection reacts
    /// only when it differs from oldCrateNumber.
    /// </summary>
    public static int crateNumber;
    public static int oldCrateNumber;
    /// <summary>
    /// Number of crates granted by CrateSelection, compared against maxCrates.
    /// </summary>
    public static int currentCrates;

    public static int trophy;
    public int trophyInc;

    public int goldInc;
    public static int timesWon;
    public static int currentLevel;
    public static int currentEXP;
    public int expGiver;
    public int levelGiver;

    /// <summary>
    /// Seconds of logo playback, accumulated from Time.deltaTime only while startTime is true.
    /// </summary>
    public float currentTime;
    public int logoShown;
    public static int dontSave;
    public static bool helpRewarded;

    public Scrollbar treasureScrollBar;
    public Scrollbar cardScrollBar;
    public Scrollbar miscScrollBar;
    public Scrollbar campaignScrollBar;
    public static int thisLevel;

    /// <summary>
    /// Static lists filled by GetChests and GetLabUpgrades. Each call appends, and nothing in this
    /// class clears them.
    /// </summary>
    public static ArrayList chestList = new ArrayList();
    public static ArrayList storeList = new ArrayList();
    public static ArrayList upgradesList = new ArrayList();
    public static ArrayList townhallList = new ArrayList();
    public static ArrayList raidsList = new ArrayList();
    public static ArrayList labUpgradesList = new ArrayList();

    /// <summary>
    /// Unity calls this when the application exits. The two preference keys are deleted before
    /// SaveData.Save runs.
    /// </summary>
    public void OnApplicationQuit()
    {
        PlayerPrefs.DeleteKey("LogoShown");
        PlayerPrefs.DeleteKey("DontSave");
        SaveData.Save();
    }

    // Use this for initialization
    void Start()
    {
        // Per-session state starts fresh each time this component starts: level marker, tutorial
        // step and logo timer flag.
        thisLevel = 1;
        tutorialNo = 1;
        startTime = true;
        // The chest and lab-upgrade components are collected before the saved game is loaded.
        GetChests();
        GetLabUpgrades();
        LoadData.LoadSavedGame();
        // These run after LoadData.LoadSavedGame so they work on the static values as that call
        // leaves them. Crates flagged present reappear, and the level matches the experience total
        // before the first frame.
        RecoverCrate();
        calcReqExp();
        CrateSelection();
        // Each scroll bar starts at value 1, one end of its range.
        cardScrollBar.value = 1;
        treasureScrollBar.value = 1;
        miscScrollBar.value = 1;
        campaignScrollBar.value = 1;
    }

    void Update()
    {
        // Level, crate grants and crate visibility are recomputed every frame. A change another
        // script makes to currentEXP, crateNumber or a slot flag therefore shows on the next
        // frame.
        calcReqExp();
        CrateSelection();
        RecoverCrate();

        // Territory colouring, card unlock flags and the visible map scenes are also refreshed
        // every frame.
        Territory();
        CardUnlock();
        ShowVisibleScenes();

        // Until SaveName runs, whatever is typed becomes playerNameText. Afterwards the field is
        // locked and shows the stored name.
        if (nameSaved == 0)
        {
            playerNameText = nameField.text;
        }
        else
        {
            nameField.interactable = false;
            nameField.text = "" + playerNameText;
        }

        // Keeps crateNumber within 0 to 250: 251 becomes 0. Because 250 itself is kept,
        // CrateSelection can still see it and grant a black crate.
        if (crateNumber > 250)
        {
            crateNumber = 0;
        }
        balanceText.text = " $ " + balance;
        trophyText.text = " " + trophy;
        goldText.text = "" + gold;
        levelText.text = "Level " + currentLevel;
        // The label is rewritten every frame while the flag is true, so it also reads Claimed when
        // helpRewarded was set outside RewardHelp.
        if (helpRewarded)
        {
            rewardButtonText.text = "Claimed";
        }

        // Instance copies of the static experience and level, refreshed every frame.
        expGiver = currentEXP;
        levelGiver = currentLevel;

        // In Unity the Android back button also reports as Escape, so pressing back quits the
        // application.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.Quit();
        }

        // Pressing Home or Menu triggers a save while the application keeps running.
        if (Input.GetKeyDown(KeyCode.Home) || Input.GetKeyDown(KeyCode.Menu))
        {
            SaveData.Save();
        }

        // Logo timer. With the defaults, the company logo hides after 5 seconds and the game logo
        // after 9. At 4.5 seconds the slider reads 4.5 / 9 = 0.5, and it reaches 1 as the game
        // logo hides.
        if (startTime == true)
        {
            currentTime += Time.deltaTime;

            logoSlider.value = currentTime / gameLogoTime;

            if (currentTime > companyLogoTime)
            {
                companyLogo.SetActive(false);
                if (currentTime > gameLogoTime)
                {
                    startTime = false;
                    gameLogo.SetActive(false);
                }
            }
        }
        else
        {
            // Once the timer has finished, both logos are forced hidden every frame.
            companyLogo.SetActive(false);
            gameLogo.SetActive(false);
        }
    }

    /// <summary>
    /// Locks the name. From now on Update stops reading the field and writes the stored name into
    /// it instead.
    /// </summary>
    public void SaveName()
    {
        nameSaved = 1;
        nameField.interactable = false;

    }

    /// <summary>
    /// Finds the child named Chest Containers under chestPanel and adds each direct child's Chests
    /// component to chestList in hierarchy order. A child without that component adds a null entry,
    /// because GetComponent returns null.
    /// </summary>
    public void GetChests()
    {
        Transform chestContainers = chestPanel.transform.Find("Chest Containers");

        foreach (Transform child in chestContainers)
        {
            Chests chest = child.gameObject.GetComponent<Chests>();
            chestList.Add(chest);
        }
    }

    /// <summary>
    /// Same pattern as GetChests, for the Upgrades child of cardScriptPanel and its CardUpgrades
    /// components.
    /// </summary>
    public void GetLabUpgrades()
    {
        Transform upgrades = cardScriptPanel.transform.Find("Upgrades");

        foreach (Transform child in upgrades)
        {
            CardUpgrades upgrade = child.gameObject.GetComponent<CardUpgrades>();
            labUpgradesList.Add(upgrade);
        }
    }

    /// <summary>
    /// Maps total experience to a level using fixed upper bounds, each branch covering the range
    /// below its bound. For example, currentEXP 55 fails &lt; 20 and &lt; 40 but passes &lt; 70,
    /// giving level 3. 169 gives level 4 and 170 gives level 5. Values of 60000 and above match no
    /// branch, so currentLevel keeps its last value.
    /// </summary>
    public void calcReqExp()
    {
        if (currentEXP < 20)
        {
            currentLevel = 1;
        }
        else if (currentEXP < 40)
        {
            currentLevel = 2;
        }
        else if (currentEXP < 70)
        {
            currentLevel = 3;
        }
        else if (currentEXP < 170)
        {
            currentLevel = 4;
        }
        else if (currentEXP < 370)
        {
            currentLevel = 5;
        }
        else if (currentEXP < 770)
        {
            currentLevel = 6;
        }
        else if (currentEXP < 1770)
        {
            currentLevel = 7;
        }
        else if (currentEXP < 5000)
        {
            currentLevel = 8;
        }
        else if (currentEXP < 20000)
        {
            currentLevel = 9;
        }
        else if (currentEXP < 30000)
        {
            currentLevel = 10;
        }
        else if (currentEXP < 40000)
        {
            currentLevel = 11;
        }
        else if (currentEXP < 50000)
        {
            currentLevel = 12;
        }
        else if (currentEXP < 60000)
        {
            currentLevel = 13;
        }
    }

    /// <summary>
    /// Only adds to the total. The level follows on the next frame, when Update calls calcReqExp.
    /// </summary>
    public static void AddEXP(int ExpToAdd)
    {
        currentEXP = currentEXP + ExpToAdd;
    }

    /// <summary>
    /// One-time reward of 20 gold, guarded by the static helpRewarded flag. Later calls change
    /// nothing.
    /// </summary>
    public void RewardHelp()
    {
        if (helpRewarded == false)
        {
            gold = gold + 20;
            helpRewarded = true;
            rewardButtonText.text = "Claimed";
        }
    }

    /// <summary>
    /// Grants at most one crate each time crateNumber changes. The tier depends on which fixed set
    /// the number falls in: the long list gives gold, four values give epic, four give rare, 250
    /// gives black, and any other positive number gives silver. Within that tier, the first slot
    /// whose flag is 0 is activated, flagged 1 and counted in currentCrates. For example,
    /// crateNumber moving from 11 to 12 while epicCrateExist1 is 1 fills epic slot 2.
    /// </summary>
    public void CrateSelection()
    {
        if (currentCrates <= maxCrates)
        {
            if (oldCrateNumber != crateNumber)
            {
                // Gold-crate numbers are scattered across the whole 1 to 250 range. A number in
                // this set never reaches the silver branch below.
                if(crateNumber == 4 || crateNumber == 7 || crateNumber == 15 || crateNumber == 19 ||
                   crateNumber == 24 || crateNumber == 26 || crateNumber == 31 || crateNumber == 36 ||
                   crateNumber == 39 || crateNumber == 44 || crateNumber == 47 || crateNumber == 55 ||
                   crateNumber == 59 || crateNumber == 64 || crateNumber == 66 || crateNumber == 71 ||
                   crateNumber == 76 || crateNumber == 79 || crateNumber == 87 || crateNumber == 92 || 
                   crateNumber == 95 || crateNumber == 99 || crateNumber == 104 || crateNumber == 106 || 
                   crateNumber == 111 || crateNumber == 116 || crateNumber == 119 || crateNumber == 124 || 
                   crateNumber == 127 || crateNumber == 135 || crateNumber == 139 || crateNumber == 144 || 
                   crateNumber == 146 || crateNumber == 151 || crateNumber == 156 || crateNumber == 164 || 
                   crateNumber == 167 || crateNumber == 172 || crateNumber == 175 || crateNumber == 179 ||
                   crateNumber == 184 || crateNumber == 186 || crateNumber == 196 || crateNumber == 199 ||
                   crateNumber == 207 || crateNumber == 212 || crateNumber == 215 || crateNumber == 219 || 
                   crateNumber == 224 || crateNumber == 226 || crateNumber == 236)
                {
                    // Slots are tried in order 1 to 4. If all four are flagged, no crate is added
                    // for this number.
                    if (goldCrateExist1 == 0)
                    {
                        goldCrate1.SetActive(true);
                        goldCrateExist1 = 1;
                        currentCrates++;
                    }
                    else if (goldCrateExist2 == 0)
                    {
                        goldCrate2.SetActive(true);
                        goldCrateExist2 = 1;
                        currentCrates++;
                    }
                    else if (goldCrateExist3 == 0)
                    {
                        goldCrate3.SetActive(true);
                        goldCrateExist3 = 1;
                        currentCrates++;
                    }
                    else if (goldCrateExist4 == 0)
                    {
                        goldCrate4.SetActive(true);
                        goldCrateExist4 = 1;
                        currentCrates++;
                    }
                }
                else if(crateNumber == 12 || crateNumber == 84 || crateNumber == 132 || crateNumber == 204)
                {
                    if (epicCrateExist1 == 0)
                    {
                        epicCrate1.SetActive(true);
                        epicCrateExist1 = 1;
                        currentCrates++;
                    }
                    else if (epicCrateExist2 == 0)
                    {
                        epicCrate2.SetActive(true);
                        epicCrateExist2 = 1;
                        currentCrates++;
                    }
                    else if (epicCrateExist3 == 0)
                    {
                        epicCrate3.SetActive(true);
                        epicCrateExist3 = 1;
                        currentCrates++;
                    }
                    else if (epicCrateExist4 == 0)
                    {
                        epicCrate4.SetActive(true);
                        epicCrateExist4 = 1;
                        currentCrates++;
                    }
                }
                else if(crateNumber == 52 || crateNumber == 159 || crateNumber == 191 || crateNumber == 231)
                {
                    if (rareCrateExist1 == 0)
                    {
                        rareCrate1.SetActive(true);
                        rareCrateExist1 = 1;
                        currentCrates++;
                    }
                    else if (rareCrateExist2 == 0)
                    {
                        rareCrate2.SetActive(true);
                        rareCrateExist2 = 1;
                        currentCrates++;
                    }
                    else if (rareCrateExist3 == 0)
                    {
                        rareCrate3.SetActive(true);
                        rareCrateExist3 = 1;
                        currentCrates++;
                    }
                    else if (rareCrateExist4 == 0)
                    {
                        rareCrate4.SetActive(true);
                        rareCrateExist4 = 1;
                        currentCrates++;
                    }
                }
                else if(crateNumber == 250)
                {
                    if (blackCrateExist1 == 0)
                    {
                        blackCrate1.SetActive(true);
                        blackCrateExist1 = 1;
                        currentCrates++;
                    }
                    else if (blackCrateExist2 == 0)
                    {
                        blackCrate2.SetActive(true);
                        blackCrateExist2 = 1;
                        currentCrates++;
                    }
                    else if (blackCrateExist3 == 0)
                    {
                        blackCrate3.SetActive(true);
                        blackCrateExist3 = 1;
                        currentCrates++;
                    }
                    else if (blackCrateExist4 == 0)
                    {
                        blackCrate4.SetActive(true);
                        blackCrateExist4 = 1;
                        currentCrates++;
                    }
                }
                else if(crateNumber > 0)
                {
                    // Zero and negative numbers fall through every branch, so the wrap to 0 in
                    // Update grants no crate.
                    if (silverCrateExist1 == 0)
                    {
                        silverCrate1.SetActive(true);
                        silverCrateExist1 = 1;
                        currentCrates++;
                    } else if (silverCrateExist2 == 0)
                    {
                        silverCrate2.SetActive(true);
                        silverCrateExist2 = 1;
                        currentCrates++;
                    } else if (silverCrateExist3 == 0)
                    {
                        silverCrate3.SetActive(true);
                        silverCrateExist3 = 1;
                        currentCrates++;
                    } else if (silverCrateExist4 == 0)
                    {
                        silverCrate4.SetActive(true);
                        silverCrateExist4 = 1;
                        currentCrates++;
                    }
                }
                // Recorded even when no slot was free, so the same number does not trigger again
                // on later frames.
                oldCrateNumber = crateNumber;
            }
        }
    }

    /// <summary>
    /// Reactivates the object of every slot whose flag is 1 and never deactivates anything. To
    /// remove a crate, its flag must be set to 0 as well as its object turned off; otherwise this
    /// call shows it again on the next frame.
    /// </summary>
    public void RecoverCrate()
    {
        if(silverCrateExist1 == 1)
        {
            silverCrate1.SetActive(true);
        }
        if(silverCrateExist2 == 1)
        {
            silverCrate2.SetActive(true);
        }
        if(silverCrateExist3 == 1)
        {
            silverCrate3.SetActive(true);
        }
        if(silverCrateExist4 == 1)
        {
            silverCrate4.SetActive(true);
        }

        if(goldCrateExist1 == 1)
        {
            goldCrate1.SetActive(true);
        }
        if (goldCrateExist2 == 1)
        {
            goldCrate2.SetActive(true);
        }
        if (goldCrateExist3 == 1)
        {
            goldCrate3.SetActive(true);
        }
        if (goldCrateExist4 == 1)
        {
            goldCrate4.SetActive(true);
        }

        if (epicCrateExist1 == 1)
        {
            epicCrate1.SetActive(true);
        }
        if (epicCrateExist2 == 1)
        {
            epicCrate2.SetActive(true);
        }
        if (epicCrateExist3 == 1)
        {
            epicCrate3.SetActive(true);
        }
        if (epicCrateExist4 == 1)
        {
            epicCrate4.SetActive(true);
        }

        if (rareCrateExist1 == 1)
        {
            rareCrate1.SetActive(true);
        }
        if (rareCrateExist2 == 1)
        {
            rareCrate2.SetActive(true);
        }
        if (rareCrateExist3 == 1)
        {
            rareCrate3.SetActive(true);
        }
        if (rareCrateExist4 == 1)
        {
            rareCrate4.SetActive(true);
        }

        if (blackCrateExist1 == 1)
        {
            blackCrate1.SetActive(true);
        }
        if (blackCrateExist2 == 1)
        {
            blackCrate2.SetActive(true);
        }
        if (blackCrateExist3 == 1)
        {
            blackCrate3.SetActive(true);
        }
        if (blackCrateExist4 == 1)
        {
            blackCrate4.SetActive(true);
        }
        
    }

    /// <summary>
    /// Turns each positive GameManagerLab card count into an unlock flag, from card 1 (people) to
    /// card 15 (gShield). Flags only ever move to 1 here, so an unlock stays set even if a count
    /// later drops to zero.
    /// </summary>
    public void CardUnlock()
    {
        if(GameManagerLab.peopleCardCount > 0)
        {
            unlockedCard1 = 1;
        }
        if(GameManagerLab.soldierCardCount > 0)
        {
            unlockedCard2 = 1;
        }
        if(GameManagerLab.tankCardCount > 0)
        {
            unlockedCard3 = 1;
        }
        if(GameManagerLab.bioCardCount > 0)
        {
            unlockedCard4 = 1;
        }
        if(GameManagerLab.missileCardCount > 0)
        {
            unlockedCard5 = 1;
        }
        if(GameManagerLab.droneCardCount > 0)
        {
            unlockedCard6 = 1;
        }
        if(GameManagerLab.nuclearCardCount > 0)
        {
            unlockedCard7 = 1;
        }
        if(GameManagerLab.medicCardCount > 0)
        {
            unlockedCard8 = 1;
        }
        if(GameManagerLab.jetCardCount > 0)
        {
            unlockedCard9 = 1;
        }
        if(GameManagerLab.unknownCardCount > 0)
        {
            unlockedCard10 = 1;
        }
        if(GameManagerLab.laserCardCount > 0)
        {
            unlockedCard11 = 1;
        }
        if(GameManagerLab.recoverCardCount > 0)
        {
            unlockedCard12 = 1;
        }
        if(GameManagerLab.furyCardCount > 0)
        {
            unlockedCard13 = 1;
        }
        if(GameManagerLab.fussCardCount > 0)
        {
            unlockedCard14 = 1;
        }
        if(GameManagerLab.gShieldCardCount > 0)
        {
            unlockedCard15 = 1;
        }

    }
    
    public void OpenCredits()
    {
        creditsPanel.SetActive(true);
    }

    public void OpenTermsandConditions()
    {
        tandcPanel.SetActive(true);
    }

    public void OpenSupport()
    {
        supportPanel.SetActive(true);
    }

    /// <summary>
    /// Toggles the ads panel based on whether it is currently active in the hierarchy.
    /// </summary>
    public void OpenAdPanel ()
    {
        if (adsPanel.activeInHierarchy == true)
        {
            adsPanel.SetActive(false);
        }
        else
        {
            adsPanel.SetActive(true);
        }
    }

    /// <summary>
    /// Adds the scene at build index 1 on top of this one without unloading it. bossWar and
    /// enemyLevel keep their current values.
    /// </summary>
    public void OpenWar()
    {
        Application.LoadLevelAdditive(1);
    }

    /// <summary>
    /// Toggles mute on the AudioSource attached to sceneCam, looking the component up on each
    /// access.
    /// </summary>
    public void closeAudio()
    {
        if(sceneCam.GetComponent<AudioSource>().mute == false)
        {
            sceneCam.GetComponent<AudioSource>().mute = true;
        }
        else
        {
            sceneCam.GetComponent<AudioSource>().mute = false;
        }
    }

    /// <summary>
    /// Closes the chest result view and the credits, terms and support panels together. It also
    /// zeroes the card reward counters, so the next chest reward starts counting from zero.
    /// </summary>
    public void CloseError()
    {
        errorChest.SetActive(false);
        crate1.SetActive(false);
        crate2.SetActive(false);
        crate3.SetActive(false);
        crate4.SetActive(false);
        crate5.SetActive(false);

        rewardCard1.SetActive(false);
        rewardCard2.SetActive(false);
        rewardCard3.SetActive(false);
        rewardCard4.SetActive(false);
        rewardCard5.SetActive(false);
        rewardCard6.SetActive(false);
        rewardCard7.SetActive(false);
        rewardCard8.SetActive(false);
        rewardCard9.SetActive(false);
        rewardCard10.SetActive(false);

        rewardGold.SetActive(false);
        rewardMoney.SetActive(false);
        rewardtrophy.SetActive(false);

        chestRewardPanel.SetActive(false);
        creditsPanel.SetActive(false);
        tandcPanel.SetActive(false);
        supportPanel.SetActive(false);

        finalcCardInc = 0;
        finalrCardInc = 0;
        finaleCardInc = 0;
        finallCardInc = 0;

        ccardAmountInc = 0;
        rcardAmountInc = 0;
        ecardAmountInc = 0;
        lcardAmountInc = 0;
    }

    /// <summary>
    /// Marks conquest from the win count, rerun every frame. The checks are cumulative: each win
    /// from 1 to 19 turns two more country materials red and shows one more boss marker, counting
    /// down from bossDefeat20. For example, timesWon 3 reddens countries 0 to 5 and shows
    /// bossDefeat20, 19 and 18. At 20 wins, material 38 turns red, every boss marker is hidden and
    /// the mode label reads Infinite Mode.
    /// </summary>
    public void Territory ()
    {
        if(timesWon >= 1)
        {
            country[0].color = Color.red;
            country[1].color = Color.red;
            bossDefeat20.SetActive(true);
        }
        if(timesWon >= 2)
        {
            country[2].color = Color.red;
            country[3].color = Color.red;
            bossDefeat19.SetActive(true);
        }
        if (timesWon >= 3)
        {
            country[4].color = Color.red;
            country[5].color = Color.red;
            bossDefeat18.SetActive(true);
        }
        if (timesWon >= 4)
        {
            country[6].color = Color.red;
            country[7].color = Color.red;
            bossDefeat17.SetActive(true);
        }
        if (timesWon >= 5)
        {
            country[8].color = Color.red;
            country[9].color = Color.red;
            bossDefeat16.SetActive(true);
        }
        if (timesWon >= 6)
        {
            country[10].color = Color.red;
            country[11].color = Color.red;
            bossDefeat15.SetActive(true);
        }
        if (timesWon >= 7)
        {
            country[12].color = Color.red;
            country[13].color = Color.red;
            bossDefeat14.SetActive(true);
        }
        if (timesWon >= 8)
        {
            country[14].color = Color.red;
            country[15].color = Color.red;
            bossDefeat13.SetActive(true);
        }
        if (timesWon >= 9)
        {
            country[16].color = Color.red;
            country[17].color = Color.red;
            bossDefeat12.SetActive(true);
        }
        if (timesWon >= 10)
        {
            country[18].color = Color.red;
            country[19].color = Color.red;
            bossDefeat11.SetActive(true);
        }
        if (timesWon >= 11)
        {
            country[20].color = Color.red;
            country[21].color = Color.red;
            bossDefeat10.SetActive(true);
        }
        if (timesWon >= 12)
        {
            country[22].color = Color.red;
            country[23].color = Color.red;
            bossDefeat9.SetActive(true);
        }
        if (timesWon >= 13)
        {
            country[24].color = Color.red;
            country[25].color = Color.red;
            bossDefeat8.SetActive(true);
        }
        if (timesWon >= 14)
        {
            country[26].color = Color.red;
            country[27].color = Color.red;
            bossDefeat7.SetActive(true);
        }
        if (timesWon >= 15)
        {
            country[28].color = Color.red;
            country[29].color = Color.red;
            bossDefeat6.SetActive(true);
        }
        if (timesWon >= 16)
        {
            country[30].color = Color.red;
            country[31].color = Color.red;
            bossDefeat5.SetActive(true);
        }
        if (timesWon >= 17)
        {
            country[32].color = Color.red;
            country[33].color = Color.red;
            bossDefeat4.SetActive(true);
        }
        if (timesWon >= 18)
        {
            country[34].color = Color.red;
            country[35].color = Color.red;
            bossDefeat3.SetActive(true);
        }
        if (timesWon >= 19)
        {
            country[36].color = Color.red;
            country[37].color = Color.red;
            bossDefeat2.SetActive(true);
        }
        if (timesWon >= 20)
        {
            country[38].color = Color.red;
            bossDefeat1.SetActive(false);
            bossDefeat2.SetActive(false);
            bossDefeat3.SetActive(false);
            bossDefeat4.SetActive(false);
            bossDefeat5.SetActive(false);
            bossDefeat6.SetActive(false);
            bossDefeat7.SetActive(false);
            bossDefeat8.SetActive(false);
            bossDefeat9.SetActive(false);
            bossDefeat10.SetActive(false);
            bossDefeat11.SetActive(false);
            bossDefeat12.SetActive(false);
            bossDefeat13.SetActive(false);
            bossDefeat14.SetActive(false);
            bossDefeat15.SetActive(false);
            bossDefeat16.SetActive(false);
            bossDefeat17.SetActive(false);
            bossDefeat18.SetActive(false);
            bossDefeat19.SetActive(false);
            bossDefeat20.SetActive(false);
            modeText.text = "Infinite Mode";
        }
    }

    /// <summary>
    /// While tutorialNo is 6 or less, the map is hidden and the pointer and dimming overlay move
    /// for steps 1, 2 and 6. Steps 3 to 5 leave them where the previous step put them. Above step
    /// 6, both tutorial objects are hidden and the map is shown.
    /// </summary>
    public void Tutorial()
    {if (tutorialNo <= 6)
        {
            if (tutorialNo == 1)
            {
                tutorialPoint.transform.localPosition = new Vector3(-300, 800, 0);
                tutDull.transform.localPosition = new Vector3(0, -75, 0);
            }
            else if (tutorialNo == 2)
            {
                tutorialPoint.transform.localPosition = new Vector3(0, 800, 0);
                tutDull.transform.localPosition = new Vector3(0, -930, 0);
            }
            else if (tutorialNo == 6)
            {
                tutorialPoint.transform.localPosition = new Vector3(-375, 800, 0);
                tutDull.transform.localPosition = new Vector3(0, -1475, 0);
            }
            Map.SetActive(false);
        }
        else
        {
            tutorialPoint.SetActive(false);
            tutDull.SetActive(false);
            Map.SetActive(true);
        }
    }

    /// <summary>
    /// Raises the step by one while it is 8 or less, so the ceiling is 9 and later calls do
    /// nothing.
    /// </summary>
    public void TutorialInc()
    {
        if(tutorialNo <= 8)
        {
            tutorialNo++;
        }
    }

    /// <summary>
    /// Sets the battle flag and the requested enemy level in static fields, which the added scene
    /// can read, then adds scene 1. EndBossWar clears only the flag.
    /// </summary>
    public void BossWar (int Level)
    {
        bossWar = true;
        enemyLevel = Level;
        Application.LoadLevelAdditive(1);
    }

    public void EndBossWar ()
    {
        bossWar = false;
    }

    /// <summary>
    /// Advancing the counter by one makes CrateSelection grant a crate for the new number on the
    /// next frame, following the usual tier rules and the wrap above 250.
    /// </summary>
    public void Test ()
    {
        crateNumber++;
    }

    /// <summary>
    /// Keeps only the scenes near the scroll position active. At the exact stops 0, 0.25, 0.75 and
    /// 1 a single scene is active; between stops, both neighbours usually are. For example, 0.1
    /// shows scenes 1 and 2, and 0.6 shows only scene 3. Stops use exact float equality, so the
    /// scroll bar must land exactly on a stop for the single-scene case to apply.
    /// </summary>
    public void ShowVisibleScenes()
    {
        if (snapScrollBar.value == 0)
        {
            scene1.SetActive(true);
            scene2.SetActive(false);
            scene3.SetActive(false);
            scene4.SetActive(false);
        }
        else if (snapScrollBar.value > 0 && snapScrollBar.value < 0.249f)
        {
            scene1.SetActive(true);
            scene2.SetActive(true);
            scene3.SetActive(false);
            scene4.SetActive(false);
        }
        else if (snapScrollBar.value == 0.25f)
        {
            scene1.SetActive(false);
            scene2.SetActive(true);
            scene3.SetActive(false);
            scene4.SetActive(false);
        }
        else if (snapScrollBar.value >= 0.251f && snapScrollBar.value < 0.499f)
        {
            scene1.SetActive(false);
            scene2.SetActive(true);
            scene3.SetActive(false);
            scene4.SetActive(false);
        }
        else if (snapScrollBar.value > 0.501f && snapScrollBar.value <= 0.751f)
        {
            scene1.SetActive(false);
            scene2.SetActive(false);
            scene3.SetActive(true);
            scene4.SetActive(false);
        }
        else if (snapScrollBar.value == 0.75f)
        {
            scene1.SetActive(false);
            scene2.SetActive(false);
            scene3.SetActive(true);
            scene4.SetActive(false);
        }
        else if (snapScrollBar.value > 0.751f && snapScrollBar.value < 1)
        {
            scene1.SetActive(false);
            scene2.SetActive(false);
            scene3.SetActive(true);
            scene4.SetActive(true);
        }
        else if (snapScrollBar.value == 1)
        {
            scene1.SetActive(false);
            scene2.SetActive(false);
            scene3.SetActive(false);
            scene4.SetActive(true);
        }
    }
}
