/*
 * Runs a paid equipment draw. Gacha_Button spends 7 of DataManager's dia, and Gacha_random
 * overwrites one of seven equipment inventory slots held on the DataManager singleton with a newly
 * rolled item and fills the result window. The panel then opens showing a closed box. Box_Open
 * swaps in the opened box, and timed Invoke calls chain GachaOpen, which grows the result window,
 * and then GachaTime, which freezes Time.timeScale while the panel is still up.
 * GachaPanel_Close_Button collapses the window, hides the panel and restores
 * DataManager.playSpeed. Each roll picks a category, then a rank with 65/30/5 percent odds, then
 * base stats read from that category's string table and scaled by playerBestLevel, then bonus
 * effects whose count grows with rank.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
/// <summary>
/// None of the public references below is null-checked, so each one must be set before the method
/// that first touches it runs, or that call throws.
/// </summary>
public class GachaManager : MonoBehaviour
{
    /// <summary>
    /// Only its Image component's color is changed, once per roll, to a rank tint whose alpha is
    /// 100 of 255, about 39 percent opaque.
    /// </summary>
    public GameObject Gacha_Jangbi_BG_Image;
    /// <summary>
    /// Its Image sprite is replaced by the rolled item's sprite. For a weapon the sprite index
    /// follows the data row; every other category uses one fixed sprite.
    /// </summary>
    public GameObject Gacha_Jangbi_Image;
    /// <summary>
    /// Receives rich text of the form color tag, "+", current level, a space and the name. Since
    /// the level is always 0 right after a roll, it shows "+0 " before the name.
    /// </summary>
    public Text GachaName_Text;

    /// <summary>
    /// Gacha_Button shows this panel and the close button hides it. GachaTime reads its activeSelf
    /// to decide whether to pause, so it must stay the object that close deactivates.
    /// </summary>
    public GameObject GachaPanel;
    /// <summary>
    /// Scaled between 0 (hidden) and 1 (shown) through DOTween. OnEnable and the close button
    /// collapse it, and GachaOpen grows it.
    /// </summary>
    public GameObject GachaWindow;
    /// <summary>
    /// The unopened box, turned on by Gacha_Button and off by Box_Open.
    /// </summary>
    public GameObject Box;
    /// <summary>
    /// The opened box, visible for the 1 second between Box_Open and GachaOpen.
    /// </summary>
    public GameObject BoxOpen;

    /// <summary>
    /// The category drawn by the last roll, 0 to 6: weapon, shield, armor, shoes, ring, amulet,
    /// ring2. Both the clearing chain and the filling switch in Gacha_random branch on it, so they
    /// always act on the same slot.
    /// </summary>
    public int tempList;

    /// <summary>
    /// Each time this component becomes enabled, the result window is collapsed, so it cannot
    /// appear before a box has been opened.
    /// </summary>
    private void OnEnable()
    {
        GachaWindow.transform.DOScale(0, 0.1f);
    }

    public void GachaPanel_Close_Button()
    {
        SoundManager.Instance.PlaySound("button");
        // The window is reset to zero scale so the next reveal starts collapsed. The panel is
        // hidden here, and the pause that GachaTime set ends.
        GachaWindow.transform.DOScale(0, 0.1f);
        GachaPanel.SetActive(false);
        // Time is restored to the stored playSpeed rather than 1, so a player's speed setting
        // survives the pause.
        Time.timeScale = DataManager.Instance.playSpeed;
        
    }

    /// <summary>
    /// Entry point for a draw. It pays first, then rolls, then opens the panel, so the UI already
    /// holds the rolled item when the panel appears. The rolled item is written to DataManager at
    /// once, before the box is opened.
    /// </summary>
    public void Gacha_Button()
    {
        SoundManager.Instance.PlaySound("button");
        // Exactly 7 is enough to draw. At 6 or less nothing is spent, rolled or shown; only the
        // message box appears.
        if (DataManager.Instance.dia>=7)
        {
            // Time must be running before Box_Open schedules its Invoke calls, because Invoke
            // counts scaled time. At a timeScale of 0 those calls would never fire and the window
            // would never open.
            Time.timeScale = DataManager.Instance.playSpeed;
            // The check above guarantees dia does not drop below zero here. The cost is taken
            // before rolling, so an exception inside Gacha_random leaves the dia already spent.
            DataManager.Instance.dia-=7;
            // Fills both DataManager and the result widgets while the panel is still hidden.
            Gacha_random();
            GachaPanel.SetActive(true);
            // The closed box waits for a tap that calls Box_Open.
            Box.SetActive(true);
        }
        else
        {
            // The \n escape splits the message into two lines.
            DataManager.Instance.MessageBox("Ruby is scarce.\nAcquire or buy from a store.");
        }
    }
    /// <summary>
    /// First half of the reveal: swaps the closed box for the open one and schedules GachaOpen.
    /// </summary>
    public void Box_Open()
    {
        SoundManager.Instance.PlaySound("button");
        Box.SetActive(false);
        BoxOpen.SetActive(true);
        // Invoke finds the method by its string name, so renaming GachaOpen makes this call do
        // nothing without a compile error. The 1 second delay is in scaled time: at a playSpeed of
        // 2 it lasts half a real second.
        Invoke("GachaOpen", 1);
    }
    
    /// <summary>
    /// Second half of the reveal: hides the open box, grows the result window and schedules the
    /// pause.
    /// </summary>
    private void GachaOpen()
    {
        SoundManager.Instance.PlaySound("good");
        BoxOpen.SetActive(false);
        // The window grows to full scale over 0.5 seconds. GachaTime is scheduled 0.6 seconds out
        // so the grow finishes before time is frozen.
        GachaWindow.transform.DOScale(1, 0.5f);
        // The string name must match GachaTime exactly, as with the call in Box_Open.
        Invoke("GachaTime",0.6f);
    }

    /// <summary>
    /// Freezes the game only if the panel is still active. If the player closed it during the 0.6
    /// second wait, the close already restored playSpeed, and pausing now would leave the game
    /// stopped with no panel on screen to undo it.
    /// </summary>
    private void GachaTime()
    {
        if(GachaPanel.activeSelf) Time.timeScale = 0;
    }


    /// <summary>
    /// Works in two passes keyed on the same tempList. The first pass clears every field of one
    /// inventory slot and gives it fresh zeroed effect arrays. The second pass fills that slot from
    /// the category's data table and updates the result window. The effect loops write into the
    /// arrays the first pass creates, so the clearing pass must run first.
    /// </summary>
    public void Gacha_random()
    {
        // The int overload of Random.Range excludes its upper bound, so this yields 0 to 6, each
        // with odds of 1 in 7, about 14.3 percent.
        tempList = Random.Range(0, 7);

        // Only the slot of the drawn category is cleared; the other six keep their items. Whatever
        // was in this slot before is overwritten without a check.
        if (tempList == 0)
        {
            DataManager.Instance.Inven_weaponName=string.Empty;
            DataManager.Instance.Inven_weaponImageNumber=0;
            DataManager.Instance.Inven_weaponMaxLevel=0;
            DataManager.Instance.Inven_weaponCurrentLevel=0;
            DataManager.Instance.Inven_weaponAttackMin=0;
            DataManager.Instance.Inven_weaponAttackMax=0;
            DataManager.Instance.Inven_weaponCritical=0;
            DataManager.Instance.Inven_weaponAttackSpeed=0;
            // Four zeroed entries each. The weapon, shield, armor and shoes loops write one entry
            // per rank level, so rank 4, the highest the roll produces, fills all four.
            DataManager.Instance.Inven_weaponAddEffectNumber= new int[4];
            DataManager.Instance.Inven_weaponAddEffectCount= new float[4];
            // A freshly drawn item always starts with its lock field set to 0.
            DataManager.Instance.Lock_Inven_weapon=0;
        }
        else if (tempList == 1)
        {
            DataManager.Instance.Inven_shieldName = string.Empty;
            DataManager.Instance.Inven_shieldMaxLevel = 0;
            DataManager.Instance.Inven_shieldCurrentLevel = 0;
            DataManager.Instance.Inven_shieldDefense = 0;
            DataManager.Instance.Inven_shieldAttack = 0;
            DataManager.Instance.Inven_shieldAddEffectNumber = new int[4];
            DataManager.Instance.Inven_shieldAddEffectCount = new float[4];
            // The lock field for this slot is spelled Lock_Inven_shied.
            DataManager.Instance.Lock_Inven_shied = 0;
        }
        else if (tempList == 2)
        {
            DataManager.Instance.Inven_armorName = string.Empty;
            DataManager.Instance.Inven_armorMaxLevel = 0;
            DataManager.Instance.Inven_armorCurrentLevel = 0;
            DataManager.Instance.Inven_armorDefense = 0;
            DataManager.Instance.Inven_armorHp = 0;
            DataManager.Instance.Inven_armorAddEffectNumber = new int[4];
            DataManager.Instance.Inven_armorAddEffectCount = new float[4];
            DataManager.Instance.Lock_Inven_armor = 0;
        }
        else if (tempList == 3)
        {
            DataManager.Instance.Inven_shoesName = string.Empty;
            DataManager.Instance.Inven_shoesMaxLevel = 0;
            DataManager.Instance.Inven_shoesCurrentLevel = 0;
            DataManager.Instance.Inven_shoesMiss = 0;
            DataManager.Instance.Inven_shoesAddEffectNumber = new int[4];
            DataManager.Instance.Inven_shoesAddEffectCount = new float[4];
            DataManager.Instance.Lock_Inven_shoes = 0;
        }
        else if (tempList == 4)
        {

            DataManager.Instance.Inven_ringName = string.Empty;
            DataManager.Instance.Inven_ringMaxLevel = 0;
            DataManager.Instance.Inven_ringCurrentLevel = 0;
            DataManager.Instance.Inven_ringAttack = 0;
            DataManager.Instance.Inven_ringDefense = 0;
            DataManager.Instance.Inven_ringCritical = 0;
            DataManager.Instance.Inven_ringMiss = 0;
            DataManager.Instance.Inven_ringHp = 0;
            DataManager.Instance.Inven_ringAttackSpeed = 0;
            // Rings, amulets and ring2 get five entries, because their effect loops run rank plus
            // one times: rank 4 gives five effects.
            DataManager.Instance.Inven_ringAddEffectNumber = new int[5];
            DataManager.Instance.Inven_ringAddEffectCount = new float[5];
            DataManager.Instance.Lock_Inven_ring1 = 0;
        }
        else if (tempList == 5)
        {
            DataManager.Instance.Inven_amuletName = string.Empty;
            DataManager.Instance.Inven_amuletMaxLevel = 0;
            DataManager.Instance.Inven_amuletCurrentLevel = 0;
            DataManager.Instance.Inven_amuletAttack = 0;
            DataManager.Instance.Inven_amuletDefense = 0;
            DataManager.Instance.Inven_amuletCritical = 0;
            DataManager.Instance.Inven_amuletMiss = 0;
            DataManager.Instance.Inven_amuletHp = 0;
            DataManager.Instance.Inven_amuletAttackSpeed = 0;
            DataManager.Instance.Inven_amuletAddEffectNumber = new int[5];
            DataManager.Instance.Inven_amuletAddEffectCount = new float[5];
            DataManager.Instance.Lock_Inven_amulet = 0;
        }
        else if (tempList == 6)
        {
            DataManager.Instance.Inven_ring2Name = string.Empty;
            DataManager.Instance.Inven_ring2MaxLevel = 0;
            DataManager.Instance.Inven_ring2CurrentLevel = 0;
            DataManager.Instance.Inven_ring2Attack = 0;
            DataManager.Instance.Inven_ring2Defense = 0;
            DataManager.Instance.Inven_ring2Critical = 0;
            DataManager.Instance.Inven_ring2Miss = 0;
            DataManager.Instance.Inven_ring2Hp = 0;
            DataManager.Instance.Inven_ring2AttackSpeed = 0;
            DataManager.Instance.Inven_ring2AddEffectNumber = new int[5];
            DataManager.Instance.Inven_ring2AddEffectCount = new float[5];
            DataManager.Instance.Lock_Inven_ring2 = 0;
        }
        // Fill pass. Every case rolls a rank, copies the name and max level from the category's
        // table row, sets the sprite, tints the result window by rank and rolls bonus effects into
        // the arrays made above.
        switch (tempList)
        {
            case 0:
                // Picks one of 6 weapon kinds, 0 to 5. Each kind owns a block of 5 table rows, and
                // the rank selects the row within that block.
                int ranGacha = Random.Range(0, 6);

                // Yields 0 to 9999. Below 6500 gives rank 2, 65 percent. From 6500 to 9499 gives
                // rank 3, 30 percent. From 9500 up gives rank 4, 5 percent.
                int ranRank = Random.Range(0, 10000);
                int tempRank = 0;

                if (ranRank < 6500)
                {
                    tempRank = 2;
                    // The InfoMessage color for each rank is the same hex color the name text uses
                    // in the display switch below.
                    DataManager.Instance.InfoMessage("<color=\"#0000ff\">Earn rare weapons</Color>");
                }
                else if (ranRank < 9500)
                {
                    tempRank = 3;
                    DataManager.Instance.InfoMessage("<color=\"#8E6D00\">Obtain a Warrior Class Weapon</Color>");
                }
                else
                {
                    tempRank = 4;
                    DataManager.Instance.InfoMessage("<color=\"#FF00CE\">Obtain Heroic Weapon</Color>");
                }

                // Row is kind times 5 plus rank. For example, kind 3 at rank 4 reads row 19, and
                // kind 0 at rank 2 reads row 2. Column 0 holds the name.
                DataManager.Instance.Inven_weaponName = DataManager.Instance.weaponData[ranGacha * 5 + tempRank, 0];
                // The image number stores that same row index, so the Weapon sprite array is
                // indexed in step with weaponData rows.
                DataManager.Instance.Inven_weaponImageNumber = ranGacha * 5 + tempRank;
                // Column 1 holds the max level as text. A non-numeric cell makes int.Parse throw,
                // which stops the roll with the slot left in its cleared state.
                DataManager.Instance.Inven_weaponMaxLevel = int.Parse(DataManager.Instance.weaponData[ranGacha * 5 + tempRank, 1]);
                DataManager.Instance.Inven_weaponCurrentLevel = 0;
                // Column 2 is a base value and column 3 a spread, both scaled by playerBestLevel.
                // For example, with base 10, spread 2 and level 30, min is 300 − 60 = 240 and this
                // line's partner sets max to 300 + 60 = 360.
                DataManager.Instance.Inven_weaponAttackMin = float.Parse(DataManager.Instance.weaponData[ranGacha * 5 + tempRank, 2]) * DataManager.Instance.playerBestLevel - float.Parse(DataManager.Instance.weaponData[ranGacha * 5 + tempRank, 3]) * DataManager.Instance.playerBestLevel;
                DataManager.Instance.Inven_weaponAttackMax = float.Parse(DataManager.Instance.weaponData[ranGacha * 5 + tempRank, 2]) * DataManager.Instance.playerBestLevel + float.Parse(DataManager.Instance.weaponData[ranGacha * 5 + tempRank, 3]) * DataManager.Instance.playerBestLevel;
                // Critical is the scaled base divided by 10. Base 10 at level 30 gives 30.
                DataManager.Instance.Inven_weaponCritical = float.Parse(DataManager.Instance.weaponData[ranGacha * 5 + tempRank, 2]) * DataManager.Instance.playerBestLevel / 10;
                // Attack speed comes straight from column 4 and, unlike the other stats, is not
                // scaled by level.
                DataManager.Instance.Inven_weaponAttackSpeed = float.Parse(DataManager.Instance.weaponData[ranGacha * 5 + tempRank, 4]);
                Gacha_Jangbi_Image.GetComponent<Image>().sprite = ImageManager.Instance.Weapon[DataManager.Instance.Inven_weaponImageNumber];

                // Sets the background tint and the colored "+0 name" text for the rank. The rank
                // roll above produces only 2, 3 or 4.
                switch (tempRank)
                {
                    case 1:
                        Gacha_Jangbi_BG_Image.GetComponent<Image>().color = new Color32(37, 145, 109, 100);
                        // The level in the text is always 0 here, because it was set to 0 above.
                        GachaName_Text.text = "<color=\"#007401\">+" + DataManager.Instance.Inven_weaponCurrentLevel + " " + DataManager.Instance.Inven_weaponName + "</Color>";
                        break;
                    case 2:
                        Gacha_Jangbi_BG_Image.GetComponent<Image>().color = new Color32(0, 0, 255, 100);
                        GachaName_Text.text = "<color=\"#0000ff\">+" + DataManager.Instance.Inven_weaponCurrentLevel + " " + DataManager.Instance.Inven_weaponName + "</Color>";
                        break;
                    case 3:
                        Gacha_Jangbi_BG_Image.GetComponent<Image>().color = new Color32(228, 191, 44, 100);
                        GachaName_Text.text = "<color=\"#8E6D00\">+" + DataManager.Instance.Inven_weaponCurrentLevel + " " + DataManager.Instance.Inven_weaponName + "</Color>";
                        break;
                    case 4:
                        Gacha_Jangbi_BG_Image.GetComponent<Image>().color = new Color32(227, 74, 116, 100);
                        GachaName_Text.text = "<color=\"#FF00CE\">+" + DataManager.Instance.Inven_weaponCurrentLevel + " " + DataManager.Instance.Inven_weaponName + "</Color>";
                        break;

                }


                // One bonus effect is drawn per rank level: 2, 3 or 4 effects, filling indices
                // from 0 upward. Unused indices keep the zeros from the clearing pass.
                if (tempRank != 0)
                {
                    for (int i = 0; i < tempRank; i++)
                    {
                        // ranGacha is reused here as the effect ID, 0 to 8. Each index rolls
                        // independently, so the same ID can appear more than once on an item.
                        ranGacha = Random.Range(0, 9);
                        DataManager.Instance.Inven_weaponAddEffectNumber[i] = ranGacha;
                        switch (ranGacha)
                        {
                            case 0:
                                // Random.Range(1, level) gives 1 to level − 1, for example 1 to 29
                                // at level 30. At level 1 the bounds are equal and Random.Range
                                // returns 1.
                                DataManager.Instance.Inven_weaponAddEffectCount[i] = Random.Range(1, DataManager.Instance.playerBestLevel);
                                break;
                            case 1:
                                DataManager.Instance.Inven_weaponAddEffectCount[i] = Random.Range(1, DataManager.Instance.playerBestLevel);
                                break;
                            case 2:
                                // Half the level, truncated, is the exclusive bound. Level 30
                                // gives 15, so 1 to 14. Levels 2 and 3 truncate to 1, which
                                // returns 1.
                                DataManager.Instance.Inven_weaponAddEffectCount[i] = Random.Range(1, (int)(DataManager.Instance.playerBestLevel*0.5f));
                                break;
                            case 3:
                                // A fixed 0.1 that does not depend on level.
                                DataManager.Instance.Inven_weaponAddEffectCount[i] = 0.1f;
                                break;
                            case 4:
                                // Returns 1 or 2, since the upper bound 3 is excluded.
                                DataManager.Instance.Inven_weaponAddEffectCount[i] = Random.Range(1, 3);
                                break;
                            case 5:
                                DataManager.Instance.Inven_weaponAddEffectCount[i] = Random.Range(1, 3);
                                break;
                            case 6:
                                DataManager.Instance.Inven_weaponAddEffectCount[i] = Random.Range(1, DataManager.Instance.playerBestLevel);
                                break;
                            case 7:
                                DataManager.Instance.Inven_weaponAddEffectCount[i] = Random.Range(1, DataManager.Instance.playerBestLevel);
                                break;
                            case 8:
                                // The bound is level * 20; level 30 gives 1 to 599.
                                DataManager.Instance.Inven_weaponAddEffectCount[i] = Random.Range(1, DataManager.Instance.playerBestLevel*20);
                                break;
                        }
                    }
                }
                
                break;
            // The shield case rolls no kind, so the table row is the rank itself.
            case 1:
                int ranRank1 = Random.Range(0, 10000);
                int tempRank1 = 0;

                if (ranRank1 < 6500)
                {
                    tempRank1 = 2;
                    DataManager.Instance.InfoMessage("<color=\"#0000ff\">Earn a Rare Rank Shield</Color>");
                }
                else if (ranRank1 < 9500)
                {
                    tempRank1 = 3;
                    DataManager.Instance.InfoMessage("<color=\"#8E6D00\">Obtained the warrior shield</Color>");
                }
                else
                {
                    tempRank1 = 4;
                    DataManager.Instance.InfoMessage("<color=\"#FF00CE\">Obtain Heroic Shield</Color>");
                }

                // Reads row 2, 3 or 4 of shieldData. Column 0 holds the name.
                DataManager.Instance.Inven_shieldName = DataManager.Instance.shieldData[tempRank1, 0];
                DataManager.Instance.Inven_shieldMaxLevel = int.Parse(DataManager.Instance.shieldData[tempRank1, 1]);
                DataManager.Instance.Inven_shieldCurrentLevel = 0;
                // Defense is column 2 times level, and attack below is a fifth of that. Base 4 at
                // level 30 gives defense 120 and attack 24.
                DataManager.Instance.Inven_shieldDefense = float.Parse(DataManager.Instance.shieldData[tempRank1, 2]) * DataManager.Instance.playerBestLevel;
                DataManager.Instance.Inven_shieldAttack = float.Parse(DataManager.Instance.shieldData[tempRank1, 2]) * DataManager.Instance.playerBestLevel / 5;
                // Every shield shows the same single sprite, whatever its rank.
                Gacha_Jangbi_Image.GetComponent<Image>().sprite = ImageManager.Instance.Shield;
                // Same tint and text table as the weapon case, applied to the shield's name and
                // level.
                switch (tempRank1)
                {
                    case 1:
                        Gacha_Jangbi_BG_Image.GetComponent<Image>().color = new Color32(37, 145, 109, 100);
                        GachaName_Text.text = "<color=\"#007401\">+" + DataManager.Instance.Inven_shieldCurrentLevel + " " + DataManager.Instance.Inven_shieldName + "</Color>";
                        break;
                    case 2:
                        Gacha_Jangbi_BG_Image.GetComponent<Image>().color = new Color32(0, 0, 255, 100);
                        GachaName_Text.text = "<color=\"#0000ff\">+" + DataManager.Instance.Inven_shieldCurrentLevel + " " + DataManager.Instance.Inven_shieldName + "</Color>";
                        break;
                    case 3:
                        Gacha_Jangbi_BG_Image.GetComponent<Image>().color = new Color32(228, 191, 44, 100);
                        GachaName_Text.text = "<color=\"#8E6D00\">+" + DataManager.Instance.Inven_shieldCurrentLevel + " " + DataManager.Instance.Inven_shieldName + "</Color>";
                        break;
                    case 4:
                        Gacha_Jangbi_BG_Image.GetComponent<Image>().color = new Color32(227, 74, 116, 100);
                        GachaName_Text.text = "<color=\"#FF00CE\">+" + DataManager.Instance.Inven_shieldCurrentLevel + " " + DataManager.Instance.Inven_shieldName + "</Color>";
                        break;

                }
                // One effect per rank level, 2 to 4, into the four-entry shield arrays.
                if (tempRank1 != 0)
                {
                    for (int i = 0; i < tempRank1; i++)
                    {
                        // This ranGacha is the variable declared in case 0. A switch block is one
                        // scope in C#, so the later cases can assign and reuse it. Shield effect
                        // IDs run 0 to 6 and map to different ranges than weapon IDs: shield ID 2
                        // gives 1 or 2, where weapon ID 2 gives up to half the level.
                        ranGacha = Random.Range(0, 7);
                        DataManager.Instance.Inven_shieldAddEffectNumber[i] = ranGacha;
                        switch (ranGacha)
                        {
                            case 0:
                                // 1 to level − 1. Level 10 gives 1 to 9.
                                DataManager.Instance.Inven_shieldAddEffectCount[i] = Random.Range(1, DataManager.Instance.playerBestLevel);
                                break;
                            case 1:
                                DataManager.Instance.Inven_shieldAddEffectCount[i] = Random.Range(1, DataManager.Instance.playerBestLevel);
                                break;
                            case 2:
                                // Returns 1 or 2.
                                DataManager.Instance.Inven_shieldAddEffectCount[i] = Random.Range(1,  3);
                                break;
                            case 3:
                                DataManager.Instance.Inven_shieldAddEffectCount[i] = Random.Range(1, 3);
                                break;
                            case 4:
                                DataManager.Instance.Inven_shieldAddEffectCount[i] = Random.Range(1, DataManager.Instance.playerBestLevel);
                                break;
                            case 5:
                                // 1 up to half the level, exclusive. Level 20 gives 1 to 9.
                                DataManager.Instance.Inven_shieldAddEffectCount[i] = Random.Range(1, (int)(DataManager.Instance.playerBestLevel*0.5f));
                                break;
                            case 6:
                                // Up to level × 20, exclusive. Level 30 gives 1 to 599.
                                DataManager.Instance.Inven_shieldAddEffectCount[i] = Random.Range(1, DataManager.Instance.playerBestLevel*20);
                                break;
                        }
                    }
                }
                
                break;
            // Armor follows the shield pattern: the rank alone picks the armorData row.
            case 2:
                int ranRank2 = Random.Range(0, 10000);
                int tempRank2 = 0;

                if (ranRank2 < 6500)
                {
                    tempRank2 = 2;
                    DataManager.Instance.InfoMessage("<color=\"#0000ff\">Obtained rare rank armor</Color>");
                }
                else if (ranRank2 < 9500)
                {
                    tempRank2 = 3;
                    DataManager.Instance.InfoMessage("<color=\"#8E6D00\">Obtained the warrior armor</Color>");
                }
                else
                {
                    tempRank2 = 4;
                    DataManager.Instance.InfoMessage("<color=\"#FF00CE\">Earn Heroic Armor</Color>");
                }

                // Reads row 2, 3 or 4 of armorData; column 0 is the name and column 1 the max
                // level.
                DataManager.Instance.Inven_armorName = DataManager.Instance.armorData[tempRank2, 0];
                DataManager.Instance.Inven_armorMaxLevel = int.Parse(DataManager.Instance.armorData[tempRank2, 1]);
                DataManager.Instance.Inven_armorCurrentLevel = 0;
                // Defense is column 2 times level, and HP on the next line is half of it. Base 6
                // at level 30 gives defense 180 and HP 90.
                DataManager.Instance.Inven_armorDefense = float.Parse(DataManager.Instance.armorData[tempRank2, 2]) * DataManager.Instance.playerBestLevel;
                DataManager.Instance.Inven_armorHp = float.Parse(DataManager.Instance.armorData[tempRank2, 2]) * DataManager.Instance.playerBestLevel  / 2;
                // Every armor shows one fixed sprite.
                Gacha_Jangbi_Image.GetComponent<Image>().sprite = ImageManager.Instance.Armor;
                // Same rank tint and "+0 name" text as the other categories.
                switch (tempRank2)
                {
                    case 1:
                        Gacha_Jangbi_BG_Image.GetComponent<Image>().color = new Color32(37, 145, 109, 100);
                        GachaName_Text.text = "<color=\"#007401\">+" + DataManager.Instance.Inven_armorCurrentLevel + " " + DataManager.Instance.Inven_armorName + "</Color>";
                        break;
                    case 2:
                        Gacha_Jangbi_BG_Image.GetComponent<Image>().color = new Color32(0, 0, 255, 100);
                        GachaName_Text.text = "<color=\"#0000ff\">+" + DataManager.Instance.Inven_armorCurrentLevel + " " + DataManager.Instance.Inven_armorName + "</Color>";
                        break;
                    case 3:
                        Gacha_Jangbi_BG_Image.GetComponent<Image>().color = new Color32(228, 191, 44, 100);
                        GachaName_Text.text = "<color=\"#8E6D00\">+" + DataManager.Instance.Inven_armorCurrentLevel + " " + DataManager.Instance.Inven_armorName + "</Color>";
                        break;
                    case 4:
                        Gacha_Jangbi_BG_Image.GetComponent<Image>().color = new Color32(227, 74, 116, 100);
                        GachaName_Text.text = "<color=\"#FF00CE\">+" + DataManager.Instance.Inven_armorCurrentLevel + " " + DataManager.Instance.Inven_armorName + "</Color>";
                        break;

                }

                // One effect per rank level, 2 to 4, into the four-entry armor arrays.
                if (tempRank2 != 0)
                {
                    for (int i = 0; i < tempRank2; i++)
                    {
                        // Armor IDs 0 to 6 have their own mapping. Here ID 0 takes the level × 20
                        // range, which is ID 6 for shields.
                        ranGacha = Random.Range(0, 7);
                        DataManager.Instance.Inven_armorAddEffectNumber[i] = ranGacha;
                        switch (ranGacha)
                        {
                            case 0:
                                // Up to level × 20, exclusive: 1 to 399 at level 20.
                                DataManager.Instance.Inven_armorAddEffectCount[i] = Random.Range(1, DataManager.Instance.playerBestLevel*20);
                                break;
                            case 1:
                                // 1 to level − 1.
                                DataManager.Instance.Inven_armorAddEffectCount[i] = Random.Range(1, DataManager.Instance.playerBestLevel);
                                break;
                            case 2:
                                // Returns 1 or 2.
                                DataManager.Instance.Inven_armorAddEffectCount[i] = Random.Range(1, 3);
                                break;
                            case 3:
                                DataManager.Instance.Inven_armorAddEffectCount[i] = Random.Range(1, 3);
                                break;
                            case 4:
                                DataManager.Instance.Inven_armorAddEffectCount[i] = Random.Range(1, DataManager.Instance.playerBestLevel);
                                break;
                            case 5:
                                DataManager.Instance.Inven_armorAddEffectCount[i] = Random.Range(1, DataManager.Instance.playerBestLevel);
                                break;
                            case 6:
                                // 1 up to half the level, exclusive, with a minimum of 1 at low
                                // levels.
                                DataManager.Instance.Inven_armorAddEffectCount[i] = Random.Range(1, (int)(DataManager.Instance.playerBestLevel*0.5f));
                                break;
                        }
                    }
                }

                
                break;
            // Shoes follow the shield pattern: the rank alone picks the shoesData row.
            case 3:
                int ranRank3 = Random.Range(0, 10000);
                int tempRank3 = 0;

                if (ranRank3 < 6500)
                {
                    tempRank3 = 2;
                    DataManager.Instance.InfoMessage("<color=\"#0000ff\">Earn rare shoe</Color>");
                }
                else if (ranRank3 < 9500)
                {
                    tempRank3 = 3;
                    DataManager.Instance.InfoMessage("<color=\"#8E6D00\">Obtained a warrior class shoe</Color>");
                }
                else
                {
                    tempRank3 = 4;
                    DataManager.Instance.InfoMessage("<color=\"#FF00CE\">Heroic shoe acquisition</Color>");
                }

                // Reads row 2, 3 or 4 of shoesData for the name, and the max level on the next
                // line.
                DataManager.Instance.Inven_shoesName = DataManager.Instance.shoesData[tempRank3, 0];
                DataManager.Instance.Inven_shoesMaxLevel = int.Parse(DataManager.Instance.shoesData[tempRank3, 1]);
                DataManager.Instance.Inven_shoesCurrentLevel = 0;
                // Miss is the only base stat: column 2 times level. Base 0.5 at level 30 gives 15.
                DataManager.Instance.Inven_shoesMiss = float.Parse(DataManager.Instance.shoesData[tempRank3, 2]) * DataManager.Instance.playerBestLevel;
                // Every pair of shoes shows one fixed sprite.
                Gacha_Jangbi_Image.GetComponent<Image>().sprite = ImageManager.Instance.Shoes;
                // Same rank tint and text as the other categories.
                switch (tempRank3)
                {
                    case 1:
                        Gacha_Jangbi_BG_Image.GetComponent<Image>().color = new Color32(37, 145, 109, 100);
                        GachaName_Text.text = "<color=\"#007401\">+" + DataManager.Instance.Inven_shoesCurrentLevel + " " + DataManager.Instance.Inven_shoesName + "</Color>";
                        break;
                    case 2:
                        Gacha_Jangbi_BG_Image.GetComponent<Image>().color = new Color32(0, 0, 255, 100);
                        GachaName_Text.text = "<color=\"#0000ff\">+" + DataManager.Instance.Inven_shoesCurrentLevel + " " + DataManager.Instance.Inven_shoesName + "</Color>";
                        break;
                    case 3:
                        Gacha_Jangbi_BG_Image.GetComponent<Image>().color = new Color32(228, 191, 44, 100);
                        GachaName_Text.text = "<color=\"#8E6D00\">+" + DataManager.Instance.Inven_shoesCurrentLevel + " " + DataManager.Instance.Inven_shoesName + "</Color>";
                        break;
                    case 4:
                        Gacha_Jangbi_BG_Image.GetComponent<Image>().color = new Color32(227, 74, 116, 100);
                        GachaName_Text.text = "<color=\"#FF00CE\">+" + DataManager.Instance.Inven_shoesCurrentLevel + " " + DataManager.Instance.Inven_shoesName + "</Color>";
                        break;

                }
                // One effect per rank level, 2 to 4, into the four-entry shoes arrays.
                if (tempRank3 != 0)
                {
                    for (int i = 0; i < tempRank3; i++)
                    {
                        // Shoes IDs 0 to 6: IDs 0, 3 and 4 scale with level, IDs 1 and 2 give 1 or
                        // 2, ID 5 uses half the level and ID 6 level × 20.
                        ranGacha = Random.Range(0, 7);
                        DataManager.Instance.Inven_shoesAddEffectNumber[i] = ranGacha;
                        switch (ranGacha)
                        {
                            case 0:
                                // 1 to level − 1.
                                DataManager.Instance.Inven_shoesAddEffectCount[i] = Random.Range(1, DataManager.Instance.playerBestLevel);
                                break;
                            case 1:
                                DataManager.Instance.Inven_shoesAddEffectCount[i] = Random.Range(1, 3);
                                break;
                            case 2:
                                DataManager.Instance.Inven_shoesAddEffectCount[i] = Random.Range(1, 3);
                                break;
                            case 3:
                                DataManager.Instance.Inven_shoesAddEffectCount[i] = Random.Range(1, DataManager.Instance.playerBestLevel);
                                break;
                            case 4:
                                DataManager.Instance.Inven_shoesAddEffectCount[i] = Random.Range(1, DataManager.Instance.playerBestLevel);
                                break;
                            case 5:
                                // 1 up to half the level, exclusive.
                                DataManager.Instance.Inven_shoesAddEffectCount[i] = Random.Range(1, (int)(DataManager.Instance.playerBestLevel * 0.5f));
                                break;
                            case 6:
                                // Up to level × 20, exclusive.
                                DataManager.Instance.Inven_shoesAddEffectCount[i] = Random.Range(1, DataManager.Instance.playerBestLevel * 20);
                                break;
                        }
                    }
                }
              
                break;
            // Ring case: the rank alone picks the ringData row, as for shields.
            case 4:
                int ranRank4 = Random.Range(0, 10000);
                int tempRank4 = 0;

                if (ranRank4 < 6500)
                {
                    tempRank4 = 2;
                    DataManager.Instance.InfoMessage("<color=\"#0000ff\">Earn Rare Rank Ring</Color>");
                }
                else if (ranRank4 < 9500)
                {
                    tempRank4 = 3;
                    DataManager.Instance.InfoMessage("<color=\"#8E6D00\">Obtain a Warrior Ring</Color>");
                }
                else
                {
                    tempRank4 = 4;
                    DataManager.Instance.InfoMessage("<color=\"#FF00CE\">Earn Heroic Ring</Color>");
                }

                // Only the name and max level come from the table. Attack, defense, critical,
                // miss, HP and attack speed stay at the zeros set in the clearing pass, so a
                // ring's strength comes only from its effects.
                DataManager.Instance.Inven_ringName = DataManager.Instance.ringData[tempRank4, 0];
                DataManager.Instance.Inven_ringMaxLevel = int.Parse(DataManager.Instance.ringData[tempRank4, 1]);
                DataManager.Instance.Inven_ringCurrentLevel = 0;
                // The first ring sprite; ring2 uses index 1 of the same RIng array.
                Gacha_Jangbi_Image.GetComponent<Image>().sprite = ImageManager.Instance.RIng[0];
                // Same rank tint and "+0 name" text as the other categories.
                switch (tempRank4)
                {
                    case 1:
                        Gacha_Jangbi_BG_Image.GetComponent<Image>().color = new Color32(37, 145, 109, 100);
                        GachaName_Text.text = "<color=\"#007401\">+" + DataManager.Instance.Inven_ringCurrentLevel + " " + DataManager.Instance.Inven_ringName + "</Color>";
                        break;
                    case 2:
                        Gacha_Jangbi_BG_Image.GetComponent<Image>().color = new Color32(0, 0, 255, 100);
                        GachaName_Text.text = "<color=\"#0000ff\">+" + DataManager.Instance.Inven_ringCurrentLevel + " " + DataManager.Instance.Inven_ringName + "</Color>";
                        break;
                    case 3:
                        Gacha_Jangbi_BG_Image.GetComponent<Image>().color = new Color32(228, 191, 44, 100);
                        GachaName_Text.text = "<color=\"#8E6D00\">+" + DataManager.Instance.Inven_ringCurrentLevel + " " + DataManager.Instance.Inven_ringName + "</Color>";
                        break;
                    case 4:
                        Gacha_Jangbi_BG_Image.GetComponent<Image>().color = new Color32(227, 74, 116, 100);
                        GachaName_Text.text = "<color=\"#FF00CE\">+" + DataManager.Instance.Inven_ringCurrentLevel + " " + DataManager.Instance.Inven_ringName + "</Color>";
                        break;

                }
                // Rings get rank plus one effects: 3 at rank 2, 4 at rank 3, 5 at rank 4, which
                // fills all five array entries.
                for (int i = 0; i < tempRank4+1; i++)
                {
                    // Ring effect IDs run 0 to 7, with repeats allowed across indices.
                    ranGacha = Random.Range(0, 8);
                    DataManager.Instance.Inven_ringAddEffectNumber[i] = ranGacha;
                    switch (ranGacha)
                    {
                        case 0:
                            // 1 to level − 1. Level 1 returns 1.
                            DataManager.Instance.Inven_ringAddEffectCount[i] = Random.Range(1, DataManager.Instance.playerBestLevel);
                            break;
                        case 1:
                            DataManager.Instance.Inven_ringAddEffectCount[i] = Random.Range(1, DataManager.Instance.playerBestLevel);
                            break;
                        case 2:
                            DataManager.Instance.Inven_ringAddEffectCount[i] = Random.Range(1, DataManager.Instance.playerBestLevel);
                            break;
                        case 3:
                            // 1 up to half the level, exclusive. Level 30 gives 1 to 14.
                            DataManager.Instance.Inven_ringAddEffectCount[i] = Random.Range(1, (int)(DataManager.Instance.playerBestLevel * 0.5f));
                            break;
                        case 4:
                            // Up to level × 20, exclusive: 1 to 599 at level 30.
                            DataManager.Instance.Inven_ringAddEffectCount[i] = Random.Range(1, DataManager.Instance.playerBestLevel * 20);
                            break;
                        case 5:
                            // Fixed 0.1, independent of level.
                            DataManager.Instance.Inven_ringAddEffectCount[i] = 0.1f;
                            break;
                        case 6:
                            // Returns 1 or 2.
                            DataManager.Instance.Inven_ringAddEffectCount[i] = Random.Range(1, 3);
                            break;
                        case 7:
                            DataManager.Instance.Inven_ringAddEffectCount[i] = Random.Range(1, 3);
                            break;
                    }
                }
                
                break;
            // The amulet case matches the ring case, reading amuletData and using the single
            // Amulet sprite.
            case 5:
                int ranRank5 = Random.Range(0, 10000);
                int tempRank5 = 0;

                if (ranRank5 < 6500)
                {
                    tempRank5 = 2;
                    DataManager.Instance.InfoMessage("<color=\"#0000ff\">Acquired rare rank necklace</Color>");
                }
                else if (ranRank5 < 9500)
                {
                    tempRank5 = 3;
                    DataManager.Instance.InfoMessage("<color=\"#8E6D00\">Obtained a warrior class necklace</Color>");
                }
                else
                {
                    tempRank5 = 4;
                    DataManager.Instance.InfoMessage("<color=\"#FF00CE\">Earn heroic class necklace</Color>");
                }

                // Only the name and max level are read. The amulet's stat fields stay zero from
                // the clearing pass.
                DataManager.Instance.Inven_amuletName = DataManager.Instance.amuletData[tempRank5, 0];
                DataManager.Instance.Inven_amuletMaxLevel = int.Parse(DataManager.Instance.amuletData[tempRank5, 1]);
                DataManager.Instance.Inven_amuletCurrentLevel = 0;
                // Every amulet shows one fixed sprite.
                Gacha_Jangbi_Image.GetComponent<Image>().sprite = ImageManager.Instance.Amulet;
                // Same rank tint and text as the other categories.
                switch (tempRank5)
                {
                    case 1:
                        Gacha_Jangbi_BG_Image.GetComponent<Image>().color = new Color32(37, 145, 109, 100);
                        GachaName_Text.text = "<color=\"#007401\">+" + DataManager.Instance.Inven_amuletCurrentLevel + " " + DataManager.Instance.Inven_amuletName + "</Color>";
                        break;
                    case 2:
                        Gacha_Jangbi_BG_Image.GetComponent<Image>().color = new Color32(0, 0, 255, 100);
                        GachaName_Text.text = "<color=\"#0000ff\">+" + DataManager.Instance.Inven_amuletCurrentLevel + " " + DataManager.Instance.Inven_amuletName + "</Color>";
                        break;
                    case 3:
                        Gacha_Jangbi_BG_Image.GetComponent<Image>().color = new Color32(228, 191, 44, 100);
                        GachaName_Text.text = "<color=\"#8E6D00\">+" + DataManager.Instance.Inven_amuletCurrentLevel + " " + DataManager.Instance.Inven_amuletName + "</Color>";
                        break;
                    case 4:
                        Gacha_Jangbi_BG_Image.GetComponent<Image>().color = new Color32(227, 74, 116, 100);
                        GachaName_Text.text = "<color=\"#FF00CE\">+" + DataManager.Instance.Inven_amuletCurrentLevel + " " + DataManager.Instance.Inven_amuletName + "</Color>";
                        break;

                }

                // Rank plus one effects, 3 to 5, into the five-entry amulet arrays.
                for (int i = 0; i < tempRank5+1; i++)
                {
                    // Amulet IDs 0 to 7 use the same range table as the ring IDs.
                    ranGacha = Random.Range(0, 8);
                    DataManager.Instance.Inven_amuletAddEffectNumber[i] = ranGacha;
                    switch (ranGacha)
                    {
                        case 0:
                            DataManager.Instance.Inven_amuletAddEffectCount[i] = Random.Range(1, DataManager.Instance.playerBestLevel);
                            break;
                        case 1:
                            DataManager.Instance.Inven_amuletAddEffectCount[i] = Random.Range(1, DataManager.Instance.playerBestLevel);
                            break;
                        case 2:
                            DataManager.Instance.Inven_amuletAddEffectCount[i] = Random.Range(1, DataManager.Instance.playerBestLevel);
                            break;
                        case 3:
                            // 1 up to half the level, exclusive.
                            DataManager.Instance.Inven_amuletAddEffectCount[i] = Random.Range(1, (int)(DataManager.Instance.playerBestLevel * 0.5f));
                            break;
                        case 4:
                            // Up to level × 20, exclusive.
                            DataManager.Instance.Inven_amuletAddEffectCount[i] = Random.Range(1, DataManager.Instance.playerBestLevel * 20);
                            break;
                        case 5:
                            // Fixed 0.1.
                            DataManager.Instance.Inven_amuletAddEffectCount[i] = 0.1f;
                            break;
                        case 6:
                            // Returns 1 or 2.
                            DataManager.Instance.Inven_amuletAddEffectCount[i] = Random.Range(1, 3);
                            break;
                        case 7:
                            DataManager.Instance.Inven_amuletAddEffectCount[i] = Random.Range(1, 3);
                            break;
                    }
                }
                
                break;
            // ring2 matches the ring case but writes the ring2 fields, reads ring2Data and shows
            // RIng[1]. Its messages call the item a Charm.
            case 6:
                int ranRank6 = Random.Range(0, 10000);
                int tempRank6 = 0;

                if (ranRank6 < 6500)
                {
                    tempRank6 = 2;
                    DataManager.Instance.InfoMessage("<color=\"#0000ff\">Acquired rare class Charm</Color>");
                }
                else if (ranRank6 < 9500)
                {
                    tempRank6 = 3;
                    DataManager.Instance.InfoMessage("<color=\"#8E6D00\">Obtained warrior class Charm</Color>");
                }
                else
                {
                    tempRank6 = 4;
                    DataManager.Instance.InfoMessage("<color=\"#FF00CE\">Earn Heroic Charm</Color>");
                }
                
                // Only the name and max level are read; the other ring2 stats stay zero from the
                // clearing pass.
                DataManager.Instance.Inven_ring2Name = DataManager.Instance.ring2Data[tempRank6, 0];
                DataManager.Instance.Inven_ring2MaxLevel = int.Parse(DataManager.Instance.ring2Data[tempRank6, 1]);
                DataManager.Instance.Inven_ring2CurrentLevel = 0;
                // Index 1 of the ring sprite array, alongside the index 0 used for the first ring
                // slot.
                Gacha_Jangbi_Image.GetComponent<Image>().sprite = ImageManager.Instance.RIng[1];
                // Same rank tint and text as the other categories.
                switch (tempRank6)
                {
                    case 1:
                        Gacha_Jangbi_BG_Image.GetComponent<Image>().color = new Color32(37, 145, 109, 100);
                        GachaName_Text.text = "<color=\"#007401\">+" + DataManager.Instance.Inven_ring2CurrentLevel + " " + DataManager.Instance.Inven_ring2Name + "</Color>";
                        break;
                    case 2:
                        Gacha_Jangbi_BG_Image.GetComponent<Image>().color = new Color32(0, 0, 255, 100);
                        GachaName_Text.text = "<color=\"#0000ff\">+" + DataManager.Instance.Inven_ring2CurrentLevel + " " + DataManager.Instance.Inven_ring2Name + "</Color>";
                        break;
                    case 3:
                        Gacha_Jangbi_BG_Image.GetComponent<Image>().color = new Color32(228, 191, 44, 100);
                        GachaName_Text.text = "<color=\"#8E6D00\">+" + DataManager.Instance.Inven_ring2CurrentLevel + " " + DataManager.Instance.Inven_ring2Name + "</Color>";
                        break;
                    case 4:
                        Gacha_Jangbi_BG_Image.GetComponent<Image>().color = new Color32(227, 74, 116, 100);
                        GachaName_Text.text = "<color=\"#FF00CE\">+" + DataManager.Instance.Inven_ring2CurrentLevel + " " + DataManager.Instance.Inven_ring2Name + "</Color>";
                        break;

                }
                // Rank plus one effects, 3 to 5, into the five-entry ring2 arrays.
                for (int i = 0; i < tempRank6+1; i++)
                {
                    // ring2 IDs 0 to 7 follow the ring table.
                    ranGacha = Random.Range(0, 8);
                    DataManager.Instance.Inven_ring2AddEffectNumber[i] = ranGacha;
                    switch (ranGacha)
                    {
                        case 0:
                            DataManager.Instance.Inven_ring2AddEffectCount[i] = Random.Range(1, DataManager.Instance.playerBestLevel);
                            break;
                        case 1:
                            DataManager.Instance.Inven_ring2AddEffectCount[i] = Random.Range(1, DataManager.Instance.playerBestLevel);
                            break;
                        case 2:
                            DataManager.Instance.Inven_ring2AddEffectCount[i] = Random.Range(1, DataManager.Instance.playerBestLevel);
                            break;
                        case 3:
                            // 1 up to half the level, exclusive.
                            DataManager.Instance.Inven_ring2AddEffectCount[i] = Random.Range(1, (int)(DataManager.Instance.playerBestLevel * 0.5f));
                            break;
                        case 4:
                            // Same range as the level × 20 bound in the ring case: 1 to 599 at
                            // level 30.
                            DataManager.Instance.Inven_ring2AddEffectCount[i] = Random.Range(1, 20 * DataManager.Instance.playerBestLevel);
                            break;
                        case 5:
                            // Fixed 0.1.
                            DataManager.Instance.Inven_ring2AddEffectCount[i] = 0.1f;
                            break;
                        case 6:
                            // Returns 1 or 2.
                            DataManager.Instance.Inven_ring2AddEffectCount[i] = Random.Range(1, 3);
                            break;
                        case 7:
                            DataManager.Instance.Inven_ring2AddEffectCount[i] = Random.Range(1, 3);
                            break;
                    }
                }
                
                break;
        }
    }
}
