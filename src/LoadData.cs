/*
 * Restores the game state from PlayerPrefs into static fields of MainManager and GameManagerLab
 * and into the objects in MainManager.labUpgradesList and chestList. LoadSavedGame is the entry
 * point: it does nothing unless the GameSaved flag is 1. It then measures from the stored save
 * timestamp how long the game was closed and passes that to the chest loader. Key names and list
 * order must match what SaveData writes, because list entries are paired with keys by position.
 */
using UnityEngine;

using System;

public static class LoadData
{
	
	public static void LoadSavedGame ()
	{
		// A missing GameSaved key reads as 0, so a first run skips loading and the fields keep
		// their current values.
		if(IsGameSaved ())
		{
			Debug.Log("Loading saved game");			
					
			// Computed before anything is restored; it is 0 if the timestamp cannot be read.
			float IdleTime = GetIdleTime();	
			
			MainManager.balance = PlayerPrefs.GetInt ("Balance");
			// LoadMainManager later reads GoldCount into this same field, so that value is the one
			// that remains.
			MainManager.gold = PlayerPrefs.GetInt ("Gold");
			MainManager.dontSave = PlayerPrefs.GetInt ("DontSave");
			MainManager.playerNameText = PlayerPrefs.GetString ("PlayerName");
			MainManager.nameSaved = PlayerPrefs.GetInt ("NameSaved");
			LoadMainManager ();
			LoadLabUpgrades(IdleTime);		
			LoadChests(IdleTime);		
		}

	}

	/// <summary>
	/// Returns true only when the stored value is exactly 1; the catch turns any exception from the
	/// read into false.
	/// </summary>
	public static bool IsGameSaved ()
	{
		try 
		{
			int SavedGameNo =  PlayerPrefs.GetInt("GameSaved");
			if (SavedGameNo == 1) 
			{
				return true;
			} 
			else 
			{
				return false;
			}
		} 
		catch 
		{
			Debug.Log("No Save Game Found... Loading New Game");
			return false;
		}
		
	}
	
	private static DateTime currentDate; 
	private static DateTime oldDate;
	
	public static float GetIdleTime ()
	{	
		float IdleSeconds = 0;
		try
		{
			// The timestamp is kept as the string form of DateTime.ToBinary; if it is absent or
			// not a number, the conversion throws and the method returns 0.
			long savedBinary = System.Convert.ToInt64(PlayerPrefs.GetString("SaveDateTime"));
			DateTime savedDate = DateTime.FromBinary(savedBinary);
			currentDate = System.DateTime.Now;						
			// Seconds between the save and now: saved at 10:00:00 and loaded at 10:05:30 gives
			// 330. The result is negative if the clock now reads earlier than the save.
			IdleSeconds = (float)currentDate.Subtract(savedDate).TotalSeconds;
			
		}
		catch{
			Debug.Log("Exception Caught... Starting New Game");
		}
		return IdleSeconds;
	}

	public static void LoadLabUpgrades (float IdleTime)
	{
		int i = 0;
		foreach (CardUpgrades next in MainManager.labUpgradesList) 
		{
			// Positional: the first list entry gets LabCardLevel_0, the next LabCardLevel_1, and a
			// missing key gives level 0.
			next.cardLevel = PlayerPrefs.GetInt ("LabCardLevel_" + i);
			i = i + 1;
		}	
		GameManagerLab.peopleCardCount = PlayerPrefs.GetInt ("PeopleCardCount");
		GameManagerLab.soldierCardCount = PlayerPrefs.GetInt ("SoldierCardCount");
		GameManagerLab.tankCardCount = PlayerPrefs.GetInt ("TankCardCount");
		GameManagerLab.bioCardCount = PlayerPrefs.GetInt ("BioCardCount");
		GameManagerLab.missileCardCount = PlayerPrefs.GetInt ("MissileCardCount");
		GameManagerLab.droneCardCount = PlayerPrefs.GetInt ("DroneCardCount");
		GameManagerLab.nuclearCardCount = PlayerPrefs.GetInt ("NuclearCardCount");
		GameManagerLab.medicCardCount = PlayerPrefs.GetInt ("MedicCardCount");
		GameManagerLab.jetCardCount = PlayerPrefs.GetInt ("JetCardCount");
		GameManagerLab.unknownCardCount = PlayerPrefs.GetInt ("UnknownCardCount");
		GameManagerLab.laserCardCount = PlayerPrefs.GetInt ("LaserCardCount");
		GameManagerLab.recoverCardCount = PlayerPrefs.GetInt ("RecoverCardCount");
		GameManagerLab.furyCardCount = PlayerPrefs.GetInt ("FuryCardCount");
		GameManagerLab.fussCardCount = PlayerPrefs.GetInt ("FussCardCount");
		GameManagerLab.gShieldCardCount = PlayerPrefs.GetInt ("GShieldCardCount");
	}

