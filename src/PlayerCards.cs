/*
 * Keeps one slot of the player's hand in step with shared flags on WarManager, and plays that slot
 * when PassCard is called. Each frame, CheckActiveCards reads the playerCardActiveN flag picked by
 * linkNumber and shows or hides card to match. PassCard shows activeCard, sets the matching
 * playerCardAVLN flag, bumps the shared counters and disables this object's Button. After the
 * second play in a turn it hands the turn to the enemy, so instances that differ only in
 * linkNumber share their turn and play limits through wm.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayerCards : MonoBehaviour
{
    /// <summary>
    /// Shared state read every frame, so if it is left unassigned, Start and each Update throw.
    /// </summary>
    public WarManager wm;
    /// <summary>
    /// Shown or hidden by CheckActiveCards to match this slot's playerCardActive flag.
    /// </summary>
    public GameObject card;
    /// <summary>
    /// Only ever turned on here, by PassCard; nothing in this class hides it again.
    /// </summary>
    public GameObject activeCard;

    /// <summary>
    /// Picks which numbered flag, from 1 to 15, this instance reads and writes. Any other value
    /// leaves card untouched and sets no AVL flag, but PassCard still counts the play.
    /// </summary>
    public int linkNumber;

    void Start()
    {
        // Syncs once before the first Update, so the card's visibility already matches its flag
        // then.
        CheckActiveCards();
    }

    void Update()
    {
        // Polls instead of waiting for a notification, so a flag changed anywhere shows up within
        // one frame.
        CheckActiveCards();
    }

    /// <summary>
    /// Each branch is identical except for the flag it reads: true activates card and false
    /// deactivates it. For example, linkNumber 4 with playerCardActive4 false hides the card.
    /// </summary>
    public void CheckActiveCards()
    {
        if (linkNumber == 1)
        {
            if (wm.playerCardActive1)
            {
                card.SetActive(true);
            }
            else
            {
                card.SetActive(false);
            }
        }

        else if (linkNumber == 2)
        {
            if (wm.playerCardActive2)
            {
                card.SetActive(true);
            }
            else
            {
                card.SetActive(false);
            }
        }

        else if (linkNumber == 3)
        {
            if (wm.playerCardActive3)
            {
                card.SetActive(true);
            }
            else
            {
                card.SetActive(false);
            }
        }

        else if (linkNumber == 4)
        {
            if (wm.playerCardActive4)
            {
                card.SetActive(true);
            }
            else
            {
                card.SetActive(false);
            }
        }

        else if (linkNumber == 5)
        {
            if (wm.playerCardActive5)
            {
                card.SetActive(true);
            }
            else
            {
                card.SetActive(false);
            }
        }

        else if (linkNumber == 6)
        {
            if (wm.playerCardActive6)
            {
                card.SetActive(true);
            }
            else
            {
                card.SetActive(false);
            }
        }

        else if (linkNumber == 7)
        {
            if (wm.playerCardActive7)
            {
                card.SetActive(true);
            }
            else
            {
                card.SetActive(false);
            }
        }

        else if (linkNumber == 8)
        {
            if (wm.playerCardActive8)
            {
                card.SetActive(true);
            }
            else
            {
                card.SetActive(false);
            }
        }

        else if (linkNumber == 9)
        {
            if (wm.playerCardActive9)
            {
                card.SetActive(true);
            }
            else
            {
                card.SetActive(false);
            }
        }

        else if (linkNumber == 10)
        {
            if (wm.playerCardActive10)
            {
                card.SetActive(true);
            }
            else
            {
                card.SetActive(false);
            }
        }

        else if (linkNumber == 11)
        {
            if (wm.playerCardActive11)
            {
                card.SetActive(true);
            }
            else
            {
                card.SetActive(false);
            }
        }

        else if (linkNumber == 12)
        {
            if (wm.playerCardActive12)
            {
                card.SetActive(true);
            }
            else
            {
                card.SetActive(false);
            }
        }

        else if (linkNumber == 13)
        {
            if (wm.playerCardActive13)
            {
                card.SetActive(true);
            }
            else
            {
                card.SetActive(false);
            }
        }

        else if (linkNumber == 14)
        {
            if (wm.playerCardActive14)
            {
                card.SetActive(true);
            }
            else
            {
                card.SetActive(false);
            }
        }

        else if (linkNumber == 15)
        {
            if (wm.playerCardActive15)
            {
                card.SetActive(true);
            }
            else
            {
                card.SetActive(false);
            }
        }

    }

    public void PassCard()
    {
        // totalPCardActive is never reset here, so plays starting from 0 succeed at counts 0, 1, 2
        // and 3 and are refused at 4, which caps accepted plays at four.
        if (wm.playerTurn == true && wm.totalPCardActive <= 3)
        {
            activeCard.SetActive(true);
            wm.totalPCardActive = wm.totalPCardActive + 1;
            // Counts plays in the current turn and is checked after the slot's flag is set.
            wm.turnCounter = wm.turnCounter + 1;
            if (linkNumber == 1)
            {
                wm.playerCardAVL1 = true;
            }
            else if (linkNumber == 2)
            {
                wm.playerCardAVL2 = true;
            }
            else if (linkNumber == 3)
            {
                wm.playerCardAVL3 = true;
            }
            else if (linkNumber == 4)
            {
                wm.playerCardAVL4 = true;
            }
            else if (linkNumber == 5)
            {
                wm.playerCardAVL5 = true;
            }
            else if (linkNumber == 6)
            {
                wm.playerCardAVL6 = true;
            }
            else if (linkNumber == 7)
            {
                wm.playerCardAVL7 = true;
            }
            else if (linkNumber == 8)
            {
                wm.playerCardAVL8 = true;
            }
            else if (linkNumber == 9)
            {
                wm.playerCardAVL9 = true;
            }
            else if (linkNumber == 10)
            {
                wm.playerCardAVL10 = true;
            }
            else if (linkNumber == 11)
            {
                wm.playerCardAVL11 = true;
            }
            else if (linkNumber == 12)
            {
                wm.playerCardAVL12 = true;
            }
            else if (linkNumber == 13)
            {
                wm.playerCardAVL13 = true;
            }
            else if (linkNumber == 14)
            {
                wm.playerCardAVL14 = true;
            }
            else if (linkNumber == 15)
            {
                wm.playerCardAVL15 = true;
            }
            // Stops this slot from being played again, and needs a Button component on the same
            // GameObject.
            GetComponent<Button>().interactable = false;
            // Starting a turn at 0, the first play raises turnCounter to 1 and nothing changes.
            // The second play raises it to 2, which passes the turn to the enemy and resets the
            // counter to 0 for the next player turn.
            if(wm.turnCounter >= 2)
            {
                wm.playerTurn = false;
                // Cleared in the same step that passes the turn, together with the turn flags
                // below.
                wm.opponentSelected = false;
                wm.enemyTurn = true;
                wm.turnCounter = 0;
            }
        }
    }

}
