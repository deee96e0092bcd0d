/*
 * Drives a card collection screen. Every frame it switches on the card objects whose unlock flags
 * in MainManager equal 1, counts the active ones and writes an "Army current/total" line.
 * ShowDetails takes a number from 1 to 15, fills the info texts from GameManagerLab stats and the
 * cardSummary array, and shows the matching icon. OpenInfo and CloseInfo show and hide the panel,
 * and CloseInfo also hides all fifteen icons. Cards are only ever switched on here, so for this
 * screen an unlock is one-way.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameManagerCards : MonoBehaviour {

	public Scrollbar scrollV;

	/// <summary>
	/// Card slots 1 to 15: slot n is shown when MainManager.unlockedCardn is 1, and CurrentCards
	/// counts it.
	/// </summary>
	public GameObject Card1;
	public GameObject Card2;
	public GameObject Card3;
	public GameObject Card4;
	public GameObject Card5;
	public GameObject Card6;
	public GameObject Card7;
	public GameObject Card8;
	public GameObject Card9;
	public GameObject Card10;
	public GameObject Card11;
	public GameObject Card12;
	public GameObject Card13;
	public GameObject Card14;
	public GameObject Card15;

	//Card Icons

	public GameObject CardIcon1;
	public GameObject CardIcon2;
	public GameObject CardIcon3;
	public GameObject CardIcon4;
	public GameObject CardIcon5;
	public GameObject CardIcon6;
	public GameObject CardIcon7;
	public GameObject CardIcon8;
	public GameObject CardIcon9;
	public GameObject CardIcon10;
	public GameObject CardIcon11;
	public GameObject CardIcon12;
	public GameObject CardIcon13;
	public GameObject CardIcon14;
	public GameObject CardIcon15;

	/// <summary>
	/// Panel holding the detail texts below; OpenInfo shows it and CloseInfo hides it.
	/// </summary>
	public GameObject InfoPanel;

	/// <summary>
	/// Indexed from 0, so entry n-1 belongs to card n; it needs at least as many entries as the
	/// highest number ShowDetails receives, or the index throws.
	/// </summary>
	public string[] cardSummary;

	public Text cardSummaryText;
	public Text cardLevelText;
	public Text cardAttackText;
	public Text cardHPText;
	public Text nameText;
	public Text cardCollectionText;

	/// <summary>
	/// Static, so every instance shares it; ShowDetails stores its last argument here, including
	/// numbers outside 1 to 15.
	/// </summary>
	public static int linkNumber;

	/// <summary>
	/// Recomputed from zero every frame by CurrentCards.
	/// </summary>
	public int currentCards;
	/// <summary>
	/// Only read here, for the display; nothing in this class assigns it.
	/// </summary>
	public int totalCards;

	void Start () 
	{
		CheckUnlocked ();
		// The value 1 is the scrollbar's maximum, so the list opens scrolled to that end.
		scrollV.value = 1;
	}

	void Update () 
	{
		// Re-run every frame so a card unlocked while this screen is open appears without a
		// reload; CurrentCards runs after it, so the count includes that card in the same frame.
		CheckUnlocked ();
		CurrentCards ();
		// The tabs pad the gap between the label and the count; with 4 cards active and totalCards
		// at 15, the text is Army, nine tabs, then 4/15.
		cardCollectionText.text = "Army" + "\t\t\t\t\t\t\t\t\t" + currentCards + "/" + totalCards;
	}

	/// <summary>
	/// Only a flag of exactly 1 activates a card; any other value leaves the card as it is, and
	/// nothing here deactivates one.
	/// </summary>
	public void CheckUnlocked ()
	{
		if (MainManager.unlockedCard1 == 1) {
			Card1.SetActive (true);
		}
		if (MainManager.unlockedCard2 == 1) {
			Card2.SetActive (true);
		}
		if (MainManager.unlockedCard3 == 1) {
			Card3.SetActive (true);
		}
		if (MainManager.unlockedCard4 == 1) {
			Card4.SetActive (true);
		}
		if (MainManager.unlockedCard5 == 1) {
			Card5.SetActive (true);
		}
		if (MainManager.unlockedCard6 == 1) {
			Card6.SetActive (true);
		}
		if (MainManager.unlockedCard7 == 1) {
			Card7.SetActive (true);
		}
		if (MainManager.unlockedCard8 == 1) {
			Card8.SetActive (true);
		}
		if (MainManager.unlockedCard9 == 1) {
			Card9.SetActive (true);
		}
		if (MainManager.unlockedCard10 == 1) {
			Card10.SetActive (true);
		}
		if (MainManager.unlockedCard11 == 1) {
			Card11.SetActive (true);
		}
		if (MainManager.unlockedCard12 == 1) {
			Card12.SetActive (true);
		}
		if (MainManager.unlockedCard13 == 1) {
			Card13.SetActive (true);
		}
		if (MainManager.unlockedCard14 == 1) {
			Card14.SetActive (true);
		}
		if (MainManager.unlockedCard15 == 1) {
			Card15.SetActive (true);
		}
	}

	public void CurrentCards ()
	{
		// Reset before counting so the total does not grow frame after frame.
		currentCards = 0;
		// activeInHierarchy is false when a parent is inactive, so an unlocked card under a hidden
		// parent is not counted.
		if (Card1.activeInHierarchy) {
			currentCards++;
		}
		if (Card2.activeInHierarchy) {
			currentCards++;
		}
		if (Card3.activeInHierarchy) {
			currentCards++;
		}
		if (Card4.activeInHierarchy) {
			currentCards++;
		}
		if (Card5.activeInHierarchy) {
			currentCards++;
		}
		if (Card6.activeInHierarchy) {
			currentCards++;
		}
		if (Card7.activeInHierarchy) {
			currentCards++;
		}
		if (Card8.activeInHierarchy) {
			currentCards++;
		}
		if (Card9.activeInHierarchy) {
			currentCards++;
		}
		if (Card10.activeInHierarchy) {
			currentCards++;
		}
		if (Card11.activeInHierarchy) {
			currentCards++;
		}
		if (Card12.activeInHierarchy) {
			currentCards++;
		}
		if (Card13.activeInHierarchy) {
			currentCards++;
		}
		if (Card14.activeInHierarchy) {
			currentCards++;
		}
		if (Card15.activeInHierarchy) {
			currentCards++;
		}
	}

	/// <summary>
	/// Picks one of fifteen branches by linkCount; any value outside 1 to 15 changes nothing but
	/// linkNumber. Each branch writes a label plus a number, so a people level of 3 shows as Level
	/// 3.
	/// </summary>
	public void ShowDetails (int linkCount) 
	{
		linkNumber = linkCount;

		if (linkCount == 1) {
			cardHPText.text = "Hit Points " + GameManagerLab.mainHpPeople; 
			cardAttackText.text = "Attack " + GameManagerLab.mainAttackPeople;
			cardLevelText.text = "Level " + GameManagerLab.mainLevelPeople;
			nameText.text = "People";
			// Concatenating with string.Empty turns a null array entry into empty text rather than
			// assigning null.
			cardSummaryText.text = string.Empty + cardSummary [0];
			// Only CloseInfo switches icons off again, so each call adds another visible icon
			// until then.
			CardIcon1.SetActive (true);
		} else if (linkCount == 2) {
			cardHPText.text = "Hit Points " + GameManagerLab.mainHpSoldiers;  
			cardAttackText.text = "Attack " + GameManagerLab.mainAttackSoldiers;
			cardLevelText.text = "Level " + GameManagerLab.mainLevelSoldiers;
			nameText.text = "Soldier";
			cardSummaryText.text = string.Empty + cardSummary [1];
			CardIcon2.SetActive (true);
		} else if (linkCount == 3) {
			cardHPText.text = "Hit Points " + GameManagerLab.mainHpTanks;  
			cardAttackText.text = "Attack " + GameManagerLab.mainAttackTanks;
			cardLevelText.text = "Level " + GameManagerLab.mainLevelTanks;
			nameText.text = "Tank";
			cardSummaryText.text = string.Empty + cardSummary [2];
			CardIcon3.SetActive (true);
		} else if (linkCount == 4) {
			cardHPText.text = "Hit Points " + GameManagerLab.mainHpBio;  
			cardAttackText.text = "Attack " + GameManagerLab.mainAttackBio;
			cardLevelText.text = "Level " + GameManagerLab.mainLevelBio;
			nameText.text = "Bio";
			cardSummaryText.text = string.Empty + cardSummary [3];
			CardIcon4.SetActive (true);
		} else if (linkCount == 5) {
			cardHPText.text = "Hit Points " + GameManagerLab.mainHpMissile;  
			cardAttackText.text = "Attack " + GameManagerLab.mainAttackMissile;
			cardLevelText.text = "Level " + GameManagerLab.mainLevelMissiles;
			nameText.text = "Missile";
			cardSummaryText.text = string.Empty + cardSummary [4];
			CardIcon5.SetActive (true);
		} else if (linkCount == 6) {
			cardHPText.text = "Hit Points " + GameManagerLab.mainHpDrone;  
			cardAttackText.text = "Attack " + GameManagerLab.mainAttackDrone;
			cardLevelText.text = "Level " + GameManagerLab.mainLevelDrone;
			nameText.text = "Drone";
			cardSummaryText.text = string.Empty + cardSummary [5];
			CardIcon6.SetActive (true);
		} else if (linkCount == 7) {
			cardHPText.text = "Hit Points " + GameManagerLab.mainHpNuclear;  
			cardAttackText.text = "Attack " + GameManagerLab.mainAttackNuclear;
			cardLevelText.text = "Level " + GameManagerLab.mainLevelNuclear;
			nameText.text = "Nuclear";
			cardSummaryText.text = string.Empty + cardSummary [6];
			CardIcon7.SetActive (true);
		} else if (linkCount == 8) {
			cardHPText.text = "Hit Points " + GameManagerLab.mainHpMedics;  
			cardAttackText.text = "Attack " + GameManagerLab.mainAttackMedics;
			cardLevelText.text = "Level " + GameManagerLab.mainLevelMedics;
			nameText.text = "Medic";
			cardSummaryText.text = string.Empty + cardSummary [7];
			CardIcon8.SetActive (true);
		} else if (linkCount == 9) {
			cardHPText.text = "Hit Points " + GameManagerLab.mainHpJet;  
			cardAttackText.text = "Attack " + GameManagerLab.mainAttackJet;
			cardLevelText.text = "Level " + GameManagerLab.mainLevelJet;
			nameText.text = "Jet";
			cardSummaryText.text = string.Empty + cardSummary [8];
			CardIcon9.SetActive (true);
		} else if (linkCount == 10) {
			cardHPText.text = "Hit Points " + GameManagerLab.mainHpUnknown;  
			cardAttackText.text = "Attack " + GameManagerLab.mainAttackUnknown;
			cardLevelText.text = "Level " + GameManagerLab.mainLevelUnknown;
			nameText.text = "Unknown";
			cardSummaryText.text = string.Empty + cardSummary [9];
			CardIcon10.SetActive (true);
		} else if (linkCount == 11) {
			cardHPText.text = "Hit Points " + GameManagerLab.mainHpLaser;  
			cardAttackText.text = "Attack " + GameManagerLab.mainAttackLaser;
			cardLevelText.text = "Level " + GameManagerLab.mainLevelLaser;
			nameText.text = "LaserBeam";
			cardSummaryText.text = string.Empty + cardSummary [10];
			CardIcon11.SetActive (true);
		} else if (linkCount == 12) {
			cardHPText.text = "Hit Points " + GameManagerLab.mainHpRecover;  
			cardAttackText.text = "Attack " + GameManagerLab.mainAttackRecover;
			cardLevelText.text = "Level " + GameManagerLab.mainLevelRecover;
			nameText.text = "Recover";
			cardSummaryText.text = string.Empty + cardSummary [11];
			CardIcon12.SetActive (true);
		} else if (linkCount == 13) {
			cardHPText.text = "Hit Points " + GameManagerLab.mainHpFury;  
			cardAttackText.text = "Attack " + GameManagerLab.mainAttackFury;
			cardLevelText.text = "Level " + GameManagerLab.mainLevelFury;
			nameText.text = "Fury";
			cardSummaryText.text = string.Empty + cardSummary [12];
			CardIcon13.SetActive (true);
		} else if (linkCount == 14) {
			cardHPText.text = "Hit Points " + GameManagerLab.mainHpFuss;  
			cardAttackText.text = "Attack " + GameManagerLab.mainAttackFuss;
			cardLevelText.text = "Level " + GameManagerLab.mainLevelFuss;
			nameText.text = "Fuss";
			cardSummaryText.text = string.Empty + cardSummary [13];
			CardIcon14.SetActive (true);
		} else if (linkCount == 15) {
			cardHPText.text = "Hit Points " + GameManagerLab.mainHpGShield;  
			cardAttackText.text = "Attack " + GameManagerLab.mainAttackGShield;
			cardLevelText.text = "Level " + GameManagerLab.mainLevelGShield;
			nameText.text = "God's Shield";
			cardSummaryText.text = string.Empty + cardSummary [14];
			CardIcon15.SetActive (true);
		}
	}

	/// <summary>
	/// Only shows the panel; the texts keep whatever the last ShowDetails call wrote.
	/// </summary>
	public void OpenInfo ()
	{
		InfoPanel.SetActive (true);
	}

	/// <summary>
	/// Hides every icon, not just the last one shown, so no record is needed of which icon was
	/// switched on.
	/// </summary>
	public void CloseInfo ()
	{
		InfoPanel.SetActive (false);
		CardIcon1.SetActive (false);
		CardIcon2.SetActive (false);
		CardIcon3.SetActive (false);
		CardIcon4.SetActive (false);
		CardIcon5.SetActive (false);
		CardIcon6.SetActive (false);
		CardIcon7.SetActive (false);
		CardIcon8.SetActive (false);
		CardIcon9.SetActive (false);
		CardIcon10.SetActive (false);
		CardIcon11.SetActive (false);
		CardIcon12.SetActive (false);
		CardIcon13.SetActive (false);
		CardIcon14.SetActive (false);
		CardIcon15.SetActive (false);
	}
}
