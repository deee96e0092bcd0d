/*
 * Drives one enemy card slot in a card battle, and every instance shares its state through the
 * WarManager held in wm. On its first call, whichever instance runs first fills the shared
 * enemyCardActive flags from a level and then latches enemyCardsActivated so that the level table
 * is applied once. A normal war takes that level from wm.playerLevel, and a boss war takes it from
 * MainManager.enemyLevel. Each frame, the slot then shows or hides its Card by the flag that
 * matches its linkNumber. When wm.chooseCardToPass names this slot, it shows activeCard and counts
 * the pass on wm.
 */
using UnityEngine;

public class EnemyCards : MonoBehaviour {

	/// <summary>
	/// Holds the shared game state: every card flag, level and counter read or written in this
	/// class lives here. It must be assigned before Start runs, or the first access throws.
	/// </summary>
	public WarManager wm;
	/// <summary>
	/// Chooses which numbered flags this slot reads. Values 1 to 10 map to enemyCardActive1..10 and
	/// enemyCardAVL1..10. Any other value makes EnableValidCards and PassCard do nothing for this
	/// slot.
	/// </summary>
	public int linkNumber;
	/// <summary>
	/// EnableValidCards shows or hides this object. PassCard also reads its Button, so it must
	/// carry one.
	/// </summary>
	public GameObject Card;
	/// <summary>
	/// PassCard shows this object when the slot's card is passed; nothing in this class hides it
	/// again.
	/// </summary>
	public GameObject activeCard;

	// Use this for initialization
	void Start () {
		// Picks the level source. Both paths write the same flags on wm and share the same
		// enemyCardsActivated latch.
		if (!MainManager.bossWar) {
			CheckEnemyCards();
		} else {
			CheckBossCards();
		}

		// Must come after the check above, because it reads the flags that check has just set.
		EnableValidCards();
	}
	
