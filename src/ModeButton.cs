/*
 * Switches the game between field play, boss raid, potion tower, equipment tower and two battle
 * modes, and keeps the mode buttons in step with DataManager.Instance.ModeNumber. Update reads
 * ModeNumber every frame and shows the matching entry of ModeButton_OB, with the sacrifice buttons
 * only in field mode. Entry methods share one sequence: stop GameManager's coroutines, reset its
 * four *_CoOn fields, set ModeNumber to 99 and call Clear, then set the new mode, recompute stats,
 * refill HP and start that mode on GameManager. Mode_Panel_Button stores the chosen mode in
 * TicketNumeber, and Ticket_Button reads it later to pick the entry method.
 */
using UnityEngine;
using UnityEngine.UI;

public class ModeButton : MonoBehaviour
{
    /// <summary>
    /// This needs at least four entries, because Update indexes 0 to 3 and shows only the one that
    /// matches ModeNumber.
    /// </summary>
    public GameObject[] ModeButton_OB;
    /// <summary>
    /// It is shown only in the field layout (ModeNumber 0 or any unlisted value); Sac_OB also needs
    /// player_die to be false.
    /// </summary>
    public GameObject AutoSac_OB;
    public GameObject Sac_OB;

    public GameObject BossReidTopView;
    public GameObject BossReidBG;

    public GameObject PortionTop_TopView;
    public GameObject PortionTopBG;
    public GameObject PortionTopDown_Panel;

    public GameObject JangbiTop_TopView;
    public GameObject JangbiTopBG;
    public GameObject JangbiTopDown_Panel;

    public GameObject Battle_Result_Panel;
    public GameObject AutoButton1;
    public GameObject AutoBossMode;

    public GameObject player;

    public GameObject Mode_Panel;

    public Text ModeTitle_Text;
    public Text Mode_Text;
    public Text ModeReward_Text;
    public Text ModeTicket_Text;
    /// <summary>
    /// Holds the mode chosen in the open panel (1 to 3), or 0 after the panel closes; Ticket_Button
    /// dispatches on it.
    /// </summary>
    public int TicketNumeber;

    /// <summary>
    /// The five battle objects below are shown by BasicBattleMode and JangbiBattleMode and hidden
    /// by fieldReid_Button, while BG_UI goes the other way.
    /// </summary>
    public GameObject Battle_BG;            //바탕
    public GameObject BG_UI;                //바탕 UI
    public GameObject Battle_UI;            //배틀 UI
    public GameObject Battle_Buttom_Panel;  //Battle_Panel
    public GameObject Battle_Player;        //player

    private void Update()
    {
        // ModeNumber 99, which is left set while a battle mode runs, falls to default and gets the
        // field layout: button 0 and AutoSac_OB shown.
        switch (DataManager.Instance.ModeNumber)
        {
            case 0:
                ModeButton_OB[0].SetActive(true);
                ModeButton_OB[1].SetActive(false);
                ModeButton_OB[2].SetActive(false);
                ModeButton_OB[3].SetActive(false);
                AutoSac_OB.SetActive(true);

                // In the field, the sacrifice button is offered only while the player is alive.
                if (DataManager.Instance.player_die == false)
                {
                    Sac_OB.SetActive(true);
                }
                else
                {
                    Sac_OB.SetActive(false);
                }
                break;
            case 1:
                ModeButton_OB[0].SetActive(false);
                ModeButton_OB[1].SetActive(true);
                ModeButton_OB[2].SetActive(false);
                ModeButton_OB[3].SetActive(false);
                AutoSac_OB.SetActive(false);
                Sac_OB.SetActive(false);
                break;
            case 2:
                ModeButton_OB[0].SetActive(false);
                ModeButton_OB[1].SetActive(false);
                ModeButton_OB[2].SetActive(true);
                ModeButton_OB[3].SetActive(false);
                AutoSac_OB.SetActive(false);
                Sac_OB.SetActive(false);
                break;
            case 3:
                ModeButton_OB[0].SetActive(false);
                ModeButton_OB[1].SetActive(false);
                ModeButton_OB[2].SetActive(false);
                ModeButton_OB[3].SetActive(true);
                AutoSac_OB.SetActive(false);
                Sac_OB.SetActive(false);
                break;
            // Mode 4 hides every mode button and both sacrifice buttons.
            case 4:
                ModeButton_OB[0].SetActive(false);
                ModeButton_OB[1].SetActive(false);
                ModeButton_OB[2].SetActive(false);
                ModeButton_OB[3].SetActive(false);
                AutoSac_OB.SetActive(false);
                Sac_OB.SetActive(false);
                break;
            default:
                ModeButton_OB[0].SetActive(true);
                ModeButton_OB[1].SetActive(false);
                ModeButton_OB[2].SetActive(false);
                ModeButton_OB[3].SetActive(false);
                AutoSac_OB.SetActive(true);

                if (DataManager.Instance.player_die == false)
                {
                    Sac_OB.SetActive(true);
                }
                else
                {
                    Sac_OB.SetActive(false);
                }
                break;
        }
    }

