/*
 * Writes the game state to PlayerPrefs under the keys LoadData reads back. Save writes the current
 * time and a few MainManager values, then the main manager fields, lab upgrades and chests. It
 * sets GameSaved to 1 last, and that is the flag LoadData checks before loading anything. Booleans
 * are stored as 0 or 1 and list entries are keyed by position, so reordering labUpgradesList or
 * chestList between saving and loading pairs the data with the wrong entries.
 */
using UnityEngine;

using System;

public static class SaveData
{
	
	
	public static void Save ()
	{		
		// Stored as the string of DateTime.ToBinary so GetIdleTime can rebuild the exact moment
		// and subtract it from the load time.
		PlayerPrefs.SetString("SaveDateTime", DateTime.Now.ToBinary().ToString());	
		PlayerPrefs.SetInt ("Balance", MainManager.balance);	
		// SaveMainManager also writes gold as GoldCount, so both keys hold the same value after a
		// save.
		PlayerPrefs.SetInt ("Gold", MainManager.gold);
		PlayerPrefs.SetInt ("DontSave", MainManager.dontSave);
		PlayerPrefs.SetString ("PlayerName", MainManager.playerNameText);
		PlayerPrefs.SetInt ("NameSaved", MainManager.nameSaved);
		SaveMainManager ();
		SaveLabUpgrades ();
		SaveChests ();	
		// Written after every other key in this call, so the flag is set only once the values
		// above are set.
		PlayerPrefs.SetInt ("GameSaved", 1);
		
	}
	
	public static void SaveLabUpgrades ()
	{		
		int i = 0;
		foreach (CardUpgrades next in MainManager.labUpgradesList) 
		{
			// The key suffix is the entry's position: the third entry goes to LabCardLevel_2.
			PlayerPrefs.SetInt ("LabCardLevel_" + i, next.cardLevel);
			i = i + 1;
		}	
		PlayerPrefs.SetInt ("PeopleCardCount", GameManagerLab.peopleCardCount);
		PlayerPrefs.SetInt ("SoldierCardCount", GameManagerLab.soldierCardCount);
		PlayerPrefs.SetInt ("TankCardCount", GameManagerLab.tankCardCount);
		PlayerPrefs.SetInt ("BioCardCount", GameManagerLab.bioCardCount);
		PlayerPrefs.SetInt ("MissileCardCount", GameManagerLab.missileCardCount);
		PlayerPrefs.SetInt ("DroneCardCount", GameManagerLab.droneCardCount);
		PlayerPrefs.SetInt ("NuclearCardCount", GameManagerLab.nuclearCardCount);
		PlayerPrefs.SetInt ("MedicCardCount", GameManagerLab.medicCardCount);
		PlayerPrefs.SetInt ("JetCardCount", GameManagerLab.jetCardCount);
		PlayerPrefs.SetInt ("UnknownCardCount", GameManagerLab.unknownCardCount);
		PlayerPrefs.SetInt ("LaserCardCount", GameManagerLab.laserCardCount);
		PlayerPrefs.SetInt ("RecoverCardCount", GameManagerLab.recoverCardCount);
		PlayerPrefs.SetInt ("FuryCardCount", GameManagerLab.furyCardCount);
		PlayerPrefs.SetInt ("FussCardCount", GameManagerLab.fussCardCount);
		PlayerPrefs.SetInt ("GShieldCardCount", GameManagerLab.gShieldCardCount);
		
		
	}