	// Update is called once per frame
	void Update () {
		// Once enemyCardsActivated is true, both checks skip their bodies. Repeating them each
		// frame means a level outside 1 to 13, which leaves the latch false, is tried again on
		// later frames.
		if (!MainManager.bossWar) {
			CheckEnemyCards();
		} else {
			CheckBossCards();
		}

		EnableValidCards();
		// Runs after visibility is settled. Because it is polled, a new value of
		// wm.chooseCardToPass is acted on during the next Update.
		PassCard();
	}


	
	/// <summary>
	/// Sets a run of enemy card flags, starting at 1, whose length depends on wm.playerLevel, and
	/// copies that level into wm.opponentLevel. The count grows unevenly: level 1 enables cards 1
	/// and 2, level 8 enables cards 1 to 9, levels 9 and 10 stay at nine cards, and levels 11 to 13
	/// enable cards 1 to 10. Flags are only ever set to true here and never cleared, so flags that
	/// were already true stay true.
	/// </summary>
	public void CheckEnemyCards()
	{
		// Each matched branch ends by setting this latch, so the table is applied only once while
		// the latch stays true. A playerLevel outside 1 to 13 matches no branch and leaves the
		// latch false.
		if (wm.enemyCardsActivated == false) {
			if (wm.playerLevel == 1) {
				wm.enemyCardActive1 = true;
				wm.enemyCardActive2 = true;
				wm.opponentLevel = 1;
				wm.enemyCardsActivated = true;
			} else if (wm.playerLevel == 2) {
				wm.enemyCardActive1 = true;
				wm.enemyCardActive2 = true;
				wm.enemyCardActive3 = true;
				wm.opponentLevel = 2;
				wm.enemyCardsActivated = true;
			} else if (wm.playerLevel == 3) {
				wm.enemyCardActive1 = true;
				wm.enemyCardActive2 = true;
				wm.enemyCardActive3 = true;
				wm.enemyCardActive4 = true;
				wm.opponentLevel = 3;
				wm.enemyCardsActivated = true;
			} else if (wm.playerLevel == 4) {
				wm.enemyCardActive1 = true;
				wm.enemyCardActive2 = true;
				wm.enemyCardActive3 = true;
				wm.enemyCardActive4 = true;
				wm.enemyCardActive5 = true;
				wm.opponentLevel = 4;
				wm.enemyCardsActivated = true;
			} else if (wm.playerLevel == 5) {
				wm.enemyCardActive1 = true;
				wm.enemyCardActive2 = true;
				wm.enemyCardActive3 = true;
				wm.enemyCardActive4 = true;
				wm.enemyCardActive5 = true;
				wm.enemyCardActive6 = true;
				wm.opponentLevel = 5;
				wm.enemyCardsActivated = true;
			} else if (wm.playerLevel == 6) {
				wm.enemyCardActive1 = true;
				wm.enemyCardActive2 = true;
				wm.enemyCardActive3 = true;
				wm.enemyCardActive4 = true;
				wm.enemyCardActive5 = true;
				wm.enemyCardActive6 = true;
				wm.enemyCardActive7 = true;
				wm.opponentLevel = 6;
				wm.enemyCardsActivated = true;
			} else if (wm.playerLevel == 7) {
				wm.enemyCardActive1 = true;
				wm.enemyCardActive2 = true;
				wm.enemyCardActive3 = true;
				wm.enemyCardActive4 = true;
				wm.enemyCardActive5 = true;
				wm.enemyCardActive6 = true;
				wm.enemyCardActive7 = true;
				wm.enemyCardActive8 = true;
				wm.opponentLevel = 7;
				wm.enemyCardsActivated = true;
			} else if (wm.playerLevel == 8) {
				wm.enemyCardActive1 = true;
				wm.enemyCardActive2 = true;
				wm.enemyCardActive3 = true;
				wm.enemyCardActive4 = true;
				wm.enemyCardActive5 = true;
				wm.enemyCardActive6 = true;
				wm.enemyCardActive7 = true;
				wm.enemyCardActive8 = true;
				wm.enemyCardActive9 = true;
				wm.opponentLevel = 8;
				wm.enemyCardsActivated = true;
			} else if (wm.playerLevel == 9) {
				wm.enemyCardActive1 = true;
				wm.enemyCardActive2 = true;
				wm.enemyCardActive3 = true;
				wm.enemyCardActive4 = true;
				wm.enemyCardActive5 = true;
				wm.enemyCardActive6 = true;
				wm.enemyCardActive7 = true;
				wm.enemyCardActive8 = true;
				wm.enemyCardActive9 = true;
				wm.opponentLevel = 9;
				wm.enemyCardsActivated = true;
			} else if (wm.playerLevel == 10) {
				wm.enemyCardActive1 = true;
				wm.enemyCardActive2 = true;
				wm.enemyCardActive3 = true;
				wm.enemyCardActive4 = true;
				wm.enemyCardActive5 = true;
				wm.enemyCardActive6 = true;
				wm.enemyCardActive7 = true;
				wm.enemyCardActive8 = true;
				wm.enemyCardActive9 = true;
				wm.opponentLevel = 10;
				wm.enemyCardsActivated = true;
			} else if (wm.playerLevel == 11) {
				wm.enemyCardActive1 = true;
				wm.enemyCardActive2 = true;
				wm.enemyCardActive3 = true;
				wm.enemyCardActive4 = true;
				wm.enemyCardActive5 = true;
				wm.enemyCardActive6 = true;
				wm.enemyCardActive7 = true;
				wm.enemyCardActive8 = true;
				wm.enemyCardActive9 = true;
				wm.enemyCardActive10 = true;
				wm.opponentLevel = 11;
				wm.enemyCardsActivated = true;
			} else if (wm.playerLevel == 12) {
				wm.enemyCardActive1 = true;
				wm.enemyCardActive2 = true;
				wm.enemyCardActive3 = true;
				wm.enemyCardActive4 = true;
				wm.enemyCardActive5 = true;
				wm.enemyCardActive6 = true;
				wm.enemyCardActive7 = true;
				wm.enemyCardActive8 = true;
				wm.enemyCardActive9 = true;
				wm.enemyCardActive10 = true;
				wm.opponentLevel = 12;
				wm.enemyCardsActivated = true;
			} else if (wm.playerLevel == 13) {
				wm.enemyCardActive1 = true;
				wm.enemyCardActive2 = true;
				wm.enemyCardActive3 = true;
				wm.enemyCardActive4 = true;
				wm.enemyCardActive5 = true;
				wm.enemyCardActive6 = true;
				wm.enemyCardActive7 = true;
				wm.enemyCardActive8 = true;
				wm.enemyCardActive9 = true;
				wm.enemyCardActive10 = true;
				wm.opponentLevel = 13;
				wm.enemyCardsActivated = true;
			}
		}
	}