    /// <summary>
    /// Toggles the mode info panel; mode picks the text and ticket count (1 boss, 2 potion tower, 3
    /// equipment tower) and is kept in TicketNumeber for Ticket_Button.
    /// </summary>
    public void Mode_Panel_Button(int mode)
    {
        SoundManager.Instance.PlaySound("button");

        // Opening stores the mode. A second press with any argument closes the panel and resets
        // TicketNumeber to 0, so Ticket_Button has nothing to enter.
        if (Mode_Panel.activeSelf == false)
        {
            // Any other mode still opens the panel with the previous texts, and Ticket_Button will
            // then do nothing.
            TicketNumeber = mode;

            switch (mode)
            {
                case 1:                     //1
                    ModeTitle_Text.text = "Boss battle";
                    Mode_Text.text = "I do not die, I only deal with the boss.\n(I escape just before I die.)";
                    ModeReward_Text.text = "Tickets for Potion Tower\nTickets for equipment tower\nVarious equipments";
                    // n0 prints the count with group separators and no decimals, for example 1234
                    // as 1,234 under an English culture.
                    ModeTicket_Text.text = DataManager.Instance.bossRiedTicket.ToString("n0");
                    break;

                case 2:                     //2
                    ModeTitle_Text.text = "Potion Tower";
                    Mode_Text.text = "Potion Buff Up the Roman Tower.\n(I escape just before I die.)";
                    ModeReward_Text.text = "Gold\nEnchant Rune";
                    ModeTicket_Text.text = DataManager.Instance.portionTopTicket.ToString("n0");
                    break;

                case 3:                     //3
                    ModeTitle_Text.text = "Equipment Tower";
                    Mode_Text.text = "Only climb the tower with the power of the equipment.\n(I escape just before I die.)";
                    ModeReward_Text.text = "Gold\nVarious potions";
                    ModeTicket_Text.text = DataManager.Instance.jangbiTopTicket.ToString("n0");
                    break;
            }

            Mode_Panel.SetActive(true);
        }
        else
        {
            Mode_Panel.SetActive(false);
            TicketNumeber = 0;
        }
    }

    public void Battle_Button()
    {
        // It changes no mode or object and only shows a message box.
        DataManager.Instance.MessageBox("Preparing to update ...");
    }

    public void Ticket_Button()
    {
        SoundManager.Instance.PlaySound("button");
        // The entry methods called here do their own ticket and mode checks and close Mode_Panel,
        // so 0 or any other value does nothing.
        switch (TicketNumeber)
        {
            case 1:             //입장                 
                BossReid_Button();
                break;

            case 2:             //입장
                PortionTop_Button();
                break;

            case 3:             //입장
                JangbiTop_Button();
                break;
        }
    }

