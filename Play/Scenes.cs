/*
 * Builds the game's two scenes in code, as the Unity Inspector would hold them: scene 0 (main) and
 * scene 1 (war), with the objects the scripts look up, the references between them and the values
 * set by hand. A component's object is named after its class unless said here; a field left empty
 * gets a child named after it (see Fill). No art: sprites, textures and materials are blank.
 */
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
	public static void Register()
	{
		Engine.Register(0, BuildMain);
		Engine.Register(1, BuildWar);
	}

	static readonly string[] summaries =
	{
		"People: ordinary folk who hold the line.",
		"Soldier: trained infantry.",
		"Tank: armoured and hard to stop.",
		"Bio: a biological strike.",
		"Missile: hits from afar.",
		"Drone: an unmanned air strike.",
		"Nuclear: the heaviest blow.",
		"Medic: heals your cards on the field when it attacks.",
		"Jet: a fast air attack.",
		"Unknown: nobody knows what it is.",
		"LaserBeam: hits every enemy card on the field.",
		"Recover: restores hit points to all your cards.",
		"Fury: raises your attack for three turns.",
		"Fuss: damages every enemy card for three turns.",
		"God's Shield: blocks enemy attacks for a while."
	};

	static void BuildMain()
	{
		MainManager mm = Make<MainManager>("MainManager");
		Transform main = mm.transform;
		mm.companyLogo = Child(main, "companyLogo", true);
		mm.gameLogo = Child(main, "gameLogo", true);
		mm.tutorialPoint = Child(main, "tutorialPoint", true);
		mm.tutDull = Child(main, "tutDull", true);
		mm.chestPanel = Child(main, "chestPanel", true);
		mm.cardScriptPanel = Child(main, "cardScriptPanel", true);
		mm.country = Enumerable.Range(0, 39).Select(i => new Material { name = "country" + i }).ToArray();
		mm.sceneCam = Make<Camera>("sceneCam", main);
		mm.sceneCam.gameObject.AddComponent<AudioSource>();

		Transform containers = Child(mm.chestPanel.transform, "Chest Containers", true).transform;
		string[] kinds = { "silver", "gold", "epic", "rare", "black" };
		for (int i = 0; i < 20; i++)
		{
			Chests chest = Make<Chests>(kinds[i / 4] + "Crate" + (i % 4 + 1), containers, false);
			chest.linkNumber = i + 1;
			chest.mm = mm;
			chest.crate = chest.gameObject;
			chest.UnlockButton = Child(chest.transform, "UnlockButton", true);
			Fill(chest);
			typeof(MainManager).GetField(chest.gameObject.name).SetValue(mm, chest.gameObject);
		}
		Fill(mm);
		mm.rewardCountText = Texts(mm, 13);

		GameManagerLab lab = Make<GameManagerLab>("GameManagerLab");
		Fill(lab);
		Transform upgrades = Child(mm.cardScriptPanel.transform, "Upgrades", true).transform;
		for (int n = 1; n <= 15; n++)
		{
			CardUpgrades card = Make<CardUpgrades>("Upgrade" + n, upgrades);
			card.linkNumber = n;
			card.gm = lab;
			card.maxLevel = 10;
			card.successDuration = 2;
			for (int level = 1; level <= 10; level++)
			{
				SetInt(card, "upgradeCost" + level, 100 * level);
				SetInt(card, "reqCardCount" + level, 5 * level);
				SetInt(card, "cardAttack" + level, 50 * level);
				SetInt(card, "cardHitPoint" + level, 100 * level);
				SetInt(card, "expGained" + level, 10 * level);
			}
			Fill(card);
		}

		GameManagerCards cards = Make<GameManagerCards>("GameManagerCards");
		cards.cardSummary = summaries;
		cards.totalCards = 15;
		Fill(cards);

		Shop("ShopMoney", s => { s.moneyItem = true; s.goldCost = 10; s.moneyReward = 1000; });
		Shop("ShopGold", s => { s.goldItem = true; s.goldCost = 20; s.goldReward = 50; });
		for (int type = 1; type <= 3; type++)
		{
			int crate = type;
			Shop("ShopCrate" + crate, s => { s.crateItem = true; s.crateType = crate; s.goldCost = 50 * crate; });
		}
		for (int type = 1; type <= 4; type++)
		{
			int rarity = type;
			Shop("ShopCard" + rarity, s => { s.cardItem = true; s.cardType = rarity; s.cardCount = 10 / rarity; s.goldCost = 25 * rarity; });
		}
		Shop("ShopBoost", s => { s.boostItem = true; s.goldCost = 30; });
		Shop("ShopAd", s => { s.moneyads = true; });

		for (int n = 1; n <= 4; n++)
		{
			Animations animation = Make<Animations>("Animations" + n);
			animation.linkNumber = n;
			animation.uiObject = Child(animation.transform, "uiObject", true);
		}
		Fill(Make<ToggleCardPanel>("ToggleCardPanel"));
		Fill(Make<ActivateOnEnable>("ActivateOnEnable"));
		Make<IconPreview>("IconPreview").icons = new[] { new Sprite(), new Sprite(), new Sprite() };

		// Nothing in the scripts calls CreatePool, so the scene makes the pool of three copies.
		Pool pool = Make<Pool>("Pool");
		pool.CreatePool(Child(pool.transform, "ObjectToPool", false), 3);
	}

	static void BuildWar()
	{
		WarManager wm = Make<WarManager>("WarManager");
		Transform war = wm.transform;
		wm.loadScreen = Child(war, "loadScreen", true);
		wm.loadProgress = Make<Slider>("loadProgress", wm.loadScreen.transform);
		wm.loadProgressText = Make<Text>("loadProgressText", wm.loadScreen.transform);
		wm.tutPointer = Child(war, "tutPointer", true);
		wm.tutDull = Child(war, "tutDull", true);
		wm.moveTimer = 1;
		wm.emoveTimer = 1;
		wm.fadeOutTexture = new Texture2D();

		PlayerCards[] hand = new PlayerCards[15];
		for (int n = 1; n <= 15; n++)
		{
			hand[n - 1] = Make<PlayerCards>("PlayerCard" + n);
			hand[n - 1].gameObject.AddComponent<Button>();
			hand[n - 1].wm = wm;
			hand[n - 1].linkNumber = n;
			hand[n - 1].card = hand[n - 1].gameObject;
		}
		for (int n = 1; n <= 15; n++)
		{
			hand[n - 1].activeCard = Field("PlayerField" + n, wm, 15 + n, n);
		}
		wm.extra1Card = hand[10].activeCard;
		wm.extra2Card = hand[11].activeCard;
		wm.extra3Card = hand[12].activeCard;
		wm.extra4Card = hand[13].activeCard;
		wm.extra5Card = hand[14].activeCard;

		// EnableValidCards hides the cards that are not in the level only until the first valid one
		// sets enemyCardDropped, so the hand starts from EnemyCard10 and EnemyCard1 comes last.
		EnemyCards[] enemies = new EnemyCards[10];
		for (int n = 10; n >= 1; n--)
		{
			enemies[n - 1] = Make<EnemyCards>("EnemyCard" + n);
			enemies[n - 1].gameObject.AddComponent<Button>();
			enemies[n - 1].wm = wm;
			enemies[n - 1].linkNumber = n;
			enemies[n - 1].Card = enemies[n - 1].gameObject;
		}
		for (int n = 1; n <= 10; n++)
		{
			enemies[n - 1].activeCard = Field("EnemyField" + n, wm, 10 + n, 15 + n);
		}
		Fill(wm);

		Make<DontDestroy>("DontDestroy");
	}

	// A card on the battlefield: hidden until played, and it leaves the field itself when it dies.
	static GameObject Field(string name, WarManager wm, int linkNumber, int difflinkNumber)
	{
		WarLogic field = Make<WarLogic>(name, null, false);
		field.wm = wm;
		field.linkNumber = linkNumber;
		field.difflinkNumber = difflinkNumber;
		field.activeCard = field.gameObject;
		Fill(field);
		return field.gameObject;
	}

	static void Shop(string name, Action<TreasureManager> set)
	{
		TreasureManager shop = Make<TreasureManager>(name);
		set(shop);
		Fill(shop);
		shop.rewardCountText = Texts(shop, 12);
	}

	static T Make<T>(string name, Transform parent = null, bool active = true) where T : Component, new()
	{
		return Child(parent, name, active).AddComponent<T>();
	}

	static GameObject Child(Transform parent, string name, bool active)
	{
		GameObject o = new GameObject(name);
		o.transform.SetParent(parent);
		o.SetActive(active);
		return o;
	}

	// Each reward count sits under the object it counts, so it shows and hides with it: [0] to [9]
	// under rewardCard1 to rewardCard10, then rewardGold, rewardMoney and rewardtrophy.
	static Text[] Texts(Component owner, int count)
	{
		string[] counted = { "rewardGold", "rewardMoney", "rewardtrophy" };
		return Enumerable.Range(0, count).Select(i => Make<Text>("rewardCountText" + i,
			((GameObject)owner.GetType().GetField(i < 10 ? "rewardCard" + (i + 1) : counted[i - 10]).GetValue(owner)).transform)).ToArray();
	}

	static void SetInt(object owner, string field, int value)
	{
		owner.GetType().GetField(field).SetValue(owner, value);
	}

	// Gives each public field left empty a child named after it: an inactive object for a
	// GameObject field, an active object holding the component for an engine or UI component field.
	static void Fill(Component owner)
	{
		foreach (FieldInfo f in owner.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
		{
			if (f.GetValue(owner) != null)
			{
				continue;
			}
			if (f.FieldType == typeof(GameObject))
			{
				f.SetValue(owner, Child(owner.transform, f.Name, false));
			}
			else if (typeof(Component).IsAssignableFrom(f.FieldType) && f.FieldType.Assembly == typeof(Component).Assembly)
			{
				GameObject child = Child(owner.transform, f.Name, true);
				f.SetValue(owner, typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(f.FieldType).Invoke(child, null));
			}
		}
	}
}
