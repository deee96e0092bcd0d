/*
 * Drives one battle scene. On enable it restarts a timed loading screen and copies the player's
 * unlocked cards and stats from MainManager and GameManagerLab. Each frame, Update advances the
 * load bar, refreshes the level and tutorial step, rerolls two random picks, applies enemy stats
 * for the opponent level once, evaluates the win state and places the tutorial pointers.
 * RewardSystem reads the active-card flags to show the victory or defeat panel, and the rewarded
 * latch limits crate rewards to one per battle. OnGUI draws a full-screen texture whose alpha
 * falls from opaque to clear.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public class WarManager : MonoBehaviour
{
	public bool playerTurn = true;
	/// <summary>
	/// Set from MainManager.currentLevel in OnEnable and again every frame, so a value written here
	/// from elsewhere lasts at most one frame.
	/// </summary>
	public int playerLevel;
	/// <summary>
	/// Selects the stat table in EnemyProperties, which has entries only for 1 to 13. Once a table
	/// has been applied, later changes to this value have no effect there.
	/// </summary>
	public int opponentLevel;
	
	//Player Active Cards
	public bool playerCardActive1;
	public bool playerCardActive2;
	public bool playerCardActive3;
	public bool playerCardActive4;
	public bool playerCardActive5;
	public bool playerCardActive6;
	public bool playerCardActive7;
	public bool playerCardActive8;
	public bool playerCardActive9;
	public bool playerCardActive10;
	public bool playerCardActive11;
	public bool playerCardActive12;
	public bool playerCardActive13;
	public bool playerCardActive14;
	public bool playerCardActive15;
	
	//Player Available Cards
	public bool playerCardAVL1;
	public bool playerCardAVL2;
	public bool playerCardAVL3;
	public bool playerCardAVL4;
	public bool playerCardAVL5;
	public bool playerCardAVL6;
	public bool playerCardAVL7;
	public bool playerCardAVL8;
	public bool playerCardAVL9;
	public bool playerCardAVL10;
	public bool playerCardAVL11;
	public bool playerCardAVL12;
	public bool playerCardAVL13;
	public bool playerCardAVL14;
	public bool playerCardAVL15;
	
	//Enemy Active Cards
	public bool enemyCardActive1;
	public bool enemyCardActive2;
	public bool enemyCardActive3;
	public bool enemyCardActive4;
	public bool enemyCardActive5;
	public bool enemyCardActive6;
	public bool enemyCardActive7;
	public bool enemyCardActive8;
	public bool enemyCardActive9;
	public bool enemyCardActive10;
	public bool enemyCardsActivated;
	public bool enemyCardDropped;
	/// <summary>
	/// Latch for EnemyProperties: while false a stat table may be applied, and it becomes true once
	/// any level from 1 to 13 is applied. Nothing in this class clears it.
	/// </summary>
	public bool enemyCardValued;
	
	//Enemy Available Cards
	public bool enemyCardAVL1;
	public bool enemyCardAVL2;
	public bool enemyCardAVL3;
	public bool enemyCardAVL4;
	public bool enemyCardAVL5;
	public bool enemyCardAVL6;
	public bool enemyCardAVL7;
	public bool enemyCardAVL8;
	public bool enemyCardAVL9;
	public bool enemyCardAVL10;
	
	public bool opponentSelected;
	public bool enemyTurn;
	
	/// <summary>
	/// RewardSystem recomputes both flags every frame. playerWin is true exactly when no
	/// enemyCardActive flag is set, and enemyWin exactly when no playerCardActive flag is set.
	/// </summary>
	public bool playerWin;
	public bool enemyWin;
	/// <summary>
	/// Makes the victory reward count once even though RewardSystem runs every frame; nothing here
	/// resets it.
	/// </summary>
	public bool rewarded;
	
	//Players Properties
	public int playerPeopleAttack;
	public int playerSoldierAttack;
	public int playerJetAttack;
	public int playerMissileAttack;
	public int playerTankAttack;
	public int playerDroneAttack;
	public int playerMedicAttack;
	public int playerBioAttack;
	public int playerNuclearAttack;
	public int playerUnknownAttack;
	public int playerExtra1Attack;
	public int playerExtra2Attack;
	public int playerExtra3Attack;
	public int playerExtra4Attack;
	public int playerExtra5Attack;
	
	public int playerPeopleDefence;
	public int playerSoldierDefence;
	public int playerJetDefence;
	public int playerMissileDefence;
	public int playerTankDefence;
	public int playerDroneDefence;
	public int playerMedicDefence;
	public int playerBioDefence;
	public int playerNuclearDefence;
	public int playerUnknownDefence;
	
	//Enemy Properties
	public int enemyPeopleAttack;
	public int enemySoldierAttack;
	public int enemyJetAttack;
	public int enemyMissileAttack;
	public int enemyTankAttack;
	public int enemyDroneAttack;
	public int enemyMedicAttack;
	public int enemyBioAttack;
	public int enemyNuclearAttack;
	public int enemyUnknownAttack;
	
	public int enemyPeopleDefence;
	public int enemySoldierDefence;
	public int enemyJetDefence;
	public int enemyMissileDefence;
	public int enemyTankDefence;
	public int enemyDroneDefence;
	public int enemyMedicDefence;
	public int enemyBioDefence;
	public int enemyNuclearDefence;
	public int enemyUnknownDefence;
	
	//Counters
	public int totalPCardActive;
	public int totalECardActive;
	public int turnCounter;
	public int effectTimer = 10;
	public int furyCounter;
	public int shieldCounter;
	public int fussCounter;
	
	//Attacks
	public int playerAttack;
	public int enemyAttack;
	public float tempPlayerAttack;
	
	public int cardPlaying;
	public int selectRemaining;
	public bool selected;
	
	public int chooseCardToPass;
	public int chooseAttacker;
	
	//Selected flags
	public bool medicSelected;
	public bool extra1Selected;
	public bool extra2Selected;
	public bool extra3Selected;
	public bool extra4Selected;
	public bool extra5Selected;
	
	//Wait Time
	public float currentEffectTimer;
	public bool peffectOn; 
	public bool eeffectOn;
	
	public float currentMoveTimer;
	public int moveTimer;
	public bool startTimer;
	public float currenteMoveTimer;
	public int emoveTimer;
	
	public bool moveWaiting;
	
	/// <summary>
	/// Alpha change per second in OnGUI. At 8, a full fade from 1 to 0 takes 1/8 second.
	/// </summary>
	public float fadeSpeed = 8.0f;
	/// <summary>
	/// GUI.depth for the fade. Lower depths draw on top, so the texture covers other OnGUI output.
	/// </summary>
	private int drawDepth = -1000;
	/// <summary>
	/// Starts at 1, so the fade texture begins fully opaque.
	/// </summary>
	private float alpha = 1.0f;
	/// <summary>
	/// Only assigned here, so alpha in OnGUI only ever falls.
	/// </summary>
	private int fadeDirection = -1;
	
	//OBJECTS
	public GameObject loadScreen;
	public Slider loadProgress;
	public Text peffectText;
	public Text eeffectText;
	public Text loadProgressText;
	
	/// <summary>
	/// Seconds the loading screen stays up. The progress bar shows currentLoadTime / loadTime.
	/// </summary>
	private int loadTime = 7;
	
	public GameObject victoryPanel;
	public GameObject defeatPanel;
	
	/// <summary>
	/// Crate objects that RewardSystem shows on a win. Which one is chosen depends on
	/// MainManager.crateNumber after the counter is advanced.
	/// </summary>
	public GameObject crate1;
	public GameObject crate2;
	public GameObject crate3;
	public GameObject crate4;
	public GameObject crate5;
	/// <summary>
	/// CheckCrateSpace shows this when the stored crates exceed the cap; nothing here hides it
	/// again.
	/// </summary>
	public GameObject errorCrate;
	
	public GameObject attackpcard1;
	public GameObject attackpcard2;
	public GameObject attackpcard3;
	public GameObject attackpcard4;
	public GameObject attackpcard5;
	public GameObject attackpcard6;
	public GameObject attackpcard7;
	public GameObject attackpcard8;
	public GameObject attackpcard9;
	public GameObject attackpcard10;
	public GameObject attackpcard11;
	public GameObject attackpcard12;
	public GameObject attackpcard13;
	public GameObject attackpcard14;
	public GameObject attackpcard15;
	public GameObject attackecard1;
	public GameObject attackecard2;
	public GameObject attackecard3;
	public GameObject attackecard4;
	public GameObject attackecard5;
	public GameObject attackecard6;
	public GameObject attackecard7;
	public GameObject attackecard8;
	public GameObject attackecard9;
	public GameObject attackecard10;
	public GameObject extra1Card;
	public GameObject extra2Card;
	public GameObject extra3Card;
	public GameObject extra4Card;
	public GameObject extra5Card;
	
	/// <summary>
	/// Tutorial moves this to a position for each step and deactivates it once tutorialNumber
	/// passes 6.
	/// </summary>
	public GameObject tutPointer;
	public GameObject tutDull;
	
	//TEXTURES
	public Texture2D fadeOutTexture;
	
	//STATIC VARS
	public static int tutorialNumber;
	
	/// <summary>
	/// Runs each time the object is enabled: restarts the loading timer and snapshots unlocked
	/// cards and player stats. Stats are copied only here, so changes in GameManagerLab during the
	/// battle are not seen until the next enable.
	/// </summary>
	private void OnEnable(){
		
		playerLevel = MainManager.currentLevel;

		// The loading screen shows again and its timer counts up from 0.
		loadScreen.SetActive(true);
		currentLoadTime = 0;
		startLoad = true;
		
		CheckAvlCards();
		PlayerProperties();
	}
	
	/// <summary>
	/// True while the loading timer runs. OnEnable sets it and Update clears it after loadTime
	/// seconds.
	/// </summary>
	private bool startLoad;
	private float currentLoadTime;
	
	/// <summary>
	/// Runs every frame, and each step re-evaluates from the current state. The enemy stats, win
	/// panels and tutorial pointers are therefore reapplied continuously rather than in response to
	/// events.
	/// </summary>
	private void Update()
	{
		playerLevel = MainManager.currentLevel;
		   
		//LOADING SCREEN
		if(startLoad == true){
			//ADD TIME
			currentLoadTime = currentLoadTime + Time.deltaTime;
			
			// Float division. After 3.5 s of 7 the slider reads 0.5 and the label shows 50%.
			// CeilToInt rounds partial percents up, so at 0.01 s the label already shows 1%.
			loadProgress.value = (currentLoadTime / loadTime);
			
			loadProgressText.text = Mathf.CeilToInt((currentLoadTime / loadTime) * 100) + "%";
			
			// Strict comparison, so the screen closes on the first frame past loadTime. The timer
			// is then zeroed for the next run.
			if(currentLoadTime > loadTime){
				loadScreen.SetActive(false);
				startLoad = false;
				currentLoadTime = 0;
			}
		}
		
		tutorialNumber = MainManager.tutorialNo;
		
		// Random.Range with int bounds excludes the upper bound, so each pick is 1 to 10. Both are
		// redrawn every frame.
		chooseCardToPass = UnityEngine.Random.Range(1, 11);
		chooseAttacker = UnityEngine.Random.Range(1,11);
		
		//ENEMY STATS
		EnemyProperties();
		
		//REWARD SYSTEM
		RewardSystem();
		
		Tutorial();
	} 
	
	/// <summary>
	/// Marks a player card active for each MainManager.unlockedCardN that equals 1. It only ever
	/// sets flags to true, so a card that is already active stays active, and any value other than
	/// 1 leaves its flag untouched.
	/// </summary>
	public void CheckAvlCards(){
		
		//CHECK AVL CARDS
		if(MainManager.unlockedCard1 == 1){
			playerCardActive1 = true;
		}
		
		if(MainManager.unlockedCard2 == 1){
			playerCardActive2 = true;
		}
		
		if(MainManager.unlockedCard3 == 1){
			playerCardActive3 = true;
		}
		
		if(MainManager.unlockedCard4 == 1){
			playerCardActive4 = true;
		}
		
		if(MainManager.unlockedCard5 == 1){
			playerCardActive5 = true;
		}
		
		if(MainManager.unlockedCard6 == 1){
			playerCardActive6 = true;
		}
		
		if(MainManager.unlockedCard7 == 1){
			playerCardActive7 = true;
		}
		
		if(MainManager.unlockedCard8 == 1){
			playerCardActive8 = true;
		}
		
		if(MainManager.unlockedCard9 == 1){
			playerCardActive9 = true;
		}
		
		if(MainManager.unlockedCard10 == 1){
			playerCardActive10 = true;
		}
		
		if(MainManager.unlockedCard11 == 1){
			playerCardActive11 = true;
		}
		
		if(MainManager.unlockedCard12 == 1){
			playerCardActive12 = true;
		}
		
		if(MainManager.unlockedCard13 == 1){
			playerCardActive13 = true;
		}
		
		if(MainManager.unlockedCard14 == 1){
			playerCardActive14 = true;
		}
		
		if(MainManager.unlockedCard15 == 1){
			playerCardActive15 = true;
		}
	}	
	
	/// <summary>
	/// Copies the attack and HP value of each card type from GameManagerLab statics. The five extra
	/// cards get only an attack value, because there are no player defence fields for them.
	/// </summary>
	public void PlayerProperties(){
		
		//PEOPLE
		playerPeopleAttack = GameManagerLab.mainAttackPeople;
		playerPeopleDefence = GameManagerLab.mainHpPeople;
		
		//SOLDIER
		playerSoldierAttack = GameManagerLab.mainAttackSoldiers;
		playerSoldierDefence = GameManagerLab.mainHpSoldiers;
		
		//JET
		playerJetAttack = GameManagerLab.mainAttackJet;
		playerJetDefence = GameManagerLab.mainHpJet;
		
		//MISSILE
		playerMissileAttack = GameManagerLab.mainAttackMissile;
		playerMissileDefence = GameManagerLab.mainHpMissile;
		
		//TANK
		playerTankAttack = GameManagerLab.mainAttackTanks;
		playerTankDefence = GameManagerLab.mainHpTanks;
		
		//DRONE
		playerDroneAttack = GameManagerLab.mainAttackDrone;
		playerDroneDefence = GameManagerLab.mainHpDrone;
		
		//MEDIC
		playerMedicAttack = GameManagerLab.mainAttackMedics;
		playerMedicDefence = GameManagerLab.mainHpMedics;
		
		//BIO
		playerBioAttack = GameManagerLab.mainAttackBio;
		playerBioDefence = GameManagerLab.mainHpBio;
		
		//NUCLEAR
		playerNuclearAttack = GameManagerLab.mainAttackNuclear;
		playerNuclearDefence = GameManagerLab.mainHpNuclear;
		
		//UNKNOWN
		playerUnknownAttack = GameManagerLab.mainAttackUnknown;
		playerUnknownDefence = GameManagerLab.mainHpUnknown;
		
		//EXTRA CARDS
		//LASER
		playerExtra1Attack = GameManagerLab.mainAttackLaser;
		
		//HEAL
		playerExtra2Attack = GameManagerLab.mainAttackRecover;
		
		//FURY
		playerExtra3Attack = GameManagerLab.mainAttackFury;
		
		//FUSS
		playerExtra4Attack = GameManagerLab.mainAttackFuss;
		
		//GLOBAL
		playerExtra5Attack = GameManagerLab.mainAttackGShield;
	}
	
	/// <summary>
	/// Called every frame, but enemyCardValued limits it to applying one stat table. Each level
	/// assigns only the card types it lists, and any other enemy stat keeps its previous value
	/// (zero unless set in the Inspector). If opponentLevel is outside 1 to 13, no branch matches,
	/// the latch stays false, and the next frame tries again.
	/// </summary>
	public void EnemyProperties(){
		if(enemyCardValued == false)
		{
			//LEVEL 1
			if(opponentLevel == 1)
			{	
				//PEOPLE
				enemyPeopleAttack = 16;
				// Level 1 fills only people and soldier stats. Later levels add tank at 2, bio at
				// 3, missile at 4, drone at 5, nuclear at 6, medic at 7, jet at 8 and unknown at
				// 11.
				enemySoldierAttack = 14;
				
				//HP's
				enemyPeopleDefence = 90;
				enemySoldierDefence = 40;
				
				// The latch is set inside each branch rather than after the chain, which is what
				// lets an unmatched level retry on the next frame.
				enemyCardValued = true;
			}
			
			//LEVEL 2
			else if(opponentLevel == 2)
			{
				//PEOPLE
				enemyPeopleAttack = 22;
				enemySoldierAttack = 18;
				
				//TANK
				enemyTankAttack = 9;
				
				//HP's
				enemyPeopleDefence = 108;
				enemySoldierDefence = 46;
				enemyTankDefence = 120;
				
				enemyCardValued = true;
			}
			
			//LEVEL 3
			else if(opponentLevel == 3)
			{
				//PEOPLE
				enemyPeopleAttack = 28;
				enemySoldierAttack = 24;
				
				//TANK
				enemyTankAttack = 11;
				
				//BIO
				enemyBioAttack = 38;
				
				//HP's
				enemyPeopleDefence = 130;
				enemySoldierDefence = 56;
				enemyTankDefence = 144;
				enemyBioDefence = 72;
				
				enemyCardValued = true;
			}
			
			//LEVEL 4
			else if(opponentLevel == 4)
			{
				//PEOPLE
				enemyPeopleAttack = 36;
				enemySoldierAttack = 32;
				
				//GUNS
				enemyTankAttack = 19;
				
				//BIO
				enemyBioAttack = 48;
				
				//MISSILE
				enemyMissileAttack = 32;
				
				//HP's
				enemyPeopleDefence = 156;
				enemySoldierDefence = 66;
				enemyTankDefence = 208;
				enemyBioDefence = 86;
				enemyMissileDefence = 35;
				
				enemyCardValued = true;
			}
			
			//LEVEL 5
			else if(opponentLevel == 5)
			{
				//PEOPLE
				enemyPeopleAttack = 46;
				enemySoldierAttack = 40;
				
				//GUNS
				enemyTankAttack = 25;
				
				//BIO
				enemyBioAttack = 64;
				
				//MISSILE
				enemyMissileAttack = 46;
				
				//DRONE
				enemyDroneAttack = 40;
				
				//HP's
				enemyPeopleDefence = 190;
				enemySoldierDefence = 80;
				enemyTankDefence = 268;
				enemyBioDefence = 104;
				enemyMissileDefence = 42;
				enemyDroneDefence = 60;
				
				enemyCardValued = true;
			}
			
			//LEVEL 6
			else if(opponentLevel == 6)
			{
				//PEOPLE
				enemyPeopleAttack = 52;
				enemySoldierAttack = 44;
				
				//GUNS
				enemyTankAttack = 34;
				
				//BIO
				enemyBioAttack = 84;
				
				//MISSILE
				enemyMissileAttack = 60;
				
				//DRONE
				enemyDroneAttack = 40;
				
				//NUCLEAR
				enemyNuclearAttack = 38;
				
				//HP's
				enemyPeopleDefence = 220;
				enemySoldierDefence = 88;
				enemyTankDefence = 376;
				enemyBioDefence = 136;
				enemyMissileDefence = 54;
				enemyDroneDefence = 60;
				enemyNuclearDefence = 38;
				
				enemyCardValued = true;
			}
			
			//LEVEL 7
			else if(opponentLevel == 7)
			{
				//PEOPLE
				enemyPeopleAttack = 60;
				enemySoldierAttack = 50;
				
				//GUNS
				enemyTankAttack = 40;
				
				//BIO
				enemyBioAttack = 90;
				
				//MISSILE
				enemyMissileAttack = 76;
				
				//DRONE
				enemyDroneAttack = 51;
				
				//NUCLEAR
				enemyNuclearAttack = 38;
				
				//MEDIC
				enemyMedicAttack = 18;
				
				//HP's
				enemyPeopleDefence = 250;
				enemySoldierDefence = 96;
				enemyTankDefence = 440;
				enemyBioDefence = 166;
				enemyMissileDefence = 62;
				enemyDroneDefence = 72;
				enemyNuclearDefence = 38;
				enemyMedicDefence = 294;
				
				enemyCardValued = true;
			}
			
			//LEVEL 8
			else if(opponentLevel == 8)
			{
				//PEOPLE
				enemyPeopleAttack = 66;
				enemySoldierAttack = 58;
				
				//GUNS
				enemyTankAttack = 46;
				
				//BIO
				enemyBioAttack = 100;
				
				//MISSILE
				enemyMissileAttack = 90;
				
				//DRONE
				enemyDroneAttack = 51;
				
				//NUCLEAR
				enemyNuclearAttack = 53;
				
				//MEDIC
				enemyMedicAttack = 22;
				
				//JET
				enemyJetAttack = 216;
				
				//HP's
				enemyPeopleDefence = 280;
				enemySoldierDefence = 106;
				enemyTankDefence = 500;
				enemyBioDefence = 186;
				enemyMissileDefence = 70;
				enemyDroneDefence = 72;
				enemyNuclearDefence = 44;
				enemyMedicDefence = 375;
				enemyJetDefence = 920;
				
				enemyCardValued = true;
			}
			
			//LEVEL 9
			else if(opponentLevel == 9)
			{
				//PEOPLE
				enemyPeopleAttack = 72;
				enemySoldierAttack = 62;
				
				//GUNS
				enemyTankAttack = 56;
				
				//BIO
				enemyBioAttack = 110;
				
				//MISSILE
				enemyMissileAttack = 106;
				
				//DRONE
				enemyDroneAttack = 77;
				
				//NUCLEAR
				enemyNuclearAttack = 68;
				
				//MEDIC
				enemyMedicAttack = 25;
				
				//JET
				enemyJetAttack = 216;
				
				//HP's
				enemyPeopleDefence = 310;
				enemySoldierDefence = 116;
				enemyTankDefence = 610;
				enemyBioDefence = 206;
				enemyMissileDefence = 88;
				enemyDroneDefence = 86;
				enemyNuclearDefence = 54;
				enemyMedicDefence = 492;
				enemyJetDefence = 920;
				
				enemyCardValued = true;
			}
			
			//LEVEL 10
			else if(opponentLevel == 10)
			{
				//PEOPLE
				enemyPeopleAttack = 80;
				enemySoldierAttack = 68;
				
				//GUNS
				enemyTankAttack = 60;
				
				//BIO
				enemyBioAttack = 116;
				
				//MISSILE
				enemyMissileAttack = 120;
				
				//DRONE
				enemyDroneAttack = 115;
				
				//NUCLEAR
				enemyNuclearAttack = 93;
				
				//MEDIC
				enemyMedicAttack = 30;
				
				//JET
				enemyJetAttack = 254;
				
				//HP's
				enemyPeopleDefence = 340;
				enemySoldierDefence = 126;
				enemyTankDefence = 640;
				enemyBioDefence = 216;
				enemyMissileDefence = 96;
				enemyDroneDefence = 112;
				enemyNuclearDefence = 65;
				enemyMedicDefence = 600;
				enemyJetDefence = 1080;
				
				enemyCardValued = true;
			}
			
			//LEVEL 11
			else if(opponentLevel == 11)
			{
				//PEOPLE
				enemyPeopleAttack = 86;
				enemySoldierAttack = 76;
				
				//GUNS
				enemyTankAttack = 64;
				
				//BIO
				enemyBioAttack = 122;
				
				//MISSILE
				enemyMissileAttack = 136;
				
				//DRONE
				enemyDroneAttack = 173;
				
				//NUCLEAR
				enemyNuclearAttack = 128;
				
				//MEDIC
				enemyMedicAttack = 35;
				
				//JET
				enemyJetAttack = 307;
				
				//UNKNOWN
				enemyUnknownAttack = 326;
				
				//HP's
				enemyPeopleDefence = 370;
				enemySoldierDefence = 134;
				enemyTankDefence = 700;
				enemyBioDefence = 232;
				enemyMissileDefence = 106;
				enemyDroneDefence = 156;
				enemyNuclearDefence = 78;
				enemyMedicDefence = 716;
				enemyJetDefence = 1080;
				enemyUnknownDefence = 1260;
				
				enemyCardValued = true;
			}
			
			//LEVEL 12
			else if(opponentLevel == 12)
			{
				//PEOPLE
				enemyPeopleAttack = 92;
				enemySoldierAttack = 80;
				
				//GUNS
				enemyTankAttack = 64;
				
				//BIO
				enemyBioAttack = 132;
				
				//MISSILE
				enemyMissileAttack = 150;
				
				//DRONE
				enemyDroneAttack = 259;
				
				//NUCLEAR
				enemyNuclearAttack = 135;
				
				//MEDIC
				enemyMedicAttack = 40;
				
				//JET
				enemyJetAttack = 307;
				
				//UNKNOWN
				enemyUnknownAttack = 386;

				//HP's
				enemyPeopleDefence = 400;
				enemySoldierDefence = 140;
				enemyTankDefence = 700;
				enemyBioDefence = 278;
				enemyMissileDefence = 112;
				enemyDroneDefence = 218;
				enemyNuclearDefence = 82;
				enemyMedicDefence = 836;
				enemyJetDefence = 1136;
				enemyUnknownDefence = 1410;
				
				enemyCardValued = true;
			}
			
			//LEVEL 13
			else if(opponentLevel == 13)
			{
				//PEOPLE
				enemyPeopleAttack = 100;
				enemySoldierAttack = 86;
				
				//GUNS
				enemyTankAttack = 64;
				
				//BIO
				enemyBioAttack = 138;
				
				//MISSILE
				enemyMissileAttack = 166;
				
				//DRONE
				enemyDroneAttack = 343;
				
				//NUCLEAR
				enemyNuclearAttack = 145;
				
				//MEDIC
				enemyMedicAttack = 45;
				
				//JET
				enemyJetAttack = 375;
				
				//UNKNOWN
				enemyUnknownAttack = 424;

				//HP's
				enemyPeopleDefence = 430;
				enemySoldierDefence = 150;
				enemyTankDefence = 700;
				enemyBioDefence = 292;
				enemyMissileDefence = 126;
				enemyDroneDefence = 275;
				enemyNuclearDefence = 86;
				enemyMedicDefence = 945;
				enemyJetDefence = 1200;
				enemyUnknownDefence = 1536;
				
				enemyCardValued = true;
			}
		}
	}
	
	/// <summary>
	/// Decides the outcome from the card flags every frame. The paired if statements make playerWin
	/// mean "no enemy card active" and enemyWin mean "no player card active". Victory, defeat and
	/// the undecided case each show or hide the panels. When both flags are true, none of the three
	/// branches runs and the panels keep their last state.
	/// </summary>
	public void RewardSystem(){
		
		if(enemyCardActive1 == false && enemyCardActive2 == false && enemyCardActive3 == false && enemyCardActive4 == false && enemyCardActive5 == false && enemyCardActive6 == false && enemyCardActive7 == false && enemyCardActive8 == false && enemyCardActive9 == false && enemyCardActive10 == false){
			playerWin = true; 
		} 
		
		if(enemyCardActive1 == true || enemyCardActive2 == true || enemyCardActive3 == true || enemyCardActive4 == true || enemyCardActive5 == true || enemyCardActive6 == true || enemyCardActive7 == true || enemyCardActive8 == true || enemyCardActive9 == true || enemyCardActive10 == true){
			playerWin = false; 
		}
		
		if(playerCardActive1 == false && playerCardActive2 == false && playerCardActive3 == false && playerCardActive4 == false && playerCardActive5 == false && playerCardActive6 == false && playerCardActive7 == false && playerCardActive8 == false && playerCardActive9 == false && playerCardActive10 == false && playerCardActive11 == false && playerCardActive12 == false && playerCardActive13 == false && playerCardActive14 == false && playerCardActive15 == false){
			enemyWin = true; 
		} 
		
		if(playerCardActive1 == true || playerCardActive2 == true || playerCardActive3 == true || playerCardActive4 == true || playerCardActive5 == true || playerCardActive6 == true || playerCardActive7 == true || playerCardActive8 == true || playerCardActive9 == true || playerCardActive10 == true || playerCardActive11 == true || playerCardActive12 == true || playerCardActive13 == true || playerCardActive14 == true || playerCardActive15 == true){
			enemyWin = false; 
		}
		
		// The panels are reapplied every frame, but the crate counter and crate display run only
		// on the first victorious frame.
		if(playerWin == true && enemyWin == false){
			BeginFade(-1);
			victoryPanel.SetActive(true);
			CheckCrateSpace();
			defeatPanel.SetActive(false);
			
			if(rewarded == false){
				// Uses <=, so a win still adds a crate when currentCrates equals maxCrates. Above
				// the cap crateNumber is not advanced, and the tier check below runs on the
				// unchanged number.
				if(MainManager.currentCrates <= MainManager.maxCrates){
					MainManager.crateNumber = MainManager.crateNumber + 1;
				}
				rewarded = true;
				
				// crateNumber picks the crate tier. Numbers in this list show crate2, the next
				// three lists show crate3, crate4 and crate5, and any other positive number shows
				// crate1. Example: a counter moving from 11 to 12 shows crate3, and from 12 to 13
				// shows crate1. A result of 0 or below shows none.
				if(MainManager.crateNumber == 4 || MainManager.crateNumber == 7 || 
				MainManager.crateNumber == 15 || MainManager.crateNumber == 19 || 
				MainManager.crateNumber == 24 || MainManager.crateNumber == 26 || 
				MainManager.crateNumber == 31 || MainManager.crateNumber == 36 || 
				MainManager.crateNumber == 39 || MainManager.crateNumber == 44 || 
				MainManager.crateNumber == 47 || MainManager.crateNumber == 55 || 
				MainManager.crateNumber == 59 || MainManager.crateNumber == 64 || 
				MainManager.crateNumber == 66 || MainManager.crateNumber == 71 || 
				MainManager.crateNumber == 76 || MainManager.crateNumber == 79 || 
				MainManager.crateNumber == 87 || MainManager.crateNumber == 92 || 
				MainManager.crateNumber == 95 || MainManager.crateNumber == 99 || 
				MainManager.crateNumber == 104 || MainManager.crateNumber == 106 || 
				MainManager.crateNumber == 111 || MainManager.crateNumber == 116 || 
				MainManager.crateNumber == 119 || MainManager.crateNumber == 124 || 
				MainManager.crateNumber == 127 || MainManager.crateNumber == 135 || 
				MainManager.crateNumber == 139 || MainManager.crateNumber == 144 || 
				MainManager.crateNumber == 146 || MainManager.crateNumber == 151 || 
				MainManager.crateNumber == 156 || MainManager.crateNumber == 164 || 
				MainManager.crateNumber == 167 || MainManager.crateNumber == 172 || 
				MainManager.crateNumber == 175 || MainManager.crateNumber == 179 || 
				MainManager.crateNumber == 184 || MainManager.crateNumber == 186 || 
				MainManager.crateNumber == 196 || MainManager.crateNumber == 199 || 
				MainManager.crateNumber == 207 || MainManager.crateNumber == 212 || 
				MainManager.crateNumber == 215 || MainManager.crateNumber == 219 || 
				MainManager.crateNumber == 224 || MainManager.crateNumber == 226 || 
				MainManager.crateNumber == 236)
				{
					crate2.SetActive(true);
				}
				
				else if(MainManager.crateNumber == 12 || MainManager.crateNumber == 84 || 
				MainManager.crateNumber == 132 || MainManager.crateNumber == 204)
				{
					crate3.SetActive(true);
				}
				
				else if(MainManager.crateNumber == 52 || MainManager.crateNumber == 159 || 
				MainManager.crateNumber == 191 || MainManager.crateNumber == 231)
				{
					crate4.SetActive(true);
				}
				
				else if(MainManager.crateNumber == 250)
				{
					crate5.SetActive(true);
				}
				
				else if(MainManager.crateNumber > 0)
				{
					crate1.SetActive(true);
				}
			}
			
		}
		
		else if(playerWin == false && enemyWin == true){
			BeginFade(-1);
			// On defeat only the panels change: no crate is granted and rewarded is left as it
			// was.
			defeatPanel.SetActive(true);
			CheckCrateSpace();
			victoryPanel.SetActive(false);
		}
		
		else if(enemyWin == false && playerWin == false){
			// Battle still undecided: both result panels are hidden every frame.
			BeginFade(-1);
			CheckCrateSpace();
			defeatPanel.SetActive(false);
			victoryPanel.SetActive(false);
		}
	}
	
	/// <summary>
	/// Shows errorCrate only when MainManager.currentCrates is above maxCrates; equal counts do not
	/// trigger it. Every RewardSystem branch calls it, so the warning can appear while the battle
	/// is still undecided.
	/// </summary>
	public void CheckCrateSpace(){
		
		if(MainManager.currentCrates > MainManager.maxCrates){
			errorCrate.SetActive(true);
		}
	}
	
	/// <summary>
	/// Each call steps alpha by fadeSpeed * Time.deltaTime and redraws the texture across the whole
	/// screen. With fadeDirection -1 and fadeSpeed 8, the overlay goes from opaque to clear in
	/// about 0.125 s and is then drawn at alpha 0.
	/// </summary>
	void OnGUI(){
		//FADE TEXTURE ASSIGNMENT
		alpha += fadeDirection * fadeSpeed * Time.deltaTime;
		// Keeps alpha within 0 to 1, so continued subtraction cannot push it below zero.
		alpha = Mathf.Clamp01(alpha);
		
		// Only the alpha changes; the current GUI tint's red, green and blue are kept.
		GUI.color = new Color (GUI.color.r, GUI.color.g, GUI.color.b, alpha);
		GUI.depth = drawDepth;
		GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), fadeOutTexture);
	}
	
	/// <summary>
	/// Returns fadeSpeed without reading direction or changing any field. The fade in OnGUI follows
	/// fadeDirection alone.
	/// </summary>
	public float BeginFade(int direction){
		return fadeSpeed;
	}
	
	/// <summary>
	/// Clears MainManager.bossWar and does nothing else here.
	/// </summary>
	public void EndBossWar(){
		 MainManager.bossWar = false;
	}
	
	public void CloseWar()
	{
		// Application.UnloadLevel takes a build index, so this unloads the scene at index 1.
		Application.UnloadLevel(1);
	}
	
	//TUTORIALS
	
	public void Tutorial(){
		// Positions the pointer and dimming overlay for tutorial steps 3, 4 and 5; other steps up
		// to 6 leave them where they are. Above 6 both objects are deactivated. Nothing here
		// reactivates them, so a lower step later only moves hidden objects.
		if(tutorialNumber <= 6){
			//FIRST EVOLVE STAGE
			if(tutorialNumber == 3){
				// tutPointer keeps a height of 800 and moves along x, while tutDull moves only
				// vertically by a step-specific offset.
				tutPointer.transform.localPosition = new Vector3(-205, 800, 0);
				tutDull.transform.localPosition = new Vector3(0, -2205, 0);
			} 
			
			//PLAYERS ADD TO SELECTION
			else if(tutorialNumber == 4){
				tutPointer.transform.localPosition = new Vector3(0, 800, 0);
				tutDull.transform.localPosition = new Vector3(0, -1875, 0);
			}
			
			//LEVEL SELECT
			else if(tutorialNumber == 5){
				tutPointer.transform.localPosition = new Vector3(-240, 800, 0);
				tutDull.transform.localPosition = new Vector3(0, -625, 0);
			}
		} else {
			
			tutPointer.SetActive(false);
			tutDull.SetActive(false);
		}
	}
	
	/// <summary>
	/// Advances the shared tutorial step while it is 8 or less, so repeated calls stop at 9. Update
	/// copies the new value into tutorialNumber on the next frame, and 9 is above 6, so the
	/// pointers are then hidden.
	/// </summary>
	public void TutorialInc(){
		if(MainManager.tutorialNo <= 8){
			MainManager.tutorialNo = MainManager.tutorialNo + 1;
		}
	}
}