    public void fieldReid_Button()
    {            
        SoundManager.Instance.PlaySound("button");

        // If the player is already in field mode (0), only a notice is shown. Any other value,
        // including the 99 left by the battle modes, returns to the field.
        if (DataManager.Instance.ModeNumber != 0)
        {
            player.GetComponent<PlayerMoveNew>().Attack_Start();
            // StopAllCoroutines leaves the four *_CoOn fields as they are, so they are reset one
            // by one after it.
            this.gameObject.GetComponent<GameManager>().StopAllCoroutines();

            this.gameObject.GetComponent<GameManager>().BossReid_CoOn = false;           //레이드 코루틴 
            this.gameObject.GetComponent<GameManager>().EnemyStart_CoOn = false;        //필드 코루틴 
            this.gameObject.GetComponent<GameManager>().PortionTop_CoOn = false;        //포션탑 코루틴
            this.gameObject.GetComponent<GameManager>().JangbiTop_CoOn = false;         //장비탑 코루틴

           

            // This undoes what BasicBattleMode and JangbiBattleMode turn on, and brings BG_UI
            // back.
            Battle_BG.SetActive(false);
            Battle_UI.SetActive(false);
            Battle_Buttom_Panel.SetActive(false);
            Battle_Player.SetActive(false);
            Battle_Result_Panel.SetActive(false);

            BG_UI.SetActive(true);

            // Setting bt_modeNumber to 0 and stopping BattleManager's coroutines ends any
            // battle-mode run before the field restarts.
            BattleManager.Instance.bt_modeNumber = 0;
            player.transform.position = new Vector3(-2, 2.5f, 0);
            BattleManager.Instance.StopAllCoroutines();
            // ModeNumber stays at 99 while Clear runs, and is set to 0 only after the raid and
            // tower views are hidden.
            DataManager.Instance.ModeNumber = 99;
            this.gameObject.GetComponent<GameManager>().Clear();
            BossReidTopView.SetActive(false);
            BossReidBG.SetActive(false);
            PortionTop_TopView.SetActive(false);
            PortionTopBG.SetActive(false);
            PortionTopDown_Panel.SetActive(false);
            JangbiTop_TopView.SetActive(false);
            JangbiTopBG.SetActive(false);
            JangbiTopDown_Panel.SetActive(false);
            // The field keeps the auto button but hides the raid-only AutoBossMode object.
            AutoButton1.SetActive(true);
            AutoBossMode.SetActive(false);
            DataManager.Instance.ModeNumber = 0;
            // Stats are recomputed before HP is refilled, so playerCurrent_hp takes the new
            // max_hp; every entry method uses this order.
            DataManager.Instance.StatCalculation();
            DataManager.Instance.playerCurrent_hp = DataManager.Instance.max_hp;
            // GameStart runs last, after ModeNumber, stats and HP are set.
            gameObject.GetComponent<GameManager>().GameStart();
        }
        else
        {
            DataManager.Instance.InfoMessage("Field Battle mode.");
        }
    }

    public void BossReid_Button()
    {
        SoundManager.Instance.PlaySound("button");
        Mode_Panel.SetActive(false);

        // The ticket is checked here but spent only after both checks pass. With 0 tickets,
        // nothing is stopped or cleared.
        if (DataManager.Instance.bossRiedTicket >= 1)
        {
            // Re-entering the running raid, or entering while the player is dead, shows a notice
            // and keeps the ticket.
            if (DataManager.Instance.ModeNumber != 1 && DataManager.Instance.player_die == false)
            {
                // Time is frozen for the whole switch and then set to playSpeed, not back to its
                // earlier value; the towers skip this pause.
                Time.timeScale = 0; //시간 멈춤
                this.gameObject.GetComponent<GameManager>().StopAllCoroutines();

                this.gameObject.GetComponent<GameManager>().BossReid_CoOn = false;           //레이드 코루틴 
                this.gameObject.GetComponent<GameManager>().EnemyStart_CoOn = false;        //필드 코루틴 
                this.gameObject.GetComponent<GameManager>().PortionTop_CoOn = false;        //포션탑 코루틴
                this.gameObject.GetComponent<GameManager>().JangbiTop_CoOn = false;         //장비탑 코루틴

                DataManager.Instance.ModeNumber = 99;
                this.gameObject.GetComponent<GameManager>().Clear();

                // Exactly one ticket is spent per successful entry.
                DataManager.Instance.bossRiedTicket--;                

                BossReidTopView.SetActive(true);
                BossReidBG.SetActive(true);
                // Unlike the towers, the raid shows both AutoButton1 and AutoBossMode.
                AutoButton1.SetActive(true);
                AutoBossMode.SetActive(true);

                DataManager.Instance.ModeNumber = 1;
                DataManager.Instance.StatCalculation();
                DataManager.Instance.playerCurrent_hp = DataManager.Instance.max_hp;
                // BossReidStart runs while timeScale is still 0; time resumes only after it
                // returns.
                gameObject.GetComponent<GameManager>().BossReidStart();

                Time.timeScale = DataManager.Instance.playSpeed;   //시간 다시 돌림

            }
            else
            {
                DataManager.Instance.InfoMessage("Boss Battle mode.");
            }

        }
        else
        {
            DataManager.Instance.MessageBox("There is no admission ticket.");
        }


    }