	/// <summary>
	/// Uses the same table as CheckEnemyCards but is keyed on the static MainManager.enemyLevel.
	/// For example, enemyLevel 4 enables cards 1 to 5 and sets opponentLevel to 4.
	/// </summary>
	public void CheckBossCards() {
		// This is the same latch CheckEnemyCards uses, so whichever of the two runs first fixes
		// the flags.
		if (wm.enemyCardsActivated == false) {
			if (MainManager.enemyLevel == 1) {
				wm.enemyCardActive1 = true;
				wm.enemyCardActive2 = true;
				wm.opponentLevel = 1;
				wm.enemyCardsActivated = true;
			} else if (MainManager.enemyLevel == 2) {
				wm.enemyCardActive1 = true;
				wm.enemyCardActive2 = true;
				wm.enemyCardActive3 = true;
				wm.opponentLevel = 2;
				wm.enemyCardsActivated = true;
			} else if (MainManager.enemyLevel == 3) {
				wm.enemyCardActive1 = true;
				wm.enemyCardActive2 = true;
				wm.enemyCardActive3 = true;
				wm.enemyCardActive4 = true;
				wm.opponentLevel = 3;
				wm.enemyCardsActivated = true;
			} else if (MainManager.enemyLevel == 4) {
				wm.enemyCardActive1 = true;
				wm.enemyCardActive2 = true;
				wm.enemyCardActive3 = true;
				wm.enemyCardActive4 = true;
				wm.enemyCardActive5 = true;
				wm.opponentLevel = 4;
				wm.enemyCardsActivated = true;
			} else if (MainManager.enemyLevel == 5) {
				wm.enemyCardActive1 = true;
				wm.enemyCardActive2 = true;
				wm.enemyCardActive3 = true;
				wm.enemyCardActive4 = true;
				wm.enemyCardActive5 = true;
				wm.enemyCardActive6 = true;
				wm.opponentLevel = 5;
				wm.enemyCardsActivated = true;
			} else if (MainManager.enemyLevel == 6) {
				wm.enemyCardActive1 = true;
				wm.enemyCardActive2 = true;
				wm.enemyCardActive3 = true;
				wm.enemyCardActive4 = true;
				wm.enemyCardActive5 = true;
				wm.enemyCardActive6 = true;
				wm.enemyCardActive7 = true;
				wm.opponentLevel = 6;
				wm.enemyCardsActivated = true;
			} else if (MainManager.enemyLevel == 7) {
				wm.enemyCardActive1 = true;
				wm.enemyCardActive2 = true;
				wm.enemyCardActive3 = true;
				wm.enemyCardActive4 = true;
				wm.enemyCardActive5 = true;
				wm.enemyCardActive6 = true;
				wm.enemyCardActive7 = true;
				wm.enemyCardActive8 = true;
				wm.opponentLevel = 7;
				wm.enemyCardsActivated = true;
			} else if (MainManager.enemyLevel == 8) {
				wm.enemyCardActive1 = true;
				wm.enemyCardActive2 = true;
				wm.enemyCardActive3 = true;
				wm.enemyCardActive4 = true;
				wm.enemyCardActive5 = true;
				wm.enemyCardActive6 = true;
				wm.enemyCardActive7 = true;
				wm.enemyCardActive8 = true;
				wm.enemyCardActive9 = true;
				wm.opponentLevel = 8;
				wm.enemyCardsActivated = true;
			} else if (MainManager.enemyLevel == 9) {
				wm.enemyCardActive1 = true;
				wm.enemyCardActive2 = true;
				wm.enemyCardActive3 = true;
				wm.enemyCardActive4 = true;
				wm.enemyCardActive5 = true;
				wm.enemyCardActive6 = true;
				wm.enemyCardActive7 = true;
				wm.enemyCardActive8 = true;
				wm.enemyCardActive9 = true;
				wm.opponentLevel = 9;
				wm.enemyCardsActivated = true;
			} else if (MainManager.enemyLevel == 10) {
				wm.enemyCardActive1 = true;
				wm.enemyCardActive2 = true;
				wm.enemyCardActive3 = true;
				wm.enemyCardActive4 = true;
				wm.enemyCardActive5 = true;
				wm.enemyCardActive6 = true;
				wm.enemyCardActive7 = true;
				wm.enemyCardActive8 = true;
				wm.enemyCardActive9 = true;
				wm.opponentLevel = 10;
				wm.enemyCardsActivated = true;
			} else if (MainManager.enemyLevel == 11) {
				wm.enemyCardActive1 = true;
				wm.enemyCardActive2 = true;
				wm.enemyCardActive3 = true;
				wm.enemyCardActive4 = true;
				wm.enemyCardActive5 = true;
				wm.enemyCardActive6 = true;
				wm.enemyCardActive7 = true;
				wm.enemyCardActive8 = true;
				wm.enemyCardActive9 = true;
				wm.enemyCardActive10 = true;
				wm.opponentLevel = 11;
				wm.enemyCardsActivated = true;
			} else if (MainManager.enemyLevel == 12) {
				wm.enemyCardActive1 = true;
				wm.enemyCardActive2 = true;
				wm.enemyCardActive3 = true;
				wm.enemyCardActive4 = true;
				wm.enemyCardActive5 = true;
				wm.enemyCardActive6 = true;
				wm.enemyCardActive7 = true;
				wm.enemyCardActive8 = true;
				wm.enemyCardActive9 = true;
				wm.enemyCardActive10 = true;
				wm.opponentLevel = 12;
				wm.enemyCardsActivated = true;
			} else if (MainManager.enemyLevel == 13) {
				wm.enemyCardActive1 = true;
				wm.enemyCardActive2 = true;
				wm.enemyCardActive3 = true;
				wm.enemyCardActive4 = true;
				wm.enemyCardActive5 = true;
				wm.enemyCardActive6 = true;
				wm.enemyCardActive7 = true;
				wm.enemyCardActive8 = true;
				wm.enemyCardActive9 = true;
				wm.enemyCardActive10 = true;
				wm.opponentLevel = 13;
				wm.enemyCardsActivated = true;
			}
		}
	}

