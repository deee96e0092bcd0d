/*
 * Runs a turn-based card battle between a player side and an enemy side. Every piece of game state
 * lives on a shared WarManager, which this code only reads and writes: attack and defence values,
 * availability flags, turn flags, timers, counters and highlight objects. A click on a player card
 * (OnClickingPCard) picks the attack value and arms the selection. A click on an enemy card
 * (OnClickingECard) then applies the damage, the extra cards' side effects, the turn switch and
 * the per-turn counters. Update advances the floating damage texts and highlight timers, and once
 * the player's highlights clear, EAttackSystem makes the enemy strike back by a fixed target
 * priority. Each frame an instance also removes its own card when its defence falls to zero or
 * below, and refreshes that card's labels, using linkNumber and difflinkNumber to know which card
 * it speaks for.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Holds no battle values of its own apart from the card codes and the UI it writes to. Everything
/// else goes through wm, so several instances act on one shared state and see each other's changes
/// within the same frame.
/// </summary>
public class WarLogic : MonoBehaviour
{

    /// <summary>
    /// Shared battle state; every method here dereferences it.
    /// </summary>
    public WarManager wm;   
    /// <summary>
    /// The object this instance hides when PlayerDead or EnemyDead finds the defence of the card
    /// named by linkNumber at zero or below.
    /// </summary>
    public GameObject activeCard;
    /// <summary>
    /// Label showing this card's defence. HealthAndAttack rewrites it every frame, except for
    /// difflinkNumber 11 to 15, which leave it untouched.
    /// </summary>
    public Text healthText;
    /// <summary>
    /// Label showing this card's attack value, rewritten every frame by HealthAndAttack.
    /// </summary>
    public Text attackText;
    /// <summary>
    /// Card code read by the click handlers and the death checks. Player cards use 16 to 30 (16 to
    /// 25 units, 26 to 30 the five extra cards) and enemy cards use 11 to 20. The two ranges
    /// overlap at 16 to 20, so linkNumber alone does not tell which side a card is on.
    /// </summary>
    public int linkNumber;
    /// <summary>
    /// Side-aware card code: 1 to 15 are player cards (11 to 15 the extras) and 16 to 25 are enemy
    /// cards. Update uses it to choose between PlayerDead and EnemyDead, and HealthAndAttack uses
    /// it to pick which values to show.
    /// </summary>
    public int difflinkNumber;



    /// <summary>
    /// No setup happens here; wm and both text labels are never assigned in this class and have to
    /// be set from outside before the first Update.
    /// </summary>
    void Start()
    {

    }

    /// <summary>
    /// Runs once per frame on every instance. Because the timers below live on wm, each instance
    /// adds its own Time.deltaTime to the same shared timer, so with several instances active a
    /// timer gains several steps per frame.
    /// </summary>
    void Update()
    {
        //Floating Player Effects
        if (wm.peffectOn)
        {
            // The text is rebuilt every frame from whatever playerAttack holds at that moment,
            // e.g. "- 15" after a boosted attack of 15.
            wm.peffectText.text = "- " + wm.playerAttack;
            // The player and enemy effects share currentEffectTimer. If both are on at once they
            // advance it together, and the reset in one block restarts the count for the other.
            wm.currentEffectTimer += Time.deltaTime;
            // Strict comparison: the text clears on the first frame the accumulated time exceeds
            // effectTimer. The timer is then zeroed so the next effect starts counting from zero.
            if (wm.currentEffectTimer > wm.effectTimer)
            {
                // Clearing the text, rather than hiding the label, leaves the label ready for the
                // next effect.
                wm.peffectText.text = string.Empty;
                wm.currentEffectTimer = 0;
                wm.peffectOn = false;
            }
        }
        //Floating Enemy Effects
        if (wm.eeffectOn)
        {
            wm.eeffectText.text = "- " + wm.enemyAttack;
            wm.currentEffectTimer += Time.deltaTime;
            if (wm.currentEffectTimer > wm.effectTimer)
            {
                // Same clearing as the player effect, on the enemy's label.
                wm.eeffectText.text = string.Empty;
                wm.currentEffectTimer = 0;
                wm.eeffectOn = false;
            }
        }
        //Deactivate Player Attack Cards
        if (wm.startTimer == true)
        {
            // startTimer is set by OnClickingECard after a player attack; this counts how long
            // that attack's highlights stay on screen.
            wm.currentMoveTimer += Time.deltaTime;
            // moveTimer is the display time for the player's move, measured in seconds of frame
            // time.
            if (wm.currentMoveTimer > wm.moveTimer)
            {
                // Clearing startTimer is what lets EAttackSystem act, and it runs later in this
                // same Update call. The enemy therefore strikes on the same frame the player's
                // highlights are hidden.
                wm.startTimer = false;
                // Hides all fifteen player and ten enemy highlight objects, not only the pair that
                // was shown.
                wm.attackpcard1.SetActive(false);
                wm.attackpcard2.SetActive(false);
                wm.attackpcard3.SetActive(false);
                wm.attackpcard4.SetActive(false);
                wm.attackpcard5.SetActive(false);
                wm.attackpcard6.SetActive(false);
                wm.attackpcard7.SetActive(false);
                wm.attackpcard8.SetActive(false);
                wm.attackpcard9.SetActive(false);
                wm.attackpcard10.SetActive(false);
                wm.attackpcard11.SetActive(false);
                wm.attackpcard12.SetActive(false);
                wm.attackpcard13.SetActive(false);
                wm.attackpcard14.SetActive(false);
                wm.attackpcard15.SetActive(false);
                wm.attackecard1.SetActive(false);
                wm.attackecard2.SetActive(false);
                wm.attackecard3.SetActive(false);
                wm.attackecard4.SetActive(false);
                wm.attackecard5.SetActive(false);
                wm.attackecard6.SetActive(false);
                wm.attackecard7.SetActive(false);
                wm.attackecard8.SetActive(false);
                wm.attackecard9.SetActive(false);
                wm.attackecard10.SetActive(false);
                // Reset so the next player attack gets the full moveTimer again.
                wm.currentMoveTimer = 0f;
            }     
        }
        //Deactivate Enemy Attack Cards
        if (wm.moveWaiting == true)
        {
            // moveWaiting is set by EAttackSystem after the enemy's move, including a move blocked
            // by the shield. This times how long the enemy's highlights stay visible, against
            // emoveTimer.
            wm.currenteMoveTimer += Time.deltaTime;
            if (wm.currenteMoveTimer > wm.emoveTimer)
            {
                // This only ends the display wait. EAttackSystem has already handed the turn back
                // to the player, so the player's clicks are accepted while these highlights are
                // still showing.
                wm.moveWaiting = false;
                wm.attackpcard1.SetActive(false);
                wm.attackpcard2.SetActive(false);
                wm.attackpcard3.SetActive(false);
                wm.attackpcard4.SetActive(false);
                wm.attackpcard5.SetActive(false);
                wm.attackpcard6.SetActive(false);
                wm.attackpcard7.SetActive(false);
                wm.attackpcard8.SetActive(false);
                wm.attackpcard9.SetActive(false);
                wm.attackpcard10.SetActive(false);
                wm.attackpcard11.SetActive(false);
                wm.attackpcard12.SetActive(false);
                wm.attackpcard13.SetActive(false);
                wm.attackpcard14.SetActive(false);
                wm.attackpcard15.SetActive(false);
                wm.attackecard1.SetActive(false);
                wm.attackecard2.SetActive(false);
                wm.attackecard3.SetActive(false);
                wm.attackecard4.SetActive(false);
                wm.attackecard5.SetActive(false);
                wm.attackecard6.SetActive(false);
                wm.attackecard7.SetActive(false);
                wm.attackecard8.SetActive(false);
                wm.attackecard9.SetActive(false);
                wm.attackecard10.SetActive(false);
                // Reset so the next enemy move gets the full emoveTimer.
                wm.currenteMoveTimer = 0f;
            }
        }
        //Other Function Calls
        EAttackSystem();
        // The split at 15 follows difflinkNumber's ranges: 1 to 15 mean a player card and run
        // PlayerDead, anything higher runs EnemyDead. Either method then acts only when linkNumber
        // matches one of its cases.
        if (difflinkNumber <= 15)
            PlayerDead();
        else
            EnemyDead();
        // Runs after the enemy move and the death check, so the labels show this frame's final
        // values.
        HealthAndAttack();
    }

    //Player Card Choice Logic
    public void OnClickingPCard()
    {
        // Only records the choice; nothing is damaged until an enemy card is clicked. Clicking
        // another player card before that overwrites playerAttack and the selected flags, so the
        // last click wins.
        if (wm.playerTurn)
        {
            // Each player code from 16 to 30 maps to one attack highlight (attackpcard1 to 15) and
            // one attack value. Any other code leaves playerAttack as it was but still runs the
            // steps below.
            if (linkNumber == 16)
            {
                wm.playerAttack = wm.playerPeopleAttack;
                wm.attackpcard1.SetActive(true);
            }
            else if (linkNumber == 17)
            {
                wm.attackpcard2.SetActive(true);
                wm.playerAttack = wm.playerSoldierAttack;
            }
            else if (linkNumber == 18)
            {
                wm.attackpcard3.SetActive(true);
                wm.playerAttack = wm.playerTankAttack;
            }
            else if (linkNumber == 19)
            {
                wm.attackpcard4.SetActive(true);
                wm.playerAttack = wm.playerBioAttack;
            }
            else if (linkNumber == 20)
            {
                wm.attackpcard5.SetActive(true);
                wm.playerAttack = wm.playerMissileAttack;
            }
            else if (linkNumber == 21)
            {
                wm.attackpcard6.SetActive(true);
                wm.playerAttack = wm.playerDroneAttack;
            }
            else if (linkNumber == 22)
            {
                wm.attackpcard7.SetActive(true);
                wm.playerAttack = wm.playerNuclearAttack;
            }
            else if (linkNumber == 23)
            {
                wm.attackpcard8.SetActive(true);
                // For the medic the chosen value serves twice: as the damage dealt to the clicked
                // enemy and as the heal amount in MedicAttack.
                wm.playerAttack = wm.playerMedicAttack;
            }
            else if (linkNumber == 24)
            {
                wm.attackpcard9.SetActive(true);
                wm.playerAttack = wm.playerJetAttack;
            }
            else if (linkNumber == 25)
            {
                wm.attackpcard10.SetActive(true);
                wm.playerAttack = wm.playerUnknownAttack;
            }
            else if (linkNumber == 26)
            {
                wm.attackpcard11.SetActive(true);
                // The first extra card's value also becomes the direct damage, on top of the area
                // damage dealt in Extra1Attack.
                wm.playerAttack = wm.playerExtra1Attack;
            }
            else if (linkNumber == 27)
            {
                wm.attackpcard12.SetActive(true);
                wm.playerAttack = wm.playerExtra2Attack;
            }
            else if (linkNumber == 28)
            {
                wm.attackpcard13.SetActive(true);
                wm.playerAttack = wm.playerExtra3Attack;
            }
            else if (linkNumber == 29)
            {
                wm.attackpcard14.SetActive(true);
                wm.playerAttack = wm.playerExtra4Attack;
            }
            else if (linkNumber == 30)
            {
                wm.attackpcard15.SetActive(true);
                // The fifth extra card's value is also used as direct damage here, while
                // Extra5Attack uses the same number as the shield's length.
                wm.playerAttack = wm.playerExtra5Attack;
            }
            // While fury is running, every chosen attack is raised by playerAttack /
            // playerExtra3Attack and passed through CeilToInt. With playerAttack 12 and
            // playerExtra3Attack 4 the result is 12 / 4 + 12 = 15. playerExtra3Attack must be
            // non-zero for this division.
            if (wm.furyCounter > 0)
            {
                // tempPlayerAttack holds the unrounded result; CeilToInt turns it back into a
                // whole number for playerAttack.
                wm.tempPlayerAttack = ((wm.playerAttack/wm.playerExtra3Attack) + wm.playerAttack);
                wm.playerAttack = Mathf.CeilToInt(wm.tempPlayerAttack);
            }
            // At most one of these six flags ends up true, the one matching linkNumber, so
            // choosing a plain unit clears any extra chosen earlier. OnClickingECard reads them
            // through MedicAttack and the Extra methods.
            if (linkNumber == 23)
            {
                wm.medicSelected = true;
            }
            else
            {
                wm.medicSelected = false;
            }
            if (linkNumber == 26)
            {
                wm.extra1Selected = true;
            }
            else
            {
                wm.extra1Selected = false;
            }
            if (linkNumber == 27)
            {
                wm.extra2Selected = true;
            }
            else
            {
                wm.extra2Selected = false;
            }
            if (linkNumber == 28)
            {
                wm.extra3Selected = true;
            }
            else
            {
                wm.extra3Selected = false;
            }
            if (linkNumber == 29)
            {
                wm.extra4Selected = true;
            }
            else
            {
                wm.extra4Selected = false;
            }
            if (linkNumber == 30)
            {
                wm.extra5Selected = true;
            }
            else
            {
                wm.extra5Selected = false;
            }
            // Arms OnClickingECard, which does nothing until this is true and clears it after the
            // attack.
            wm.opponentSelected = true;
        }
    }

    //Enemy Card Choice Logic
    public void OnClickingECard()
    {
        // Blocks a second attack while the previous attack's highlights are still counting down in
        // Update.
        if(wm.startTimer == false)
        {
            // Requires a player card chosen this turn through OnClickingPCard.
            if(wm.playerTurn == true && wm.opponentSelected == true)
            {
                // Runs before the damage switch because it changes playerAttack. Choosing the fury
                // card (code 28) with no fury already running sets playerAttack to
                // playerExtra3Attack, which then becomes playerExtra3Attack / playerExtra3Attack +
                // playerExtra3Attack, e.g. 4 / 4 + 4 = 5, before it hits the target.
                Extra3Attack();
                // Each enemy code from 11 to 20 subtracts playerAttack from one enemy defence
                // value and shows that enemy's highlight. No lower bound is applied, so defence
                // can go below zero; EnemyDead removes the card when it next runs.
                if (linkNumber == 11)
                {
                    wm.attackecard1.SetActive(true);
                    wm.enemyPeopleDefence -= wm.playerAttack;
                }
                else if (linkNumber == 12)
                {
                    wm.attackecard2.SetActive(true);
                    wm.enemySoldierDefence -= wm.playerAttack;
                }
                else if (linkNumber == 13)
                {
                    wm.attackecard3.SetActive(true);
                    wm.enemyTankDefence -= wm.playerAttack;
                }
                else if (linkNumber == 14)
                {
                    wm.attackecard4.SetActive(true);
                    wm.enemyBioDefence -= wm.playerAttack;
                }
                else if (linkNumber == 15)
                {
                    wm.attackecard5.SetActive(true);
                    wm.enemyMissileDefence -= wm.playerAttack;
                }
                else if (linkNumber == 16)
                {
                    wm.attackecard6.SetActive(true);
                    wm.enemyDroneDefence -= wm.playerAttack;
                }
                else if (linkNumber == 17)
                {
                    wm.attackecard7.SetActive(true);
                    wm.enemyNuclearDefence -= wm.playerAttack;
                }
                else if (linkNumber == 18)
                {
                    wm.attackecard8.SetActive(true);
                    wm.enemyMedicDefence -= wm.playerAttack;
                }
                else if (linkNumber == 19)
                {
                    wm.attackecard9.SetActive(true);
                    wm.enemyJetDefence -= wm.playerAttack;
                }
                else if (linkNumber == 20)
                {
                    wm.attackecard10.SetActive(true);
                    wm.enemyUnknownDefence -= wm.playerAttack;
                }
                // The chosen card's side effects run after the direct hit. Each method checks its
                // own selected flag, so at most one of them does anything. With the first extra
                // card, the target takes playerExtra1Attack twice: once from the switch above and
                // once from Extra1Attack.
                MedicAttack();
                Extra1Attack();
                Extra2Attack();
                Extra4Attack();
                Extra5Attack();
                // Starts the highlight timer in Update and hands the turn to the enemy.
                // EAttackSystem waits for startTimer to clear before it moves.
                wm.startTimer = true;
                wm.playerTurn = false;
                wm.enemyTurn = true;
                wm.opponentSelected = false;
                // Fury and shield count player attacks, and both are decremented here even on the
                // turn that set them. A fury set to 3 boosts this attack and the next two
                // selections. A shield set to playerExtra5Attack blocks playerExtra5Attack minus
                // one enemy turns (3 gives 2).
                if (wm.furyCounter > 0)
                {
                    wm.furyCounter--;
                }
                if(wm.shieldCounter > 0)
                {
                    wm.shieldCounter--;
                }
                // Lingering damage: while fussCounter is above zero, every available enemy card
                // loses playerExtra4Attack at the end of each player attack. Extra4Attack sets the
                // counter to 3 earlier in this call, so the damage starts this turn and lasts
                // three player attacks.
                if(wm.fussCounter > 0)
                {
                    // Only cards whose availability flag is still set are hit. A target just
                    // brought to zero by the switch above is still flagged available, so it takes
                    // this damage too.
                    if (wm.enemyCardAVL1 == true)
                    {
                        wm.enemyPeopleDefence -= wm.playerExtra4Attack;
                    }
                    if (wm.enemyCardAVL2 == true)
                    {
                        wm.enemySoldierDefence -= wm.playerExtra4Attack;
                    }
                    if (wm.enemyCardAVL3 == true)
                    {
                        wm.enemyTankDefence -= wm.playerExtra4Attack;
                    }
                    if (wm.enemyCardAVL4 == true)
                    {
                        wm.enemyBioDefence -= wm.playerExtra4Attack;
                    }
                    if (wm.enemyCardAVL5 == true)
                    {
                        wm.enemyMissileDefence -= wm.playerExtra4Attack;
                    }
                    if (wm.enemyCardAVL6 == true)
                    {
                        wm.enemyDroneDefence -= wm.playerExtra4Attack;
                    }
                    if (wm.enemyCardAVL7 == true)
                    {
                        wm.enemyNuclearDefence -= wm.playerExtra4Attack;
                    }
                    if (wm.enemyCardAVL8 == true)
                    {
                        wm.enemyMedicDefence -= wm.playerExtra4Attack;
                    }
                    if (wm.enemyCardAVL9 == true)
                    {
                        wm.enemyJetDefence -= wm.playerExtra4Attack;
                    }
                    if (wm.enemyCardAVL10 == true)
                    {
                        wm.enemyUnknownDefence -= wm.playerExtra4Attack;
                    }
                    // Decremented only inside the branch, so the counter stops at zero.
                    wm.fussCounter--;
                }
                // Starts the player's floating damage text, which Update clears after effectTimer.
                wm.peffectOn = true;
            }
        }
    }

    //Card Functions
    public void MedicAttack()
    {
        // Heals every available player unit by playerMedicAttack, with the medic's own entry
        // (playerCardAVL8) left out of the list. The medic card is not used up and can be chosen
        // again.
        if (wm.medicSelected)
        {
            if (wm.playerCardAVL1 == true)
            {
                wm.playerPeopleDefence += wm.playerMedicAttack;
            }
            if (wm.playerCardAVL2 == true)
            {
                wm.playerSoldierDefence += wm.playerMedicAttack;
            }
            if (wm.playerCardAVL3 == true)
            {
                wm.playerTankDefence += wm.playerMedicAttack;
            }
            if (wm.playerCardAVL4 == true)
            {
                wm.playerBioDefence += wm.playerMedicAttack;
            }
            if (wm.playerCardAVL5 == true)
            {
                wm.playerMissileDefence += wm.playerMedicAttack;
            }
            if (wm.playerCardAVL6 == true)
            {
                wm.playerDroneDefence += wm.playerMedicAttack;
            }
            if (wm.playerCardAVL7 == true)
            {
                wm.playerNuclearDefence += wm.playerMedicAttack;
            }
            if (wm.playerCardAVL9 == true)
            {
                wm.playerJetDefence += wm.playerMedicAttack;
            }
            if (wm.playerCardAVL10 == true)
            {
                wm.playerUnknownDefence += wm.playerMedicAttack;
            }
        }
    }

    public void Extra1Attack()
    {
        // Deals playerExtra1Attack to every enemy card still flagged available, whether or not it
        // was the clicked target.
        if (wm.extra1Selected)
        {
            if (wm.enemyCardAVL1 == true)
            {
                wm.enemyPeopleDefence -= wm.playerExtra1Attack;
            }
            if (wm.enemyCardAVL2 == true)
            {
                wm.enemySoldierDefence -= wm.playerExtra1Attack;
            }
            if (wm.enemyCardAVL3 == true)
            {
                wm.enemyTankDefence -= wm.playerExtra1Attack;
            }
            if (wm.enemyCardAVL4 == true)
            {
                wm.enemyBioDefence -= wm.playerExtra1Attack;
            }
            if (wm.enemyCardAVL5 == true)
            {
                wm.enemyMissileDefence -= wm.playerExtra1Attack;
            }
            if (wm.enemyCardAVL6 == true)
            {
                wm.enemyDroneDefence -= wm.playerExtra1Attack;
            }
            if (wm.enemyCardAVL7 == true)
            {
                wm.enemyNuclearDefence -= wm.playerExtra1Attack;
            }
            if (wm.enemyCardAVL8 == true)
            {
                wm.enemyMedicDefence -= wm.playerExtra1Attack;
            }
            if (wm.enemyCardAVL9 == true)
            {
                wm.enemyJetDefence -= wm.playerExtra1Attack;
            }
            if (wm.enemyCardAVL10 == true)
            {
                wm.enemyUnknownDefence -= wm.playerExtra1Attack;
            }
            // Using an extra card consumes it: it leaves the active count, its availability and
            // active flags are cleared, and its object is hidden. PlayerDead has no case for the
            // extras, so this is where they leave play.
            wm.totalPCardActive--;
            wm.playerCardAVL11 = false;
            wm.playerCardActive11 = false;
            wm.extra1Card.SetActive(false);
        }
    }

    public void Extra2Attack()
    {
        // Heals every available player unit by playerExtra2Attack, this time including the medic's
        // entry, then consumes the card as Extra1Attack does.
        if (wm.extra2Selected)
        {
            if (wm.playerCardAVL1 == true)
            {
                wm.playerPeopleDefence += wm.playerExtra2Attack;
            }
            if (wm.playerCardAVL2 == true)
            {
                wm.playerSoldierDefence += wm.playerExtra2Attack;
            }
            if (wm.playerCardAVL3 == true)
            {
                wm.playerTankDefence += wm.playerExtra2Attack;
            }
            if (wm.playerCardAVL4 == true)
            {
                wm.playerBioDefence += wm.playerExtra2Attack;
            }
            if (wm.playerCardAVL5 == true)
            {
                wm.playerMissileDefence += wm.playerExtra2Attack;
            }
            if (wm.playerCardAVL6 == true)
            {
                wm.playerDroneDefence += wm.playerExtra2Attack;
            }
            if (wm.playerCardAVL7 == true)
            {
                wm.playerNuclearDefence += wm.playerExtra2Attack;
            }
            if (wm.playerCardAVL8 == true)
            {
                wm.playerMedicDefence += wm.playerExtra2Attack;
            }
            if (wm.playerCardAVL9 == true)
            {
                wm.playerJetDefence += wm.playerExtra2Attack;
            }
            if (wm.playerCardAVL10 == true)
            {
                wm.playerUnknownDefence += wm.playerExtra2Attack;
            }
            wm.totalPCardActive--;
            wm.playerCardAVL12 = false;
            wm.playerCardActive12 = false;
            wm.extra2Card.SetActive(false);
        }
    }

    public void Extra3Attack()
    {
        // Applies the same boost as the fury branch in OnClickingPCard and starts a fury of three
        // turns, which OnClickingECard lowers to two before the call ends.
        if (wm.extra3Selected)
        {
            wm.tempPlayerAttack = ((wm.playerAttack / wm.playerExtra3Attack) + wm.playerAttack);
            wm.playerAttack = Mathf.CeilToInt(wm.tempPlayerAttack);
            wm.furyCounter = 3;
            wm.totalPCardActive--;
            wm.playerCardAVL13 = false;
            wm.playerCardActive13 = false;
            wm.extra3Card.SetActive(false);
        }
    }

    public void Extra4Attack()
    {
        if (wm.extra4Selected)
        {
            // Only arms the lingering damage; the hits themselves come from the fussCounter block
            // in OnClickingECard.
            wm.fussCounter = 3;
            wm.totalPCardActive--;
            wm.playerCardAVL14 = false;
            wm.playerCardActive14 = false;
            wm.extra4Card.SetActive(false);
        }
    }

    public void Extra5Attack()
    {
        if (wm.extra5Selected)
        {
            // The card's attack value is used as a turn count here, not as damage. EAttackSystem
            // skips the enemy move while shieldCounter is above zero.
            wm.shieldCounter = wm.playerExtra5Attack;
            wm.totalPCardActive--;
            wm.playerCardAVL15 = false;
            wm.playerCardActive15 = false;
            wm.extra5Card.SetActive(false);
        }
    }

    //Enemy Attack Logic
    public void EAttackSystem()
    {
        // Called from every instance's Update each frame. Once one call makes or skips a move,
        // enemyTurn is false, so the other instances do nothing. Waiting for startTimer to be
        // false holds the counterattack until the player's highlights are gone.
        if (wm.startTimer == false && wm.enemyTurn == true)
        {
            
            // The enemy move is skipped entirely while a shield from the fifth extra card has
            // turns left.
            if (wm.shieldCounter <= 0)
            {
                // chooseAttacker picks the enemy card by number 1 to 10, and that card moves only
                // if it is still available; chooseAttacker is not set in this class. The attacker
                // hits the first available player unit in its own priority list. Enemy 1 tries
                // player units 2, 5, 1, 4, 7, 6, 8, 3, 9, 10 in that order, so with unit 2 gone
                // and unit 5 present, unit 5 loses enemyPeopleAttack.
                if (wm.enemyCardAVL1 == true && wm.chooseAttacker == 1)
                {
                    wm.attackecard1.SetActive(true);
                    // Only player units 1 to 10 are ever targeted, never the extras. If none of
                    // them is available, nothing is damaged but the turn still passes back.
                    if (wm.playerCardAVL2 == true)
                    {
                        wm.attackpcard2.SetActive(true);
                        wm.playerSoldierDefence -= wm.enemyPeopleAttack;
                    }
                    else if (wm.playerCardAVL5 == true)
                    {
                        wm.attackpcard5.SetActive(true);
                        wm.playerMissileDefence -= wm.enemyPeopleAttack;
                    }
                    else if (wm.playerCardAVL1 == true)
                    {
                        wm.attackpcard1.SetActive(true);
                        wm.playerPeopleDefence -= wm.enemyPeopleAttack;
                    }
                    else if (wm.playerCardAVL4 == true)
                    {
                        wm.attackpcard4.SetActive(true);
                        wm.playerBioDefence -= wm.enemyPeopleAttack;
                    }
                    else if (wm.playerCardAVL7 == true)
                    {
                        wm.attackpcard7.SetActive(true);
                        wm.playerNuclearDefence -= wm.enemyPeopleAttack;
                    }
                    else if (wm.playerCardAVL6 == true)
                    {
                        wm.attackpcard6.SetActive(true);
                        wm.playerDroneDefence -= wm.enemyPeopleAttack;
                    }
                    else if (wm.playerCardAVL8 == true)
                    {
                        wm.attackpcard8.SetActive(true);
                        wm.playerMedicDefence -= wm.enemyPeopleAttack;
                    }
                    else if (wm.playerCardAVL3 == true)
                    {
                        wm.attackpcard3.SetActive(true);
                        wm.playerTankDefence -= wm.enemyPeopleAttack;
                    }
                    else if (wm.playerCardAVL9 == true)
                    {
                        wm.attackpcard9.SetActive(true);
                        wm.playerJetDefence -= wm.enemyPeopleAttack;
                    }
                    else if (wm.playerCardAVL10 == true)
                    {
                        wm.attackpcard10.SetActive(true);
                        wm.playerUnknownDefence -= wm.enemyPeopleAttack;
                    }
                    // enemyAttack feeds the enemy's floating text in Update and is set even when
                    // no player unit was hit.
                    wm.enemyAttack = wm.enemyPeopleAttack;
                    // The turn goes back to the player only inside a matching branch, so an
                    // attacker number naming an unavailable card leaves enemyTurn set.
                    wm.playerTurn = true;
                    wm.enemyTurn = false;
                }
                else if (wm.enemyCardAVL2 == true && wm.chooseAttacker == 2)
                {
                    // Enemy 2 tries units 2, 5, 4, 1, 6, 7, 8, 3, 9, 10; enemy 8 uses this same
                    // order.
                    wm.attackecard2.SetActive(true);
                    if (wm.playerCardAVL2 == true)
                    {
                        wm.attackpcard2.SetActive(true);
                        wm.playerSoldierDefence -= wm.enemySoldierAttack;
                    }
                    else if (wm.playerCardAVL5 == true)
                    {
                        wm.attackpcard5.SetActive(true);
                        wm.playerMissileDefence -= wm.enemySoldierAttack;
                    }
                    else if (wm.playerCardAVL4 == true)
                    {
                        wm.attackpcard4.SetActive(true);
                        wm.playerBioDefence -= wm.enemySoldierAttack;
                    }
                    else if (wm.playerCardAVL1 == true)
                    {
                        wm.attackpcard1.SetActive(true);
                        wm.playerPeopleDefence -= wm.enemySoldierAttack;
                    }
                    else if (wm.playerCardAVL6 == true)
                    {
                        wm.attackpcard6.SetActive(true);
                        wm.playerDroneDefence -= wm.enemySoldierAttack;
                    }
                    else if (wm.playerCardAVL7 == true)
                    {
                        wm.attackpcard7.SetActive(true);
                        wm.playerNuclearDefence -= wm.enemySoldierAttack;
                    }
                    else if (wm.playerCardAVL8 == true)
                    {
                        wm.attackpcard8.SetActive(true);
                        wm.playerMedicDefence -= wm.enemySoldierAttack;
                    }
                    else if (wm.playerCardAVL3 == true)
                    {
                        wm.attackpcard3.SetActive(true);
                        wm.playerTankDefence -= wm.enemySoldierAttack;
                    }
                    else if (wm.playerCardAVL9 == true)
                    {
                        wm.attackpcard9.SetActive(true);
                        wm.playerJetDefence -= wm.enemySoldierAttack;
                    }
                    else if (wm.playerCardAVL10 == true)
                    {
                        wm.attackpcard10.SetActive(true);
                        wm.playerUnknownDefence -= wm.enemySoldierAttack;
                    }
                    wm.enemyAttack = wm.enemySoldierAttack;
                    wm.playerTurn = true;
                    wm.enemyTurn = false;
                }
                else if (wm.enemyCardAVL3 == true && wm.chooseAttacker == 3)
                {
                    // Enemy 3 tries units 7, 6, 8, 9, 10 first, then 5, 4, 1, 2, and unit 3 last.
                    wm.attackecard3.SetActive(true);
                    if (wm.playerCardAVL7 == true)
                    {
                        wm.attackpcard7.SetActive(true);
                        wm.playerNuclearDefence -= wm.enemyTankAttack;
                    }
                    else if (wm.playerCardAVL6 == true)
                    {
                        wm.attackpcard6.SetActive(true);
                        wm.playerDroneDefence -= wm.enemyTankAttack;
                    }
                    else if (wm.playerCardAVL8 == true)
                    {
                        wm.attackpcard8.SetActive(true);
                        wm.playerMedicDefence -= wm.enemyTankAttack;
                    }
                    else if (wm.playerCardAVL9 == true)
                    {
                        wm.attackpcard9.SetActive(true);
                        wm.playerJetDefence -= wm.enemyTankAttack;
                    }
                    else if (wm.playerCardAVL10 == true)
                    {
                        wm.attackpcard10.SetActive(true);
                        wm.playerUnknownDefence -= wm.enemyTankAttack;
                    }
                    else if (wm.playerCardAVL5 == true)
                    {
                        wm.attackpcard5.SetActive(true);
                        wm.playerMissileDefence -= wm.enemyTankAttack;
                    }
                    else if (wm.playerCardAVL4 == true)
                    {
                        wm.attackpcard4.SetActive(true);
                        wm.playerBioDefence -= wm.enemyTankAttack;
                    }
                    else if (wm.playerCardAVL1 == true)
                    {
                        wm.attackpcard1.SetActive(true);
                        wm.playerPeopleDefence -= wm.enemyTankAttack;
                    }
                    else if (wm.playerCardAVL2 == true)
                    {
                        wm.attackpcard2.SetActive(true);
                        wm.playerSoldierDefence -= wm.enemyTankAttack;
                    }
                    else if (wm.playerCardAVL3 == true)
                    {
                        wm.attackpcard3.SetActive(true);
                        wm.playerTankDefence -= wm.enemyTankAttack;
                    }
                    wm.enemyAttack = wm.enemyTankAttack;
                    wm.playerTurn = true;
                    wm.enemyTurn = false;
                }
                else if (wm.enemyCardAVL4 == true && wm.chooseAttacker == 4)
                {
                    // Enemy 4 tries units 5, 7, 4, 1, 2, 8, 6, 3, 9, 10.
                    wm.attackecard4.SetActive(true);
                    if (wm.playerCardAVL5 == true)
                    {
                        wm.attackpcard5.SetActive(true);
                        wm.playerMissileDefence -= wm.enemyBioAttack;
                    }
                    else if (wm.playerCardAVL7 == true)
                    {
                        wm.attackpcard7.SetActive(true);
                        wm.playerNuclearDefence -= wm.enemyBioAttack;
                    }
                    else if (wm.playerCardAVL4 == true)
                    {
                        wm.attackpcard4.SetActive(true);
                        wm.playerBioDefence -= wm.enemyBioAttack;
                    }
                    else if (wm.playerCardAVL1 == true)
                    {
                        wm.attackpcard1.SetActive(true);
                        wm.playerPeopleDefence -= wm.enemyBioAttack;
                    }
                    else if (wm.playerCardAVL2 == true)
                    {
                        wm.attackpcard2.SetActive(true);
                        wm.playerSoldierDefence -= wm.enemyBioAttack;
                    }
                    else if (wm.playerCardAVL8 == true)
                    {
                        wm.attackpcard8.SetActive(true);
                        wm.playerMedicDefence -= wm.enemyBioAttack;
                    }
                    else if (wm.playerCardAVL6 == true)
                    {
                        wm.attackpcard6.SetActive(true);
                        wm.playerDroneDefence -= wm.enemyBioAttack;
                    }
                    else if (wm.playerCardAVL3 == true)
                    {
                        wm.attackpcard3.SetActive(true);
                        wm.playerTankDefence -= wm.enemyBioAttack;
                    }
                    else if (wm.playerCardAVL9 == true)
                    {
                        wm.attackpcard9.SetActive(true);
                        wm.playerJetDefence -= wm.enemyBioAttack;
                    }
                    else if (wm.playerCardAVL10 == true)
                    {
                        wm.attackpcard10.SetActive(true);
                        wm.playerUnknownDefence -= wm.enemyBioAttack;
                    }
                    wm.enemyAttack = wm.enemyBioAttack;
                    wm.playerTurn = true;
                    wm.enemyTurn = false;
                }
                else if (wm.enemyCardAVL5 == true && wm.chooseAttacker == 5)
                {
                    // Enemy 5 tries units 2, 5, 4, 1, 7, 6, 8, 3, 9, 10.
                    wm.attackecard5.SetActive(true);
                    if (wm.playerCardAVL2 == true)
                    {
                        wm.attackpcard2.SetActive(true);
                        wm.playerSoldierDefence -= wm.enemyMissileAttack;
                    }
                    else if (wm.playerCardAVL5 == true)
                    {
                        wm.attackpcard5.SetActive(true);
                        wm.playerMissileDefence -= wm.enemyMissileAttack;
                    }
                    else if (wm.playerCardAVL4 == true)
                    {
                        wm.attackpcard4.SetActive(true);
                        wm.playerBioDefence -= wm.enemyMissileAttack;
                    }
                    else if (wm.playerCardAVL1 == true)
                    {
                        wm.attackpcard1.SetActive(true);
                        wm.playerPeopleDefence -= wm.enemyMissileAttack;
                    }
                    else if (wm.playerCardAVL7 == true)
                    {
                        wm.attackpcard7.SetActive(true);
                        wm.playerNuclearDefence -= wm.enemyMissileAttack;
                    }
                    else if (wm.playerCardAVL6 == true)
                    {
                        wm.attackpcard6.SetActive(true);
                        wm.playerDroneDefence -= wm.enemyMissileAttack;
                    }
                    else if (wm.playerCardAVL8 == true)
                    {
                        wm.attackpcard8.SetActive(true);
                        wm.playerMedicDefence -= wm.enemyMissileAttack;
                    }
                    else if (wm.playerCardAVL3 == true)
                    {
                        wm.attackpcard3.SetActive(true);
                        wm.playerTankDefence -= wm.enemyMissileAttack;
                    }
                    else if (wm.playerCardAVL9 == true)
                    {
                        wm.attackpcard9.SetActive(true);
                        wm.playerJetDefence -= wm.enemyMissileAttack;
                    }
                    else if (wm.playerCardAVL10 == true)
                    {
                        wm.attackpcard10.SetActive(true);
                        wm.playerUnknownDefence -= wm.enemyMissileAttack;
                    }
                    wm.enemyAttack = wm.enemyMissileAttack;
                    wm.playerTurn = true;
                    wm.enemyTurn = false;
                }
                else if (wm.enemyCardAVL6 == true && wm.chooseAttacker == 6)
                {
                    // Enemy 6 tries units 7, 5, 8, 3, 6, 9, 10, 1, 2, 4.
                    wm.attackecard6.SetActive(true);
                    if (wm.playerCardAVL7 == true)
                    {
                        wm.attackpcard7.SetActive(true);
                        wm.playerNuclearDefence -= wm.enemyDroneAttack;
                    }
                    else if (wm.playerCardAVL5 == true)
                    {
                        wm.attackpcard5.SetActive(true);
                        wm.playerMissileDefence -= wm.enemyDroneAttack;
                    }
                    else if (wm.playerCardAVL8 == true)
                    {
                        wm.attackpcard8.SetActive(true);
                        wm.playerMedicDefence -= wm.enemyDroneAttack;
                    }
                    else if (wm.playerCardAVL3 == true)
                    {
                        wm.attackpcard3.SetActive(true);
                        wm.playerTankDefence -= wm.enemyDroneAttack;
                    }
                    else if (wm.playerCardAVL6 == true)
                    {
                        wm.attackpcard6.SetActive(true);
                        wm.playerDroneDefence -= wm.enemyDroneAttack;
                    }
                    else if (wm.playerCardAVL9 == true)
                    {
                        wm.attackpcard9.SetActive(true);
                        wm.playerJetDefence -= wm.enemyDroneAttack;
                    }
                    else if (wm.playerCardAVL10 == true)
                    {
                        wm.attackpcard10.SetActive(true);
                        wm.playerUnknownDefence -= wm.enemyDroneAttack;
                    }
                    else if (wm.playerCardAVL1 == true)
                    {
                        wm.attackpcard1.SetActive(true);
                        wm.playerPeopleDefence -= wm.enemyDroneAttack;
                    }
                    else if (wm.playerCardAVL2 == true)
                    {
                        wm.attackpcard2.SetActive(true);
                        wm.playerSoldierDefence -= wm.enemyDroneAttack;
                    }
                    else if (wm.playerCardAVL4 == true)
                    {
                        wm.attackpcard4.SetActive(true);
                        wm.playerBioDefence -= wm.enemyDroneAttack;
                    }
                    wm.enemyAttack = wm.enemyDroneAttack;
                    wm.playerTurn = true;
                    wm.enemyTurn = false;
                }
                else if (wm.enemyCardAVL7 == true && wm.chooseAttacker == 7)
                {
                    // Enemy 7 tries unit 8 first, then 5, 7, 6, 1, 2, 4, 3, 9, 10.
                    wm.attackecard7.SetActive(true);
                    if (wm.playerCardAVL8 == true)
                    {
                        wm.attackpcard8.SetActive(true);
                        wm.playerMedicDefence -= wm.enemyNuclearAttack;
                    }
                    else if (wm.playerCardAVL5 == true)
                    {
                        wm.attackpcard5.SetActive(true);
                        wm.playerMissileDefence -= wm.enemyNuclearAttack;
                    }
                    else if (wm.playerCardAVL7 == true)
                    {
                        wm.attackpcard7.SetActive(true);
                        wm.playerNuclearDefence -= wm.enemyNuclearAttack;
                    }
                    else if (wm.playerCardAVL6 == true)
                    {
                        wm.attackpcard6.SetActive(true);
                        wm.playerDroneDefence -= wm.enemyNuclearAttack;
                    }
                    else if (wm.playerCardAVL1 == true)
                    {
                        wm.attackpcard1.SetActive(true);
                        wm.playerPeopleDefence -= wm.enemyNuclearAttack;
                    }
                    else if (wm.playerCardAVL2 == true)
                    {
                        wm.attackpcard2.SetActive(true);
                        wm.playerSoldierDefence -= wm.enemyNuclearAttack;
                    }
                    else if (wm.playerCardAVL4 == true)
                    {
                        wm.attackpcard4.SetActive(true);
                        wm.playerBioDefence -= wm.enemyNuclearAttack;
                    }
                    else if (wm.playerCardAVL3 == true)
                    {
                        wm.attackpcard3.SetActive(true);
                        wm.playerTankDefence -= wm.enemyNuclearAttack;
                    }
                    else if (wm.playerCardAVL9 == true)
                    {
                        wm.attackpcard9.SetActive(true);
                        wm.playerJetDefence -= wm.enemyNuclearAttack;
                    }
                    else if (wm.playerCardAVL10 == true)
                    {
                        wm.attackpcard10.SetActive(true);
                        wm.playerUnknownDefence -= wm.enemyNuclearAttack;
                    }
                    wm.enemyAttack = wm.enemyNuclearAttack;
                    wm.playerTurn = true;
                    wm.enemyTurn = false;
                }
                else if (wm.enemyCardAVL8 == true && wm.chooseAttacker == 8)
                {
                    // Same order as enemy 2: units 2, 5, 4, 1, 6, 7, 8, 3, 9, 10.
                    wm.attackecard8.SetActive(true);
                    if (wm.playerCardAVL2 == true)
                    {
                        wm.attackpcard2.SetActive(true);
                        wm.playerSoldierDefence -= wm.enemyMedicAttack;
                    }
                    else if (wm.playerCardAVL5 == true)
                    {
                        wm.attackpcard5.SetActive(true);
                        wm.playerMissileDefence -= wm.enemyMedicAttack;
                    }
                    else if (wm.playerCardAVL4 == true)
                    {
                        wm.attackpcard4.SetActive(true);
                        wm.playerBioDefence -= wm.enemyMedicAttack;
                    }
                    else if (wm.playerCardAVL1 == true)
                    {
                        wm.attackpcard1.SetActive(true);
                        wm.playerPeopleDefence -= wm.enemyMedicAttack;
                    }
                    else if (wm.playerCardAVL6 == true)
                    {
                        wm.attackpcard6.SetActive(true);
                        wm.playerDroneDefence -= wm.enemyMedicAttack;
                    }
                    else if (wm.playerCardAVL7 == true)
                    {
                        wm.attackpcard7.SetActive(true);
                        wm.playerNuclearDefence -= wm.enemyMedicAttack;
                    }
                    else if (wm.playerCardAVL8 == true)
                    {
                        wm.attackpcard8.SetActive(true);
                        wm.playerMedicDefence -= wm.enemyMedicAttack;
                    }
                    else if (wm.playerCardAVL3 == true)
                    {
                        wm.attackpcard3.SetActive(true);
                        wm.playerTankDefence -= wm.enemyMedicAttack;
                    }
                    else if (wm.playerCardAVL9 == true)
                    {
                        wm.attackpcard9.SetActive(true);
                        wm.playerJetDefence -= wm.enemyMedicAttack;
                    }
                    else if (wm.playerCardAVL10 == true)
                    {
                        wm.attackpcard10.SetActive(true);
                        wm.playerUnknownDefence -= wm.enemyMedicAttack;
                    }
                    wm.enemyAttack = wm.enemyMedicAttack;
                    wm.playerTurn = true;
                    wm.enemyTurn = false;
                }
                else if (wm.enemyCardAVL9 == true && wm.chooseAttacker == 9)
                {
                    wm.attackecard9.SetActive(true);
                    // Enemy 9 tries unit 9 first, then 7, 6, 10, 8, 5, 1, 4, 2, 3.
                    if (wm.playerCardAVL9 == true)
                    {
                        wm.attackpcard9.SetActive(true);
                        wm.playerJetDefence -= wm.enemyJetAttack;
                    }
                    else if (wm.playerCardAVL7 == true)
                    {
                        wm.attackpcard7.SetActive(true);
                        wm.playerNuclearDefence -= wm.enemyJetAttack;
                    }
                    else if (wm.playerCardAVL6 == true)
                    {
                        wm.attackpcard6.SetActive(true);
                        wm.playerDroneDefence -= wm.enemyJetAttack;
                    }
                    else if (wm.playerCardAVL10 == true)
                    {
                        wm.attackpcard10.SetActive(true);
                        wm.playerUnknownDefence -= wm.enemyJetAttack;
                    }
                    else if (wm.playerCardAVL8 == true)
                    {
                        wm.attackpcard8.SetActive(true);
                        wm.playerMedicDefence -= wm.enemyJetAttack;
                    }
                    else if (wm.playerCardAVL5 == true)
                    {
                        wm.attackpcard5.SetActive(true);
                        wm.playerMissileDefence -= wm.enemyJetAttack;
                    }
                    else if (wm.playerCardAVL1 == true)
                    {
                        wm.attackpcard1.SetActive(true);
                        wm.playerPeopleDefence -= wm.enemyJetAttack;
                    }
                    else if (wm.playerCardAVL4 == true)
                    {
                        wm.attackpcard4.SetActive(true);
                        wm.playerBioDefence -= wm.enemyJetAttack;
                    }
                    else if (wm.playerCardAVL2 == true)
                    {
                        wm.attackpcard2.SetActive(true);
                        wm.playerSoldierDefence -= wm.enemyJetAttack;
                    }
                    else if (wm.playerCardAVL3 == true)
                    {
                        wm.attackpcard3.SetActive(true);
                        wm.playerTankDefence -= wm.enemyJetAttack;
                    }
                    wm.enemyAttack = wm.enemyJetAttack;
                    wm.playerTurn = true;
                    wm.enemyTurn = false;
                }
                else if (wm.enemyCardAVL10 == true && wm.chooseAttacker == 10)
                {
                    wm.attackecard10.SetActive(true);
                    // Enemy 10 tries unit 10 first, then 9, 6, 7, 8, 5, 3, 1, 2, 4.
                    if (wm.playerCardAVL10 == true)
                    {
                        wm.attackpcard10.SetActive(true);
                        wm.playerUnknownDefence -= wm.enemyUnknownAttack;
                    }
                    else if (wm.playerCardAVL9 == true)
                    {
                        wm.attackpcard9.SetActive(true);
                        wm.playerJetDefence -= wm.enemyUnknownAttack;
                    }
                    else if (wm.playerCardAVL6 == true)
                    {
                        wm.attackpcard6.SetActive(true);
                        wm.playerDroneDefence -= wm.enemyUnknownAttack;
                    }
                    else if (wm.playerCardAVL7 == true)
                    {
                        wm.attackpcard7.SetActive(true);
                        wm.playerNuclearDefence -= wm.enemyUnknownAttack;
                    }
                    else if (wm.playerCardAVL8 == true)
                    {
                        wm.attackpcard8.SetActive(true);
                        wm.playerMedicDefence -= wm.enemyUnknownAttack;
                    }
                    else if (wm.playerCardAVL5 == true)
                    {
                        wm.attackpcard5.SetActive(true);
                        wm.playerMissileDefence -= wm.enemyUnknownAttack;
                    }
                    else if (wm.playerCardAVL3 == true)
                    {
                        wm.attackpcard3.SetActive(true);
                        wm.playerTankDefence -= wm.enemyUnknownAttack;
                    }
                    else if (wm.playerCardAVL1 == true)
                    {
                        wm.attackpcard1.SetActive(true);
                        wm.playerPeopleDefence -= wm.enemyUnknownAttack;
                    }
                    else if (wm.playerCardAVL2 == true)
                    {
                        wm.attackpcard2.SetActive(true);
                        wm.playerSoldierDefence -= wm.enemyUnknownAttack;
                    }
                    else if (wm.playerCardAVL4 == true)
                    {
                        wm.attackpcard4.SetActive(true);
                        wm.playerBioDefence -= wm.enemyUnknownAttack;
                    }
                    wm.enemyAttack = wm.enemyUnknownAttack;
                    wm.playerTurn = true;
                    wm.enemyTurn = false;
                }
                // These run after any branch above, and also when chooseAttacker names an
                // unavailable card. In that case the turn flags stay as they are, so the check
                // runs again on the next call and re-arms the wait and the effect each time.
                wm.moveWaiting = true;
                wm.eeffectOn = true;
            }
            else if (wm.shieldCounter > 0)
            {
                // A blocked move deals no damage, and the floating text shows "- 0". The turn
                // returns to the player with the usual enemy wait.
                wm.enemyAttack = 0;
                wm.playerTurn = true;
                wm.enemyTurn = false;
                wm.moveWaiting = true;
                wm.eeffectOn = true;
            }
        }
    }


    //Deactivate Player Cards After Death
    public void PlayerDead()
    {
        // Only the case matching this instance's linkNumber acts, so each unit card checks its own
        // defence every frame.
        if(linkNumber == 16)
        {
            // The availability check makes the removal happen once. After it the flag is false, so
            // later frames with the defence still at or below zero do not decrement
            // totalPCardActive again.
            if(wm.playerCardAVL1 == true)
            {
                // A defence of exactly zero counts as dead.
                if(wm.playerPeopleDefence <= 0)
                {
                    wm.playerCardAVL1 = false;
                    wm.playerCardActive1 = false;
                    activeCard.SetActive(false);
                    // The live player card count also drops when an extra card is consumed in its
                    // Extra method.
                    wm.totalPCardActive -= 1;
                }
            }
        }
        else if (linkNumber == 17)
        {
            if (wm.playerCardAVL2 == true)
            {
                if (wm.playerSoldierDefence <= 0)
                {
                    wm.playerCardAVL2 = false;
                    wm.playerCardActive2 = false;
                    activeCard.SetActive(false);
                    wm.totalPCardActive -= 1;
                }
            }
        }
        else if (linkNumber == 18)
        {
            if (wm.playerCardAVL3 == true)
            {
                if (wm.playerTankDefence <= 0)
                {
                    wm.playerCardAVL3 = false;
                    wm.playerCardActive3 = false;
                    activeCard.SetActive(false);
                    wm.totalPCardActive -= 1;
                }
            }
        }
        else if (linkNumber == 19)
        {
            if (wm.playerCardAVL4 == true)
            {
                if (wm.playerBioDefence <= 0)
                {
                    wm.playerCardAVL4 = false;
                    wm.playerCardActive4 = false;
                    activeCard.SetActive(false);
                    wm.totalPCardActive -= 1;
                }
            }
        }
        else if (linkNumber == 20)
        {
            if (wm.playerCardAVL5 == true)
            {
                if (wm.playerMissileDefence <= 0)
                {
                    wm.playerCardAVL5 = false;
                    wm.playerCardActive5 = false;
                    activeCard.SetActive(false);
                    wm.totalPCardActive -= 1;
                }
            }
        }
        else if (linkNumber == 21)
        {
            if (wm.playerCardAVL6 == true)
            {
                if (wm.playerDroneDefence <= 0)
                {
                    wm.playerCardAVL6 = false;
                    wm.playerCardActive6 = false;
                    activeCard.SetActive(false);
                    wm.totalPCardActive -= 1;
                }
            }
        }
        else if (linkNumber == 22)
        {
            if (wm.playerCardAVL7 == true)
            {
                if (wm.playerNuclearDefence <= 0)
                {
                    wm.playerCardAVL7 = false;
                    wm.playerCardActive7 = false;
                    activeCard.SetActive(false);
                    wm.totalPCardActive -= 1;
                }
            }
        }
        else if (linkNumber == 23)
        {
            if (wm.playerCardAVL8 == true)
            {
                if (wm.playerMedicDefence <= 0)
                {
                    wm.playerCardAVL8 = false;
                    wm.playerCardActive8 = false;
                    activeCard.SetActive(false);
                    wm.totalPCardActive -= 1;
                }
            }
        }
        else if (linkNumber == 24)
        {
            if (wm.playerCardAVL9 == true)
            {
                if (wm.playerJetDefence <= 0)
                {
                    wm.playerCardAVL9 = false;
                    wm.playerCardActive9 = false;
                    activeCard.SetActive(false);
                    wm.totalPCardActive -= 1;
                }
            }
        }
        else if (linkNumber == 25)
        {
            if (wm.playerCardAVL10 == true)
            {
                if (wm.playerUnknownDefence <= 0)
                {
                    wm.playerCardAVL10 = false;
                    wm.playerCardActive10 = false;
                    activeCard.SetActive(false);
                    wm.totalPCardActive -= 1;
                }
            }
        }
    }

    //Deactivate Enemy Cards After Death
    public void EnemyDead()
    {
        // Mirror of PlayerDead for enemy codes 11 to 20, lowering totalECardActive. No code in
        // this class raises an enemy defence, so once flagged removed an enemy card stays removed
        // here.
        if (linkNumber == 11)
        {
            if (wm.enemyCardAVL1 == true)
            {
                if (wm.enemyPeopleDefence <= 0)
                {
                    wm.enemyCardAVL1 = false;
                    wm.enemyCardActive1 = false;
                    activeCard.SetActive(false);
                    // Runs once per enemy card for the same reason as in PlayerDead: the
                    // availability flag is cleared first.
                    wm.totalECardActive -= 1;
                }
            }
        }
        else if (linkNumber == 12)
        {
            if (wm.enemyCardAVL2 == true)
            {
                if (wm.enemySoldierDefence <= 0)
                {
                    wm.enemyCardAVL2 = false;
                    wm.enemyCardActive2 = false;
                    activeCard.SetActive(false);
                    wm.totalECardActive -= 1;
                }
            }
        }
        else if (linkNumber == 13)
        {
            if (wm.enemyCardAVL3 == true)
            {
                if (wm.enemyTankDefence <= 0)
                {
                    wm.enemyCardAVL3 = false;
                    wm.enemyCardActive3 = false;
                    activeCard.SetActive(false);
                    wm.totalECardActive -= 1;
                }
            }
        }
        else if (linkNumber == 14)
        {
            if (wm.enemyCardAVL4 == true)
            {
                if (wm.enemyBioDefence <= 0)
                {
                    wm.enemyCardAVL4 = false;
                    wm.enemyCardActive4 = false;
                    activeCard.SetActive(false);
                    wm.totalECardActive -= 1;
                }
            }
        }
        else if (linkNumber == 15)
        {
            if (wm.enemyCardAVL5 == true)
            {
                if (wm.enemyMissileDefence <= 0)
                {
                    wm.enemyCardAVL5 = false;
                    wm.enemyCardActive5 = false;
                    activeCard.SetActive(false);
                    wm.totalECardActive -= 1;
                }
            }
        }
        else if (linkNumber == 16)
        {
            if (wm.enemyCardAVL6 == true)
            {
                if (wm.enemyDroneDefence <= 0)
                {
                    wm.enemyCardAVL6 = false;
                    wm.enemyCardActive6 = false;
                    activeCard.SetActive(false);
                    wm.totalECardActive -= 1;
                }
            }
        }
        else if (linkNumber == 17)
        {
            if (wm.enemyCardAVL7 == true)
            {
                if (wm.enemyNuclearDefence <= 0)
                {
                    wm.enemyCardAVL7 = false;
                    wm.enemyCardActive7 = false;
                    activeCard.SetActive(false);
                    wm.totalECardActive -= 1;
                }
            }
        }
        else if (linkNumber == 18)
        {
            if (wm.enemyCardAVL8 == true)
            {
                if (wm.enemyMedicDefence <= 0)
                {
                    wm.enemyCardAVL8 = false;
                    wm.enemyCardActive8 = false;
                    activeCard.SetActive(false);
                    wm.totalECardActive -= 1;
                }
            }
        }
        else if (linkNumber == 19)
        {
            if (wm.enemyCardAVL9 == true)
            {
                if (wm.enemyJetDefence <= 0)
                {
                    wm.enemyCardAVL9 = false;
                    wm.enemyCardActive9 = false;
                    activeCard.SetActive(false);
                    wm.totalECardActive -= 1;
                }
            }
        }
        else if (linkNumber == 20)
        {
            if (wm.enemyCardAVL10 == true)
            {
                if (wm.enemyUnknownDefence <= 0)
                {
                    wm.enemyCardAVL10 = false;
                    wm.enemyCardActive10 = false;
                    activeCard.SetActive(false);
                    wm.totalECardActive -= 1;
                }
            }
        }
    }

    //Health and Attack Text
    public void HealthAndAttack()
    {
        // Chooses values from difflinkNumber rather than linkNumber because difflinkNumber keeps
        // player and enemy cards apart. string.Empty + value turns the number into text. Values
        // outside 1 to 25 leave both labels unchanged.
        if (difflinkNumber == 1)
        {
            attackText.text = string.Empty + wm.playerPeopleAttack;
            healthText.text = string.Empty + wm.playerPeopleDefence;
        }
        else if (difflinkNumber == 2)
        {
            attackText.text = string.Empty + wm.playerSoldierAttack;
            healthText.text = string.Empty + wm.playerSoldierDefence;
        }
        else if (difflinkNumber == 3)
        {
            attackText.text = string.Empty + wm.playerTankAttack;
            healthText.text = string.Empty + wm.playerTankDefence;
        }
        else if (difflinkNumber == 4)
        {
            attackText.text = string.Empty + wm.playerBioAttack;
            healthText.text = string.Empty + wm.playerBioDefence;
        }
        else if (difflinkNumber == 5)
        {
            attackText.text = string.Empty + wm.playerMissileAttack;
            healthText.text = string.Empty + wm.playerMissileDefence;
        }
        else if (difflinkNumber == 6)
        {
            attackText.text = string.Empty + wm.playerDroneAttack;
            healthText.text = string.Empty + wm.playerDroneDefence;
        }
        else if (difflinkNumber == 7)
        {
            attackText.text = string.Empty + wm.playerNuclearAttack;
            healthText.text = string.Empty + wm.playerNuclearDefence;
        }
        else if (difflinkNumber == 8)
        {
            attackText.text = string.Empty + wm.playerMedicAttack;
            healthText.text = string.Empty + wm.playerMedicDefence;
        }
        else if (difflinkNumber == 9)
        {
            attackText.text = string.Empty + wm.playerJetAttack;
            healthText.text = string.Empty + wm.playerJetDefence;
        }
        else if (difflinkNumber == 10)
        {
            attackText.text = string.Empty + wm.playerUnknownAttack;
            healthText.text = string.Empty + wm.playerUnknownDefence;
        }
        else if (difflinkNumber == 11)
        {
            // The five extra cards have only an attack value, so their health label is never
            // written here.
            attackText.text = string.Empty + wm.playerExtra1Attack;
        }
        else if (difflinkNumber == 12)
        {
            attackText.text = string.Empty + wm.playerExtra2Attack;
        }
        else if (difflinkNumber == 13)
        {
            attackText.text = string.Empty + wm.playerExtra3Attack;
        }
        else if (difflinkNumber == 14)
        {
            attackText.text = string.Empty + wm.playerExtra4Attack;
        }
        else if (difflinkNumber == 15)
        {
            attackText.text = string.Empty + wm.playerExtra5Attack;
        }
        else if (difflinkNumber == 16)
        {
            // Enemy cards 16 to 25 show enemy values, which only fall as attacks, lingering damage
            // and the first extra card hit them.
            attackText.text = string.Empty + wm.enemyPeopleAttack;
            healthText.text = string.Empty + wm.enemyPeopleDefence;
        }
        else if (difflinkNumber == 17)
        {
            attackText.text = string.Empty + wm.enemySoldierAttack;
            healthText.text = string.Empty + wm.enemySoldierDefence;
        }
        else if (difflinkNumber == 18)
        {
            attackText.text = string.Empty + wm.enemyTankAttack;
            healthText.text = string.Empty + wm.enemyTankDefence;
        }
        else if (difflinkNumber == 19)
        {
            attackText.text = string.Empty + wm.enemyBioAttack;
            healthText.text = string.Empty + wm.enemyBioDefence;
        }
        else if (difflinkNumber == 20)
        {
            attackText.text = string.Empty + wm.enemyMissileAttack;
            healthText.text = string.Empty + wm.enemyMissileDefence;
        }
        else if (difflinkNumber == 21)
        {
            attackText.text = string.Empty + wm.enemyDroneAttack;
            healthText.text = string.Empty + wm.enemyDroneDefence;
        }
        else if (difflinkNumber == 22)
        {
            attackText.text = string.Empty + wm.enemyNuclearAttack;
            healthText.text = string.Empty + wm.enemyNuclearDefence;
        }
        else if (difflinkNumber == 23)
        {
            attackText.text = string.Empty + wm.enemyMedicAttack;
            healthText.text = string.Empty + wm.enemyMedicDefence;
        }
        else if (difflinkNumber == 24)
        {
            attackText.text = string.Empty + wm.enemyJetAttack;
            healthText.text = string.Empty + wm.enemyJetDefence;
        }
        else if (difflinkNumber == 25)
        {
            attackText.text = string.Empty + wm.enemyUnknownAttack;
            healthText.text = string.Empty + wm.enemyUnknownDefence;
        }
    }
}