    public void PortionTop_Button()
    {
        SoundManager.Instance.PlaySound("button");
        Mode_Panel.SetActive(false);
        // Same checks and order as BossReid_Button, but without pausing Time.timeScale; a failed
        // check keeps the ticket.
        if (DataManager.Instance.portionTopTicket >= 1)
        {
            if (DataManager.Instance.ModeNumber != 2 && DataManager.Instance.player_die == false)
            {
                this.gameObject.GetComponent<GameManager>().StopAllCoroutines();

                this.gameObject.GetComponent<GameManager>().BossReid_CoOn = false;           //레이드 코루틴 
                this.gameObject.GetComponent<GameManager>().EnemyStart_CoOn = false;        //필드 코루틴 
                this.gameObject.GetComponent<GameManager>().PortionTop_CoOn = false;        //포션탑 코루틴
                this.gameObject.GetComponent<GameManager>().JangbiTop_CoOn = false;         //장비탑 코루틴

                DataManager.Instance.ModeNumber = 99;
                this.gameObject.GetComponent<GameManager>().Clear();


                DataManager.Instance.portionTopTicket--;

                PortionTop_TopView.SetActive(true);
                PortionTopBG.SetActive(true);
                PortionTopDown_Panel.SetActive(true);
                // Both auto objects are hidden in the potion tower.
                AutoButton1.SetActive(false);
                AutoBossMode.SetActive(false);

                DataManager.Instance.ModeNumber = 2;
                DataManager.Instance.StatCalculation();
                DataManager.Instance.playerCurrent_hp = DataManager.Instance.max_hp;
                gameObject.GetComponent<GameManager>().PortionTop_Start();

            }
            else
            {
                DataManager.Instance.InfoMessage("Potion Tower is in progress.");                
            }

        }
        else
        {
            DataManager.Instance.MessageBox("There is no admission ticket.");
        }
    }

    public void JangbiTop_Button()
    {
        SoundManager.Instance.PlaySound("button");
        Mode_Panel.SetActive(false);
        // Mirrors PortionTop_Button with jangbiTopTicket, mode 3 and the equipment tower objects.
        if (DataManager.Instance.jangbiTopTicket >= 1)
        {
            if (DataManager.Instance.ModeNumber != 3 && DataManager.Instance.player_die == false)
            {
                this.gameObject.GetComponent<GameManager>().StopAllCoroutines();

                this.gameObject.GetComponent<GameManager>().BossReid_CoOn = false;           //레이드 코루틴 
                this.gameObject.GetComponent<GameManager>().EnemyStart_CoOn = false;        //필드 코루틴 
                this.gameObject.GetComponent<GameManager>().PortionTop_CoOn = false;        //포션탑 코루틴
                this.gameObject.GetComponent<GameManager>().JangbiTop_CoOn = false;         //장비탑 코루틴

                DataManager.Instance.ModeNumber = 99;
                this.gameObject.GetComponent<GameManager>().Clear();


                DataManager.Instance.jangbiTopTicket--;

                JangbiTop_TopView.SetActive(true);
                JangbiTopBG.SetActive(true);
                JangbiTopDown_Panel.SetActive(true);
                // As in the potion tower, both auto objects are hidden here.
                AutoButton1.SetActive(false);
                AutoBossMode.SetActive(false);

                DataManager.Instance.ModeNumber = 3;
                DataManager.Instance.StatCalculation();
                DataManager.Instance.playerCurrent_hp = DataManager.Instance.max_hp;
                gameObject.GetComponent<GameManager>().JangbiTop_Start();
            }
            else
            {
                DataManager.Instance.InfoMessage("Tower of equipment is in progress.");
            }

        }
        else
        {
            DataManager.Instance.MessageBox("There is no admission ticket.");
        }
    }