	/// <summary>
	/// Shows Card when this slot's enemyCardActive flag is true and hides it otherwise, but only
	/// while wm.enemyCardDropped is false. Showing a card sets that shared flag. From then on,
	/// while the flag stays true, every slot skips this whole body. Slots that come later in the
	/// frame keep whatever visibility they already had.
	/// </summary>
	public void EnableValidCards() {
		if (wm.enemyCardDropped == false) {
			if (this.linkNumber == 1) {
				if (wm.enemyCardActive1) {
					Card.SetActive (true);
					// Sets the shared stop flag, which ends visibility checks for all slots, not
					// just this one.
					wm.enemyCardDropped = true;
				}
				else if (!wm.enemyCardActive1)
				{
					// This is the only place a card is hidden. Hiding leaves enemyCardDropped
					// untouched, so slots checked after this one can still show their cards.
					Card.SetActive (false);
				}
			}
			else if (this.linkNumber == 2) {
				if (wm.enemyCardActive2) {
					Card.SetActive (true);
					wm.enemyCardDropped = true;
				}
				else if (!wm.enemyCardActive2)
				{
					Card.SetActive (false);
				}
			}
			else if (this.linkNumber == 3) {
				if (wm.enemyCardActive3) {
					Card.SetActive (true);
					wm.enemyCardDropped = true;
				}
				else if (!wm.enemyCardActive3)
				{
					Card.SetActive (false);
				}
			}
			else if (this.linkNumber == 4) {
				if (wm.enemyCardActive4) {
					Card.SetActive (true);
					wm.enemyCardDropped = true;
				}
				else if (!wm.enemyCardActive4)
				{
					Card.SetActive (false);
				}
			}
			else if (this.linkNumber == 5) {
				if (wm.enemyCardActive5) {
					Card.SetActive (true);
					wm.enemyCardDropped = true;
				}
				else if (!wm.enemyCardActive5)
				{
					Card.SetActive (false);
				}
			}
			else if (this.linkNumber == 6) {
				if (wm.enemyCardActive6) {
					Card.SetActive (true);
					wm.enemyCardDropped = true;
				}
				else if (!wm.enemyCardActive6)
				{
					Card.SetActive (false);
				}
			}
			else if (this.linkNumber == 7) {
				if (wm.enemyCardActive7) {
					Card.SetActive (true);
					wm.enemyCardDropped = true;
				}
				else if (!wm.enemyCardActive7)
				{
					Card.SetActive (false);
				}
			}
			else if (this.linkNumber == 8) {
				if (wm.enemyCardActive8) {
					Card.SetActive (true);
					wm.enemyCardDropped = true;
				}
				else if (!wm.enemyCardActive8)
				{
					Card.SetActive (false);
				}
			}
			else if (this.linkNumber == 9) {
				if (wm.enemyCardActive9) {
					Card.SetActive (true);
					wm.enemyCardDropped = true;
				}
				else if (!wm.enemyCardActive9)
				{
					Card.SetActive (false);
				}
			}
			else if (this.linkNumber == 10) {
				if (wm.enemyCardActive10) {
					Card.SetActive (true);
					wm.enemyCardDropped = true;
				}
				else if (!wm.enemyCardActive10)
				{
					Card.SetActive (false);
				}
			}
		}
	}

