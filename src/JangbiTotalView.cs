/*
 * Runs the equipment screen. While the component is enabled it pauses game time. Every frame,
 * Update reads player and item state from DataManager and redraws two icons for each of seven
 * slots, one for the equipped item and one for the inventory item, then fills the detail panel for
 * the view that JangbiViewName names. Drawing that view writes the slot index into
 * DataManager.Jangbi_Change_number and sets the two GangwhaView flags. The change, delete and lock
 * buttons act on that index, so they follow whatever view the last Update drew. Changing and
 * deleting walk DataManager's public fields by reflection, pairing each equipped field with the
 * inventory field that has the same name suffix.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Reflection;

/// <summary>
/// Every public field below is a scene reference that this class only reads or toggles and never
/// creates, so each must be assigned. Update indexes the four slot arrays from 0 to 6, so each
/// needs at least seven elements.
/// </summary>
public class JangbiTotalView : MonoBehaviour
{
    /// <summary>
    /// Rewritten every frame with guild name, hero number, player name and level, so any text set
    /// elsewhere is overwritten on the next frame.
    /// </summary>
    public Text ProfileText;
    /// <summary>
    /// Rewritten every frame from playerBestLevel, so the drawing level it shows follows the
    /// player's best level while the screen is open.
    /// </summary>
    public Text GachaText;

    /// <summary>
    /// Update uses indices 0 to 6 in this order: weapon, shield, armor, shoes, amulet, ring1,
    /// ring2. Entry i is the tinted background behind Jangbi_Image[i], and both objects are shown
    /// or hidden together.
    /// </summary>
    public GameObject[] Jangbi_BG_Image;  // 0 무기, 1 방패, 2 갑옷, 3 신발
    /// <summary>
    /// Icons of the equipped items. The weapon entry takes a sprite chosen by weaponImageNumber,
    /// and every other entry takes one fixed sprite per slot.
    /// </summary>
    public GameObject[] Jangbi_Image;
    /// <summary>
    /// Backgrounds of the inventory items, in the same slot order and with the same colour rules as
    /// Jangbi_BG_Image, but driven by the Inven_ fields of DataManager.
    /// </summary>
    public GameObject[] Inven_Jangbi_BG_Image;  // 0 무기, 1 방패, 2 갑옷, 3 신발
    /// <summary>
    /// Icons of the inventory items. Index i shows the inventory counterpart of Jangbi_Image[i].
    /// </summary>
    public GameObject[] Inven_Jangbi_Image;
    /// <summary>
    /// Receives "+CurrentLevel Name" for the item on view, wrapped in a rich-text colour tag picked
    /// from its MaxLevel, or left plain for any other MaxLevel.
    /// </summary>
    public Text Jangbi_name;
    /// <summary>
    /// Picks the detail view Update draws: a slot name such as "shield" for the equipped item, or
    /// the same name with the Inven_ prefix, such as "Inven_ring1", for the inventory item. While
    /// it is empty, or holds a name no case matches, the panel keeps its previous texts except the
    /// two that Update clears each frame, and Jangbi_Change_number keeps its old value.
    /// </summary>
    public string JangbiViewName = string.Empty; // 무기 보기

    /// <summary>
    /// Called by the slot buttons. It only stores the name; the detail panel, the slot index and
    /// the view flags change on the next Update.
    /// </summary>
    public void JangbiViewName_Button(string viewName) { JangbiViewName = viewName; }

    /// <summary>
    /// Large picture in the detail panel, set to the same sprite as the viewed slot's icon.
    /// </summary>
    public Image JanbiImage;
    /// <summary>
    /// Shows "Enchant (current/max)", for example "Enchant (7/20)" for an item at level 7 with a
    /// cap of 20.
    /// </summary>
    public Text Jangbi_GanghwaContent;
    /// <summary>
    /// Update empties this every frame, and only the weapon, shield, armor and shoes views write a
    /// "Lv." figure back. The ring and amulet views therefore leave it blank.
    /// </summary>
    public Text Jangbi_LevText;
    /// <summary>
    /// Base stat lines of the item on view. The ring and amulet views set it to an empty string
    /// because those items have no base stats here.
    /// </summary>
    public Text Jangbi_Content1;
    /// <summary>
    /// List of extra effects, one per line. Update empties it each frame and then rebuilds it by
    /// appending.
    /// </summary>
    public Text Jangbi_Content2;
    /// <summary>
    /// Enchant button, shown only while the viewed item's CurrentLevel is below its MaxLevel.
    /// </summary>
    public GameObject Ganghwa_OB;
    /// <summary>
    /// Change button, shown only in inventory views; it runs Jangbi_Change_Button.
    /// </summary>
    public GameObject Change_OB;
    /// <summary>
    /// Lock button, shown only in inventory views; its label comes from Lock_Inven.
    /// </summary>
    public GameObject Lock_OB;
    /// <summary>
    /// Delete button, shown only in inventory views; it runs Jangbi_Delete_Button.
    /// </summary>
    public GameObject Delete_OB;
    /// <summary>
    /// Shown when the viewed item's name is empty, which is how an empty slot is recognised
    /// throughout this class.
    /// </summary>
    public GameObject NoJangbi_OB;
    /// <summary>
    /// Tutorial overlay, shown on enable until jangbiTutorialOK has been set to 1.
    /// </summary>
    public GameObject JangbiTutorialPanel;
    /// <summary>
    /// Label of the lock button: "Release" while the inventory item of the slot on view is locked,
    /// and "Lock" otherwise.
    /// </summary>
    public Text Lock_Inven;

    /// <summary>
    /// Runs each time the screen opens. Unity keeps calling Update and handling UI input at a time
    /// scale of 0, so the screen keeps redrawing while play is frozen.
    /// </summary>
    private void OnEnable() // 이벤트 활성시
    {
        // Only the value 0 shows the panel. Any other value, including 1, which the close button
        // writes, skips it.
        if (DataManager.Instance.jangbiTutorialOK == 0)
        {
            JangbiTutorialPanel.SetActive(true);
        }
        // A time scale of 0 stops every time-scaled motion and timer until OnDisable runs.
        Time.timeScale = 0;
    }

    /// <summary>
    /// Runs when the screen closes or its object is deactivated, undoing the pause set in OnEnable.
    /// </summary>
    private void OnDisable()
    {
        // The speed comes from DataManager.playSpeed rather than from a value saved in OnEnable,
        // so play resumes at whatever playSpeed holds at the moment of closing.
        Time.timeScale = DataManager.Instance.playSpeed;
    }

    /// <summary>
    /// Called by the tutorial's close button. It plays a click and marks the tutorial as seen
    /// before hiding the panel.
    /// </summary>
    public void JangbiTutorial_Close_Button()
    {
        SoundManager.Instance.PlaySound("button");
        // From now on OnEnable skips the panel for as long as DataManager keeps this value.
        DataManager.Instance.jangbiTutorialOK = 1;
        JangbiTutorialPanel.SetActive(false);
    }
    /// <summary>
    /// Redraws the whole screen from DataManager each frame and caches nothing locally. It updates
    /// the header texts first, then fourteen slot icons, then the detail panel for JangbiViewName.
    /// The detail part also writes Jangbi_Change_number and the two GangwhaView flags, so those
    /// values follow the current view.
    /// </summary>
    void Update()
    {
        // The "n0" format adds group separators and no decimals, so a best level of 12345 shows as
        // 12,345 in a culture that groups with commas.
        GachaText.text = "<color=\"#FFFFFF\">" + DataManager.Instance.playerBestLevel.ToString("n0") + " Drawing level equipment\n[All Equipment]</Color>\n[<color=\"#0000ff\">Rare</Color> ~ <color=\"#FF00CE\">Hero</Color>]";

        //상단
        ProfileText.text = DataManager.Instance.playerGuild + " Guild\n" + DataManager.Instance.playerGuildNumber.ToString("n0") + "th Hero " + DataManager.Instance.playerName + "\nLEVEL " + DataManager.Instance.playerLevel.ToString("n0");

        //하단 장비 이미지 세팅 ,0 무기, 1 방패, 2 갑옷, 3 신발
        Jangbi_Image[0].GetComponent<Image>().sprite = ImageManager.Instance.Weapon[DataManager.Instance.weaponImageNumber];
        // This line and the one above it give the weapon icons a sprite per item, indexed by the
        // image number. The index is read even for an empty slot, so it must stay inside
        // ImageManager's weapon array.
        Inven_Jangbi_Image[0].GetComponent<Image>().sprite = ImageManager.Instance.Weapon[DataManager.Instance.Inven_weaponImageNumber];

        //하단 장비 배경 이미지 세팅 
        switch (DataManager.Instance.weaponMaxLevel)
        {
            // MaxLevel also acts as the rarity mark: 10, 20, 30 and 50 each get their own
            // background colour, and the slot is shown whether or not the name is empty. An alpha
            // of 100 out of 255 keeps each tint translucent over the icon.
            case 10:
                Jangbi_BG_Image[0].SetActive(true);
                Jangbi_Image[0].SetActive(true);
                Jangbi_BG_Image[0].GetComponent<Image>().color = new Color32(37, 145, 109, 100); // 녹색
                break;
            case 20:
                Jangbi_BG_Image[0].SetActive(true);
                Jangbi_Image[0].SetActive(true);
                Jangbi_BG_Image[0].GetComponent<Image>().color = new Color32(0, 0, 255, 100); // 파란색
                break;
            case 30:
                Jangbi_BG_Image[0].SetActive(true);
                Jangbi_Image[0].SetActive(true);
                Jangbi_BG_Image[0].GetComponent<Image>().color = new Color32(228, 191, 44, 100); // 노란색
                break;
            case 50:
                Jangbi_BG_Image[0].SetActive(true);
                Jangbi_Image[0].SetActive(true);
                Jangbi_BG_Image[0].GetComponent<Image>().color = new Color32(227, 74, 116, 100); // 보라색
                break;
            // Any MaxLevel other than 10, 20, 30 or 50 lands here, including the 0 of a cleared
            // slot.
            default:
                // An empty name hides both the background and the icon; a named item gets a white
                // background. For example, weaponMaxLevel 15 with a name shows white, while
                // MaxLevel 0 with an empty name hides the slot.
                if (DataManager.Instance.weaponName == string.Empty)
                {
                    Jangbi_BG_Image[0].SetActive(false);
                    Jangbi_Image[0].SetActive(false);
                }
                else
                {
                    Jangbi_BG_Image[0].SetActive(true);
                    Jangbi_Image[0].SetActive(true);
                    Jangbi_BG_Image[0].GetComponent<Image>().color = new Color32(255, 255, 255, 100); // 흰색
                }
                break;
        }
        // Same rules for the inventory weapon, read from Inven_weaponMaxLevel and
        // Inven_weaponName. After a delete, MaxLevel 0 and an empty name make the default branch
        // hide this icon.
        switch (DataManager.Instance.Inven_weaponMaxLevel)
        {
            case 10:
                Inven_Jangbi_BG_Image[0].SetActive(true);
                Inven_Jangbi_Image[0].SetActive(true);
                Inven_Jangbi_BG_Image[0].GetComponent<Image>().color = new Color32(37, 145, 109, 100); // 녹색
                break;
            case 20:
                Inven_Jangbi_BG_Image[0].SetActive(true);
                Inven_Jangbi_Image[0].SetActive(true);
                Inven_Jangbi_BG_Image[0].GetComponent<Image>().color = new Color32(0, 0, 255, 100); // 파란색
                break;
            case 30:
                Inven_Jangbi_BG_Image[0].SetActive(true);
                Inven_Jangbi_Image[0].SetActive(true);
                Inven_Jangbi_BG_Image[0].GetComponent<Image>().color = new Color32(228, 191, 44, 100); // 노란색
                break;
            case 50:
                Inven_Jangbi_BG_Image[0].SetActive(true);
                Inven_Jangbi_Image[0].SetActive(true);
                Inven_Jangbi_BG_Image[0].GetComponent<Image>().color = new Color32(227, 74, 116, 100); // 보라색
                break;
            // After Jangbi_Delete_Button has run on this slot, this default branch is the one
            // taken, because the reset MaxLevel of 0 matches no tier.
            default:
                if (DataManager.Instance.Inven_weaponName == string.Empty)
                {
                    Inven_Jangbi_BG_Image[0].SetActive(false);
                    Inven_Jangbi_Image[0].SetActive(false);
                }
                else
                {
                    Inven_Jangbi_BG_Image[0].SetActive(true);
                    Inven_Jangbi_Image[0].SetActive(true);
                    Inven_Jangbi_BG_Image[0].GetComponent<Image>().color = new Color32(255, 255, 255, 100); // 흰색
                }
                break;
        }


        // The shield, armor, shoes and amulet slots each use one fixed sprite for both the
        // equipped and the inventory icon. The sprite is set before the visibility switch, and a
        // hidden icon keeps it.
        Jangbi_Image[1].GetComponent<Image>().sprite = ImageManager.Instance.Shield;
        Inven_Jangbi_Image[1].GetComponent<Image>().sprite = ImageManager.Instance.Shield;
        // Same four-colour table as the weapon slot. The table is copied once for each equipped
        // and inventory slot, fourteen copies in all, so a colour change has to be made in every
        // copy.
        switch (DataManager.Instance.shieldMaxLevel)
        {
            case 10:
                Jangbi_BG_Image[1].SetActive(true);
                Jangbi_Image[1].SetActive(true);
                Jangbi_BG_Image[1].GetComponent<Image>().color = new Color32(37, 145, 109, 100); // 녹색
                break;
            case 20:
                Jangbi_BG_Image[1].SetActive(true);
                Jangbi_Image[1].SetActive(true);
                Jangbi_BG_Image[1].GetComponent<Image>().color = new Color32(0, 0, 255, 100); // 파란색
                break;
            case 30:
                Jangbi_BG_Image[1].SetActive(true);
                Jangbi_Image[1].SetActive(true);
                Jangbi_BG_Image[1].GetComponent<Image>().color = new Color32(228, 191, 44, 100); // 노란색
                break;
            case 50:
                Jangbi_BG_Image[1].SetActive(true);
                Jangbi_Image[1].SetActive(true);
                Jangbi_BG_Image[1].GetComponent<Image>().color = new Color32(227, 74, 116, 100); // 보라색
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
                    Jangbi_BG_Image[1].GetComponent<Image>().color = new Color32(255, 255, 255, 100); // 흰색
                }
                break;
        }
        // Inventory shield, decided by Inven_shieldMaxLevel and Inven_shieldName alone and
        // independent of the equipped shield.
        switch (DataManager.Instance.Inven_shieldMaxLevel)
        {
            case 10:
                Inven_Jangbi_BG_Image[1].SetActive(true);
                Inven_Jangbi_Image[1].SetActive(true);
                Inven_Jangbi_BG_Image[1].GetComponent<Image>().color = new Color32(37, 145, 109, 100); // 녹색
                break;
            case 20:
                Inven_Jangbi_BG_Image[1].SetActive(true);
                Inven_Jangbi_Image[1].SetActive(true);
                Inven_Jangbi_BG_Image[1].GetComponent<Image>().color = new Color32(0, 0, 255, 100); // 파란색
                break;
            case 30:
                Inven_Jangbi_BG_Image[1].SetActive(true);
                Inven_Jangbi_Image[1].SetActive(true);
                Inven_Jangbi_BG_Image[1].GetComponent<Image>().color = new Color32(228, 191, 44, 100); // 노란색
                break;
            case 50:
                Inven_Jangbi_BG_Image[1].SetActive(true);
                Inven_Jangbi_Image[1].SetActive(true);
                Inven_Jangbi_BG_Image[1].GetComponent<Image>().color = new Color32(227, 74, 116, 100); // 보라색
                break;
            default:
                if (DataManager.Instance.Inven_shieldName == string.Empty)
                {
                    Inven_Jangbi_BG_Image[1].SetActive(false);
                    Inven_Jangbi_Image[1].SetActive(false);
                }
                else
                {
                    Inven_Jangbi_BG_Image[1].SetActive(true);
                    Inven_Jangbi_Image[1].SetActive(true);
                    Inven_Jangbi_BG_Image[1].GetComponent<Image>().color = new Color32(255, 255, 255, 100); // 흰색
                }
                break;
        }

        // Index 2 is the armor slot in both icon arrays.
        Jangbi_Image[2].GetComponent<Image>().sprite = ImageManager.Instance.Armor;
        Inven_Jangbi_Image[2].GetComponent<Image>().sprite = ImageManager.Instance.Armor;
        // Equipped armor follows the same tier colours; a name is only checked when MaxLevel
        // matches none of the four tiers.
        switch (DataManager.Instance.armorMaxLevel)
        {
            case 10:
                Jangbi_BG_Image[2].SetActive(true);
                Jangbi_Image[2].SetActive(true);
                Jangbi_BG_Image[2].GetComponent<Image>().color = new Color32(37, 145, 109, 100); // 녹색
                break;
            case 20:
                Jangbi_BG_Image[2].SetActive(true);
                Jangbi_Image[2].SetActive(true);
                Jangbi_BG_Image[2].GetComponent<Image>().color = new Color32(0, 0, 255, 100); // 파란색
                break;
            case 30:
                Jangbi_BG_Image[2].SetActive(true);
                Jangbi_Image[2].SetActive(true);
                Jangbi_BG_Image[2].GetComponent<Image>().color = new Color32(228, 191, 44, 100); // 노란색
                break;
            case 50:
                Jangbi_BG_Image[2].SetActive(true);
                Jangbi_Image[2].SetActive(true);
                Jangbi_BG_Image[2].GetComponent<Image>().color = new Color32(227, 74, 116, 100); // 보라색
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
                    Jangbi_BG_Image[2].GetComponent<Image>().color = new Color32(255, 255, 255, 100); // 흰색
                }
                break;
        }
        // Inventory armor, read from the Inven_armor fields.
        switch (DataManager.Instance.Inven_armorMaxLevel)
        {
            case 10:
                Inven_Jangbi_BG_Image[2].SetActive(true);
                Inven_Jangbi_Image[2].SetActive(true);
                Inven_Jangbi_BG_Image[2].GetComponent<Image>().color = new Color32(37, 145, 109, 100); // 녹색
                break;
            case 20:
                Inven_Jangbi_BG_Image[2].SetActive(true);
                Inven_Jangbi_Image[2].SetActive(true);
                Inven_Jangbi_BG_Image[2].GetComponent<Image>().color = new Color32(0, 0, 255, 100); // 파란색
                break;
            case 30:
                Inven_Jangbi_BG_Image[2].SetActive(true);
                Inven_Jangbi_Image[2].SetActive(true);
                Inven_Jangbi_BG_Image[2].GetComponent<Image>().color = new Color32(228, 191, 44, 100); // 노란색
                break;
            case 50:
                Inven_Jangbi_BG_Image[2].SetActive(true);
                Inven_Jangbi_Image[2].SetActive(true);
                Inven_Jangbi_BG_Image[2].GetComponent<Image>().color = new Color32(227, 74, 116, 100); // 보라색
                break;
            default:
                if (DataManager.Instance.Inven_armorName == string.Empty)
                {
                    Inven_Jangbi_BG_Image[2].SetActive(false);
                    Inven_Jangbi_Image[2].SetActive(false);
                }
                else
                {
                    Inven_Jangbi_BG_Image[2].SetActive(true);
                    Inven_Jangbi_Image[2].SetActive(true);
                    Inven_Jangbi_BG_Image[2].GetComponent<Image>().color = new Color32(255, 255, 255, 100); // 흰색
                }
                break;
        }

        // Index 3 is the shoes slot.
        Jangbi_Image[3].GetComponent<Image>().sprite = ImageManager.Instance.Shoes;
        Inven_Jangbi_Image[3].GetComponent<Image>().sprite = ImageManager.Instance.Shoes;
        // Equipped shoes: the tier colour comes from shoesMaxLevel, with the white or hidden
        // fallback decided by shoesName.
        switch (DataManager.Instance.shoesMaxLevel)
        {
            case 10:
                Jangbi_BG_Image[3].SetActive(true);
                Jangbi_Image[3].SetActive(true);
                Jangbi_BG_Image[3].GetComponent<Image>().color = new Color32(37, 145, 109, 100); // 녹색
                break;
            case 20:
                Jangbi_BG_Image[3].SetActive(true);
                Jangbi_Image[3].SetActive(true);
                Jangbi_BG_Image[3].GetComponent<Image>().color = new Color32(0, 0, 255, 100); // 파란색
                break;
            case 30:
                Jangbi_BG_Image[3].SetActive(true);
                Jangbi_Image[3].SetActive(true);
                Jangbi_BG_Image[3].GetComponent<Image>().color = new Color32(228, 191, 44, 100); // 노란색
                break;
            case 50:
                Jangbi_BG_Image[3].SetActive(true);
                Jangbi_Image[3].SetActive(true);
                Jangbi_BG_Image[3].GetComponent<Image>().color = new Color32(227, 74, 116, 100); // 보라색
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
                    Jangbi_BG_Image[3].GetComponent<Image>().color = new Color32(255, 255, 255, 100); // 흰색
                }
                break;
        }
        // Inventory shoes, read from the Inven_shoes fields.
        switch (DataManager.Instance.Inven_shoesMaxLevel)
        {
            case 10:
                Inven_Jangbi_BG_Image[3].SetActive(true);
                Inven_Jangbi_Image[3].SetActive(true);
                Inven_Jangbi_BG_Image[3].GetComponent<Image>().color = new Color32(37, 145, 109, 100); // 녹색
                break;
            case 20:
                Inven_Jangbi_BG_Image[3].SetActive(true);
                Inven_Jangbi_Image[3].SetActive(true);
                Inven_Jangbi_BG_Image[3].GetComponent<Image>().color = new Color32(0, 0, 255, 100); // 파란색
                break;
            case 30:
                Inven_Jangbi_BG_Image[3].SetActive(true);
                Inven_Jangbi_Image[3].SetActive(true);
                Inven_Jangbi_BG_Image[3].GetComponent<Image>().color = new Color32(228, 191, 44, 100); // 노란색
                break;
            case 50:
                Inven_Jangbi_BG_Image[3].SetActive(true);
                Inven_Jangbi_Image[3].SetActive(true);
                Inven_Jangbi_BG_Image[3].GetComponent<Image>().color = new Color32(227, 74, 116, 100); // 보라색
                break;
            default:
                if (DataManager.Instance.Inven_shoesName == string.Empty)
                {
                    Inven_Jangbi_BG_Image[3].SetActive(false);
                    Inven_Jangbi_Image[3].SetActive(false);
                }
                else
                {
                    Inven_Jangbi_BG_Image[3].SetActive(true);
                    Inven_Jangbi_Image[3].SetActive(true);
                    Inven_Jangbi_BG_Image[3].GetComponent<Image>().color = new Color32(255, 255, 255, 100); // 흰색
                }
                break;
        }

        // Index 4 is the amulet, which sits before the two rings. This matches the slot numbers
        // that the detail views write into Jangbi_Change_number and the order of the field tables
        // further down.
        Jangbi_Image[4].GetComponent<Image>().sprite = ImageManager.Instance.Amulet;
        Inven_Jangbi_Image[4].GetComponent<Image>().sprite = ImageManager.Instance.Amulet;
        // Equipped amulet, with the same tier table as the other slots.
        switch (DataManager.Instance.amuletMaxLevel)
        {
            case 10:
                Jangbi_BG_Image[4].SetActive(true);
                Jangbi_Image[4].SetActive(true);
                Jangbi_BG_Image[4].GetComponent<Image>().color = new Color32(37, 145, 109, 100); // 녹색
                break;
            case 20:
                Jangbi_BG_Image[4].SetActive(true);
                Jangbi_Image[4].SetActive(true);
                Jangbi_BG_Image[4].GetComponent<Image>().color = new Color32(0, 0, 255, 100); // 파란색
                break;
            case 30:
                Jangbi_BG_Image[4].SetActive(true);
                Jangbi_Image[4].SetActive(true);
                Jangbi_BG_Image[4].GetComponent<Image>().color = new Color32(228, 191, 44, 100); // 노란색
                break;
            case 50:
                Jangbi_BG_Image[4].SetActive(true);
                Jangbi_Image[4].SetActive(true);
                Jangbi_BG_Image[4].GetComponent<Image>().color = new Color32(227, 74, 116, 100); // 보라색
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
                    Jangbi_BG_Image[4].GetComponent<Image>().color = new Color32(255, 255, 255, 100); // 흰색
                }
                break;
        }
        // Inventory amulet, read from Inven_amuletMaxLevel and Inven_amuletName.
        switch (DataManager.Instance.Inven_amuletMaxLevel)
        {
            case 10:
                Inven_Jangbi_BG_Image[4].SetActive(true);
                Inven_Jangbi_Image[4].SetActive(true);
                Inven_Jangbi_BG_Image[4].GetComponent<Image>().color = new Color32(37, 145, 109, 100); // 녹색
                break;
            case 20:
                Inven_Jangbi_BG_Image[4].SetActive(true);
                Inven_Jangbi_Image[4].SetActive(true);
                Inven_Jangbi_BG_Image[4].GetComponent<Image>().color = new Color32(0, 0, 255, 100); // 파란색
                break;
            case 30:
                Inven_Jangbi_BG_Image[4].SetActive(true);
                Inven_Jangbi_Image[4].SetActive(true);
                Inven_Jangbi_BG_Image[4].GetComponent<Image>().color = new Color32(228, 191, 44, 100); // 노란색
                break;
            case 50:
                Inven_Jangbi_BG_Image[4].SetActive(true);
                Inven_Jangbi_Image[4].SetActive(true);
                Inven_Jangbi_BG_Image[4].GetComponent<Image>().color = new Color32(227, 74, 116, 100); // 보라색
                break;
            default:
                if (DataManager.Instance.Inven_amuletName == string.Empty)
                {
                    Inven_Jangbi_BG_Image[4].SetActive(false);
                    Inven_Jangbi_Image[4].SetActive(false);
                }
                else
                {
                    Inven_Jangbi_BG_Image[4].SetActive(true);
                    Inven_Jangbi_Image[4].SetActive(true);
                    Inven_Jangbi_BG_Image[4].GetComponent<Image>().color = new Color32(255, 255, 255, 100); // 흰색
                }
                break;
        }

        // 여기부터 ring
        Jangbi_Image[5].GetComponent<Image>().sprite = ImageManager.Instance.RIng[0];
        // This line and the one above it set the ring 1 icons. Both rings draw from the RIng
        // sprite array, ring 1 from element 0 and ring 2 from element 1, so that array needs two
        // entries.
        Inven_Jangbi_Image[5].GetComponent<Image>().sprite = ImageManager.Instance.RIng[0];
        // Equipped ring 1, keyed on the ring1 fields.
        switch (DataManager.Instance.ring1MaxLevel)
        {
            case 10:
                Jangbi_BG_Image[5].SetActive(true);
                Jangbi_Image[5].SetActive(true);
                Jangbi_BG_Image[5].GetComponent<Image>().color = new Color32(37, 145, 109, 100); // 녹색
                break;
            case 20:
                Jangbi_BG_Image[5].SetActive(true);
                Jangbi_Image[5].SetActive(true);
                Jangbi_BG_Image[5].GetComponent<Image>().color = new Color32(0, 0, 255, 100); // 파란색
                break;
            case 30:
                Jangbi_BG_Image[5].SetActive(true);
                Jangbi_Image[5].SetActive(true);
                Jangbi_BG_Image[5].GetComponent<Image>().color = new Color32(228, 191, 44, 100); // 노란색
                break;
            case 50:
                Jangbi_BG_Image[5].SetActive(true);
                Jangbi_Image[5].SetActive(true);
                Jangbi_BG_Image[5].GetComponent<Image>().color = new Color32(227, 74, 116, 100); // 보라색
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
                    Jangbi_BG_Image[5].GetComponent<Image>().color = new Color32(255, 255, 255, 100); // 흰색
                }
                break;
        }
        // The inventory side of ring 1 reads Inven_ringMaxLevel and Inven_ringName, without the 1,
        // while ring 2's inventory uses Inven_ring2 fields.
        switch (DataManager.Instance.Inven_ringMaxLevel)
        {
            case 10:
                Inven_Jangbi_BG_Image[5].SetActive(true);
                Inven_Jangbi_Image[5].SetActive(true);
                Inven_Jangbi_BG_Image[5].GetComponent<Image>().color = new Color32(37, 145, 109, 100); // 녹색
                break;
            case 20:
                Inven_Jangbi_BG_Image[5].SetActive(true);
                Inven_Jangbi_Image[5].SetActive(true);
                Inven_Jangbi_BG_Image[5].GetComponent<Image>().color = new Color32(0, 0, 255, 100); // 파란색
                break;
            case 30:
                Inven_Jangbi_BG_Image[5].SetActive(true);
                Inven_Jangbi_Image[5].SetActive(true);
                Inven_Jangbi_BG_Image[5].GetComponent<Image>().color = new Color32(228, 191, 44, 100); // 노란색
                break;
            case 50:
                Inven_Jangbi_BG_Image[5].SetActive(true);
                Inven_Jangbi_Image[5].SetActive(true);
                Inven_Jangbi_BG_Image[5].GetComponent<Image>().color = new Color32(227, 74, 116, 100); // 보라색
                break;
            default:
                if (DataManager.Instance.Inven_ringName == string.Empty)
                {
                    Inven_Jangbi_BG_Image[5].SetActive(false);
                    Inven_Jangbi_Image[5].SetActive(false);
                }
                else
                {
                    Inven_Jangbi_BG_Image[5].SetActive(true);
                    Inven_Jangbi_Image[5].SetActive(true);
                    Inven_Jangbi_BG_Image[5].GetComponent<Image>().color = new Color32(255, 255, 255, 100); // 흰색
                }
                break;
        }

        // 여기부터 ring2
        Jangbi_Image[6].GetComponent<Image>().sprite = ImageManager.Instance.RIng[1];
        // This line and the one above it give ring 2 the second RIng sprite, at index 6 in both
        // icon arrays.
        Inven_Jangbi_Image[6].GetComponent<Image>().sprite = ImageManager.Instance.RIng[1];
        // Equipped ring 2, keyed on the ring2 fields.
        switch (DataManager.Instance.ring2MaxLevel)
        {
            case 10:
                Jangbi_BG_Image[6].SetActive(true);
                Jangbi_Image[6].SetActive(true);
                Jangbi_BG_Image[6].GetComponent<Image>().color = new Color32(37, 145, 109, 100); // 녹색
                break;
            case 20:
                Jangbi_BG_Image[6].SetActive(true);
                Jangbi_Image[6].SetActive(true);
                Jangbi_BG_Image[6].GetComponent<Image>().color = new Color32(0, 0, 255, 100); // 파란색
                break;
            case 30:
                Jangbi_BG_Image[6].SetActive(true);
                Jangbi_Image[6].SetActive(true);
                Jangbi_BG_Image[6].GetComponent<Image>().color = new Color32(228, 191, 44, 100); // 노란색
                break;
            case 50:
                Jangbi_BG_Image[6].SetActive(true);
                Jangbi_Image[6].SetActive(true);
                Jangbi_BG_Image[6].GetComponent<Image>().color = new Color32(227, 74, 116, 100); // 보라색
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
                    Jangbi_BG_Image[6].GetComponent<Image>().color = new Color32(255, 255, 255, 100); // 흰색
                }
                break;
        }
        // Inventory ring 2, keyed on the Inven_ring2 fields.
        switch (DataManager.Instance.Inven_ring2MaxLevel)
        {
            case 10:
                Inven_Jangbi_BG_Image[6].SetActive(true);
                Inven_Jangbi_Image[6].SetActive(true);
                Inven_Jangbi_BG_Image[6].GetComponent<Image>().color = new Color32(37, 145, 109, 100); // 녹색
                break;
            case 20:
                Inven_Jangbi_BG_Image[6].SetActive(true);
                Inven_Jangbi_Image[6].SetActive(true);
                Inven_Jangbi_BG_Image[6].GetComponent<Image>().color = new Color32(0, 0, 255, 100); // 파란색
                break;
            case 30:
                Inven_Jangbi_BG_Image[6].SetActive(true);
                Inven_Jangbi_Image[6].SetActive(true);
                Inven_Jangbi_BG_Image[6].GetComponent<Image>().color = new Color32(228, 191, 44, 100); // 노란색
                break;
            case 50:
                Inven_Jangbi_BG_Image[6].SetActive(true);
                Inven_Jangbi_Image[6].SetActive(true);
                Inven_Jangbi_BG_Image[6].GetComponent<Image>().color = new Color32(227, 74, 116, 100); // 보라색
                break;
            default:
                if (DataManager.Instance.Inven_ring2Name == string.Empty)
                {
                    Inven_Jangbi_BG_Image[6].SetActive(false);
                    Inven_Jangbi_Image[6].SetActive(false);
                }
                else
                {
                    Inven_Jangbi_BG_Image[6].SetActive(true);
                    Inven_Jangbi_Image[6].SetActive(true);
                    Inven_Jangbi_BG_Image[6].GetComponent<Image>().color = new Color32(255, 255, 255, 100); // 흰색
                }
                break;
        }

        //하단 장비 어트리뷰트 세팅
        Jangbi_Content2.text = string.Empty;
        // Together with the Jangbi_Content2 reset just above, this resets the two texts that the
        // views either build by appending or leave out. Without it the effect list would grow by
        // one copy every frame, and a ring view would keep the level of the slot shown before.
        Jangbi_LevText.text = string.Empty;
        // Rarity step taken from MaxLevel: 1 for 10, 2 for 20, 3 for 30, 4 for 50, and 0 for
        // anything else. Only the weapon, shield, armor and shoes views set and use it, as a row
        // offset into their data tables.
        int grade = 0;
        // Each case draws one view and stores the slot number, 0 to 6, in Jangbi_Change_number.
        // Equipped and inventory views of a slot store the same number, so only the two
        // GangwhaView flags tell them apart.
        switch (JangbiViewName)
        {
            // Equipped weapon: slot 0.
            case "weapon":
                DataManager.Instance.Jangbi_Change_number = 0;
                // Clears the inventory flag, so enchanting reaches the item on view.
                DataManager.Instance.GangwhaViewUseJangbi = true;
                DataManager.Instance.GangwhaViewInvenJangbi = false;
                // The same per-item sprite as the weapon slot icon.
                JanbiImage.sprite = ImageManager.Instance.Weapon[DataManager.Instance.weaponImageNumber];

                // The name colour follows the same MaxLevel tiers as the slot backgrounds, using
                // its own colour codes. For example, MaxLevel 20 and CurrentLevel 7 on a weapon
                // named Axe give a blue "+7 Axe" and grade 2.
                switch (DataManager.Instance.weaponMaxLevel)
                {
                    case 10:
                        Jangbi_name.text = "<color=\"#007401\">+" + DataManager.Instance.weaponCurrentLevel.ToString() + " " + DataManager.Instance.weaponName + "</Color>";
                        grade = 1;
                        break;
                    case 20:
                        Jangbi_name.text = "<color=\"#0000ff\">+" + DataManager.Instance.weaponCurrentLevel.ToString() + " " + DataManager.Instance.weaponName + "</Color>";
                        grade = 2;
                        break;
                    case 30:
                        Jangbi_name.text = "<color=\"#8E6D00\">+" + DataManager.Instance.weaponCurrentLevel.ToString() + " " + DataManager.Instance.weaponName + "</Color>";
                        grade = 3;
                        break;
                    case 50:
                        Jangbi_name.text = "<color=\"#FF00CE\">+" + DataManager.Instance.weaponCurrentLevel.ToString() + " " + DataManager.Instance.weaponName + "</Color>";
                        grade = 4;
                        break;
                    default:
                        // Untiered items get no colour tag, and grade stays 0, which makes the
                        // level lookup below use the first row of each group of five.
                        Jangbi_name.text = "+" + DataManager.Instance.weaponCurrentLevel.ToString() + " " + DataManager.Instance.weaponName;
                        grade = 0;
                        break;
                }

                // Rounds the image number down to a group of five rows, then adds the grade back
                // to get the row. For example, image 12 with grade 2 gives a tier of (12 - 2) / 5
                // = 2 and row 12; image 13 with the same grade also gives tier 2 and row 12.
                // Integer division truncates toward zero.
                int weaponTier = (DataManager.Instance.weaponImageNumber - grade) / 5;
                // The shown level is the max attack divided by the sum of columns 2 and 3 of that
                // weaponData row, cut to an int. For example, weaponAttackMax 300 with columns
                // "10" and "5" gives 300 / 15 = 20, shown as "Lv.20". float.Parse throws on text
                // it cannot read, and a row outside the table throws as well.
                Jangbi_LevText.text = "Lv." + (int)(DataManager.Instance.weaponAttackMax / ((float.Parse(DataManager.Instance.weaponData[weaponTier * 5 + grade, 2]) + float.Parse(DataManager.Instance.weaponData[weaponTier * 5 + grade, 3]))));

                // The enchant counter shows the raw current and max levels; MaxLevel here is the
                // same value that picked the colour tier.
                Jangbi_GanghwaContent.text = "Enchant (" + DataManager.Instance.weaponCurrentLevel.ToString() + "/" + DataManager.Instance.weaponMaxLevel.ToString() + ")";
                // Every scaled stat uses the factor CurrentLevel² × 0.01 + 1: level 0 gives 1,
                // level 5 gives 1.25, level 10 gives 2. For example, attack 80 to 120 at level 5
                // shows "ATK : 100~150".
                Jangbi_Content1.text = "ATK : " + (DataManager.Instance.weaponAttackMin * (DataManager.Instance.weaponCurrentLevel * DataManager.Instance.weaponCurrentLevel * 0.01f + 1)).ToString("n0") + "~" + (DataManager.Instance.weaponAttackMax * (DataManager.Instance.weaponCurrentLevel * DataManager.Instance.weaponCurrentLevel * 0.01f + 1)).ToString("n0");
                // Critical uses the same factor; for example, 30 at level 10 shows 60.
                Jangbi_Content1.text += "\nCRI : " + (DataManager.Instance.weaponCritical * (DataManager.Instance.weaponCurrentLevel * DataManager.Instance.weaponCurrentLevel * 0.01f + 1)).ToString("n0");
                // Attack speed is not scaled by the enchant level and is shown with one decimal,
                // so 1.5 shows as "1.5SEC".
                Jangbi_Content1.text += "\nAS : " + DataManager.Instance.weaponAttackSpeed.ToString("f1") + "SEC";
                // The loop length comes from weaponAddEffectNumber, and weaponAddEffectCount is
                // read at the same index, so the count array must be at least as long.
                for (int i = 0; i < DataManager.Instance.weaponAddEffectNumber.Length; i++)
                {
                    // A count of 0 means the effect slot is unused, and it adds no line.
                    if (DataManager.Instance.weaponAddEffectCount[i] != 0)
                    {
                        // For weapons, numbers 0 to 2 and 6 to 8 are stat bonuses scaled by the
                        // enchant factor, 3 is an attack-speed cut, and 4 and 5 are unscaled gold
                        // and experience percentages. Any other number adds nothing. For example,
                        // count 40 on number 8 at level 10 shows "HP +80".
                        switch (DataManager.Instance.weaponAddEffectNumber[i])
                        {
                            case 0:
                                Jangbi_Content2.text += "MaxAttack +" + (DataManager.Instance.weaponAddEffectCount[i] * (DataManager.Instance.weaponCurrentLevel * DataManager.Instance.weaponCurrentLevel * 0.01f + 1)).ToString("n0") + "\n";
                                break;

                            case 1:
                                Jangbi_Content2.text += "MinAttack +" + (DataManager.Instance.weaponAddEffectCount[i] * (DataManager.Instance.weaponCurrentLevel * DataManager.Instance.weaponCurrentLevel * 0.01f + 1)).ToString("n0") + "\n";
                                break;

                            case 2:
                                Jangbi_Content2.text += "Critical +" + (DataManager.Instance.weaponAddEffectCount[i] * (DataManager.Instance.weaponCurrentLevel * DataManager.Instance.weaponCurrentLevel * 0.01f + 1)).ToString("n0") + "\n";
                                break;

                            case 3:
                                // The reduction is shown as the raw count with one decimal, not
                                // multiplied by the enchant factor; the minus sign is part of the
                                // label.
                                Jangbi_Content2.text += "Attack Speed -" + DataManager.Instance.weaponAddEffectCount[i].ToString("f1") + "\n";
                                break;

                            case 4:
                                // Gold and experience bonuses are percentages that ignore the
                                // enchant level, so count 15 shows "+15%" at any level.
                                Jangbi_Content2.text += "Earned additional Gold +" + DataManager.Instance.weaponAddEffectCount[i].ToString("n0") + "%\n";
                                break;

                            case 5:
                                Jangbi_Content2.text += "Obtain additional experience +" + DataManager.Instance.weaponAddEffectCount[i].ToString("n0") + "%\n";
                                break;

                            case 6:
                                Jangbi_Content2.text += "Defense +" + (DataManager.Instance.weaponAddEffectCount[i] * (DataManager.Instance.weaponCurrentLevel * DataManager.Instance.weaponCurrentLevel * 0.01f + 1)).ToString("n0") + "\n";
                                break;

                            case 7:
                                Jangbi_Content2.text += "Miss +" + (DataManager.Instance.weaponAddEffectCount[i] * (DataManager.Instance.weaponCurrentLevel * DataManager.Instance.weaponCurrentLevel * 0.01f + 1)).ToString("n0") + "\n";
                                break;

                            case 8:
                                Jangbi_Content2.text += "HP +" + (DataManager.Instance.weaponAddEffectCount[i] * (DataManager.Instance.weaponCurrentLevel * DataManager.Instance.weaponCurrentLevel * 0.01f + 1)).ToString("n0") + "\n";
                                break;
                        }
                    }
                }

                // An empty name marks the slot as empty, and the overlay covers the stats, which
                // still show zeros.
                if (DataManager.Instance.weaponName == string.Empty)
                {
                    NoJangbi_OB.SetActive(true);
                }
                else
                {
                    NoJangbi_OB.SetActive(false);
                }

                // The enchant button disappears once CurrentLevel reaches MaxLevel. An empty slot
                // with both at 0 hides it too, since 0 >= 0.
                if (DataManager.Instance.weaponCurrentLevel >= DataManager.Instance.weaponMaxLevel)
                {
                    Ganghwa_OB.SetActive(false);
                }
                else
                {
                    Ganghwa_OB.SetActive(true);
                }
                // Equipped views hide change, delete and lock, because those buttons act on the
                // inventory item of the slot.
                Change_OB.SetActive(false);
                Delete_OB.SetActive(false);
                Lock_OB.SetActive(false);
                break;
            // Inventory weapon: also slot 0, with the flags reversed compared with the equipped
            // view.
            case "Inven_weapon":
                DataManager.Instance.Jangbi_Change_number = 0;
                // This uses a different flag from the equipped cases, and clears theirs.
                DataManager.Instance.GangwhaViewInvenJangbi = true;
                DataManager.Instance.GangwhaViewUseJangbi = false;
                // The picture comes from Inven_weaponImageNumber, which indexes the same Weapon
                // sprite array as the equipped weapon.
                JanbiImage.sprite = ImageManager.Instance.Weapon[DataManager.Instance.Inven_weaponImageNumber];

                switch (DataManager.Instance.Inven_weaponMaxLevel)
                {
                    case 10:
                        Jangbi_name.text = "<color=\"#007401\">+" + DataManager.Instance.Inven_weaponCurrentLevel.ToString() + " " + DataManager.Instance.Inven_weaponName + "</Color>";
                        grade = 1;
                        break;
                    case 20:
                        Jangbi_name.text = "<color=\"#0000ff\">+" + DataManager.Instance.Inven_weaponCurrentLevel.ToString() + " " + DataManager.Instance.Inven_weaponName + "</Color>";
                        grade = 2;
                        break;
                    case 30:
                        Jangbi_name.text = "<color=\"#8E6D00\">+" + DataManager.Instance.Inven_weaponCurrentLevel.ToString() + " " + DataManager.Instance.Inven_weaponName + "</Color>";
                        grade = 3;
                        break;
                    case 50:
                        Jangbi_name.text = "<color=\"#FF00CE\">+" + DataManager.Instance.Inven_weaponCurrentLevel.ToString() + " " + DataManager.Instance.Inven_weaponName + "</Color>";
                        grade = 4;
                        break;
                    default:
                        Jangbi_name.text = "+" + DataManager.Instance.Inven_weaponCurrentLevel.ToString() + " " + DataManager.Instance.Inven_weaponName;
                        grade = 0;
                        break;
                }

                // The row math matches the equipped weapon's, and the lookup reads the same
                // weaponData table, since no separate inventory table is used.
                int invenWeaponTier = (DataManager.Instance.Inven_weaponImageNumber - grade) / 5;
                // For example, Inven_weaponAttackMax 450 on a row whose columns 2 and 3 sum to 18
                // gives "Lv.25".
                Jangbi_LevText.text = "Lv." + (int)(DataManager.Instance.Inven_weaponAttackMax / ((float.Parse(DataManager.Instance.weaponData[invenWeaponTier * 5 + grade, 2]) + float.Parse(DataManager.Instance.weaponData[invenWeaponTier * 5 + grade, 3]))));

                Jangbi_GanghwaContent.text = "Enchant (" + DataManager.Instance.Inven_weaponCurrentLevel.ToString() + "/" + DataManager.Instance.Inven_weaponMaxLevel.ToString() + ")";
                Jangbi_Content1.text = "ATK : " + (DataManager.Instance.Inven_weaponAttackMin * (DataManager.Instance.Inven_weaponCurrentLevel * DataManager.Instance.Inven_weaponCurrentLevel * 0.01f + 1)).ToString("n0") + "~" + (DataManager.Instance.Inven_weaponAttackMax * (DataManager.Instance.Inven_weaponCurrentLevel * DataManager.Instance.Inven_weaponCurrentLevel * 0.01f + 1)).ToString("n0");
                Jangbi_Content1.text += "\nCRI : " + (DataManager.Instance.Inven_weaponCritical * (DataManager.Instance.Inven_weaponCurrentLevel * DataManager.Instance.Inven_weaponCurrentLevel * 0.01f + 1)).ToString("n0");
                Jangbi_Content1.text += "\nAS : " + DataManager.Instance.Inven_weaponAttackSpeed.ToString("f1") + "SEC";
                // Inventory weapon effects use the same numbering as the equipped weapon, with
                // counts and levels taken from the Inven_ fields.
                for (int i = 0; i < DataManager.Instance.Inven_weaponAddEffectNumber.Length; i++)
                {
                    if (DataManager.Instance.Inven_weaponAddEffectCount[i] != 0)
                    {
                        switch (DataManager.Instance.Inven_weaponAddEffectNumber[i])
                        {
                            case 0:
                                Jangbi_Content2.text += "MaxAttack +" + (DataManager.Instance.Inven_weaponAddEffectCount[i] * (DataManager.Instance.Inven_weaponCurrentLevel * DataManager.Instance.Inven_weaponCurrentLevel * 0.01f + 1)).ToString("n0") + "\n";
                                break;

                            case 1:
                                Jangbi_Content2.text += "MinAttack +" + (DataManager.Instance.Inven_weaponAddEffectCount[i] * (DataManager.Instance.Inven_weaponCurrentLevel * DataManager.Instance.Inven_weaponCurrentLevel * 0.01f + 1)).ToString("n0") + "\n";
                                break;

                            case 2:
                                Jangbi_Content2.text += "Critical +" + (DataManager.Instance.Inven_weaponAddEffectCount[i] * (DataManager.Instance.Inven_weaponCurrentLevel * DataManager.Instance.Inven_weaponCurrentLevel * 0.01f + 1)).ToString("n0") + "\n";
                                break;

                            case 3:
                                Jangbi_Content2.text += "Attack Speed -" + DataManager.Instance.Inven_weaponAddEffectCount[i].ToString("f1") + "\n";
                                break;

                            case 4:
                                Jangbi_Content2.text += "Earned additional Gold +" + DataManager.Instance.Inven_weaponAddEffectCount[i].ToString("n0") + "%\n";
                                break;

                            case 5:
                                Jangbi_Content2.text += "Obtain additional experience +" + DataManager.Instance.Inven_weaponAddEffectCount[i].ToString("n0") + "%\n";
                                break;

                            case 6:
                                Jangbi_Content2.text += "Defense +" + (DataManager.Instance.Inven_weaponAddEffectCount[i] * (DataManager.Instance.Inven_weaponCurrentLevel * DataManager.Instance.Inven_weaponCurrentLevel * 0.01f + 1)).ToString("n0") + "\n";
                                break;

                            case 7:
                                Jangbi_Content2.text += "Miss +" + (DataManager.Instance.Inven_weaponAddEffectCount[i] * (DataManager.Instance.Inven_weaponCurrentLevel * DataManager.Instance.Inven_weaponCurrentLevel * 0.01f + 1)).ToString("n0") + "\n";
                                break;

                            case 8:
                                Jangbi_Content2.text += "HP +" + (DataManager.Instance.Inven_weaponAddEffectCount[i] * (DataManager.Instance.Inven_weaponCurrentLevel * DataManager.Instance.Inven_weaponCurrentLevel * 0.01f + 1)).ToString("n0") + "\n";
                                break;
                        }
                    }
                }

                if (DataManager.Instance.Inven_weaponName == string.Empty)
                {
                    NoJangbi_OB.SetActive(true);
                }
                else
                {
                    NoJangbi_OB.SetActive(false);
                }

                if (DataManager.Instance.Inven_weaponCurrentLevel >= DataManager.Instance.Inven_weaponMaxLevel)
                {
                    Ganghwa_OB.SetActive(false);
                }
                else
                {
                    Ganghwa_OB.SetActive(true);
                }
                // Inventory views show change and delete, and show lock with a label taken from
                // the lock flag.
                Change_OB.SetActive(true);
                Delete_OB.SetActive(true);
                // A flag of 1 means locked, so the button offers "Release"; any other value offers
                // "Lock".
                if (DataManager.Instance.Lock_Inven_weapon == 1)
                {
                    Lock_Inven.text = "Release";
                }
                else
                {
                    Lock_Inven.text = "Lock";
                }
                Lock_OB.SetActive(true);
                break;
            // Equipped shield: slot 1.
            case "shield":
                DataManager.Instance.Jangbi_Change_number = 1;
                DataManager.Instance.GangwhaViewUseJangbi = true;
                DataManager.Instance.GangwhaViewInvenJangbi = false;
                // No per-item shield sprite exists, so every shield shows the same picture.
                JanbiImage.sprite = ImageManager.Instance.Shield;

                switch (DataManager.Instance.shieldMaxLevel)
                {
                    case 10:
                        Jangbi_name.text = "<color=\"#007401\">+" + DataManager.Instance.shieldCurrentLevel.ToString() + " " + DataManager.Instance.shieldName + "</Color>";
                        grade = 1;
                        break;
                    case 20:
                        Jangbi_name.text = "<color=\"#0000ff\">+" + DataManager.Instance.shieldCurrentLevel.ToString() + " " + DataManager.Instance.shieldName + "</Color>";
                        grade = 2;
                        break;
                    case 30:
                        Jangbi_name.text = "<color=\"#8E6D00\">+" + DataManager.Instance.shieldCurrentLevel.ToString() + " " + DataManager.Instance.shieldName + "</Color>";
                        grade = 3;
                        break;
                    case 50:
                        Jangbi_name.text = "<color=\"#FF00CE\">+" + DataManager.Instance.shieldCurrentLevel.ToString() + " " + DataManager.Instance.shieldName + "</Color>";
                        grade = 4;
                        break;
                    default:
                        Jangbi_name.text = "+" + DataManager.Instance.shieldCurrentLevel.ToString() + " " + DataManager.Instance.shieldName;
                        grade = 0;
                        break;
                }

                // The shield level is defense divided by column 2 of shieldData row grade, with no
                // tier term, cut to an int. For example, defense 90 with MaxLevel 30 (grade 3) and
                // shieldData[3,2] of "4.5" gives "Lv.20".
                Jangbi_LevText.text = "Lv." + (int)(DataManager.Instance.shieldDefense / (float.Parse(DataManager.Instance.shieldData[grade, 2])));

                Jangbi_GanghwaContent.text = "Enchant (" + DataManager.Instance.shieldCurrentLevel.ToString() + "/" + DataManager.Instance.shieldMaxLevel.ToString() + ")";
                // Shields show defense and attack, both scaled. For example, defense 90 at level 3
                // is 90 × 1.09 = 98.1, shown as "98".
                Jangbi_Content1.text = "DEF : " + (DataManager.Instance.shieldDefense * (DataManager.Instance.shieldCurrentLevel * DataManager.Instance.shieldCurrentLevel * 0.01f + 1)).ToString("n0");
                Jangbi_Content1.text += "\nATK : " + (DataManager.Instance.shieldAttack * (DataManager.Instance.shieldCurrentLevel * DataManager.Instance.shieldCurrentLevel * 0.01f + 1)).ToString("n0");
                for (int i = 0; i < DataManager.Instance.shieldAddEffectNumber.Length; i++)
                {
                    if (DataManager.Instance.shieldAddEffectCount[i] != 0)
                    {
                        // Shield effect numbers differ from the weapon's: 0 attack, 1 defense, 4
                        // miss, 5 critical and 6 HP are scaled, while 2 gold and 3 experience are
                        // unscaled percentages. Any other number adds nothing.
                        switch (DataManager.Instance.shieldAddEffectNumber[i])
                        {
                            case 0:
                                Jangbi_Content2.text += "Attack +" + (DataManager.Instance.shieldAddEffectCount[i] * (DataManager.Instance.shieldCurrentLevel * DataManager.Instance.shieldCurrentLevel * 0.01f + 1)).ToString("n0") + "\n";
                                break;

                            case 1:
                                Jangbi_Content2.text += "Defense +" + (DataManager.Instance.shieldAddEffectCount[i] * (DataManager.Instance.shieldCurrentLevel * DataManager.Instance.shieldCurrentLevel * 0.01f + 1)).ToString("n0") + "\n";
                                break;

                            case 2:
                                Jangbi_Content2.text += "Earned additional Gold +" + DataManager.Instance.shieldAddEffectCount[i].ToString("n0") + "%\n";
                                break;

                            case 3:
                                Jangbi_Content2.text += "Obtain additional experience +" + DataManager.Instance.shieldAddEffectCount[i].ToString("n0") + "%\n";
                                break;

                            case 4:
                                Jangbi_Content2.text += "Miss +" + (DataManager.Instance.shieldAddEffectCount[i] * (DataManager.Instance.shieldCurrentLevel * DataManager.Instance.shieldCurrentLevel * 0.01f + 1)).ToString("n0") + "\n";
                                break;

                            case 5:
                                Jangbi_Content2.text += "Critical +" + (DataManager.Instance.shieldAddEffectCount[i] * (DataManager.Instance.shieldCurrentLevel * DataManager.Instance.shieldCurrentLevel * 0.01f + 1)).ToString("n0") + "\n";
                                break;

                            case 6:
                                Jangbi_Content2.text += "HP +" + (DataManager.Instance.shieldAddEffectCount[i] * (DataManager.Instance.shieldCurrentLevel * DataManager.Instance.shieldCurrentLevel * 0.01f + 1)).ToString("n0") + "\n";
                                break;
                        }
                    }
                }

                if (DataManager.Instance.shieldName == string.Empty)
                {
                    NoJangbi_OB.SetActive(true);
                }
                else
                {
                    NoJangbi_OB.SetActive(false);
                }

                if (DataManager.Instance.shieldCurrentLevel >= DataManager.Instance.shieldMaxLevel)
                {
                    Ganghwa_OB.SetActive(false);
                }
                else
                {
                    Ganghwa_OB.SetActive(true);
                }
                Change_OB.SetActive(false);
                Delete_OB.SetActive(false);
                Lock_OB.SetActive(false);
                break;
            // Inventory shield: slot 1, with the inventory flag set.
            case "Inven_shield":
                DataManager.Instance.Jangbi_Change_number = 1;
                DataManager.Instance.GangwhaViewInvenJangbi = true;
                DataManager.Instance.GangwhaViewUseJangbi = false;
                JanbiImage.sprite = ImageManager.Instance.Shield;

                switch (DataManager.Instance.Inven_shieldMaxLevel)
                {
                    case 10:
                        Jangbi_name.text = "<color=\"#007401\">+" + DataManager.Instance.Inven_shieldCurrentLevel.ToString() + " " + DataManager.Instance.Inven_shieldName + "</Color>";
                        grade = 1;
                        break;
                    case 20:
                        Jangbi_name.text = "<color=\"#0000ff\">+" + DataManager.Instance.Inven_shieldCurrentLevel.ToString() + " " + DataManager.Instance.Inven_shieldName + "</Color>";
                        grade = 2;
                        break;
                    case 30:
                        Jangbi_name.text = "<color=\"#8E6D00\">+" + DataManager.Instance.Inven_shieldCurrentLevel.ToString() + " " + DataManager.Instance.Inven_shieldName + "</Color>";
                        grade = 3;
                        break;
                    case 50:
                        Jangbi_name.text = "<color=\"#FF00CE\">+" + DataManager.Instance.Inven_shieldCurrentLevel.ToString() + " " + DataManager.Instance.Inven_shieldName + "</Color>";
                        grade = 4;
                        break;
                    default:
                        Jangbi_name.text = "+" + DataManager.Instance.Inven_shieldCurrentLevel.ToString() + " " + DataManager.Instance.Inven_shieldName;
                        grade = 0;
                        break;
                }

                // This also reads shieldData at row grade; only the defense value and the MaxLevel
                // that set grade come from the Inven_ fields.
                Jangbi_LevText.text = "Lv." + (int)(DataManager.Instance.Inven_shieldDefense / (float.Parse(DataManager.Instance.shieldData[grade, 2])));

                Jangbi_GanghwaContent.text = "Enchant (" + DataManager.Instance.Inven_shieldCurrentLevel.ToString() + "/" + DataManager.Instance.Inven_shieldMaxLevel.ToString() + ")";
                Jangbi_Content1.text = "DEF : " + (DataManager.Instance.Inven_shieldDefense * (DataManager.Instance.Inven_shieldCurrentLevel * DataManager.Instance.Inven_shieldCurrentLevel * 0.01f + 1)).ToString("n0");
                Jangbi_Content1.text += "\nATK : " + (DataManager.Instance.Inven_shieldAttack * (DataManager.Instance.Inven_shieldCurrentLevel * DataManager.Instance.Inven_shieldCurrentLevel * 0.01f + 1)).ToString("n0");
                for (int i = 0; i < DataManager.Instance.Inven_shieldAddEffectNumber.Length; i++)
                {
                    if (DataManager.Instance.Inven_shieldAddEffectCount[i] != 0)
                    {
                        switch (DataManager.Instance.Inven_shieldAddEffectNumber[i])
                        {
                            case 0:
                                Jangbi_Content2.text += "Attack +" + (DataManager.Instance.Inven_shieldAddEffectCount[i] * (DataManager.Instance.Inven_shieldCurrentLevel * DataManager.Instance.Inven_shieldCurrentLevel * 0.01f + 1)).ToString("n0") + "\n";
                                break;

                            case 1:
                                Jangbi_Content2.text += "Defense +" + (DataManager.Instance.Inven_shieldAddEffectCount[i] * (DataManager.Instance.Inven_shieldCurrentLevel * DataManager.Instance.Inven_shieldCurrentLevel * 0.01f + 1)).ToString("n0") + "\n";
                                break;

                            case 2:
                                Jangbi_Content2.text += "Earned additional Gold +" + DataManager.Instance.Inven_shieldAddEffectCount[i].ToString("n0") + "%\n";
                                break;

                            case 3:
                                Jangbi_Content2.text += "Obtain additional experience +" + DataManager.Instance.Inven_shieldAddEffectCount[i].ToString("n0") + "%\n";
                                break;

                            case 4:
                                Jangbi_Content2.text += "Miss +" + (DataManager.Instance.Inven_shieldAddEffectCount[i] * (DataManager.Instance.Inven_shieldCurrentLevel * DataManager.Instance.Inven_shieldCurrentLevel * 0.01f + 1)).ToString("n0") + "\n";
                                break;

                            case 5:
                                Jangbi_Content2.text += "Critical +" + (DataManager.Instance.Inven_shieldAddEffectCount[i] * (DataManager.Instance.Inven_shieldCurrentLevel * DataManager.Instance.Inven_shieldCurrentLevel * 0.01f + 1)).ToString("n0") + "\n";
                                break;

                            case 6:
                                Jangbi_Content2.text += "HP +" + (DataManager.Instance.Inven_shieldAddEffectCount[i] * (DataManager.Instance.Inven_shieldCurrentLevel * DataManager.Instance.Inven_shieldCurrentLevel * 0.01f + 1)).ToString("n0") + "\n";
                                break;
                        }
                    }
                }

                if (DataManager.Instance.Inven_shieldName == string.Empty)
                {
                    NoJangbi_OB.SetActive(true);
                }
                else
                {
                    NoJangbi_OB.SetActive(false);
                }

                if (DataManager.Instance.Inven_shieldCurrentLevel >= DataManager.Instance.Inven_shieldMaxLevel)
                {
                    Ganghwa_OB.SetActive(false);
                }
                else
                {
                    Ganghwa_OB.SetActive(true);
                }
                // These buttons act on the inventory shield through Jangbi_Change_number 1.
                Change_OB.SetActive(true);
                Delete_OB.SetActive(true);
                // The shield lock flag is spelled Lock_Inven_shied here, and the same spelling
                // appears in the delete check and the lock toggle.
                if (DataManager.Instance.Lock_Inven_shied == 1)
                {
                    Lock_Inven.text = "Release";
                }
                else
                {
                    Lock_Inven.text = "Lock";
                }
                Lock_OB.SetActive(true);
                break;
            // Equipped armor: slot 2.
            case "armor":
                DataManager.Instance.Jangbi_Change_number = 2;
                DataManager.Instance.GangwhaViewUseJangbi = true;
                DataManager.Instance.GangwhaViewInvenJangbi = false;
                JanbiImage.sprite = ImageManager.Instance.Armor;

                switch (DataManager.Instance.armorMaxLevel)
                {
                    case 10:
                        Jangbi_name.text = "<color=\"#007401\">+" + DataManager.Instance.armorCurrentLevel.ToString() + " " + DataManager.Instance.armorName + "</Color>";
                        grade = 1;
                        break;
                    case 20:
                        Jangbi_name.text = "<color=\"#0000ff\">+" + DataManager.Instance.armorCurrentLevel.ToString() + " " + DataManager.Instance.armorName + "</Color>";
                        grade = 2;
                        break;
                    case 30:
                        Jangbi_name.text = "<color=\"#8E6D00\">+" + DataManager.Instance.armorCurrentLevel.ToString() + " " + DataManager.Instance.armorName + "</Color>";
                        grade = 3;
                        break;
                    case 50:
                        Jangbi_name.text = "<color=\"#FF00CE\">+" + DataManager.Instance.armorCurrentLevel.ToString() + " " + DataManager.Instance.armorName + "</Color>";
                        grade = 4;
                        break;
                    default:
                        Jangbi_name.text = "+" + DataManager.Instance.armorCurrentLevel.ToString() + " " + DataManager.Instance.armorName;
                        grade = 0;
                        break;
                }

                // The armor level is armorDefense divided by column 2 of armorData row grade, cut
                // to an int. For example, defense 120 and "6" give "Lv.20".
                Jangbi_LevText.text = "Lv." + (int)(DataManager.Instance.armorDefense / (float.Parse(DataManager.Instance.armorData[grade, 2])));

                Jangbi_GanghwaContent.text = "Enchant (" + DataManager.Instance.armorCurrentLevel.ToString() + "/" + DataManager.Instance.armorMaxLevel.ToString() + ")";
                // Armor shows defense and HP, both multiplied by the enchant factor.
                Jangbi_Content1.text = "DEF : " + (DataManager.Instance.armorDefense * (DataManager.Instance.armorCurrentLevel * DataManager.Instance.armorCurrentLevel * 0.01f + 1)).ToString("n0");
                // For example, HP 500 at level 4 is 500 × 1.16 = 580.
                Jangbi_Content1.text += "\nHP : " + (DataManager.Instance.armorHp * (DataManager.Instance.armorCurrentLevel * DataManager.Instance.armorCurrentLevel * 0.01f + 1)).ToString("n0");
                for (int i = 0; i < DataManager.Instance.armorAddEffectNumber.Length; i++)
                {
                    if (DataManager.Instance.armorAddEffectCount[i] != 0)
                    {
                        // Armor effect numbers: 0 HP, 1 defense, 4 attack, 5 miss and 6 critical
                        // are scaled; 2 gold and 3 experience are unscaled percentages.
                        switch (DataManager.Instance.armorAddEffectNumber[i])
                        {
                            case 0:
                                Jangbi_Content2.text += "HP +" + (DataManager.Instance.armorAddEffectCount[i] * (DataManager.Instance.armorCurrentLevel * DataManager.Instance.armorCurrentLevel * 0.01f + 1)).ToString("n0") + "\n";
                                break;

                            case 1:
                                Jangbi_Content2.text += "Defense +" + (DataManager.Instance.armorAddEffectCount[i] * (DataManager.Instance.armorCurrentLevel * DataManager.Instance.armorCurrentLevel * 0.01f + 1)).ToString("n0") + "\n";
                                break;

                            case 2:
                                Jangbi_Content2.text += "Earned additional Gold +" + DataManager.Instance.armorAddEffectCount[i].ToString("n0") + "%\n";
                                break;

                            case 3:
                                Jangbi_Content2.text += "Obtain additional experience +" + DataManager.Instance.armorAddEffectCount[i].ToString("n0") + "%\n";
                                break;

                            case 4:
                                Jangbi_Content2.text += "Attack +" + (DataManager.Instance.armorAddEffectCount[i] * (DataManager.Instance.armorCurrentLevel * DataManager.Instance.armorCurrentLevel * 0.01f + 1)).ToString("n0") + "\n";
                                break;

                            case 5:
                                Jangbi_Content2.text += "Miss +" + (DataManager.Instance.armorAddEffectCount[i] * (DataManager.Instance.armorCurrentLevel * DataManager.Instance.armorCurrentLevel * 0.01f + 1)).ToString("n0") + "\n";
                                break;

                            case 6:
                                Jangbi_Content2.text += "Critical +" + (DataManager.Instance.armorAddEffectCount[i] * (DataManager.Instance.armorCurrentLevel * DataManager.Instance.armorCurrentLevel * 0.01f + 1)).ToString("n0") + "\n";
                                break;
                        }
                    }
                }

                if (DataManager.Instance.armorName == string.Empty)
                {
                    NoJangbi_OB.SetActive(true);
                }
                else
                {
                    NoJangbi_OB.SetActive(false);
                }

                if (DataManager.Instance.armorCurrentLevel >= DataManager.Instance.armorMaxLevel)
                {
                    Ganghwa_OB.SetActive(false);
                }
                else
                {
                    Ganghwa_OB.SetActive(true);
                }
                Change_OB.SetActive(false);
                Delete_OB.SetActive(false);
                Lock_OB.SetActive(false);
                break;
            // Inventory armor: slot 2, with the same layout as the equipped armor but read from
            // Inven_armor fields.
            case "Inven_armor":
                DataManager.Instance.Jangbi_Change_number = 2;
                DataManager.Instance.GangwhaViewInvenJangbi = true;
                DataManager.Instance.GangwhaViewUseJangbi = false;
                JanbiImage.sprite = ImageManager.Instance.Armor;

                switch (DataManager.Instance.Inven_armorMaxLevel)
                {
                    case 10:
                        Jangbi_name.text = "<color=\"#007401\">+" + DataManager.Instance.Inven_armorCurrentLevel.ToString() + " " + DataManager.Instance.Inven_armorName + "</Color>";
                        grade = 1;
                        break;
                    case 20:
                        Jangbi_name.text = "<color=\"#0000ff\">+" + DataManager.Instance.Inven_armorCurrentLevel.ToString() + " " + DataManager.Instance.Inven_armorName + "</Color>";
                        grade = 2;
                        break;
                    case 30:
                        Jangbi_name.text = "<color=\"#8E6D00\">+" + DataManager.Instance.Inven_armorCurrentLevel.ToString() + " " + DataManager.Instance.Inven_armorName + "</Color>";
                        grade = 3;
                        break;
                    case 50:
                        Jangbi_name.text = "<color=\"#FF00CE\">+" + DataManager.Instance.Inven_armorCurrentLevel.ToString() + " " + DataManager.Instance.Inven_armorName + "</Color>";
                        grade = 4;
                        break;
                    default:
                        Jangbi_name.text = "+" + DataManager.Instance.Inven_armorCurrentLevel.ToString() + " " + DataManager.Instance.Inven_armorName;
                        grade = 0;
                        break;
                }

                // Also reads armorData at row grade, using the inventory armor's defense.
                Jangbi_LevText.text = "Lv." + (int)(DataManager.Instance.Inven_armorDefense / (float.Parse(DataManager.Instance.armorData[grade, 2])));

                Jangbi_GanghwaContent.text = "Enchant (" + DataManager.Instance.Inven_armorCurrentLevel.ToString() + "/" + DataManager.Instance.Inven_armorMaxLevel.ToString() + ")";
                Jangbi_Content1.text = "DEF : " + (DataManager.Instance.Inven_armorDefense * (DataManager.Instance.Inven_armorCurrentLevel * DataManager.Instance.Inven_armorCurrentLevel * 0.01f + 1)).ToString("n0");
                Jangbi_Content1.text += "\nHP : " + (DataManager.Instance.Inven_armorHp * (DataManager.Instance.Inven_armorCurrentLevel * DataManager.Instance.Inven_armorCurrentLevel * 0.01f + 1)).ToString("n0");
                for (int i = 0; i < DataManager.Instance.Inven_armorAddEffectNumber.Length; i++)
                {
                    if (DataManager.Instance.Inven_armorAddEffectCount[i] != 0)
                    {
                        switch (DataManager.Instance.Inven_armorAddEffectNumber[i])
                        {
                            case 0:
                                Jangbi_Content2.text += "HP +" + (DataManager.Instance.Inven_armorAddEffectCount[i] * (DataManager.Instance.Inven_armorCurrentLevel * DataManager.Instance.Inven_armorCurrentLevel * 0.01f + 1)).ToString("n0") + "\n";
                                break;

                            case 1:
                                Jangbi_Content2.text += "Defense +" + (DataManager.Instance.Inven_armorAddEffectCount[i] * (DataManager.Instance.Inven_armorCurrentLevel * DataManager.Instance.Inven_armorCurrentLevel * 0.01f + 1)).ToString("n0") + "\n";
                                break;

                            case 2:
                                Jangbi_Content2.text += "Earned additional Gold +" + DataManager.Instance.Inven_armorAddEffectCount[i].ToString("n0") + "%\n";
                                break;

                            case 3:
                                Jangbi_Content2.text += "Obtain additional experience +" + DataManager.Instance.Inven_armorAddEffectCount[i].ToString("n0") + "%\n";
                                break;

                            case 4:
                                Jangbi_Content2.text += "Attack +" + (DataManager.Instance.Inven_armorAddEffectCount[i] * (DataManager.Instance.Inven_armorCurrentLevel * DataManager.Instance.Inven_armorCurrentLevel * 0.01f + 1)).ToString("n0") + "\n";
                                break;

                            case 5:
                                Jangbi_Content2.text += "Miss +" + (DataManager.Instance.Inven_armorAddEffectCount[i] * (DataManager.Instance.Inven_armorCurrentLevel * DataManager.Instance.Inven_armorCurrentLevel * 0.01f + 1)).ToString("n0") + "\n";
                                break;

                            case 6:
                                Jangbi_Content2.text += "Critical +" + (DataManager.Instance.Inven_armorAddEffectCount[i] * (DataManager.Instance.Inven_armorCurrentLevel * DataManager.Instance.Inven_armorCurrentLevel * 0.01f + 1)).ToString("n0") + "\n";
                                break;
                        }
                    }
                }

                if (DataManager.Instance.Inven_armorName == string.Empty)
                {
                    NoJangbi_OB.SetActive(true);
                }
                else
                {
                    NoJangbi_OB.SetActive(false);
                }

                if (DataManager.Instance.Inven_armorCurrentLevel >= DataManager.Instance.Inven_armorMaxLevel)
                {
                    Ganghwa_OB.SetActive(false);
                }
                else
                {
                    Ganghwa_OB.SetActive(true);
                }
                Change_OB.SetActive(true);
                Delete_OB.SetActive(true);
                if (DataManager.Instance.Lock_Inven_armor == 1)
                {
                    Lock_Inven.text = "Release";
                }
                else
                {
                    Lock_Inven.text = "Lock";
                }
                Lock_OB.SetActive(true);
                break;
            // Equipped shoes: slot 3.
            case "shoes":
                DataManager.Instance.Jangbi_Change_number = 3;
                DataManager.Instance.GangwhaViewUseJangbi = true;
                DataManager.Instance.GangwhaViewInvenJangbi = false;
                JanbiImage.sprite = ImageManager.Instance.Shoes;

                switch (DataManager.Instance.shoesMaxLevel)
                {
                    case 10:
                        Jangbi_name.text = "<color=\"#007401\">+" + DataManager.Instance.shoesCurrentLevel.ToString() + " " + DataManager.Instance.shoesName + "</Color>";
                        grade = 1;
                        break;
                    case 20:
                        Jangbi_name.text = "<color=\"#0000ff\">+" + DataManager.Instance.shoesCurrentLevel.ToString() + " " + DataManager.Instance.shoesName + "</Color>";
                        grade = 2;
                        break;
                    case 30:
                        Jangbi_name.text = "<color=\"#8E6D00\">+" + DataManager.Instance.shoesCurrentLevel.ToString() + " " + DataManager.Instance.shoesName + "</Color>";
                        grade = 3;
                        break;
                    case 50:
                        Jangbi_name.text = "<color=\"#FF00CE\">+" + DataManager.Instance.shoesCurrentLevel.ToString() + " " + DataManager.Instance.shoesName + "</Color>";
                        grade = 4;
                        break;
                    default:
                        Jangbi_name.text = "+" + DataManager.Instance.shoesCurrentLevel.ToString() + " " + DataManager.Instance.shoesName;
                        grade = 0;
                        break;
                }

                // The shoes level is shoesMiss divided by column 2 of shoesData row grade; for
                // example, miss 50 and "2.5" give "Lv.20".
                Jangbi_LevText.text = "Lv." + (int)(DataManager.Instance.shoesMiss / (float.Parse(DataManager.Instance.shoesData[grade, 2])));

                Jangbi_GanghwaContent.text = "Enchant (" + DataManager.Instance.shoesCurrentLevel.ToString() + "/" + DataManager.Instance.shoesMaxLevel.ToString() + ")";
                // Shoes have a single base stat, miss, scaled by the enchant factor.
                Jangbi_Content1.text = "Miss : " + (DataManager.Instance.shoesMiss * (DataManager.Instance.shoesCurrentLevel * DataManager.Instance.shoesCurrentLevel * 0.01f + 1)).ToString("n0");
                for (int i = 0; i < DataManager.Instance.shoesAddEffectNumber.Length; i++)
                {
                    if (DataManager.Instance.shoesAddEffectCount[i] != 0)
                    {
                        // Shoes effect numbers: 0 miss, 3 attack, 4 defense, 5 critical and 6 HP
                        // are scaled; 1 gold and 2 experience are unscaled percentages.
                        switch (DataManager.Instance.shoesAddEffectNumber[i])
                        {
                            case 0:
                                Jangbi_Content2.text += "Miss +" + (DataManager.Instance.shoesAddEffectCount[i] * (DataManager.Instance.shoesCurrentLevel * DataManager.Instance.shoesCurrentLevel * 0.01f + 1)).ToString("n0") + "\n";
                                break;

                            case 1:
                                Jangbi_Content2.text += "Earned additional Gold +" + DataManager.Instance.shoesAddEffectCount[i].ToString("n0") + "%\n";
                                break;

                            case 2:
                                Jangbi_Content2.text += "Obtain additional experience +" + DataManager.Instance.shoesAddEffectCount[i].ToString("n0") + "%\n";
                                break;

                            case 3:
                                Jangbi_Content2.text += "Attack +" + (DataManager.Instance.shoesAddEffectCount[i] * (DataManager.Instance.shoesCurrentLevel * DataManager.Instance.shoesCurrentLevel * 0.01f + 1)).ToString("n0") + "\n";
                                break;

                            case 4:
                                Jangbi_Content2.text += "Defense +" + (DataManager.Instance.shoesAddEffectCount[i] * (DataManager.Instance.shoesCurrentLevel * DataManager.Instance.shoesCurrentLevel * 0.01f + 1)).ToString("n0") + "\n";
                                break;

                            case 5:
                                Jangbi_Content2.text += "Critical +" + (DataManager.Instance.shoesAddEffectCount[i] * (DataManager.Instance.shoesCurrentLevel * DataManager.Instance.shoesCurrentLevel * 0.01f + 1)).ToString("n0") + "\n";
                                break;

                            case 6:
                                Jangbi_Content2.text += "HP +" + (DataManager.Instance.shoesAddEffectCount[i] * (DataManager.Instance.shoesCurrentLevel * DataManager.Instance.shoesCurrentLevel * 0.01f + 1)).ToString("n0") + "\n";
                                break;
                        }
                    }
                }

                if (DataManager.Instance.shoesName == string.Empty)
                {
                    NoJangbi_OB.SetActive(true);
                }
                else
                {
                    NoJangbi_OB.SetActive(false);
                }

                if (DataManager.Instance.shoesCurrentLevel >= DataManager.Instance.shoesMaxLevel)
                {
                    Ganghwa_OB.SetActive(false);
                }
                else
                {
                    Ganghwa_OB.SetActive(true);
                }
                Change_OB.SetActive(false);
                Delete_OB.SetActive(false);
                Lock_OB.SetActive(false);
                break;
            // Inventory shoes: slot 3.
            case "Inven_shoes":
                DataManager.Instance.Jangbi_Change_number = 3;
                DataManager.Instance.GangwhaViewInvenJangbi = true;
                DataManager.Instance.GangwhaViewUseJangbi = false;
                JanbiImage.sprite = ImageManager.Instance.Shoes;

                switch (DataManager.Instance.Inven_shoesMaxLevel)
                {
                    case 10:
                        Jangbi_name.text = "<color=\"#007401\">+" + DataManager.Instance.Inven_shoesCurrentLevel.ToString() + " " + DataManager.Instance.Inven_shoesName + "</Color>";
                        grade = 1;
                        break;
                    case 20:
                        Jangbi_name.text = "<color=\"#0000ff\">+" + DataManager.Instance.Inven_shoesCurrentLevel.ToString() + " " + DataManager.Instance.Inven_shoesName + "</Color>";
                        grade = 2;
                        break;
                    case 30:
                        Jangbi_name.text = "<color=\"#8E6D00\">+" + DataManager.Instance.Inven_shoesCurrentLevel.ToString() + " " + DataManager.Instance.Inven_shoesName + "</Color>";
                        grade = 3;
                        break;
                    case 50:
                        Jangbi_name.text = "<color=\"#FF00CE\">+" + DataManager.Instance.Inven_shoesCurrentLevel.ToString() + " " + DataManager.Instance.Inven_shoesName + "</Color>";
                        grade = 4;
                        break;
                    default:
                        Jangbi_name.text = "+" + DataManager.Instance.Inven_shoesCurrentLevel.ToString() + " " + DataManager.Instance.Inven_shoesName;
                        grade = 0;
                        break;
                }

                // The same shoesData lookup, fed with the inventory shoes' miss and grade.
                Jangbi_LevText.text = "Lv." + (int)(DataManager.Instance.Inven_shoesMiss / (float.Parse(DataManager.Instance.shoesData[grade, 2])));

                Jangbi_GanghwaContent.text = "Enchant (" + DataManager.Instance.Inven_shoesCurrentLevel.ToString() + "/" + DataManager.Instance.Inven_shoesMaxLevel.ToString() + ")";
                Jangbi_Content1.text = "Miss : " + (DataManager.Instance.Inven_shoesMiss * (DataManager.Instance.Inven_shoesCurrentLevel * DataManager.Instance.Inven_shoesCurrentLevel * 0.01f + 1)).ToString("n0");
                for (int i = 0; i < DataManager.Instance.Inven_shoesAddEffectNumber.Length; i++)
                {
                    if (DataManager.Instance.Inven_shoesAddEffectCount[i] != 0)
                    {
                        switch (DataManager.Instance.Inven_shoesAddEffectNumber[i])
                        {
                            case 0:
                                Jangbi_Content2.text += "Miss +" + (DataManager.Instance.Inven_shoesAddEffectCount[i] * (DataManager.Instance.Inven_shoesCurrentLevel * DataManager.Instance.Inven_shoesCurrentLevel * 0.01f + 1)).ToString("n0") + "\n";
                                break;

                            case 1:
                                Jangbi_Content2.text += "Earned additional Gold +" + DataManager.Instance.Inven_shoesAddEffectCount[i].ToString("n0") + "%\n";
                                break;

                            case 2:
                                Jangbi_Content2.text += "Obtain additional experience +" + DataManager.Instance.Inven_shoesAddEffectCount[i].ToString("n0") + "%\n";
                                break;

                            case 3:
                                Jangbi_Content2.text += "Attack +" + (DataManager.Instance.Inven_shoesAddEffectCount[i] * (DataManager.Instance.Inven_shoesCurrentLevel * DataManager.Instance.Inven_shoesCurrentLevel * 0.01f + 1)).ToString("n0") + "\n";
                                break;

                            case 4:
                                Jangbi_Content2.text += "Defense +" + (DataManager.Instance.Inven_shoesAddEffectCount[i] * (DataManager.Instance.Inven_shoesCurrentLevel * DataManager.Instance.Inven_shoesCurrentLevel * 0.01f + 1)).ToString("n0") + "\n";
                                break;

                            case 5:
                                Jangbi_Content2.text += "Critical +" + (DataManager.Instance.Inven_shoesAddEffectCount[i] * (DataManager.Instance.Inven_shoesCurrentLevel * DataManager.Instance.Inven_shoesCurrentLevel * 0.01f + 1)).ToString("n0") + "\n";
                                break;

                            case 6:
                                Jangbi_Content2.text += "HP +" + (DataManager.Instance.Inven_shoesAddEffectCount[i] * (DataManager.Instance.Inven_shoesCurrentLevel * DataManager.Instance.Inven_shoesCurrentLevel * 0.01f + 1)).ToString("n0") + "\n";
                                break;
                        }
                    }
                }

                if (DataManager.Instance.Inven_shoesName == string.Empty)
                {
                    NoJangbi_OB.SetActive(true);
                }
                else
                {
                    NoJangbi_OB.SetActive(false);
                }

                if (DataManager.Instance.Inven_shoesCurrentLevel >= DataManager.Instance.Inven_shoesMaxLevel)
                {
                    Ganghwa_OB.SetActive(false);
                }
                else
                {
                    Ganghwa_OB.SetActive(true);
                }
                Change_OB.SetActive(true);
                Delete_OB.SetActive(true);
                if (DataManager.Instance.Lock_Inven_shoes == 1)
                {
                    Lock_Inven.text = "Release";
                }
                else
                {
                    Lock_Inven.text = "Lock";
                }
                Lock_OB.SetActive(true);
                break;
            // 여기서부터 ring
            case "ring1":
                // Ring 1: slot 5, one after the amulet's 4, matching the order of UseJangbiField.
                DataManager.Instance.Jangbi_Change_number = 5;
                DataManager.Instance.GangwhaViewUseJangbi = true;
                DataManager.Instance.GangwhaViewInvenJangbi = false;
                JanbiImage.sprite = ImageManager.Instance.RIng[0];

                // Ring and amulet views never set grade, so it stays 0 and no level is written.
                // Jangbi_LevText keeps the blank it got before the switch.
                switch (DataManager.Instance.ring1MaxLevel)
                {
                    case 10:
                        Jangbi_name.text = "<color=\"#007401\">+" + DataManager.Instance.ring1CurrentLevel.ToString() + " " + DataManager.Instance.ring1Name + "</Color>";
                        break;
                    case 20:
                        Jangbi_name.text = "<color=\"#0000ff\">+" + DataManager.Instance.ring1CurrentLevel.ToString() + " " + DataManager.Instance.ring1Name + "</Color>";
                        break;
                    case 30:
                        Jangbi_name.text = "<color=\"#8E6D00\">+" + DataManager.Instance.ring1CurrentLevel.ToString() + " " + DataManager.Instance.ring1Name + "</Color>";
                        break;
                    case 50:
                        Jangbi_name.text = "<color=\"#FF00CE\">+" + DataManager.Instance.ring1CurrentLevel.ToString() + " " + DataManager.Instance.ring1Name + "</Color>";
                        break;
                    default:
                        Jangbi_name.text = "+" + DataManager.Instance.ring1CurrentLevel.ToString() + " " + DataManager.Instance.ring1Name;
                        break;
                }

                // The enchant counter is the only progress figure for rings, since they have no
                // level line.
                Jangbi_GanghwaContent.text = "Enchant (" + DataManager.Instance.ring1CurrentLevel.ToString() + "/" + DataManager.Instance.ring1MaxLevel.ToString() + ")";
                // Rings have no base stat lines, so everything about them appears in the effect
                // list.
                Jangbi_Content1.text = "";

                for (int i = 0; i < DataManager.Instance.ring1AddEffectNumber.Length; i++)
                {
                    if (DataManager.Instance.ring1AddEffectCount[i] != 0)
                    {
                        // Ring effect numbers: 0 attack, 1 defense, 2 miss, 3 critical and 4 HP
                        // are scaled; 5 attack speed, 6 gold and 7 experience are not. For
                        // example, count 10 on number 0 at level 3 shows "Attack +11", since 10 ×
                        // 1.09 = 10.9 rounds to 11.
                        switch (DataManager.Instance.ring1AddEffectNumber[i])
                        {
                            case 0:
                                Jangbi_Content2.text += "Attack +" + (DataManager.Instance.ring1AddEffectCount[i] * (DataManager.Instance.ring1CurrentLevel * DataManager.Instance.ring1CurrentLevel * 0.01f + 1)).ToString("n0") + "\n";
                                break;

                            case 1:
                                Jangbi_Content2.text += "Defense +" + (DataManager.Instance.ring1AddEffectCount[i] * (DataManager.Instance.ring1CurrentLevel * DataManager.Instance.ring1CurrentLevel * 0.01f + 1)).ToString("n0") + "\n";
                                break;

                            case 2:
                                Jangbi_Content2.text += "Miss +" + (DataManager.Instance.ring1AddEffectCount[i] * (DataManager.Instance.ring1CurrentLevel * DataManager.Instance.ring1CurrentLevel * 0.01f + 1)).ToString("n0") + "\n";
                                break;

                            case 3:
                                Jangbi_Content2.text += "Critical +" + (DataManager.Instance.ring1AddEffectCount[i] * (DataManager.Instance.ring1CurrentLevel * DataManager.Instance.ring1CurrentLevel * 0.01f + 1)).ToString("n0") + "\n";
                                break;

                            case 4:
                                Jangbi_Content2.text += "HP +" + (DataManager.Instance.ring1AddEffectCount[i] * (DataManager.Instance.ring1CurrentLevel * DataManager.Instance.ring1CurrentLevel * 0.01f + 1)).ToString("n0") + "\n";
                                break;

                            case 5:
                                // Unlike the weapon, rings put the attack-speed cut at number 5.
                                Jangbi_Content2.text += "Attack Speed -" + DataManager.Instance.ring1AddEffectCount[i].ToString("f1") + "\n";
                                break;

                            case 6:
                                Jangbi_Content2.text += "Earned additional Gold +" + DataManager.Instance.ring1AddEffectCount[i].ToString("n0") + "%\n";
                                break;

                            case 7:
                                Jangbi_Content2.text += "Obtain additional experience +" + DataManager.Instance.ring1AddEffectCount[i].ToString("n0") + "%\n";
                                break;
                        }
                    }
                }
                if (DataManager.Instance.ring1Name == string.Empty)
                {
                    NoJangbi_OB.SetActive(true);
                }
                else
                {
                    NoJangbi_OB.SetActive(false);
                }
                if (DataManager.Instance.ring1CurrentLevel >= DataManager.Instance.ring1MaxLevel)
                {
                    Ganghwa_OB.SetActive(false);
                }
                else
                {
                    Ganghwa_OB.SetActive(true);
                }
                Change_OB.SetActive(false);
                Delete_OB.SetActive(false);
                Lock_OB.SetActive(false);
                break;
            // The Inven_ring1 view reads the Inven_ring fields, which have no 1, while the lock
            // flag it reads is Lock_Inven_ring1.
            case "Inven_ring1":
                DataManager.Instance.Jangbi_Change_number = 5;
                DataManager.Instance.GangwhaViewInvenJangbi = true;
                DataManager.Instance.GangwhaViewUseJangbi = false;
                JanbiImage.sprite = ImageManager.Instance.RIng[0];

                // The tier comes from Inven_ringMaxLevel, the same field the ring 1 inventory icon
                // uses.
                switch (DataManager.Instance.Inven_ringMaxLevel)
                {
                    case 10:
                        Jangbi_name.text = "<color=\"#007401\">+" + DataManager.Instance.Inven_ringCurrentLevel.ToString() + " " + DataManager.Instance.Inven_ringName + "</Color>";
                        break;
                    case 20:
                        Jangbi_name.text = "<color=\"#0000ff\">+" + DataManager.Instance.Inven_ringCurrentLevel.ToString() + " " + DataManager.Instance.Inven_ringName + "</Color>";
                        break;
                    case 30:
                        Jangbi_name.text = "<color=\"#8E6D00\">+" + DataManager.Instance.Inven_ringCurrentLevel.ToString() + " " + DataManager.Instance.Inven_ringName + "</Color>";
                        break;
                    case 50:
                        Jangbi_name.text = "<color=\"#FF00CE\">+" + DataManager.Instance.Inven_ringCurrentLevel.ToString() + " " + DataManager.Instance.Inven_ringName + "</Color>";
                        break;
                    default:
                        Jangbi_name.text = "+" + DataManager.Instance.Inven_ringCurrentLevel.ToString() + " " + DataManager.Instance.Inven_ringName;
                        break;
                }

                Jangbi_GanghwaContent.text = "Enchant (" + DataManager.Instance.Inven_ringCurrentLevel.ToString() + "/" + DataManager.Instance.Inven_ringMaxLevel.ToString() + ")";
                Jangbi_Content1.text = "";

                for (int i = 0; i < DataManager.Instance.Inven_ringAddEffectNumber.Length; i++)
                {
                    if (DataManager.Instance.Inven_ringAddEffectCount[i] != 0)
                    {
                        switch (DataManager.Instance.Inven_ringAddEffectNumber[i])
                        {
                            case 0:
                                Jangbi_Content2.text += "Attack +" + (DataManager.Instance.Inven_ringAddEffectCount[i] * (DataManager.Instance.Inven_ringCurrentLevel * DataManager.Instance.Inven_ringCurrentLevel * 0.01f + 1)).ToString("n0") + "\n";
                                break;

                            case 1:
                                Jangbi_Content2.text += "Defense +" + (DataManager.Instance.Inven_ringAddEffectCount[i] * (DataManager.Instance.Inven_ringCurrentLevel * DataManager.Instance.Inven_ringCurrentLevel * 0.01f + 1)).ToString("n0") + "\n";
                                break;

                            case 2:
                                Jangbi_Content2.text += "Miss +" + (DataManager.Instance.Inven_ringAddEffectCount[i] * (DataManager.Instance.Inven_ringCurrentLevel * DataManager.Instance.Inven_ringCurrentLevel * 0.01f + 1)).ToString("n0") + "\n";
                                break;

                            case 3:
                                Jangbi_Content2.text += "Critical +" + (DataManager.Instance.Inven_ringAddEffectCount[i] * (DataManager.Instance.Inven_ringCurrentLevel * DataManager.Instance.Inven_ringCurrentLevel * 0.01f + 1)).ToString("n0") + "\n";
                                break;

                            case 4:
                                Jangbi_Content2.text += "HP +" + (DataManager.Instance.Inven_ringAddEffectCount[i] * (DataManager.Instance.Inven_ringCurrentLevel * DataManager.Instance.Inven_ringCurrentLevel * 0.01f + 1)).ToString("n0") + "\n";
                                break;

                            case 5:
                                Jangbi_Content2.text += "Attack Speed -" + DataManager.Instance.Inven_ringAddEffectCount[i].ToString("f1") + "\n";
                                break;

                            case 6:
                                Jangbi_Content2.text += "Earned additional Gold +" + DataManager.Instance.Inven_ringAddEffectCount[i].ToString("n0") + "%\n";
                                break;

                            case 7:
                                Jangbi_Content2.text += "Obtain additional experience +" + DataManager.Instance.Inven_ringAddEffectCount[i].ToString("n0") + "%\n";
                                break;
                        }
                    }
                }
                if (DataManager.Instance.Inven_ringName == string.Empty)
                {
                    NoJangbi_OB.SetActive(true);
                }
                else
                {
                    NoJangbi_OB.SetActive(false);
                }
                if (DataManager.Instance.Inven_ringCurrentLevel >= DataManager.Instance.Inven_ringMaxLevel)
                {
                    Ganghwa_OB.SetActive(false);
                }
                else
                {
                    Ganghwa_OB.SetActive(true);
                }
                Change_OB.SetActive(true);
                Delete_OB.SetActive(true);
                // Ring 1's inventory lock flag, which is also index 5 of the delete check's lock
                // table.
                if (DataManager.Instance.Lock_Inven_ring1 == 1)
                {
                    Lock_Inven.text = "Release";
                }
                else
                {
                    Lock_Inven.text = "Lock";
                }
                Lock_OB.SetActive(true);
                break;

            // 여기서부터 ring2
            case "ring2":
                // Ring 2: slot 6, using the second RIng sprite.
                DataManager.Instance.Jangbi_Change_number = 6;
                DataManager.Instance.GangwhaViewUseJangbi = true;
                DataManager.Instance.GangwhaViewInvenJangbi = false;
                JanbiImage.sprite = ImageManager.Instance.RIng[1];

                switch (DataManager.Instance.ring2MaxLevel)
                {
                    case 10:
                        Jangbi_name.text = "<color=\"#007401\">+" + DataManager.Instance.ring2CurrentLevel.ToString() + " " + DataManager.Instance.ring2Name + "</Color>";
                        break;
                    case 20:
                        Jangbi_name.text = "<color=\"#0000ff\">+" + DataManager.Instance.ring2CurrentLevel.ToString() + " " + DataManager.Instance.ring2Name + "</Color>";
                        break;
                    case 30:
                        Jangbi_name.text = "<color=\"#8E6D00\">+" + DataManager.Instance.ring2CurrentLevel.ToString() + " " + DataManager.Instance.ring2Name + "</Color>";
                        break;
                    case 50:
                        Jangbi_name.text = "<color=\"#FF00CE\">+" + DataManager.Instance.ring2CurrentLevel.ToString() + " " + DataManager.Instance.ring2Name + "</Color>";
                        break;
                    default:
                        Jangbi_name.text = "+" + DataManager.Instance.ring2CurrentLevel.ToString() + " " + DataManager.Instance.ring2Name;
                        break;
                }

                Jangbi_GanghwaContent.text = "Enchant (" + DataManager.Instance.ring2CurrentLevel.ToString() + "/" + DataManager.Instance.ring2MaxLevel.ToString() + ")";
                // Base stats are empty, as for ring 1, and the effects use the same numbering.
                Jangbi_Content1.text = "";

                for (int i = 0; i < DataManager.Instance.ring2AddEffectNumber.Length; i++)
                {
                    if (DataManager.Instance.ring2AddEffectCount[i] != 0)
                    {
                        switch (DataManager.Instance.ring2AddEffectNumber[i])
                        {
                            case 0:
                                Jangbi_Content2.text += "Attack +" + (DataManager.Instance.ring2AddEffectCount[i] * (DataManager.Instance.ring2CurrentLevel * DataManager.Instance.ring2CurrentLevel * 0.01f + 1)).ToString("n0") + "\n";
                                break;

                            case 1:
                                Jangbi_Content2.text += "Defense +" + (DataManager.Instance.ring2AddEffectCount[i] * (DataManager.Instance.ring2CurrentLevel * DataManager.Instance.ring2CurrentLevel * 0.01f + 1)).ToString("n0") + "\n";
                                break;

                            case 2:
                                Jangbi_Content2.text += "Miss +" + (DataManager.Instance.ring2AddEffectCount[i] * (DataManager.Instance.ring2CurrentLevel * DataManager.Instance.ring2CurrentLevel * 0.01f + 1)).ToString("n0") + "\n";
                                break;

                            case 3:
                                Jangbi_Content2.text += "Critical +" + (DataManager.Instance.ring2AddEffectCount[i] * (DataManager.Instance.ring2CurrentLevel * DataManager.Instance.ring2CurrentLevel * 0.01f + 1)).ToString("n0") + "\n";
                                break;

                            case 4:
                                Jangbi_Content2.text += "HP +" + (DataManager.Instance.ring2AddEffectCount[i] * (DataManager.Instance.ring2CurrentLevel * DataManager.Instance.ring2CurrentLevel * 0.01f + 1)).ToString("n0") + "\n";
                                break;

                            case 5:
                                Jangbi_Content2.text += "Attack Speed -" + DataManager.Instance.ring2AddEffectCount[i].ToString("f1") + "\n";
                                break;

                            case 6:
                                Jangbi_Content2.text += "Earned additional Gold +" + DataManager.Instance.ring2AddEffectCount[i].ToString("n0") + "%\n";
                                break;

                            case 7:
                                Jangbi_Content2.text += "Obtain additional experience +" + DataManager.Instance.ring2AddEffectCount[i].ToString("n0") + "%\n";
                                break;
                        }
                    }
                }
                if (DataManager.Instance.ring2Name == string.Empty)
                {
                    NoJangbi_OB.SetActive(true);
                }
                else
                {
                    NoJangbi_OB.SetActive(false);
                }
                if (DataManager.Instance.ring2CurrentLevel >= DataManager.Instance.ring2MaxLevel)
                {
                    Ganghwa_OB.SetActive(false);
                }
                else
                {
                    Ganghwa_OB.SetActive(true);
                }
                Change_OB.SetActive(false);
                Delete_OB.SetActive(false);
                Lock_OB.SetActive(false);
                break;
            // Inventory ring 2: slot 6, read from the Inven_ring2 fields, which do include the 2.
            case "Inven_ring2":
                DataManager.Instance.Jangbi_Change_number = 6;
                DataManager.Instance.GangwhaViewInvenJangbi = true;
                DataManager.Instance.GangwhaViewUseJangbi = false;
                JanbiImage.sprite = ImageManager.Instance.RIng[1];

                switch (DataManager.Instance.Inven_ring2MaxLevel)
                {
                    case 10:
                        Jangbi_name.text = "<color=\"#007401\">+" + DataManager.Instance.Inven_ring2CurrentLevel.ToString() + " " + DataManager.Instance.Inven_ring2Name + "</Color>";
                        break;
                    case 20:
                        Jangbi_name.text = "<color=\"#0000ff\">+" + DataManager.Instance.Inven_ring2CurrentLevel.ToString() + " " + DataManager.Instance.Inven_ring2Name + "</Color>";
                        break;
                    case 30:
                        Jangbi_name.text = "<color=\"#8E6D00\">+" + DataManager.Instance.Inven_ring2CurrentLevel.ToString() + " " + DataManager.Instance.Inven_ring2Name + "</Color>";
                        break;
                    case 50:
                        Jangbi_name.text = "<color=\"#FF00CE\">+" + DataManager.Instance.Inven_ring2CurrentLevel.ToString() + " " + DataManager.Instance.Inven_ring2Name + "</Color>";
                        break;
                    default:
                        Jangbi_name.text = "+" + DataManager.Instance.Inven_ring2CurrentLevel.ToString() + " " + DataManager.Instance.Inven_ring2Name;
                        break;
                }

                Jangbi_GanghwaContent.text = "Enchant (" + DataManager.Instance.Inven_ring2CurrentLevel.ToString() + "/" + DataManager.Instance.Inven_ring2MaxLevel.ToString() + ")";
                Jangbi_Content1.text = "";

                for (int i = 0; i < DataManager.Instance.Inven_ring2AddEffectNumber.Length; i++)
                {
                    if (DataManager.Instance.Inven_ring2AddEffectCount[i] != 0)
                    {
                        switch (DataManager.Instance.Inven_ring2AddEffectNumber[i])
                        {
                            case 0:
                                Jangbi_Content2.text += "Attack +" + (DataManager.Instance.Inven_ring2AddEffectCount[i] * (DataManager.Instance.Inven_ring2CurrentLevel * DataManager.Instance.Inven_ring2CurrentLevel * 0.01f + 1)).ToString("n0") + "\n";
                                break;

                            case 1:
                                Jangbi_Content2.text += "Defense +" + (DataManager.Instance.Inven_ring2AddEffectCount[i] * (DataManager.Instance.Inven_ring2CurrentLevel * DataManager.Instance.Inven_ring2CurrentLevel * 0.01f + 1)).ToString("n0") + "\n";
                                break;

                            case 2:
                                Jangbi_Content2.text += "Miss +" + (DataManager.Instance.Inven_ring2AddEffectCount[i] * (DataManager.Instance.Inven_ring2CurrentLevel * DataManager.Instance.Inven_ring2CurrentLevel * 0.01f + 1)).ToString("n0") + "\n";
                                break;

                            case 3:
                                Jangbi_Content2.text += "Critical +" + (DataManager.Instance.Inven_ring2AddEffectCount[i] * (DataManager.Instance.Inven_ring2CurrentLevel * DataManager.Instance.Inven_ring2CurrentLevel * 0.01f + 1)).ToString("n0") + "\n";
                                break;

                            case 4:
                                Jangbi_Content2.text += "HP +" + (DataManager.Instance.Inven_ring2AddEffectCount[i] * (DataManager.Instance.Inven_ring2CurrentLevel * DataManager.Instance.Inven_ring2CurrentLevel * 0.01f + 1)).ToString("n0") + "\n";
                                break;

                            case 5:
                                Jangbi_Content2.text += "Attack Speed -" + DataManager.Instance.Inven_ring2AddEffectCount[i].ToString("f1") + "\n";
                                break;

                            case 6:
                                Jangbi_Content2.text += "Earned additional Gold +" + DataManager.Instance.Inven_ring2AddEffectCount[i].ToString("n0") + "%\n";
                                break;

                            case 7:
                                Jangbi_Content2.text += "Obtain additional experience +" + DataManager.Instance.Inven_ring2AddEffectCount[i].ToString("n0") + "%\n";
                                break;
                        }
                    }
                }
                if (DataManager.Instance.Inven_ring2Name == string.Empty)
                {
                    NoJangbi_OB.SetActive(true);
                }
                else
                {
                    NoJangbi_OB.SetActive(false);
                }
                if (DataManager.Instance.Inven_ring2CurrentLevel >= DataManager.Instance.Inven_ring2MaxLevel)
                {
                    Ganghwa_OB.SetActive(false);
                }
                else
                {
                    Ganghwa_OB.SetActive(true);
                }
                Change_OB.SetActive(true);
                Delete_OB.SetActive(true);
                // Ring 2's inventory lock flag, index 6 in the delete check.
                if (DataManager.Instance.Lock_Inven_ring2 == 1)
                {
                    Lock_Inven.text = "Release";
                }
                else
                {
                    Lock_Inven.text = "Lock";
                }
                Lock_OB.SetActive(true);
                break;

            // 여기서부터 amulet
            case "amulet":
                // Amulet: slot 4, although its case comes last in this switch.
                DataManager.Instance.Jangbi_Change_number = 4;
                DataManager.Instance.GangwhaViewUseJangbi = true;
                DataManager.Instance.GangwhaViewInvenJangbi = false;
                JanbiImage.sprite = ImageManager.Instance.Amulet;
                switch (DataManager.Instance.amuletMaxLevel)
                {
                    case 10:
                        Jangbi_name.text = "<color=\"#007401\">+" + DataManager.Instance.amuletCurrentLevel.ToString() + " " + DataManager.Instance.amuletName + "</Color>";
                        break;
                    case 20:
                        Jangbi_name.text = "<color=\"#0000ff\">+" + DataManager.Instance.amuletCurrentLevel.ToString() + " " + DataManager.Instance.amuletName + "</Color>";
                        break;
                    case 30:
                        Jangbi_name.text = "<color=\"#8E6D00\">+" + DataManager.Instance.amuletCurrentLevel.ToString() + " " + DataManager.Instance.amuletName + "</Color>";
                        break;
                    case 50:
                        Jangbi_name.text = "<color=\"#FF00CE\">+" + DataManager.Instance.amuletCurrentLevel.ToString() + " " + DataManager.Instance.amuletName + "</Color>";
                        break;
                    default:
                        Jangbi_name.text = "+" + DataManager.Instance.amuletCurrentLevel.ToString() + " " + DataManager.Instance.amuletName;
                        break;
                }

                Jangbi_GanghwaContent.text = "Enchant (" + DataManager.Instance.amuletCurrentLevel.ToString() + "/" + DataManager.Instance.amuletMaxLevel.ToString() + ")";
                Jangbi_Content1.text = "";

                for (int i = 0; i < DataManager.Instance.amuletAddEffectNumber.Length; i++)
                {
                    if (DataManager.Instance.amuletAddEffectCount[i] != 0)
                    {
                        // Amulet effects use the same numbering as rings: 0 to 4 scaled, and 5 to
                        // 7 unscaled speed, gold and experience.
                        switch (DataManager.Instance.amuletAddEffectNumber[i])
                        {
                            case 0:
                                Jangbi_Content2.text += "Attack +" + (DataManager.Instance.amuletAddEffectCount[i] * (DataManager.Instance.amuletCurrentLevel * DataManager.Instance.amuletCurrentLevel * 0.01f + 1)).ToString("n0") + "\n";
                                break;

                            case 1:
                                Jangbi_Content2.text += "Defense +" + (DataManager.Instance.amuletAddEffectCount[i] * (DataManager.Instance.amuletCurrentLevel * DataManager.Instance.amuletCurrentLevel * 0.01f + 1)).ToString("n0") + "\n";
                                break;

                            case 2:
                                Jangbi_Content2.text += "Miss +" + (DataManager.Instance.amuletAddEffectCount[i] * (DataManager.Instance.amuletCurrentLevel * DataManager.Instance.amuletCurrentLevel * 0.01f + 1)).ToString("n0") + "\n";
                                break;

                            case 3:
                                Jangbi_Content2.text += "Critical +" + (DataManager.Instance.amuletAddEffectCount[i] * (DataManager.Instance.amuletCurrentLevel * DataManager.Instance.amuletCurrentLevel * 0.01f + 1)).ToString("n0") + "\n";
                                break;

                            case 4:
                                Jangbi_Content2.text += "HP +" + (DataManager.Instance.amuletAddEffectCount[i] * (DataManager.Instance.amuletCurrentLevel * DataManager.Instance.amuletCurrentLevel * 0.01f + 1)).ToString("n0") + "\n";
                                break;

                            case 5:
                                Jangbi_Content2.text += "Attack Speed -" + DataManager.Instance.amuletAddEffectCount[i].ToString("f1") + "\n";
                                break;

                            case 6:
                                Jangbi_Content2.text += "Earned additional Gold +" + DataManager.Instance.amuletAddEffectCount[i].ToString("n0") + "%\n";
                                break;

                            case 7:
                                Jangbi_Content2.text += "Obtain additional experience +" + DataManager.Instance.amuletAddEffectCount[i].ToString("n0") + "%\n";
                                break;
                        }
                    }
                }
                if (DataManager.Instance.amuletName == string.Empty)
                {
                    NoJangbi_OB.SetActive(true);
                }
                else
                {
                    NoJangbi_OB.SetActive(false);
                }
                if (DataManager.Instance.amuletCurrentLevel >= DataManager.Instance.amuletMaxLevel)
                {
                    Ganghwa_OB.SetActive(false);
                }
                else
                {
                    Ganghwa_OB.SetActive(true);
                }
                Change_OB.SetActive(false);
                Delete_OB.SetActive(false);
                Lock_OB.SetActive(false);
                break;
            // Inventory amulet: slot 4, with the inventory flag set.
            case "Inven_amulet":
                DataManager.Instance.Jangbi_Change_number = 4;
                DataManager.Instance.GangwhaViewInvenJangbi = true;
                DataManager.Instance.GangwhaViewUseJangbi = false;
                JanbiImage.sprite = ImageManager.Instance.Amulet;
                switch (DataManager.Instance.Inven_amuletMaxLevel)
                {
                    case 10:
                        Jangbi_name.text = "<color=\"#007401\">+" + DataManager.Instance.Inven_amuletCurrentLevel.ToString() + " " + DataManager.Instance.Inven_amuletName + "</Color>";
                        break;
                    case 20:
                        Jangbi_name.text = "<color=\"#0000ff\">+" + DataManager.Instance.Inven_amuletCurrentLevel.ToString() + " " + DataManager.Instance.Inven_amuletName + "</Color>";
                        break;
                    case 30:
                        Jangbi_name.text = "<color=\"#8E6D00\">+" + DataManager.Instance.Inven_amuletCurrentLevel.ToString() + " " + DataManager.Instance.Inven_amuletName + "</Color>";
                        break;
                    case 50:
                        Jangbi_name.text = "<color=\"#FF00CE\">+" + DataManager.Instance.Inven_amuletCurrentLevel.ToString() + " " + DataManager.Instance.Inven_amuletName + "</Color>";
                        break;
                    default:
                        Jangbi_name.text = "+" + DataManager.Instance.Inven_amuletCurrentLevel.ToString() + " " + DataManager.Instance.Inven_amuletName;
                        break;
                }

                Jangbi_GanghwaContent.text = "Enchant (" + DataManager.Instance.Inven_amuletCurrentLevel.ToString() + "/" + DataManager.Instance.Inven_amuletMaxLevel.ToString() + ")";
                Jangbi_Content1.text = "";

                for (int i = 0; i < DataManager.Instance.Inven_amuletAddEffectNumber.Length; i++)
                {
                    if (DataManager.Instance.Inven_amuletAddEffectCount[i] != 0)
                    {
                        switch (DataManager.Instance.Inven_amuletAddEffectNumber[i])
                        {
                            case 0:
                                Jangbi_Content2.text += "Attack +" + (DataManager.Instance.Inven_amuletAddEffectCount[i] * (DataManager.Instance.Inven_amuletCurrentLevel * DataManager.Instance.Inven_amuletCurrentLevel * 0.01f + 1)).ToString("n0") + "\n";
                                break;

                            case 1:
                                Jangbi_Content2.text += "Defense +" + (DataManager.Instance.Inven_amuletAddEffectCount[i] * (DataManager.Instance.Inven_amuletCurrentLevel * DataManager.Instance.Inven_amuletCurrentLevel * 0.01f + 1)).ToString("n0") + "\n";
                                break;

                            case 2:
                                Jangbi_Content2.text += "Miss +" + (DataManager.Instance.Inven_amuletAddEffectCount[i] * (DataManager.Instance.Inven_amuletCurrentLevel * DataManager.Instance.Inven_amuletCurrentLevel * 0.01f + 1)).ToString("n0") + "\n";
                                break;

                            case 3:
                                Jangbi_Content2.text += "Critical +" + (DataManager.Instance.Inven_amuletAddEffectCount[i] * (DataManager.Instance.Inven_amuletCurrentLevel * DataManager.Instance.Inven_amuletCurrentLevel * 0.01f + 1)).ToString("n0") + "\n";
                                break;

                            case 4:
                                Jangbi_Content2.text += "HP +" + (DataManager.Instance.Inven_amuletAddEffectCount[i] * (DataManager.Instance.Inven_amuletCurrentLevel * DataManager.Instance.Inven_amuletCurrentLevel * 0.01f + 1)).ToString("n0") + "\n";
                                break;

                            case 5:
                                Jangbi_Content2.text += "Attack Speed -" + DataManager.Instance.Inven_amuletAddEffectCount[i].ToString("f1") + "\n";
                                break;

                            case 6:
                                Jangbi_Content2.text += "Earned additional Gold +" + DataManager.Instance.Inven_amuletAddEffectCount[i].ToString("n0") + "%\n";
                                break;

                            case 7:
                                Jangbi_Content2.text += "Obtain additional experience +" + DataManager.Instance.Inven_amuletAddEffectCount[i].ToString("n0") + "%\n";
                                break;
                        }
                    }
                }
                if (DataManager.Instance.Inven_amuletName == string.Empty)
                {
                    NoJangbi_OB.SetActive(true);
                }
                else
                {
                    NoJangbi_OB.SetActive(false);
                }
                if (DataManager.Instance.Inven_amuletCurrentLevel >= DataManager.Instance.Inven_amuletMaxLevel)
                {
                    Ganghwa_OB.SetActive(false);
                }
                else
                {
                    Ganghwa_OB.SetActive(true);
                }
                // Change, delete and lock now target the inventory amulet through slot 4.
                Change_OB.SetActive(true);
                Delete_OB.SetActive(true);
                if (DataManager.Instance.Lock_Inven_amulet == 1)
                {
                    Lock_Inven.text = "Release";
                }
                else
                {
                    Lock_Inven.text = "Lock";
                }
                Lock_OB.SetActive(true);
                break;
        }
    }

    // 슬롯 번호 순서의 장착 필드 이름과 인벤 필드 이름 (반지1 의 인벤 필드는 Inven_ring)
    static readonly string[] UseJangbiField = { "weapon", "shield", "armor", "shoes", "amulet", "ring1", "ring2" };
    /// <summary>
    /// Entry i is the inventory field prefix for the same slot i as UseJangbiField. JangbiFields
    /// swaps one prefix for the other, so ring 1's fields pair with Inven_ring ones.
    /// </summary>
    static readonly string[] InvenJangbiField = { "Inven_weapon", "Inven_shield", "Inven_armor", "Inven_shoes", "Inven_amulet", "Inven_ring", "Inven_ring2" };

    /// <summary>
    /// Hands each field of the equipped item in the slot viewed last to `pair`, with the same
    /// field of the inventory item.
    /// </summary>
    void JangbiFields(System.Action<FieldInfo, FieldInfo> pair)
    {
        // Jangbi_Change_number is last written by Update's detail view. A value outside 0 to 6
        // would throw here before anything changes.
        string use = UseJangbiField[DataManager.Instance.Jangbi_Change_number];
        // GetFields with no flags returns only public fields, both instance and static, so private
        // DataManager fields are never paired.
        foreach (FieldInfo field in typeof(DataManager).GetFields())
        {
            // A field whose name starts with the prefix is paired with the inventory field whose
            // name is the other prefix plus the same remainder. For slot 0, weaponAttackMax looks
            // up Inven_weaponAttackMax; for slot 5, ring1Name looks up Inven_ringName. Lock_Inven_
            // fields start with neither prefix, so they are never paired.
            FieldInfo inven = field.Name.StartsWith(use) ? typeof(DataManager).GetField(InvenJangbiField[DataManager.Instance.Jangbi_Change_number] + field.Name.Substring(use.Length)) : null;
            // GetField returns null when no public field has the built name, so prefixed fields
            // without an inventory twin are skipped. Any new field that gets a twin will be
            // swapped and cleared too.
            if (inven != null)
                pair(field, inven);
        }
    }

    /// <summary>
    /// Equips the inventory item of the slot viewed last; the equipped one goes to the inventory.
    /// </summary>
    public void Jangbi_Change_Button()
    {
        SoundManager.Instance.PlaySound("button");
        // Works on the slot of the last drawn view; the button itself is shown only in inventory
        // views.
        JangbiFields((use, inven) =>
        {
            // The value is held in a temporary so both sides can be overwritten. For arrays and
            // other reference types the references trade places, so no element is copied.
            object temp = use.GetValue(DataManager.Instance);
            use.SetValue(DataManager.Instance, inven.GetValue(DataManager.Instance));
            inven.SetValue(DataManager.Instance, temp);
        });
        // This runs once, after every pair has been swapped, so it sees the new equipped item
        // whole. The lock flags are not swapped and stay with the inventory slot.
        DataManager.Instance.StatCalculation();
    }

    /// <summary>
    /// Throws away the inventory item of the slot viewed last, unless it is locked.
    /// </summary>
    public void Jangbi_Delete_Button()
    {
        SoundManager.Instance.PlaySound("button");
        // Lock flags in slot order, so index Jangbi_Change_number picks the flag of the slot on
        // view. Ring 1 uses Lock_Inven_ring1 even though its item fields use Inven_ring.
        int[] locks = { DataManager.Instance.Lock_Inven_weapon, DataManager.Instance.Lock_Inven_shied, DataManager.Instance.Lock_Inven_armor, DataManager.Instance.Lock_Inven_shoes,
            DataManager.Instance.Lock_Inven_amulet, DataManager.Instance.Lock_Inven_ring1, DataManager.Instance.Lock_Inven_ring2 };
        // Only the value 1 blocks the delete; any other value lets it go ahead.
        if (locks[DataManager.Instance.Jangbi_Change_number] == 1)
        {
            // A locked item is left untouched, and the delete stops after the message.
            DataManager.Instance.MessageBox("Locked equipment can not be deleted.");
            return;
        }
        // Only the inventory side of each pair is reset; the equipped field is passed in but not
        // used.
        JangbiFields((use, inven) =>
        {
            object value = inven.GetValue(DataManager.Instance);
            // Strings become empty, which the views read as an empty slot. Arrays become a new
            // zero-filled array of the same element type and length, so later index loops still
            // fit. Any other value gets a new instance of its runtime type, which is 0 or false
            // for numbers and bools. For example, Inven_shieldMaxLevel 20 becomes 0, so the next
            // Update hides that icon and shows NoJangbi_OB.
            if (value is string)
                inven.SetValue(DataManager.Instance, string.Empty);
            else if (value is System.Array)
                inven.SetValue(DataManager.Instance, System.Array.CreateInstance(value.GetType().GetElementType(), ((System.Array)value).Length));
            else
                inven.SetValue(DataManager.Instance, System.Activator.CreateInstance(value.GetType()));
        });
    }

    /// <summary>
    /// Toggles the inventory lock flag of the slot on view: 0 becomes 1, and any other value
    /// becomes 0. A slot number outside 0 to 6 changes nothing. The button label follows on the
    /// next Update.
    /// </summary>
    public void Jangbi_Lock_Button()
    {
        SoundManager.Instance.PlaySound("button");
        // The cases follow the slot numbers written by Update: 0 weapon, 1 shield, 2 armor, 3
        // shoes, 4 amulet, 5 ring 1, 6 ring 2.
        switch (DataManager.Instance.Jangbi_Change_number)
        {
            case 0:
                // Comparing with 0, and not with 1, means a stored 2 unlocks to 0 and does not
                // lock.
                if (DataManager.Instance.Lock_Inven_weapon == 0)
                {
                    DataManager.Instance.Lock_Inven_weapon = 1;
                }
                else
                {
                    DataManager.Instance.Lock_Inven_weapon = 0;
                }
                break;
            // Slot 1 toggles Lock_Inven_shied, the same flag Update and the delete check read for
            // shields.
            case 1:
                if (DataManager.Instance.Lock_Inven_shied == 0)
                {
                    DataManager.Instance.Lock_Inven_shied = 1;
                }
                else
                {
                    DataManager.Instance.Lock_Inven_shied = 0;
                }
                break;
            case 2:
                if (DataManager.Instance.Lock_Inven_armor == 0)
                {
                    DataManager.Instance.Lock_Inven_armor = 1;
                }
                else
                {
                    DataManager.Instance.Lock_Inven_armor = 0;
                }
                break;
            case 3:
                if (DataManager.Instance.Lock_Inven_shoes == 0)
                {
                    DataManager.Instance.Lock_Inven_shoes = 1;
                }
                else
                {
                    DataManager.Instance.Lock_Inven_shoes = 0;
                }
                break;
            case 4:
                if (DataManager.Instance.Lock_Inven_amulet == 0)
                {
                    DataManager.Instance.Lock_Inven_amulet = 1;
                }
                else
                {
                    DataManager.Instance.Lock_Inven_amulet = 0;
                }
                break;
            // Slot 5 is ring 1, whose flag carries the 1 even though its inventory item fields do
            // not.
            case 5:
                if (DataManager.Instance.Lock_Inven_ring1 == 0)
                {
                    DataManager.Instance.Lock_Inven_ring1 = 1;
                }
                else
                {
                    DataManager.Instance.Lock_Inven_ring1 = 0;
                }
                break;
            // Slot 6, ring 2, is the last slot any view writes.
            case 6:
                if (DataManager.Instance.Lock_Inven_ring2 == 0)
                {
                    DataManager.Instance.Lock_Inven_ring2 = 1;
                }
                else
                {
                    DataManager.Instance.Lock_Inven_ring2 = 0;
                }
                break;
        }
    }
}