	public static void LoadMainManager ()
	{
		MainManager.gold = PlayerPrefs.GetInt ("GoldCount");
		MainManager.trophy = PlayerPrefs.GetInt ("TrophyCount");
		MainManager.timesWon = PlayerPrefs.GetInt ("TimesWon");
		MainManager.currentLevel = PlayerPrefs.GetInt ("PlayerLevel");
		MainManager.currentEXP = PlayerPrefs.GetInt ("EXPCount");
		MainManager.crateNumber = PlayerPrefs.GetInt ("CrateNumber");
		MainManager.oldCrateNumber = PlayerPrefs.GetInt ("OldCrateNumber");
		MainManager.currentCrates = PlayerPrefs.GetInt ("CratesCount");
		MainManager.crateTypeUnlocking = PlayerPrefs.GetInt ("CrateTypeUnlocking");
		// CrateExists keys 1 to 20 map to four slots each of silver, gold, epic, rare and black
		// crates, in that order.
		MainManager.silverCrateExist1 = PlayerPrefs.GetInt ("CrateExists_1");
		MainManager.silverCrateExist2 = PlayerPrefs.GetInt ("CrateExists_2");
		MainManager.silverCrateExist3 = PlayerPrefs.GetInt ("CrateExists_3");
		MainManager.silverCrateExist4 = PlayerPrefs.GetInt ("CrateExists_4");
		MainManager.goldCrateExist1 = PlayerPrefs.GetInt ("CrateExists_5");
		MainManager.goldCrateExist2 = PlayerPrefs.GetInt ("CrateExists_6");
		MainManager.goldCrateExist3 = PlayerPrefs.GetInt ("CrateExists_7");
		MainManager.goldCrateExist4 = PlayerPrefs.GetInt ("CrateExists_8");
		MainManager.epicCrateExist1 = PlayerPrefs.GetInt ("CrateExists_9");
		MainManager.epicCrateExist2 = PlayerPrefs.GetInt ("CrateExists_10");
		MainManager.epicCrateExist3 = PlayerPrefs.GetInt ("CrateExists_11");
		MainManager.epicCrateExist4 = PlayerPrefs.GetInt ("CrateExists_12");
		MainManager.rareCrateExist1 = PlayerPrefs.GetInt ("CrateExists_13");
		MainManager.rareCrateExist2 = PlayerPrefs.GetInt ("CrateExists_14");
		MainManager.rareCrateExist3 = PlayerPrefs.GetInt ("CrateExists_15");
		MainManager.rareCrateExist4 = PlayerPrefs.GetInt ("CrateExists_16");
		MainManager.blackCrateExist1 = PlayerPrefs.GetInt ("CrateExists_17");
		MainManager.blackCrateExist2 = PlayerPrefs.GetInt ("CrateExists_18");
		MainManager.blackCrateExist3 = PlayerPrefs.GetInt ("CrateExists_19");
		MainManager.blackCrateExist4 = PlayerPrefs.GetInt ("CrateExists_20");		
		MainManager.unlockedCard1 = PlayerPrefs.GetInt("CardUnlock_1");
		MainManager.unlockedCard2 = PlayerPrefs.GetInt("CardUnlock_2");
		MainManager.unlockedCard3 = PlayerPrefs.GetInt("CardUnlock_3");
		MainManager.unlockedCard4 = PlayerPrefs.GetInt("CardUnlock_4");
		MainManager.unlockedCard5 = PlayerPrefs.GetInt("CardUnlock_5");
		MainManager.unlockedCard6 = PlayerPrefs.GetInt("CardUnlock_6");
		MainManager.unlockedCard7 = PlayerPrefs.GetInt("CardUnlock_7");
		MainManager.unlockedCard8 = PlayerPrefs.GetInt("CardUnlock_8");
		MainManager.unlockedCard9 = PlayerPrefs.GetInt("CardUnlock_9");
		MainManager.unlockedCard10 = PlayerPrefs.GetInt("CardUnlock_10");
		MainManager.unlockedCard11 = PlayerPrefs.GetInt("CardUnlock_11");
		MainManager.unlockedCard12 = PlayerPrefs.GetInt("CardUnlock_12");
		MainManager.unlockedCard13 = PlayerPrefs.GetInt("CardUnlock_13");
		MainManager.unlockedCard14 = PlayerPrefs.GetInt("CardUnlock_14");
		MainManager.unlockedCard15 = PlayerPrefs.GetInt("CardUnlock_15");
		MainManager.tutorialNo = PlayerPrefs.GetInt ("TutorialDone");
		// Stored as an int; only 1 restores true.
		int helpno = PlayerPrefs.GetInt ("HelpRewarded");
		if (helpno == 1) 
		{
			MainManager.helpRewarded = true;
		} 
		else 
		{
			MainManager.helpRewarded = false;
		}
	}

	public static void LoadChests (float IdleTime)
	{
		int i = 0;
		foreach (Chests next in MainManager.chestList) 
		{
			// The timer is restored for every chest, running or not, and then passed to
			// CalculateIdleProgress.
			next.currentTime = PlayerPrefs.GetFloat ("ChestCurrentTimer_" + i);
			int startTimeInt = PlayerPrefs.GetInt ("ChestOpenStarted_" + i);
			// Only chests whose opening had started get idle time applied; the others keep their
			// restored timer.
			if (startTimeInt == 1) {
				next.startTime = true;
				next.CalculateIdleProgress (IdleTime, next.currentTime);
			} else {
				next.startTime = false;
			}
			i = i + 1;
		}
	}

}