	/// <summary>
	/// Passes this slot's card once all of these hold: wm.chooseCardToPass equals its linkNumber,
	/// its enemyCardAVL flag is still false, Card's Button is interactable, and wm.totalECardActive
	/// is at most 3. The limit is tested before the increment. At a count of 3, one more pass is
	/// allowed and leaves the count at 4; at 4, no slot can pass.
	/// </summary>
	public void PassCard()
	{
		// Card must carry a Button. Otherwise GetComponent returns null, and reading interactable
		// throws on every frame.
		if (Card.GetComponent<UnityEngine.UI.Button> ().interactable == true && wm.totalECardActive <= 3) {
			if (this.linkNumber == 1) {
				// Once set below, this flag stops the slot from passing again, even if
				// chooseCardToPass keeps the same value over many frames.
				if (wm.enemyCardAVL1 == false)
				{
					if (wm.chooseCardToPass == 1)
					{
						// Disables the Button on this component's own GameObject, not the Button
						// on Card that the outer test reads.
						GetComponent<UnityEngine.UI.Button>().interactable = false;
						activeCard.SetActive (true);
						// The counter lives on wm, so the limit of passes counts every slot
						// together.
						wm.totalECardActive ++;
						wm.enemyCardAVL1 = true;
					}
				}
			}
			else if (this.linkNumber == 2)
			{
				if (wm.enemyCardAVL2 == false)
				{
					if (wm.chooseCardToPass == 2)
					{
						GetComponent<UnityEngine.UI.Button>().interactable = false;
						activeCard.SetActive (true);
						wm.totalECardActive++;
						wm.enemyCardAVL2 = true;
					}
				}
			}
			else if (this.linkNumber == 3)
			{
				if (wm.enemyCardAVL3 == false)
				{
					if (wm.chooseCardToPass == 3)
					{
						GetComponent<UnityEngine.UI.Button>().interactable = false;
						activeCard.SetActive (true);
						wm.totalECardActive++;
						wm.enemyCardAVL3 = true;
					}
				}
			}
			else if (this.linkNumber == 4)
			{
				if (wm.enemyCardAVL4 == false)
				{
					if (wm.chooseCardToPass == 4)
					{
						GetComponent<UnityEngine.UI.Button>().interactable = false;
						activeCard.SetActive (true);
						wm.totalECardActive++;
						wm.enemyCardAVL4 = true;
					}
				}
			}
			else if (this.linkNumber == 5)
			{
				if (wm.enemyCardAVL5 == false)
				{
					if (wm.chooseCardToPass == 5)
					{
						GetComponent<UnityEngine.UI.Button>().interactable = false;
						activeCard.SetActive (true);
						wm.totalECardActive++;
						wm.enemyCardAVL5 = true;
					}
				}
			}
			else if (this.linkNumber == 6)
			{
				if (wm.enemyCardAVL6 == false)
				{
					if (wm.chooseCardToPass == 6)
					{
						GetComponent<UnityEngine.UI.Button>().interactable = false;
						activeCard.SetActive (true);
						wm.totalECardActive++;
						wm.enemyCardAVL6 = true;
					}
				}
			}
			else if (this.linkNumber == 7)
			{
				if (wm.enemyCardAVL7 == false)
				{
					if (wm.chooseCardToPass == 7)
					{
						GetComponent<UnityEngine.UI.Button>().interactable = false;
						activeCard.SetActive (true);
						wm.totalECardActive++;
						wm.enemyCardAVL7 = true;
					}
				}
			}
			else if (this.linkNumber == 8)
			{
				if (wm.enemyCardAVL8 == false)
				{
					if (wm.chooseCardToPass == 8)
					{
						GetComponent<UnityEngine.UI.Button>().interactable = false;
						activeCard.SetActive (true);
						wm.totalECardActive++;
						wm.enemyCardAVL8 = true;
					}
				}
			}
			else if (this.linkNumber == 9)
			{
				if (wm.enemyCardAVL9 == false)
				{
					if (wm.chooseCardToPass == 9)
					{
						GetComponent<UnityEngine.UI.Button>().interactable = false;
						activeCard.SetActive (true);
						wm.totalECardActive++;
						wm.enemyCardAVL9 = true;
					}
				}
			}
			else if (this.linkNumber == 10)
			{
				// Slot 10 is the last one handled. No enemyCardAVL flag above 10 is read, which
				// matches the ten enemyCardActive flags.
				if (wm.enemyCardAVL10 == false)
				{
					if (wm.chooseCardToPass == 10)
					{
						// Performs the same steps as the other slots. The counter increment and
						// the AVL flag are set together, so a slot is counted once.
						GetComponent<UnityEngine.UI.Button>().interactable = false;
						activeCard.SetActive (true);
						wm.totalECardActive++;
						wm.enemyCardAVL10 = true;
					}
				}
			}
		}
	}
}
