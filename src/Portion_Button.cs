/*
 * Drives the potion panel each frame from DataManager's potion stocks and buff values, and handles
 * the panel's buttons. There are seven potion slots in small, normal and large tiers. Slot 0 heals
 * at once, while slots 1 to 6 each start a timed buff whose remaining seconds sit in time and
 * timeMax. Update redraws counts, clears every timer on death, top-die or mode 3, and expires
 * buffs whose timer ran out; with auto-potion on, it then drinks through the same S_, N_ and
 * L_portion_Button methods a player taps. Each drink and expiry ends in
 * DataManager.StatCalculation, and the exchange buttons turn five of one tier into one of the
 * next.
 */
using UnityEngine;
using UnityEngine.UI;

public class Portion_Button : MonoBehaviour {

    public GameObject PortionEffect;

    public Text AutoPortionButtonText;

    /// <summary>
    /// Indexed by potion slot 0 to 6, like every array below; all seven entries must be assigned,
    /// because Update touches every index every frame.
    /// </summary>
    public Text[] S_portionCountText = new Text[7];
    public Text[] N_portionCountText = new Text[7];
    public Text[] L_portionCountText = new Text[7];
    /// <summary>
    /// Radial timer for each slot; Update sets its fillAmount to the share of the buff that
    /// remains.
    /// </summary>
    public Image[] portionCountImage = new Image[7];

    /// <summary>
    /// Active-buff markers; at most one of the three tiers shows per slot, because each drink turns
    /// the other two tiers' markers off.
    /// </summary>
    public GameObject[] S_portionBuffVIew = new GameObject[7];
    public GameObject[] N_portionBuffVIew = new GameObject[7];
    public GameObject[] L_portionBuffVIew = new GameObject[7];

    /// <summary>
    /// Each is shown while the matching tier's stock for that slot is zero, and hidden otherwise.
    /// </summary>
    public GameObject[] B_S_portionBuffVIew = new GameObject[7];
    public GameObject[] B_N_portionBuffVIew = new GameObject[7];
    public GameObject[] B_L_portionBuffVIew = new GameObject[7];

    /// <summary>
    /// Seconds left on each slot's buff and the length it started with; slot 0 never gets a timer,
    /// because healing is instant.
    /// </summary>
    public float[] time = new float[7];
    public float[] timeMax = new float[7];
    
