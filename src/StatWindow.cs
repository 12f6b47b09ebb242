/*
 * Each frame, this copies player, guild and gear values from the DataManager singleton into a stat
 * window's texts and images, and a button handler buys guild levels with gold. Update rebuilds
 * everything on every call: the profile and ticket lines, seven gear slots (weapon, shield, armor,
 * shoes, amulet and two rings), and four six-row stat columns. Each slot gets its sprite from
 * ImageManager and a background tint chosen by that slot's max level. The window stores no game
 * state of its own; countryLevelUp_Button changes gold and countryLevel in DataManager, and the
 * next Update shows the result.
 */
using UnityEngine;
using UnityEngine.UI;

public class StatWindow : MonoBehaviour
{
    public Text ProfileText;
    public Text GeneText;
    /// <summary>
    /// Indexed 0 to 6 in the same slot order as Jangbi_Image; Update needs at least seven entries,
    /// each carrying an Image component, or it throws every frame.
    /// </summary>
    public GameObject[] Jangbi_BG_Image;
    /// <summary>
    /// Slot order is fixed by Update: 0 weapon, 1 shield, 2 armor, 3 shoes, 4 amulet, 5 and 6 the
    /// two rings.
    /// </summary>
    public GameObject[] Jangbi_Image;
    /// <summary>
    /// Six rows whose index order is shared with Jangbi_Text, Portion_Text and Total_Text: attack,
    /// defense, miss, critical, attack speed, max hp.
    /// </summary>
    public Text[] Basic_Text;
    public Text[] Jangbi_Text;
    public Text[] Portion_Text;
    public Text[] Total_Text;
    public Text countryLevel_Text;
    public Text countryLevelGold_Text;