	public static void SaveMainManager ()
	{
		PlayerPrefs.SetInt ("GoldCount", MainManager.gold);
		PlayerPrefs.SetInt ("TrophyCount", MainManager.trophy);
		PlayerPrefs.SetInt ("TimesWon", MainManager.timesWon);
		PlayerPrefs.SetInt ("PlayerLevel", MainManager.currentLevel);
		PlayerPrefs.SetInt ("EXPCount", MainManager.currentEXP);
		PlayerPrefs.SetInt ("CrateNumber", MainManager.crateNumber);
		PlayerPrefs.SetInt ("OldCrateNumber", MainManager.oldCrateNumber);
		PlayerPrefs.SetInt ("CratesCount", MainManager.currentCrates);
		PlayerPrefs.SetInt ("CrateTypeUnlocking", MainManager.crateTypeUnlocking);
		// Crate slots are numbered silver 1-4, gold 5-8, epic 9-12, rare 13-16 and black 17-20.
		PlayerPrefs.SetInt ("CrateExists_1", MainManager.silverCrateExist1);
		PlayerPrefs.SetInt ("CrateExists_2", MainManager.silverCrateExist2);
		PlayerPrefs.SetInt ("CrateExists_3", MainManager.silverCrateExist3);
		PlayerPrefs.SetInt ("CrateExists_4", MainManager.silverCrateExist4);
		PlayerPrefs.SetInt ("CrateExists_5", MainManager.goldCrateExist1);
		PlayerPrefs.SetInt ("CrateExists_6", MainManager.goldCrateExist2);
		PlayerPrefs.SetInt ("CrateExists_7", MainManager.goldCrateExist3);
		PlayerPrefs.SetInt ("CrateExists_8", MainManager.goldCrateExist4);
		PlayerPrefs.SetInt ("CrateExists_9", MainManager.epicCrateExist1);
		PlayerPrefs.SetInt ("CrateExists_10", MainManager.epicCrateExist2);
		PlayerPrefs.SetInt ("CrateExists_11", MainManager.epicCrateExist3);
		PlayerPrefs.SetInt ("CrateExists_12", MainManager.epicCrateExist4);
		PlayerPrefs.SetInt ("CrateExists_13", MainManager.rareCrateExist1);
		PlayerPrefs.SetInt ("CrateExists_14", MainManager.rareCrateExist2);
		PlayerPrefs.SetInt ("CrateExists_15", MainManager.rareCrateExist3);
		PlayerPrefs.SetInt ("CrateExists_16", MainManager.rareCrateExist4);
		PlayerPrefs.SetInt ("CrateExists_17", MainManager.blackCrateExist1);
		PlayerPrefs.SetInt ("CrateExists_18", MainManager.blackCrateExist2);
		PlayerPrefs.SetInt ("CrateExists_19", MainManager.blackCrateExist3);
		PlayerPrefs.SetInt ("CrateExists_20", MainManager.blackCrateExist4);
		PlayerPrefs.SetInt ("CardUnlock_1", MainManager.unlockedCard1);
		PlayerPrefs.SetInt ("CardUnlock_2", MainManager.unlockedCard2);
		PlayerPrefs.SetInt ("CardUnlock_3", MainManager.unlockedCard3);
		PlayerPrefs.SetInt ("CardUnlock_4", MainManager.unlockedCard4);
		PlayerPrefs.SetInt ("CardUnlock_5", MainManager.unlockedCard5);
		PlayerPrefs.SetInt ("CardUnlock_6", MainManager.unlockedCard6);
		PlayerPrefs.SetInt ("CardUnlock_7", MainManager.unlockedCard7);
		PlayerPrefs.SetInt ("CardUnlock_8", MainManager.unlockedCard8);
		PlayerPrefs.SetInt ("CardUnlock_9", MainManager.unlockedCard9);
		PlayerPrefs.SetInt ("CardUnlock_10", MainManager.unlockedCard10);
		PlayerPrefs.SetInt ("CardUnlock_11", MainManager.unlockedCard11);
		PlayerPrefs.SetInt ("CardUnlock_12", MainManager.unlockedCard12);
		PlayerPrefs.SetInt ("CardUnlock_13", MainManager.unlockedCard13);
		PlayerPrefs.SetInt ("CardUnlock_14", MainManager.unlockedCard14);
		PlayerPrefs.SetInt ("CardUnlock_15", MainManager.unlockedCard15);
		PlayerPrefs.SetInt ("TutorialDone", MainManager.tutorialNo);
		// Starts at 0, so anything other than true is saved as 0.
		int helpno = 0;
		if (MainManager.helpRewarded == true) 
		{
			helpno = 1;
		}
		PlayerPrefs.SetInt ("HelpRewarded", helpno);
	}

	public static void SaveChests ()
	{
		int i = 0;
		foreach (Chests next in MainManager.chestList) 
		{
			// The timer is saved for every chest whether or not it is opening, and LoadData
			// restores all of them.
			PlayerPrefs.SetFloat ("ChestCurrentTimer_" + i, next.currentTime);
			int startTimeInt = 0;
			// Converted to 1 or 0 because PlayerPrefs has no boolean setter.
			if (next.startTime == true) {
				startTimeInt = 1;
			} 
			PlayerPrefs.SetInt ("ChestOpenStarted_" + i, startTimeInt);
			i = i + 1;
		}
	}

	
	
}