    void Update()
    {
        if (DataManager.Instance.AutoPortionOn == true)
        {

            AutoPortionButtonText.text = "ON";
        }
        else
        {

            AutoPortionButtonText.text = "AUTO\nPotion";
        }

        for (int i = 0; i < 7; i++)
        {

            // The n0 format groups thousands with no decimals, e.g. 12345 shows as 12,345 under a
            // culture that uses commas.
            S_portionCountText[i].text = string.Format("{0:n0}", DataManager.Instance.S_Portion[i]);
            N_portionCountText[i].text = string.Format("{0:n0}", DataManager.Instance.N_Portion[i]);
            L_portionCountText[i].text = string.Format("{0:n0}", DataManager.Instance.L_Portion[i]);


            if (DataManager.Instance.S_Portion[i] == 0)
            {

                B_S_portionBuffVIew[i].SetActive(true);
            }
            else
            {

                B_S_portionBuffVIew[i].SetActive(false);
            }

            if (DataManager.Instance.N_Portion[i] == 0)
            {

                B_N_portionBuffVIew[i].SetActive(true);
            }
            else
            {

                B_N_portionBuffVIew[i].SetActive(false);
            }

            if (DataManager.Instance.L_Portion[i] == 0)
            {

                B_L_portionBuffVIew[i].SetActive(true);
            }
            else
            {

                B_L_portionBuffVIew[i].SetActive(false);
            }



            // Zeroing time here, before the expiry loop below, means that loop strips these buffs
            // in the same frame instead of one frame later.
            if (DataManager.Instance.player_die == true)
            {

                time[i] = 0f;
                timeMax[i] = 0f;
                portionCountImage[i].fillAmount = 0f;
            }
            else if (DataManager.Instance.player_TopDie == true)
            {

                time[i] = 0f;
                timeMax[i] = 0f;
                portionCountImage[i].fillAmount = 0f;
            }
            else if (DataManager.Instance.ModeNumber == 3)
            {

                time[i] = 0f;
                timeMax[i] = 0f;
                portionCountImage[i].fillAmount = 0f;
            }
        }


        for (int i = 0; i < 7; i++)
        {

            // Example: a 15 s buff after 6 s has time 9 and timeMax 15, so the bar shows 0.6; time
            // then drops by the frame's seconds.
            if (time[i] > 0)
            {

                portionCountImage[i].fillAmount = time[i] / timeMax[i];


                time[i] -= Time.deltaTime * 1f;
            }
            else
            {

                // Expired or never started: hide the markers and zero that slot's buff field. This
                // runs again on every frame while the timer stays at or below zero, and always for
                // slot 0.
                S_portionBuffVIew[i].SetActive(false);
                N_portionBuffVIew[i].SetActive(false);
                L_portionBuffVIew[i].SetActive(false);

                switch (i)
                {

                    // Slot 0 holds no lasting buff, so there is nothing to clear.
                    case 0:
                        break;

                    case 1:
                        DataManager.Instance.PortionAttack = 0f;
                        break;

                    case 2:
                        DataManager.Instance.PortionDefense = 0f;
                        break;

                    case 3:
                        DataManager.Instance.PortionMiss = 0f;
                        break;

                    case 4:
                        DataManager.Instance.PortionCritical_per = 0f;
                        break;

                    case 5:
                        DataManager.Instance.PortionAttackSpeed = 0f;
                        break;

                    case 6:
                        DataManager.Instance.PortionHp = 0f;
                        break;
                }
                DataManager.Instance.StatCalculation();
            }
        }

        if (DataManager.Instance.AutoPortionOn == true)
        {

            if (!DataManager.Instance.player_die && !DataManager.Instance.player_TopDie && DataManager.Instance.ModeNumber != 3)
            {

                // Buff slots only. A slot is refilled once its timer has run out, preferring the
                // large tier, then normal, then small; each call also plays the button sound.
                for (int i = 1; i < 7; i++)
                {

                    if (time[i] <= 0f)
                    {

                        if (DataManager.Instance.L_Portion[i] >= 1)
                        {

                            L_portion_Button(i);
                        }
                        else if (DataManager.Instance.N_Portion[i] >= 1)
                        {

                            N_portion_Button(i);
                        }
                        else if (DataManager.Instance.S_Portion[i] >= 1)
                        {

                            S_portion_Button(i);
                        }
                    }
                }

                // Healing goes by HP share. At or below half of max_hp a large potion is drunk, or
                // else a normal one; above half and up to three quarters only a small one. Example
                // with max_hp 1000: 400 drinks large, 700 drinks small, 800 drinks none. No timer
                // gates slot 0, so this can drink again on the next frame while HP stays low.
                if (DataManager.Instance.playerCurrent_hp <= DataManager.Instance.max_hp * 0.5f)
                {

                    if (DataManager.Instance.L_Portion[0] >= 1)
                    {

                        L_portion_Button(0);
                    }
                    else if (DataManager.Instance.N_Portion[0] >= 1)
                    {

                        N_portion_Button(0);
                    }
                }
                else if (DataManager.Instance.playerCurrent_hp <= DataManager.Instance.max_hp * 0.75f)
                {

                    if (DataManager.Instance.S_Portion[0] >= 1)
                    {

                        S_portion_Button(0);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Drinks one small potion of the given kind; the sound plays even when stock is empty and nothing
    /// else happens.
    /// </summary>
    public void S_portion_Button(int kind)
    {

        SoundManager.Instance.PlaySound("button");

        // This stock check guards the decrement in every case below, so a count never goes below
        // zero here.
        if (DataManager.Instance.S_Portion[kind] >= 1)
        {

            DataManager.Instance.totalUsePortion += 1;

            Portion_Effect_Start();

            if (kind != 0)
            {

                // Unity's integer Random.Range excludes its upper bound, so the buff lasts 10 to
                // 20 whole seconds. timeMax keeps the starting value for the fill bar. A new drink
                // overwrites any running timer and hides the other tiers' markers.
                time[kind] = Random.Range(10, 21);
                timeMax[kind] = time[kind];

                S_portionBuffVIew[kind].SetActive(true);
                N_portionBuffVIew[kind].SetActive(false);
                L_portionBuffVIew[kind].SetActive(false);
            }

            switch (kind)
            {

                case 0:
                    DataManager.Instance.S_Portion[kind] -= 1;
                    // Heals 10% to 30% of max_hp, since the float Random.Range includes both
                    // bounds, then caps at max_hp; e.g. max_hp 500 heals 50 to 150.
                    DataManager.Instance.playerCurrent_hp += DataManager.Instance.max_hp * Random.Range(0.1f, 0.3f);
                    if (DataManager.Instance.playerCurrent_hp > DataManager.Instance.max_hp)
                    {

                        DataManager.Instance.playerCurrent_hp = DataManager.Instance.max_hp;
                    }
                    break;

                case 1:
                    DataManager.Instance.S_Portion[kind] -= 1;
                    // The integer range gives 1 or 2 times playerLevel, so level 10 gives 10 or
                    // 20. The value replaces any earlier potion's value rather than adding to it.
                    DataManager.Instance.PortionAttack = DataManager.Instance.playerLevel * Random.Range(1, 3);
                    break;

                case 2:
                    DataManager.Instance.S_Portion[kind] -= 1;
                    DataManager.Instance.PortionDefense = DataManager.Instance.playerLevel * Random.Range(1, 3);
                    break;

                case 3:
                    DataManager.Instance.S_Portion[kind] -= 1;
                    DataManager.Instance.PortionMiss = DataManager.Instance.playerLevel * Random.Range(1, 3);
                    break;

                case 4:
                    DataManager.Instance.S_Portion[kind] -= 1;
                    DataManager.Instance.PortionCritical_per = DataManager.Instance.playerLevel * Random.Range(1, 3);
                    break;

                case 5:
                    DataManager.Instance.S_Portion[kind] -= 1;
                    // A fixed value that does not depend on level; the larger tiers set -0.15 and
                    // -0.2.
                    DataManager.Instance.PortionAttackSpeed = -0.1f;
                    break;

                case 6:
                    DataManager.Instance.S_Portion[kind] -= 1;
                    // Scales playerMax_hp by 1.0 to 1.3; this is a different field from the max_hp
                    // that slot 0 heals against.
                    DataManager.Instance.PortionHp = DataManager.Instance.playerMax_hp * Random.Range(1.0f, 1.3f);
                    break;

            }

            // Recomputes derived stats now that a buff field or HP has changed.
            DataManager.Instance.StatCalculation();
        }
    }

    /// <summary>
    /// Same flow as S_portion_Button with stronger rolls: heals 40% to 60% of max_hp, buffs of 4 to
    /// 6 times playerLevel, attack speed -0.15 and an HP factor of 1.4 to 1.7.
    /// </summary>
    public void N_portion_Button(int kind)
    {

        SoundManager.Instance.PlaySound("button");

        if (DataManager.Instance.N_Portion[kind] >= 1)
        {

            DataManager.Instance.totalUsePortion += 1;

            Portion_Effect_Start();

            if (kind != 0)
            {

                time[kind] = Random.Range(10, 21);
                timeMax[kind] = time[kind];

                N_portionBuffVIew[kind].SetActive(true);
                S_portionBuffVIew[kind].SetActive(false);
                L_portionBuffVIew[kind].SetActive(false);
            }

            switch (kind)
            {

                case 0:
                    DataManager.Instance.N_Portion[kind] -= 1;
                    DataManager.Instance.playerCurrent_hp += DataManager.Instance.max_hp * Random.Range(0.4f, 0.6f);
                    if (DataManager.Instance.playerCurrent_hp > DataManager.Instance.max_hp)
                    {

                        DataManager.Instance.playerCurrent_hp = DataManager.Instance.max_hp;
                    }
                    break;

                case 1:
                    DataManager.Instance.N_Portion[kind] -= 1;
                    // The integer range is 4 to 6, so level 10 gives 40, 50 or 60.
                    DataManager.Instance.PortionAttack = DataManager.Instance.playerLevel * Random.Range(4, 7);
                    break;

                case 2:
                    DataManager.Instance.N_Portion[kind] -= 1;
                    DataManager.Instance.PortionDefense = DataManager.Instance.playerLevel * Random.Range(4, 7);
                    break;

                case 3:
                    DataManager.Instance.N_Portion[kind] -= 1;
                    DataManager.Instance.PortionMiss = DataManager.Instance.playerLevel * Random.Range(4, 7);
                    break;

                case 4:
                    DataManager.Instance.N_Portion[kind] -= 1;
                    DataManager.Instance.PortionCritical_per = DataManager.Instance.playerLevel * Random.Range(4, 7);
                    break;

                case 5:
                    DataManager.Instance.N_Portion[kind] -= 1;
                    DataManager.Instance.PortionAttackSpeed = -0.15f;
                    break;

                case 6:
                    DataManager.Instance.N_Portion[kind] -= 1;
                    DataManager.Instance.PortionHp = DataManager.Instance.playerMax_hp * Random.Range(1.4f, 1.7f);
                    break;
            }

            DataManager.Instance.StatCalculation();
        }
    }

    /// <summary>
    /// Same flow with the strongest rolls: heals 70% to 100% of max_hp, buffs of 8 or 9 times
    /// playerLevel, attack speed -0.2 and an HP factor of 1.7 to 2.
    /// </summary>
    public void L_portion_Button(int kind)
    {

        SoundManager.Instance.PlaySound("button");

        if (DataManager.Instance.L_Portion[kind] >= 1)
        {

            DataManager.Instance.totalUsePortion += 1;

            Portion_Effect_Start();

            if (kind != 0)
            {

                time[kind] = Random.Range(10, 21);
                timeMax[kind] = time[kind];

                L_portionBuffVIew[kind].SetActive(true);
                S_portionBuffVIew[kind].SetActive(false);
                N_portionBuffVIew[kind].SetActive(false);
            }

            switch (kind)
            {

                case 0:
                    DataManager.Instance.L_Portion[kind] -= 1;
                    DataManager.Instance.playerCurrent_hp += DataManager.Instance.max_hp * Random.Range(0.7f, 1.0f);
                    if (DataManager.Instance.playerCurrent_hp > DataManager.Instance.max_hp)
                    {

                        DataManager.Instance.playerCurrent_hp = DataManager.Instance.max_hp;
                    }
                    break;

                case 1:
                    DataManager.Instance.L_Portion[kind] -= 1;
                    // The upper bound 10 is excluded, so only 8 or 9 times playerLevel.
                    DataManager.Instance.PortionAttack = DataManager.Instance.playerLevel * Random.Range(8, 10);
                    break;

                case 2:
                    DataManager.Instance.L_Portion[kind] -= 1;
                    DataManager.Instance.PortionDefense = DataManager.Instance.playerLevel * Random.Range(8, 10);
                    break;

                case 3:
                    DataManager.Instance.L_Portion[kind] -= 1;
                    DataManager.Instance.PortionMiss = DataManager.Instance.playerLevel * Random.Range(8, 10);
                    break;

                case 4:
                    DataManager.Instance.L_Portion[kind] -= 1;
                    DataManager.Instance.PortionCritical_per = DataManager.Instance.playerLevel * Random.Range(8, 10);
                    break;

                case 5:
                    DataManager.Instance.L_Portion[kind] -= 1;
                    DataManager.Instance.PortionAttackSpeed = -0.2f;
                    break;

                case 6:
                    DataManager.Instance.L_Portion[kind] -= 1;
                    DataManager.Instance.PortionHp = DataManager.Instance.playerMax_hp * Random.Range(1.7f, 2f);
                    break;
            }
            DataManager.Instance.StatCalculation();
        }
    }

    /// <summary>
    /// Flips DataManager.AutoPortionOn, which Update reads every frame for the button label and the
    /// auto-drink pass.
    /// </summary>
    public void AutoPortion_Button()
    {

        SoundManager.Instance.PlaySound("button");

        if (DataManager.Instance.AutoPortionOn == false)
        {

            DataManager.Instance.AutoPortionOn = true;
        }
        else
        {

            DataManager.Instance.AutoPortionOn = false;
        }
    }


    /// <summary>
    /// Each use reschedules the close, cancelling the close of an earlier use, so the effect shows
    /// for one second after the last potion.
    /// </summary>
    public void Portion_Effect_Start()
    {

        SoundManager.Instance.PlaySound("effect");

        PortionEffect.SetActive(true);        
        CancelInvoke("Portion_Effect_Close");
        Invoke("Portion_Effect_Close", 1f);
    }

    /// <summary>
    /// Called by name through Invoke, so renaming it breaks the delayed close.
    /// </summary>
    public void Portion_Effect_Close()
    {

        PortionEffect.SetActive(false);
    }

    /// <summary>
    /// Turns one set of five small potions into one normal per buff slot 1 to 6; slot 0 is never
    /// exchanged. The message shows even when no slot had five.
    /// </summary>
    public void PortionChangeS_N_Button()
    {

        SoundManager.Instance.PlaySound("button");

        for (int i = 1; i < 7; i++)
        {

            if (DataManager.Instance.S_Portion[i] >= 5)
            {

                DataManager.Instance.S_Portion[i] -= 5;
                DataManager.Instance.N_Portion[i] += 1;
            }
        }

        DataManager.Instance.MessageBox("Replacement of each set is completed for each potion.");
    }

    /// <summary>
    /// Repeats for each slot until fewer than five remain; e.g. 23 small become 4 normal with 3
    /// small left.
    /// </summary>
    public void PortionChangeS_N_ALL_Button()
    {

        SoundManager.Instance.PlaySound("button");

        for (int i = 1; i < 7; i++)
        {

            while (DataManager.Instance.S_Portion[i] >= 5)
            {

                DataManager.Instance.S_Portion[i] -= 5;
                DataManager.Instance.N_Portion[i] += 1;
            }
        }

        DataManager.Instance.MessageBox("All exchanges for each potion have been completed.");
    }

    /// <summary>
    /// Same as the single small-to-normal exchange, one tier up: five normal give one large.
    /// </summary>
    public void PortionChangeN_L_Button()
    {

        SoundManager.Instance.PlaySound("button");

        for (int i = 1; i < 7; i++)
        {

            if (DataManager.Instance.N_Portion[i] >= 5)
            {

                DataManager.Instance.N_Portion[i] -= 5;
                DataManager.Instance.L_Portion[i] += 1;
            }
        }

        DataManager.Instance.MessageBox("Replacement of each set is completed for each potion.");
    }

    /// <summary>
    /// Converts every whole set of five normal into large, per buff slot.
    /// </summary>
    public void PortionChangeN_L_ALL_Button()
    {

        SoundManager.Instance.PlaySound("button");

        for (int i = 1; i < 7; i++)
        {

            while (DataManager.Instance.N_Portion[i] >= 5)
            {

                DataManager.Instance.N_Portion[i] -= 5;
                DataManager.Instance.L_Portion[i] += 1;
            }
        }

        DataManager.Instance.MessageBox("All exchanges for each potion have been completed.");
    }
}