    /// <summary>
    /// Every value is rewritten unconditionally on each frame, so the window follows DataManager
    /// without any change notification, at the price of rebuilding all strings per frame.
    /// </summary>
    void Update()
    {
        countryLevel_Text.text = "Guild Level " + DataManager.Instance.countryLevel.ToString("n0");
        // Column 1 of the countryLevelData row for the current level is the gold cost, the same
        // cell countryLevelUp_Button charges. At the cap of 150 this still reads row 150, so the
        // table needs at least 151 rows for the window to draw.
        countryLevelGold_Text.text = "LevelUp : " + DataManager.Instance.countryLevelData[DataManager.Instance.countryLevel,1].ToString("n0") + "Gold";
        // The "n0" format adds group separators and drops decimals, so 1234567 appears as
        // "1,234,567" under a culture that uses commas.
        ProfileText.text = DataManager.Instance.playerGuild + " Guild\n" + DataManager.Instance.playerGuildNumber.ToString("n0") + "th Hero " + DataManager.Instance.playerName
            + "\nLEVEL " + DataManager.Instance.playerLevel.ToString("n0");
        GeneText.text = "Gene ticket : Superior : " + DataManager.Instance.gene1 + " Great : " + DataManager.Instance.gene2 + " Selected : " + DataManager.Instance.gene3;
        // The sprite is set before the switch, so a slot hidden by the default branch still holds
        // the latest sprite when it is shown again. The weapon sprite is picked by
        // weaponImageNumber; the other slots use fixed sprites.
        this.Jangbi_Image[0].GetComponent<Image>().sprite = ImageManager.Instance.Weapon[DataManager.Instance.weaponImageNumber];
        // Max levels 10, 20, 30 and 50 each show the slot with their own tint, even when the name
        // is empty. Any other value goes to default, where the name decides. Alpha 100 of 255
        // gives about 39% opacity. For example, max level 30 gives the (228,191,44) tint, and max
        // level 25 with a name of "Sword" gives white.
        switch (DataManager.Instance.weaponMaxLevel)
        {
            case 10:
                Jangbi_BG_Image[0].SetActive(true);
                Jangbi_Image[0].SetActive(true);
                Jangbi_BG_Image[0].GetComponent<Image>().color = new Color32(37, 145, 109, 100);
                break;
            case 20:
                Jangbi_BG_Image[0].SetActive(true);
                Jangbi_Image[0].SetActive(true);
                Jangbi_BG_Image[0].GetComponent<Image>().color = new Color32(0, 0, 255, 100);
                break;
            case 30:
                Jangbi_BG_Image[0].SetActive(true);
                Jangbi_Image[0].SetActive(true);
                Jangbi_BG_Image[0].GetComponent<Image>().color = new Color32(228, 191, 44, 100);
                break;
            case 50:
                Jangbi_BG_Image[0].SetActive(true);
                Jangbi_Image[0].SetActive(true);
                Jangbi_BG_Image[0].GetComponent<Image>().color = new Color32(227, 74, 116, 100);
                break;
            default:
                // Only an exact empty string hides the slot. A null name is not equal to
                // string.Empty, so it takes the else branch and shows a white background.
                if (DataManager.Instance.weaponName == string.Empty)
                {
                    this.Jangbi_BG_Image[0].SetActive(false);
                    this.Jangbi_Image[0].SetActive(false);
                }
                else
                {
                    Jangbi_BG_Image[0].SetActive(true);
                    Jangbi_Image[0].SetActive(true);
                    Jangbi_BG_Image[0].GetComponent<Image>().color = new Color32(255, 255, 255, 100);
                }
                break;
        }
        // The shield, armor, shoes and amulet blocks below repeat the weapon rules at indexes 1 to
        // 4, each reading its own max level and name.
        this.Jangbi_Image[1].GetComponent<Image>().sprite = ImageManager.Instance.Shield;
        switch (DataManager.Instance.shieldMaxLevel)
        {
            case 10:
                Jangbi_BG_Image[1].SetActive(true);
                Jangbi_Image[1].SetActive(true);
                Jangbi_BG_Image[1].GetComponent<Image>().color = new Color32(37, 145, 109, 100);
                break;
            case 20:
                Jangbi_BG_Image[1].SetActive(true);
                Jangbi_Image[1].SetActive(true);
                Jangbi_BG_Image[1].GetComponent<Image>().color = new Color32(0, 0, 255, 100);
                break;
            case 30:
                Jangbi_BG_Image[1].SetActive(true);
                Jangbi_Image[1].SetActive(true);
                Jangbi_BG_Image[1].GetComponent<Image>().color = new Color32(228, 191, 44, 100);
                break;
            case 50:
                Jangbi_BG_Image[1].SetActive(true);
                Jangbi_Image[1].SetActive(true);
                Jangbi_BG_Image[1].GetComponent<Image>().color = new Color32(227, 74, 116, 100);
                break;
            default:
                if (DataManager.Instance.shieldName == string.Empty)
                {
                    Jangbi_BG_Image[1].SetActive(false);
                    Jangbi_Image[1].SetActive(false);
                }
                else
                {
                    Jangbi_BG_Image[1].SetActive(true);
                    Jangbi_Image[1].SetActive(true);
                    Jangbi_BG_Image[1].GetComponent<Image>().color = new Color32(255, 255, 255, 100);
                }
                break;
        }
        // Index 2: same tint and hide rules, driven by armorMaxLevel and armorName.
        this.Jangbi_Image[2].GetComponent<Image>().sprite = ImageManager.Instance.Armor;
        switch (DataManager.Instance.armorMaxLevel)
        {
            case 10:
                Jangbi_BG_Image[2].SetActive(true);
                Jangbi_Image[2].SetActive(true);
                Jangbi_BG_Image[2].GetComponent<Image>().color = new Color32(37, 145, 109, 100);
                break;
            case 20:
                Jangbi_BG_Image[2].SetActive(true);
                Jangbi_Image[2].SetActive(true);
                Jangbi_BG_Image[2].GetComponent<Image>().color = new Color32(0, 0, 255, 100);
                break;
            case 30:
                Jangbi_BG_Image[2].SetActive(true);
                Jangbi_Image[2].SetActive(true);
                Jangbi_BG_Image[2].GetComponent<Image>().color = new Color32(228, 191, 44, 100);
                break;
            case 50:
                Jangbi_BG_Image[2].SetActive(true);
                Jangbi_Image[2].SetActive(true);
                Jangbi_BG_Image[2].GetComponent<Image>().color = new Color32(227, 74, 116, 100);
                break;
            default:
                if (DataManager.Instance.armorName == string.Empty)
                {
                    Jangbi_BG_Image[2].SetActive(false);
                    Jangbi_Image[2].SetActive(false);
                }
                else
                {
                    Jangbi_BG_Image[2].SetActive(true);
                    Jangbi_Image[2].SetActive(true);
                    Jangbi_BG_Image[2].GetComponent<Image>().color = new Color32(255, 255, 255, 100);
                }
                break;
        }
        // Index 3: same rules, driven by shoesMaxLevel and shoesName.
        this.Jangbi_Image[3].GetComponent<Image>().sprite = ImageManager.Instance.Shoes;
        switch (DataManager.Instance.shoesMaxLevel)
        {
            case 10:
                Jangbi_BG_Image[3].SetActive(true);
                Jangbi_Image[3].SetActive(true);
                Jangbi_BG_Image[3].GetComponent<Image>().color = new Color32(37, 145, 109, 100);
                break;
            case 20:
                Jangbi_BG_Image[3].SetActive(true);
                Jangbi_Image[3].SetActive(true);
                Jangbi_BG_Image[3].GetComponent<Image>().color = new Color32(0, 0, 255, 100);
                break;
            case 30:
                Jangbi_BG_Image[3].SetActive(true);
                Jangbi_Image[3].SetActive(true);
                Jangbi_BG_Image[3].GetComponent<Image>().color = new Color32(228, 191, 44, 100);
                break;
            case 50:
                Jangbi_BG_Image[3].SetActive(true);
                Jangbi_Image[3].SetActive(true);
                Jangbi_BG_Image[3].GetComponent<Image>().color = new Color32(227, 74, 116, 100);
                break;
            default:
                if (DataManager.Instance.shoesName == string.Empty)
                {
                    Jangbi_BG_Image[3].SetActive(false);
                    Jangbi_Image[3].SetActive(false);
                }
                else
                {
                    Jangbi_BG_Image[3].SetActive(true);
                    Jangbi_Image[3].SetActive(true);
                    Jangbi_BG_Image[3].GetComponent<Image>().color = new Color32(255, 255, 255, 100);
                }
                break;
        }
        // Index 4: same rules, driven by amuletMaxLevel and amuletName.
        this.Jangbi_Image[4].GetComponent<Image>().sprite = ImageManager.Instance.Amulet;
        switch (DataManager.Instance.amuletMaxLevel)
        {
            case 10:
                Jangbi_BG_Image[4].SetActive(true);
                Jangbi_Image[4].SetActive(true);
                Jangbi_BG_Image[4].GetComponent<Image>().color = new Color32(37, 145, 109, 100);
                break;
            case 20:
                Jangbi_BG_Image[4].SetActive(true);
                Jangbi_Image[4].SetActive(true);
                Jangbi_BG_Image[4].GetComponent<Image>().color = new Color32(0, 0, 255, 100);
                break;
            case 30:
                Jangbi_BG_Image[4].SetActive(true);
                Jangbi_Image[4].SetActive(true);
                Jangbi_BG_Image[4].GetComponent<Image>().color = new Color32(228, 191, 44, 100);
                break;
            case 50:
                Jangbi_BG_Image[4].SetActive(true);
                Jangbi_Image[4].SetActive(true);
                Jangbi_BG_Image[4].GetComponent<Image>().color = new Color32(227, 74, 116, 100);
                break;
            default:
                if (DataManager.Instance.amuletName == string.Empty)
                {
                    Jangbi_BG_Image[4].SetActive(false);
                    Jangbi_Image[4].SetActive(false);
                }
                else
                {
                    Jangbi_BG_Image[4].SetActive(true);
                    Jangbi_Image[4].SetActive(true);
                    Jangbi_BG_Image[4].GetComponent<Image>().color = new Color32(255, 255, 255, 100);
                }
                break;
        }
        // Both ring slots take fixed sprites from RIng (entries 0 and 1). Their max level and name
        // are read separately, so each ring is tinted and hidden on its own.
        this.Jangbi_Image[5].GetComponent<Image>().sprite = ImageManager.Instance.RIng[0];
        switch (DataManager.Instance.ring1MaxLevel)
        {
            case 10:
                Jangbi_BG_Image[5].SetActive(true);
                Jangbi_Image[5].SetActive(true);
                Jangbi_BG_Image[5].GetComponent<Image>().color = new Color32(37, 145, 109, 100);
                break;
            case 20:
                Jangbi_BG_Image[5].SetActive(true);
                Jangbi_Image[5].SetActive(true);
                Jangbi_BG_Image[5].GetComponent<Image>().color = new Color32(0, 0, 255, 100);
                break;
            case 30:
                Jangbi_BG_Image[5].SetActive(true);
                Jangbi_Image[5].SetActive(true);
                Jangbi_BG_Image[5].GetComponent<Image>().color = new Color32(228, 191, 44, 100);
                break;
            case 50:
                Jangbi_BG_Image[5].SetActive(true);
                Jangbi_Image[5].SetActive(true);
                Jangbi_BG_Image[5].GetComponent<Image>().color = new Color32(227, 74, 116, 100);
                break;
            default:
                if (DataManager.Instance.ring1Name == string.Empty)
                {
                    Jangbi_BG_Image[5].SetActive(false);
                    Jangbi_Image[5].SetActive(false);
                }
                else
                {
                    Jangbi_BG_Image[5].SetActive(true);
                    Jangbi_Image[5].SetActive(true);
                    Jangbi_BG_Image[5].GetComponent<Image>().color = new Color32(255, 255, 255, 100);
                }
                break;
        }
        // Second ring at index 6, driven by ring2MaxLevel and ring2Name.
        this.Jangbi_Image[6].GetComponent<Image>().sprite = ImageManager.Instance.RIng[1];
        switch (DataManager.Instance.ring2MaxLevel)
        {
            case 10:
                Jangbi_BG_Image[6].SetActive(true);
                Jangbi_Image[6].SetActive(true);
                Jangbi_BG_Image[6].GetComponent<Image>().color = new Color32(37, 145, 109, 100);
                break;
            case 20:
                Jangbi_BG_Image[6].SetActive(true);
                Jangbi_Image[6].SetActive(true);
                Jangbi_BG_Image[6].GetComponent<Image>().color = new Color32(0, 0, 255, 100);
                break;
            case 30:
                Jangbi_BG_Image[6].SetActive(true);
                Jangbi_Image[6].SetActive(true);
                Jangbi_BG_Image[6].GetComponent<Image>().color = new Color32(228, 191, 44, 100);
                break;
            case 50:
                Jangbi_BG_Image[6].SetActive(true);
                Jangbi_Image[6].SetActive(true);
                Jangbi_BG_Image[6].GetComponent<Image>().color = new Color32(227, 74, 116, 100);
                break;
            default:
                if (DataManager.Instance.ring2Name == string.Empty)
                {
                    Jangbi_BG_Image[6].SetActive(false);
                    Jangbi_Image[6].SetActive(false);
                }
                else
                {
                    Jangbi_BG_Image[6].SetActive(true);
                    Jangbi_Image[6].SetActive(true);
                    Jangbi_BG_Image[6].GetComponent<Image>().color = new Color32(255, 255, 255, 100);
                }
                break;
        }
        // Basic_Text takes the player's own values; the three columns below follow the same row
        // order.
        Basic_Text[0].text = DataManager.Instance.playerAttack.ToString("n0");
        Basic_Text[1].text = DataManager.Instance.playerDefense.ToString("n0");
        Basic_Text[2].text = DataManager.Instance.playerMiss.ToString("n0");
        Basic_Text[3].text = DataManager.Instance.playerCritical_per.ToString("n0");
        // "f1" keeps one decimal before the SEC suffix, so 0.84 shows as "0.8SEC"; speeds are not
        // rounded to whole numbers like the other rows.
        Basic_Text[4].text = DataManager.Instance.playerAttackSpeed.ToString("f1") + "SEC";
        Basic_Text[5].text = DataManager.Instance.playerMax_hp.ToString("n0");
        // Attack is shown as the midpoint of the min and max values, so 10 and 16 give 13.0, shown
        // as "13".
        Jangbi_Text[0].text = ((DataManager.Instance.JangbiAttackMin + DataManager.Instance.JangbiAttackMax) * 0.5f).ToString("n0");
        Jangbi_Text[1].text = DataManager.Instance.JangbiDefense.ToString("n0");
        Jangbi_Text[2].text = DataManager.Instance.JangbiMiss.ToString("n0");
        Jangbi_Text[3].text = DataManager.Instance.JangbiCritical_per.ToString("n0");
        Jangbi_Text[4].text = DataManager.Instance.JangbiAttackSpeed.ToString("f1") + "SEC";
        Jangbi_Text[5].text = DataManager.Instance.JangbiHp.ToString("n0");
        // Portion values are shown as stored; nothing here adds them to the totals.
        Portion_Text[0].text = DataManager.Instance.PortionAttack.ToString("n0");
        Portion_Text[1].text = DataManager.Instance.PortionDefense.ToString("n0");
        Portion_Text[2].text = DataManager.Instance.PortionMiss.ToString("n0");
        Portion_Text[3].text = DataManager.Instance.PortionCritical_per.ToString("n0");
        Portion_Text[4].text = DataManager.Instance.PortionAttackSpeed.ToString("f1") + "SEC";
        Portion_Text[5].text = DataManager.Instance.PortionHp.ToString("n0");
        // Total attack is the midpoint of attackMin and attackMax, read directly from DataManager
        // rather than summed from the three columns above. Any total must therefore already be
        // kept up to date elsewhere.
        Total_Text[0].text = ((DataManager.Instance.attackMin + DataManager.Instance.attackMax) * 0.5f).ToString("n0");
        Total_Text[1].text = DataManager.Instance.defense.ToString("n0");
        Total_Text[2].text = DataManager.Instance.miss.ToString("n0");
        Total_Text[3].text = DataManager.Instance.critical_per.ToString("n0");
        // Same one-decimal SEC format as the other speed rows, so all four columns line up.
        Total_Text[4].text = DataManager.Instance.attackSpeed.ToString("f1") + "SEC";
        Total_Text[5].text = DataManager.Instance.max_hp.ToString("n0");
    }
    /// <summary>
    /// The checks run in this order: the level cap first, then gold. At level 150 or above,
    /// countryLevelData is never read, and the player only gets the max-level message.
    /// </summary>
    public void countryLevelUp_Button()
    {
        if(DataManager.Instance.countryLevel < 150)
        {
            // Gold equal to the cost is enough. For example, at level 4 with a row 4 cost of 500
            // gold, having exactly 500 gold passes and leaves 0.
            if(DataManager.Instance.gold >= DataManager.Instance.countryLevelData[DataManager.Instance.countryLevel,1])
            {
                // The sound and message come before the state change; they do not affect the
                // outcome of the purchase.
                SoundManager.Instance.PlaySound("upgrade");
                DataManager.Instance.MessageBox("Guild Level UP.");
                // Gold is deducted before the level is incremented, so the player pays the cost of
                // the current level, the same cost Update displayed. Swapping these two lines
                // would charge the next row's cost instead.
                DataManager.Instance.gold -= DataManager.Instance.countryLevelData[DataManager.Instance.countryLevel, 1];
                // One level per press; the next Update shows the new level and the next row's
                // cost.
                DataManager.Instance.countryLevel++;
            }else
            {
                // Nothing changes when gold is short; only the message is shown.
                DataManager.Instance.MessageBox("There is not enough Gold.");
            }
        }else
        {
            // Reached once countryLevel is 150 or more, so the level can't pass 150 through this
            // button.
            DataManager.Instance.MessageBox("Guild You have reached the highest level.");
        }
    }
}