    /// <summary>
    /// The raid's auto entry: on, a death in the raid re-enters it while tickets last.
    /// </summary>
    public void AutoBossMode_Button()
    {
        SoundManager.Instance.PlaySound("button");
        // Any value other than 0 counts as on, so a press sets it to 0.
        if (DataManager.Instance.AutoBossMode == 0)
        {
            DataManager.Instance.AutoBossMode = 1;
        }
        else
        {
            DataManager.Instance.AutoBossMode = 0;
        }
    }

    /// <summary>
    /// Enters a battle mode driven through BattleManager. The GameManager mode is stopped and
    /// cleared, and ModeNumber stays 99, so Update shows the field layout and fieldReid_Button
    /// accepts a return.
    /// </summary>
    public void BasicBattleMode()
    {
        SoundManager.Instance.PlaySound("button");
        // Unlike the raid and towers, no ticket or player_die check applies here.
        this.gameObject.GetComponent<GameManager>().StopAllCoroutines();

        this.gameObject.GetComponent<GameManager>().BossReid_CoOn = false;           //레이드 코루틴 
        this.gameObject.GetComponent<GameManager>().EnemyStart_CoOn = false;        //필드 코루틴 
        this.gameObject.GetComponent<GameManager>().PortionTop_CoOn = false;        //포션탑 코루틴
        this.gameObject.GetComponent<GameManager>().JangbiTop_CoOn = false;         //장비탑 코루틴

        DataManager.Instance.ModeNumber = 99;
        this.gameObject.GetComponent<GameManager>().Clear();

        BG_UI.SetActive(false);
        // The field player is moved to (300, 300, 0) and Battle_Player is shown; fieldReid_Button
        // puts the field player back at (-2, 2.5, 0).
        player.transform.position = new Vector3(300, 300, 0);
        this.gameObject.GetComponent<ViewManager>().BattleWindows_Button();

        Battle_BG.SetActive(true);                                  //바탕
        Battle_UI.SetActive(true);                                  //배틀 UI
        Battle_Buttom_Panel.SetActive(true);                        //Battle_Panel 
        Battle_Player.SetActive(true);                              //player        

        // bt_modeNumber is set before Battle_Setting is called; fieldReid_Button resets it to 0.
        BattleManager.Instance.bt_modeNumber = 1;
        BattleManager.Instance.Battle_Setting();
    }

    /// <summary>
    /// Same steps and order as BasicBattleMode.
    /// </summary>
    public void JangbiBattleMode()
    {
        SoundManager.Instance.PlaySound("button");
        this.gameObject.GetComponent<GameManager>().StopAllCoroutines();

        this.gameObject.GetComponent<GameManager>().BossReid_CoOn = false;           //레이드 코루틴 
        this.gameObject.GetComponent<GameManager>().EnemyStart_CoOn = false;        //필드 코루틴 
        this.gameObject.GetComponent<GameManager>().PortionTop_CoOn = false;        //포션탑 코루틴
        this.gameObject.GetComponent<GameManager>().JangbiTop_CoOn = false;         //장비탑 코루틴

        DataManager.Instance.ModeNumber = 99;
        this.gameObject.GetComponent<GameManager>().Clear();

        BG_UI.SetActive(false);
        player.transform.position = new Vector3(300, 300, 0);
        this.gameObject.GetComponent<ViewManager>().BattleWindows_Button();

        Battle_BG.SetActive(true);                                  //바탕
        Battle_UI.SetActive(true);                                  //배틀 UI
        Battle_Buttom_Panel.SetActive(true);                        //Battle_Panel 
        Battle_Player.SetActive(true);                              //player     

        // This value, 2 instead of 1, is the only difference from BasicBattleMode.
        BattleManager.Instance.bt_modeNumber = 2;
        BattleManager.Instance.Battle_Setting();
    }

}
