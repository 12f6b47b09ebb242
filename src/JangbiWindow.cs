/*
 * Builds a two-panel equipment comparison. On every frame, Update reads the slot key held in
 * JangbiViewName. It pulls that slot's equipped stats and the stats of the matching inventory item
 * from the DataManager singleton, and writes them as rich-text names and stat lists into the left
 * and right UI widgets. JangbiViewName_Button is the only method here that changes which slot is
 * shown; until it stores one of the seven recognised keys, Update matches no case and leaves every
 * widget untouched. Each case also writes a slot index to
 * DataManager.Instance.Jangbi_Change_number and toggles four overlay objects that mark an empty
 * slot or a fully enchanted item. Sprites come from the ImageManager singleton, so both singletons
 * must exist before the first frame in which a key is set.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Keeps no state of its own apart from the selected key. Every number on screen is recomputed from
/// DataManager each frame, so a change made elsewhere appears on the next Update without any
/// refresh call.
/// </summary>
public class JangbiWindow : MonoBehaviour
{
    /// <summary>
    /// Left-panel widgets for the item equipped in the selected slot: the name label, its sprite
    /// and a multi-line stat text. While a valid key is set, all three are overwritten on every
    /// frame.
    /// </summary>
    public Text Jangbi_name;        
    public Image JanbiImage;
    public Text Jangbi_Content;

    /// <summary>
    /// Right-panel widgets that mirror the left ones. They are filled from the DataManager fields
    /// whose names start with Inven_ for the same slot, so the two items can be read side by side.
    /// </summary>
    public Text Inven_Jangbi_name;
    public Image Inven_JanbiImage;
    public Text Inven_Jangbi_Content;

    /// <summary>
    /// Overlays for an empty item. Each is turned on when its item name compares equal to
    /// string.Empty. A null name does not compare equal to string.Empty, so a null name leaves the
    /// overlay hidden.
    /// </summary>
    public GameObject NoJangbi_OB;
    public GameObject NoInvenJangbi_OB;
    /// <summary>
    /// Overlays for a fully enchanted item. Each is turned on when its item's current enchant level
    /// is greater than or equal to its max level. For example, 10/10 or 12/10 shows the overlay,
    /// while 9/10 hides it.
    /// </summary>
    public GameObject NoGanghwa_OB;
    public GameObject NoInven_Ganghwa_OB;
    /// <summary>
    /// Selected slot key. Only the exact lowercase strings "weapon", "shield", "armor", "shoes",
    /// "ring1", "ring2" and "amulet" select a case. The initial empty value, and any other value,
    /// make Update skip every case and leave all widgets as they were.
    /// </summary>
    public string JangbiViewName = string.Empty;

    /// <summary>
    /// Stores the key as given, with no checking, and does nothing else. The visible change happens
    /// on the next Update, which rebuilds both panels for that slot. An unknown string or null
    /// matches no case, so it freezes the current display rather than clearing it.
    /// </summary>
    public void JangbiViewName_Button(string viewName) { JangbiViewName = viewName; }

    /// <summary>
    /// Runs once per frame and rebuilds the selected slot from scratch. Every case follows the same
    /// order: set the slot index, set the left sprite, colour the name by max level, write the
    /// enchant line with = and append stats with +=, repeat for the right panel, then toggle the
    /// four overlays. All seven cases share the same widgets and overlays, so each case must set
    /// every one of them, or values from the previously viewed slot would stay on screen.
    /// </summary>
    void Update()
    {
        // A C# switch on a string compares ordinally, so "Weapon" or "weapon " with a trailing
        // space selects nothing.
        switch(JangbiViewName)
        {
            case "weapon":
                // Writes slot index 0 for the weapon. The seven cases write weapon 0, shield 1,
                // armor 2, shoes 3, amulet 4, ring1 5 and ring2 6. The value is rewritten every
                // frame, so it always matches the slot being viewed.
                DataManager.Instance.Jangbi_Change_number = 0;
                // The weapon is the only slot whose sprite is chosen by a per-item index.
                // weaponImageNumber must lie within ImageManager.Instance.Weapon, or the indexer
                // throws and the rest of this frame's rebuild is skipped. The slot index above has
                // already been written by then.
                JanbiImage.sprite = ImageManager.Instance.Weapon[DataManager.Instance.weaponImageNumber];

                // The max enchant level picks the label colour. Exactly 10, 20, 30 or 50 each get
                // their own colour tag. Any other value, such as 0 or 40, falls to the default and
                // shows the name with no tag. The same four-way mapping is repeated for every slot
                // on both panels.
                switch(DataManager.Instance.weaponMaxLevel)
                {
                    case 10:

                        // The label reads "+<level> <name>" inside the colour tag. For example,
                        // level 7 and name "Sword" give "+7 Sword" tinted with the first colour.
                        Jangbi_name.text = "<color=\"#007401\">+" + DataManager.Instance.weaponCurrentLevel.ToString() + " " + DataManager.Instance.weaponName + "</Color>";

                        break;
                    case 20:

                        Jangbi_name.text = "<color=\"#0000ff\">+" + DataManager.Instance.weaponCurrentLevel.ToString() + " " + DataManager.Instance.weaponName + "</Color>";

                        break;
                    case 30:

                        Jangbi_name.text = "<color=\"#8E6D00\">+" + DataManager.Instance.weaponCurrentLevel.ToString() + " " + DataManager.Instance.weaponName + "</Color>";

                        break;
                    case 50:

                        Jangbi_name.text = "<color=\"#FF00CE\">+" + DataManager.Instance.weaponCurrentLevel.ToString() + " " + DataManager.Instance.weaponName + "</Color>";
                        
                        break;
                    default:
                        // Fallback for max levels outside 10/20/30/50. The label keeps the same
                        // "+level name" layout, so only the colour differs.
                        Jangbi_name.text = "+" + DataManager.Instance.weaponCurrentLevel.ToString() + " " + DataManager.Instance.weaponName;

                        break;

                }
                // Uses = rather than += so the text from the previous frame is discarded. Every
                // following line appends, so this line must stay first in the block, or the stat
                // text would grow on every frame.
                Jangbi_Content.text = "Enchant Level (" + DataManager.Instance.weaponCurrentLevel.ToString() + "/" + DataManager.Instance.weaponMaxLevel.ToString()+")";
                // Both attack bounds get the same bonus, the current level squared. With min 10
                // and max 15 at level 3, the bonus is 9 and the line shows "19~24"; at level 0 the
                // base values show unchanged. The n0 format prints no decimals and inserts the
                // current culture's group separators.
                Jangbi_Content.text += "\nAttack : " + (DataManager.Instance.weaponAttackMin + (DataManager.Instance.weaponCurrentLevel * DataManager.Instance.weaponCurrentLevel)).ToString("n0") + "~"
                    + (DataManager.Instance.weaponAttackMax + (DataManager.Instance.weaponCurrentLevel * DataManager.Instance.weaponCurrentLevel)).ToString("n0") ;
                // Critical uses the same squared-level bonus, so level 4 adds 16 to the base
                // critical value.
                Jangbi_Content.text += "\nCritical : +" + (DataManager.Instance.weaponCritical + (DataManager.Instance.weaponCurrentLevel * DataManager.Instance.weaponCurrentLevel)).ToString("n0"); ;
                // Attack speed is not scaled by level and is printed with one decimal, so 1.5
                // shows as "1.5" and 2 shows as "2.0".
                Jangbi_Content.text+= "\nAttack Speed : " + DataManager.Instance.weaponAttackSpeed.ToString("f1") + "SEC"; ;
                // Walks the bonus-effect id array. Each id's magnitude is read from
                // weaponAddEffectCount at the same index, so the count array must be at least as
                // long as the id array, or the indexer throws partway through the frame.
                for(int i=0; i< DataManager.Instance.weaponAddEffectNumber.Length; i++)
                {
                    // A magnitude of zero skips the entry, so unused effect entries left at 0
                    // produce no line at all.
                    if(DataManager.Instance.weaponAddEffectCount[i] != 0)
                    {
                        // Weapon effect ids 0 to 5 stand for max attack, min attack, critical,
                        // attack speed, gold and experience. Any other id reaches the default
                        // branch and appends nothing. The meaning of an id depends on the slot:
                        // the same id 0 is an HP bonus on armor and an attack bonus on rings.
                        switch(DataManager.Instance.weaponAddEffectNumber[i])
                        {

                            case 0:
                                // Each effect line opens the colour tag before its newline, so the
                                // whole appended line is tinted. Stat-type bonuses add the squared
                                // level: a magnitude of 5 at level 3 shows "+14".
                                Jangbi_Content.text += "<color=\"#ffff00\">\nMaxAttack +" + (DataManager.Instance.weaponAddEffectCount[i]+(DataManager.Instance.weaponCurrentLevel*DataManager.Instance.weaponCurrentLevel)).ToString("n0")+"</Color>";

                                break;
                            case 1:

                                // The min-attack bonus uses the same squared-level formula as max
                                // attack. For example, magnitude 2 at level 4 shows "+18".
                                Jangbi_Content.text += "<color=\"#ffff00\">\nMinAttack +" + (DataManager.Instance.weaponAddEffectCount[i]+(DataManager.Instance.weaponCurrentLevel * DataManager.Instance.weaponCurrentLevel)).ToString("n0")+"</Color>";

                                break;
                            case 2:

                                // A critical bonus from an effect is listed on its own line,
                                // separate from the base critical line above. Both include the
                                // squared-level bonus, so the level counts twice if the player
                                // adds them up.
                                Jangbi_Content.text += "<color=\"#ffff00\">\nCritical +" + (DataManager.Instance.weaponAddEffectCount[i]+(DataManager.Instance.weaponCurrentLevel * DataManager.Instance.weaponCurrentLevel)).ToString("n0")+"</Color>";

                                break;
                            case 3:

                                // The attack-speed reduction is shown raw with one decimal and no
                                // level bonus. For example, 0.2 shows as "-0.2" followed by the
                                // suffix.
                                Jangbi_Content.text += "<color=\"#ffff00\">\nAttack Speed -" + DataManager.Instance.weaponAddEffectCount[i].ToString("f1")+"초</Color>";

                                break;
                            case 4:

                                // Gold and experience bonuses are percentages with no level bonus,
                                // so a magnitude of 10 shows "+10%" at any enchant level.
                                Jangbi_Content.text += "<color=\"#ffff00\">\nEarned additional Gold +" + DataManager.Instance.weaponAddEffectCount[i].ToString("n0")+ "%</Color>";

                                break;
                            case 5:

                                Jangbi_Content.text += "<color=\"#ffff00\">\nObtain additional experience +" + DataManager.Instance.weaponAddEffectCount[i].ToString("n0")+"%</Color>";

                                break;
                            default:

                                break;

                        }
                    }
                }


                // The right panel repeats the left-panel steps against the Inven_weapon fields.
                // Its image index is separate from the equipped weapon's and must also be in range
                // of the Weapon sprite array.
                Inven_JanbiImage.sprite = ImageManager.Instance.Weapon[DataManager.Instance.Inven_weaponImageNumber];

                // Same colour mapping as the left label, applied to the inventory weapon's max
                // level.
                switch (DataManager.Instance.Inven_weaponMaxLevel)
                {
                    case 10:

                        Inven_Jangbi_name.text = "<color=\"#007401\">+" + DataManager.Instance.Inven_weaponCurrentLevel.ToString() + " " + DataManager.Instance.Inven_weaponName + "</Color>";

                        break;
                    case 20:

                        Inven_Jangbi_name.text = "<color=\"#0000ff\">+" + DataManager.Instance.Inven_weaponCurrentLevel.ToString() + " " + DataManager.Instance.Inven_weaponName + "</Color>";

                        break;
                    case 30:

                        Inven_Jangbi_name.text = "<color=\"#8E6D00\">+" + DataManager.Instance.Inven_weaponCurrentLevel.ToString() + " " + DataManager.Instance.Inven_weaponName + "</Color>";

                        break;
                    case 50:

                        Inven_Jangbi_name.text = "<color=\"#FF00CE\">+" + DataManager.Instance.Inven_weaponCurrentLevel.ToString() + " " + DataManager.Instance.Inven_weaponName + "</Color>";

                        break;
                    default:
                        Inven_Jangbi_name.text = "+" + DataManager.Instance.Inven_weaponCurrentLevel.ToString() + " " + DataManager.Instance.Inven_weaponName;

                        break;

                }
                // Clears the right stat text for this frame. The same rule applies as on the left:
                // this = line must come before the += lines.
                Inven_Jangbi_Content.text = "Enchant Level (" + DataManager.Instance.Inven_weaponCurrentLevel.ToString() + "/" + DataManager.Instance.Inven_weaponMaxLevel.ToString() + ")";
                // Same formula as the left panel. For example, a base of 20~30 at level 5 gets a
                // bonus of 25 and shows "45~55".
                Inven_Jangbi_Content.text += "\nAttack : " + (DataManager.Instance.Inven_weaponAttackMin + (DataManager.Instance.Inven_weaponCurrentLevel * DataManager.Instance.Inven_weaponCurrentLevel)).ToString("n0") + "~"
                    + (DataManager.Instance.Inven_weaponAttackMax + (DataManager.Instance.Inven_weaponCurrentLevel * DataManager.Instance.Inven_weaponCurrentLevel)).ToString("n0");
                Inven_Jangbi_Content.text += "\nCritical : +" + (DataManager.Instance.Inven_weaponCritical + (DataManager.Instance.Inven_weaponCurrentLevel * DataManager.Instance.Inven_weaponCurrentLevel)).ToString("n0"); ;
                Inven_Jangbi_Content.text += "\nAttack Speed : " + DataManager.Instance.Inven_weaponAttackSpeed.ToString("f1") + "SEC"; ;
                // Walks the inventory weapon's effect ids. Each is paired by index with
                // Inven_weaponAddEffectCount, with the same length requirement as on the left.
                for (int i = 0; i < DataManager.Instance.Inven_weaponAddEffectNumber.Length; i++)
                {
                    if (DataManager.Instance.Inven_weaponAddEffectCount[i] != 0)
                    {
                        // Uses the same id-to-stat table as the equipped weapon. Lines appear in
                        // the order the arrays hold them, so matching ids on both sides may sit at
                        // different heights if the arrays are ordered differently.
                        switch (DataManager.Instance.Inven_weaponAddEffectNumber[i])
                        {

                            case 0:
                                Inven_Jangbi_Content.text += "<color=\"#ffff00\">\nMaxAttack +" + (DataManager.Instance.Inven_weaponAddEffectCount[i] + (DataManager.Instance.Inven_weaponCurrentLevel * DataManager.Instance.Inven_weaponCurrentLevel)).ToString("n0")+"</Color>";

                                break;
                            case 1:

                                Inven_Jangbi_Content.text += "<color=\"#ffff00\">\nMinAttack +" + (DataManager.Instance.Inven_weaponAddEffectCount[i] + (DataManager.Instance.Inven_weaponCurrentLevel * DataManager.Instance.Inven_weaponCurrentLevel)).ToString("n0")+"</Color>";

                                break;
                            case 2:

                                Inven_Jangbi_Content.text += "<color=\"#ffff00\">\nCritical +" + (DataManager.Instance.Inven_weaponAddEffectCount[i] + (DataManager.Instance.Inven_weaponCurrentLevel * DataManager.Instance.Inven_weaponCurrentLevel)).ToString("n0")+"</Color>";

                                break;
                            case 3:

                                Inven_Jangbi_Content.text += "<color=\"#ffff00\">\nAttack Speed -" + DataManager.Instance.Inven_weaponAddEffectCount[i].ToString("f1")+"초</Color>";

                                break;
                            case 4:

                                Inven_Jangbi_Content.text += "<color=\"#ffff00\">\nEarned additional Gold +" + DataManager.Instance.Inven_weaponAddEffectCount[i].ToString("n0")+"%</Color>";

                                break;
                            case 5:

                                Inven_Jangbi_Content.text += "<color=\"#ffff00\">\nObtain additional experience +" + DataManager.Instance.Inven_weaponAddEffectCount[i].ToString("n0")+"%</Color>";

                                break;
                            default:

                                break;

                        }
                    }
                }

                // The overlays are toggled after both panels are written, so the labels underneath
                // still hold the "+level name" text; only the visibility of the objects changes.
                // An empty name for the equipped weapon shows NoJangbi_OB.
                if(DataManager.Instance.weaponName == string.Empty)
                {
                    NoJangbi_OB.SetActive(true);
                }
                else
                {
                    NoJangbi_OB.SetActive(false);
                }
                

                // The right-hand empty check uses only the inventory weapon's name, independently
                // of the left panel.
                if(DataManager.Instance.Inven_weaponName == string.Empty)
                {
                    NoInvenJangbi_OB.SetActive(true);
                }
                else
                {
                    NoInvenJangbi_OB.SetActive(false);
                }
                

                // Shows the left cap overlay once the equipped weapon reaches its max. With max
                // 10, it turns on at level 10. A max of 0 at level 0 also counts as capped, since
                // 0 >= 0.
                if(DataManager.Instance.weaponCurrentLevel >= DataManager.Instance.weaponMaxLevel)
                {
                    NoGanghwa_OB.SetActive(true);
                }
                else
                {
                    NoGanghwa_OB.SetActive(false);
                }
                

                // The same cap check for the inventory weapon, which drives the right overlay on
                // its own.
                if(DataManager.Instance.Inven_weaponCurrentLevel >= DataManager.Instance.Inven_weaponMaxLevel)
                {
                    NoInven_Ganghwa_OB.SetActive(true);
                }
                else
                {
                    NoInven_Ganghwa_OB.SetActive(false);
                }

                // End of the weapon case. Each case is self-contained and reads nothing computed
                // by another case.
                break;


            case "shield":
                // The shield writes slot index 1.
                DataManager.Instance.Jangbi_Change_number = 1;
                // Shield, armor, shoes and amulet each use one shared sprite from ImageManager
                // instead of an indexed array, so every item in these slots shows the same image
                // on both panels.
                JanbiImage.sprite = ImageManager.Instance.Shield;

                // Colours the label by the shield's max level, using the same 10/20/30/50 mapping
                // as the weapon.
                switch (DataManager.Instance.shieldMaxLevel)
                {
                    case 10:

                        Jangbi_name.text = "<color=\"#007401\">+" + DataManager.Instance.shieldCurrentLevel.ToString() + " " + DataManager.Instance.shieldName + "</Color>";

                        break;
                    case 20:

                        Jangbi_name.text = "<color=\"#0000ff\">+" + DataManager.Instance.shieldCurrentLevel.ToString() + " " + DataManager.Instance.shieldName + "</Color>";

                        break;
                    case 30:

                        Jangbi_name.text = "<color=\"#8E6D00\">+" + DataManager.Instance.shieldCurrentLevel.ToString() + " " + DataManager.Instance.shieldName + "</Color>";

                        break;
                    case 50:

                        Jangbi_name.text = "<color=\"#FF00CE\">+" + DataManager.Instance.shieldCurrentLevel.ToString() + " " + DataManager.Instance.shieldName + "</Color>";

                        break;
                    default:
                        Jangbi_name.text = "+" + DataManager.Instance.shieldCurrentLevel.ToString() + " " + DataManager.Instance.shieldName;

                        break;

                }
                // Starts the shield text with = so the previous frame's content, possibly from
                // another slot, is dropped.
                Jangbi_Content.text = "Enchant Level (" + DataManager.Instance.shieldCurrentLevel.ToString() + "/" + DataManager.Instance.shieldMaxLevel.ToString() + ")";
                // A shield shows a single base stat: defence plus the squared level. For example,
                // defence 12 at level 6 shows 48.
                Jangbi_Content.text += "\nDefense : " + (DataManager.Instance.shieldDefense + (DataManager.Instance.shieldCurrentLevel * DataManager.Instance.shieldCurrentLevel)).ToString("n0"); ;
                // Shield effect ids are paired by index with shieldAddEffectCount, which must be
                // at least as long.
                for (int i = 0; i < DataManager.Instance.shieldAddEffectNumber.Length; i++)
                {
                    if (DataManager.Instance.shieldAddEffectCount[i] != 0)
                    {
                        // Shield ids 0 to 3 stand for attack, defence, gold and experience. The
                        // first two get the squared-level bonus and the percentage pair does not.
                        // Ids 4 and above append nothing.
                        switch (DataManager.Instance.shieldAddEffectNumber[i])
                        {

                            case 0:
                                // An attack bonus on a shield uses the shield's own level. For
                                // example, magnitude 3 at level 2 shows "+7".
                                Jangbi_Content.text += "<color=\"#ffff00\">\nAttack +" + (DataManager.Instance.shieldAddEffectCount[i] + (DataManager.Instance.shieldCurrentLevel * DataManager.Instance.shieldCurrentLevel)).ToString("n0")+"</Color>";

                                break;
                            case 1:

                                Jangbi_Content.text += "<color=\"#ffff00\">\nDefense +" + (DataManager.Instance.shieldAddEffectCount[i] + (DataManager.Instance.shieldCurrentLevel * DataManager.Instance.shieldCurrentLevel)).ToString("n0")+"</Color>";

                                break;
                            case 2:

                                // The gold percentage ignores the enchant level, so magnitude 7
                                // shows "+7%" at every level.
                                Jangbi_Content.text += "<color=\"#ffff00\">\nEarned additional Gold +" + DataManager.Instance.shieldAddEffectCount[i].ToString("n0")+"%</Color>";

                                break;
                            case 3:

                                Jangbi_Content.text += "<color=\"#ffff00\">\nObtain additional experience +" + DataManager.Instance.shieldAddEffectCount[i].ToString("n0")+"%</Color>";

                                break;
                            default:

                                break;

                        }
                    }
                }


                // The right panel uses the same shared shield sprite as the left.
                Inven_JanbiImage.sprite = ImageManager.Instance.Shield;

                // Colours the inventory shield's label by its own max level.
                switch (DataManager.Instance.Inven_shieldMaxLevel)
                {
                    case 10:

                        Inven_Jangbi_name.text = "<color=\"#007401\">+" + DataManager.Instance.Inven_shieldCurrentLevel.ToString() + " " + DataManager.Instance.Inven_shieldName + "</Color>";

                        break;
                    case 20:

                        Inven_Jangbi_name.text = "<color=\"#0000ff\">+" + DataManager.Instance.Inven_shieldCurrentLevel.ToString() + " " + DataManager.Instance.Inven_shieldName + "</Color>";

                        break;
                    case 30:

                        Inven_Jangbi_name.text = "<color=\"#8E6D00\">+" + DataManager.Instance.Inven_shieldCurrentLevel.ToString() + " " + DataManager.Instance.Inven_shieldName + "</Color>";

                        break;
                    case 50:

                        Inven_Jangbi_name.text = "<color=\"#FF00CE\">+" + DataManager.Instance.Inven_shieldCurrentLevel.ToString() + " " + DataManager.Instance.Inven_shieldName + "</Color>";

                        break;
                    default:
                        Inven_Jangbi_name.text = "+" + DataManager.Instance.Inven_shieldCurrentLevel.ToString() + " " + DataManager.Instance.Inven_shieldName;

                        break;

                }
                // Clears the right shield text before the appends that follow.
                Inven_Jangbi_Content.text = "Enchant Level (" + DataManager.Instance.Inven_shieldCurrentLevel.ToString() + "/" + DataManager.Instance.Inven_shieldMaxLevel.ToString() + ")";
                // The inventory shield's defence uses the same base-plus-level-squared formula as
                // the equipped one.
                Inven_Jangbi_Content.text += "\nDefense : " + (DataManager.Instance.Inven_shieldDefense + (DataManager.Instance.Inven_shieldCurrentLevel * DataManager.Instance.Inven_shieldCurrentLevel)).ToString("n0");
                // Walks the inventory shield's effects, paired by index with
                // Inven_shieldAddEffectCount.
                for (int i = 0; i < DataManager.Instance.Inven_shieldAddEffectNumber.Length; i++)
                {
                    if (DataManager.Instance.Inven_shieldAddEffectCount[i] != 0)
                    {
                        // Same four-entry shield table as the left panel.
                        switch (DataManager.Instance.Inven_shieldAddEffectNumber[i])
                        {

                            case 0:
                                Inven_Jangbi_Content.text += "<color=\"#ffff00\">\nAttack +" + (DataManager.Instance.Inven_shieldAddEffectCount[i] + (DataManager.Instance.Inven_shieldCurrentLevel * DataManager.Instance.Inven_shieldCurrentLevel)).ToString("n0")+"</Color>";

                                break;
                            case 1:

                                Inven_Jangbi_Content.text += "<color=\"#ffff00\">\nDefense +" + (DataManager.Instance.Inven_shieldAddEffectCount[i] + (DataManager.Instance.Inven_shieldCurrentLevel * DataManager.Instance.Inven_shieldCurrentLevel)).ToString("n0")+"</Color>";

                                break;
                            case 2:

                                Inven_Jangbi_Content.text += "<color=\"#ffff00\">\nEarned additional Gold +" + DataManager.Instance.Inven_shieldAddEffectCount[i].ToString("n0")+"%</Color>";

                                break;
                            case 3:

                                Inven_Jangbi_Content.text += "<color=\"#ffff00\">\nObtain additional experience +" + DataManager.Instance.Inven_shieldAddEffectCount[i].ToString("n0")+"%</Color>";

                                break;
                            default:

                                break;

                        }
                    }
                }

                // An empty equipped shield name shows the left empty overlay.
                if (DataManager.Instance.shieldName == string.Empty)
                {
                    NoJangbi_OB.SetActive(true);
                }
                else
                {
                    NoJangbi_OB.SetActive(false);
                }

                // An empty inventory shield name shows the right empty overlay.
                if (DataManager.Instance.Inven_shieldName == string.Empty)
                {
                    NoInvenJangbi_OB.SetActive(true);
                }
                else
                {
                    NoInvenJangbi_OB.SetActive(false);
                }

                // Left cap overlay for the equipped shield, on when its level is at or above its
                // max.
                if (DataManager.Instance.shieldCurrentLevel >= DataManager.Instance.shieldMaxLevel)
                {
                    NoGanghwa_OB.SetActive(true);
                }
                else
                {
                    NoGanghwa_OB.SetActive(false);
                }

                // Right cap overlay for the inventory shield.
                if (DataManager.Instance.Inven_shieldCurrentLevel >= DataManager.Instance.Inven_shieldMaxLevel)
                {
                    NoInven_Ganghwa_OB.SetActive(true);
                }
                else
                {
                    NoInven_Ganghwa_OB.SetActive(false);
                }

                // End of the shield case.
                break;

            case "armor":
                    // Armor writes slot index 2.
                    DataManager.Instance.Jangbi_Change_number = 2;
                    // Armor uses the shared armor sprite.
                    JanbiImage.sprite = ImageManager.Instance.Armor;

                // Colours the label by the armor's max level.
                switch (DataManager.Instance.armorMaxLevel)
                {
                    case 10:

                        Jangbi_name.text = "<color=\"#007401\">+" + DataManager.Instance.armorCurrentLevel.ToString() + " " + DataManager.Instance.armorName + "</Color>";

                        break;
                    case 20:

                        Jangbi_name.text = "<color=\"#0000ff\">+" + DataManager.Instance.armorCurrentLevel.ToString() + " " + DataManager.Instance.armorName + "</Color>";

                        break;
                    case 30:

                        Jangbi_name.text = "<color=\"#8E6D00\">+" + DataManager.Instance.armorCurrentLevel.ToString() + " " + DataManager.Instance.armorName + "</Color>";

                        break;
                    case 50:

                        Jangbi_name.text = "<color=\"#FF00CE\">+" + DataManager.Instance.armorCurrentLevel.ToString() + " " + DataManager.Instance.armorName + "</Color>";

                        break;
                    default:
                        Jangbi_name.text = "+" + DataManager.Instance.armorCurrentLevel.ToString() + " " + DataManager.Instance.armorName;

                        break;
                }

                // Resets the armor text with = before the stat lines are appended.
                Jangbi_Content.text = "Enchant Level (" + DataManager.Instance.armorCurrentLevel.ToString() + "/" + DataManager.Instance.armorMaxLevel.ToString() + ")";
                // Armor's base stat is defence plus the squared level. For example, defence 30 at
                // level 10 shows 130.
                Jangbi_Content.text += "\nDefense : " + (DataManager.Instance.armorDefense + (DataManager.Instance.armorCurrentLevel * DataManager.Instance.armorCurrentLevel)).ToString("n0"); ;
                // Walks the armor's effect ids, paired by index with armorAddEffectCount.
                for (int i = 0; i < DataManager.Instance.armorAddEffectNumber.Length; i++)
                {
                    if (DataManager.Instance.armorAddEffectCount[i] != 0)
                    {
                        // On armor, id 0 is HP, unlike the shield's attack; then 1 is defence, 2
                        // gold and 3 experience. Only HP and defence scale with the level.
                        switch (DataManager.Instance.armorAddEffectNumber[i])
                        {

                            case 0:
                                // The HP bonus adds the squared level. For example, magnitude 50
                                // at level 2 shows "+54".
                                Jangbi_Content.text += "<color=\"#ffff00\">\nHP +" + (DataManager.Instance.armorAddEffectCount[i] + (DataManager.Instance.armorCurrentLevel * DataManager.Instance.armorCurrentLevel)).ToString("n0")+"</Color>";

                                break;
                            case 1:

                                Jangbi_Content.text += "<color=\"#ffff00\">\nDefense +" + (DataManager.Instance.armorAddEffectCount[i] + (DataManager.Instance.armorCurrentLevel * DataManager.Instance.armorCurrentLevel)).ToString("n0")+"</Color>";

                                break;
                            case 2:

                                Jangbi_Content.text += "<color=\"#ffff00\">\nEarned additional Gold +" + DataManager.Instance.armorAddEffectCount[i].ToString("n0")+"%</Color>";

                                break;
                            case 3:

                                Jangbi_Content.text += "<color=\"#ffff00\">\nObtain additional experience +" + DataManager.Instance.armorAddEffectCount[i].ToString("n0")+"%</Color>";

                                break;
                            default:

                                break;

                        }
                    }
                }

                // Right panel for armor, using the same shared sprite.
                Inven_JanbiImage.sprite = ImageManager.Instance.Armor;
                // Colours the inventory armor's label by its own max level.
                switch (DataManager.Instance.Inven_armorMaxLevel)
                {
                    case 10:

                        Inven_Jangbi_name.text = "<color=\"#007401\">+" + DataManager.Instance.Inven_armorCurrentLevel.ToString() + " " + DataManager.Instance.Inven_armorName + "</Color>";

                        break;
                    case 20:

                        Inven_Jangbi_name.text = "<color=\"#0000ff\">+" + DataManager.Instance.Inven_armorCurrentLevel.ToString() + " " + DataManager.Instance.Inven_armorName + "</Color>";

                        break;
                    case 30:

                        Inven_Jangbi_name.text = "<color=\"#8E6D00\">+" + DataManager.Instance.Inven_armorCurrentLevel.ToString() + " " + DataManager.Instance.Inven_armorName + "</Color>";

                        break;
                    case 50:

                        Inven_Jangbi_name.text = "<color=\"#FF00CE\">+" + DataManager.Instance.Inven_armorCurrentLevel.ToString() + " " + DataManager.Instance.Inven_armorName + "</Color>";

                        break;
                    default:
                        Inven_Jangbi_name.text = "+" + DataManager.Instance.Inven_armorCurrentLevel.ToString() + " " + DataManager.Instance.Inven_armorName;

                        break;

                }
                // Resets the right armor text for this frame.
                Inven_Jangbi_Content.text = "Enchant Level (" + DataManager.Instance.Inven_armorCurrentLevel.ToString() + "/" + DataManager.Instance.Inven_armorMaxLevel.ToString() + ")";
                // The inventory armor's defence uses the same formula as the equipped armor.
                Inven_Jangbi_Content.text += "\nDefense : " + (DataManager.Instance.Inven_armorDefense + (DataManager.Instance.Inven_armorCurrentLevel * DataManager.Instance.Inven_armorCurrentLevel)).ToString("n0");
                // Walks the inventory armor's effects, paired with Inven_armorAddEffectCount.
                for (int i = 0; i < DataManager.Instance.Inven_armorAddEffectNumber.Length; i++)
                {
                    if (DataManager.Instance.Inven_armorAddEffectCount[i] != 0)
                    {
                        // Same armor table: HP, defence, gold, experience.
                        switch (DataManager.Instance.Inven_armorAddEffectNumber[i])
                        {

                            case 0:
                                Inven_Jangbi_Content.text += "<color=\"#ffff00\">\nHP +" + (DataManager.Instance.Inven_armorAddEffectCount[i] + (DataManager.Instance.Inven_armorCurrentLevel * DataManager.Instance.Inven_armorCurrentLevel)).ToString("n0")+"</Color>";

                                break;
                            case 1:

                                Inven_Jangbi_Content.text += "<color=\"#ffff00\">\nDefense +" + (DataManager.Instance.Inven_armorAddEffectCount[i] + (DataManager.Instance.Inven_armorCurrentLevel * DataManager.Instance.Inven_armorCurrentLevel)).ToString("n0")+"</Color>";

                                break;
                            case 2:

                                Inven_Jangbi_Content.text += "<color=\"#ffff00\">\nEarned additional Gold +" + DataManager.Instance.Inven_armorAddEffectCount[i].ToString("n0")+"%</Color>";

                                break;
                            case 3:

                                Inven_Jangbi_Content.text += "<color=\"#ffff00\">\nObtain additional experience +" + DataManager.Instance.Inven_armorAddEffectCount[i].ToString("n0")+"%</Color>";

                                break;
                            default:

                                break;

                        }
                    }
                }

                // An empty armor name shows the left empty overlay.
                if (DataManager.Instance.armorName == string.Empty)
                {
                    NoJangbi_OB.SetActive(true);
                }
                else
                {
                    NoJangbi_OB.SetActive(false);
                }

                // An empty inventory armor name shows the right empty overlay.
                if (DataManager.Instance.Inven_armorName == string.Empty)
                {
                    NoInvenJangbi_OB.SetActive(true);
                }
                else
                {
                    NoInvenJangbi_OB.SetActive(false);
                }

                // Left cap overlay for the equipped armor.
                if (DataManager.Instance.armorCurrentLevel >= DataManager.Instance.armorMaxLevel)
                {
                    NoGanghwa_OB.SetActive(true);
                }
                else
                {
                    NoGanghwa_OB.SetActive(false);
                }

                // Right cap overlay for the inventory armor.
                if (DataManager.Instance.Inven_armorCurrentLevel >= DataManager.Instance.Inven_armorMaxLevel)
                {
                    NoInven_Ganghwa_OB.SetActive(true);
                }
                else
                {
                    NoInven_Ganghwa_OB.SetActive(false);
                }

                // End of the armor case.
                break;
            case "shoes":
                    // Shoes write slot index 3.
                    DataManager.Instance.Jangbi_Change_number = 3;
                    // Shoes use the shared shoes sprite.
                    JanbiImage.sprite = ImageManager.Instance.Shoes;

                // Colours the label by the shoes' max level.
                switch (DataManager.Instance.shoesMaxLevel)
                {
                    case 10:

                        Jangbi_name.text = "<color=\"#007401\">+" + DataManager.Instance.shoesCurrentLevel.ToString() + " " + DataManager.Instance.shoesName + "</Color>";

                        break;
                    case 20:

                        Jangbi_name.text = "<color=\"#0000ff\">+" + DataManager.Instance.shoesCurrentLevel.ToString() + " " + DataManager.Instance.shoesName + "</Color>";

                        break;
                    case 30:

                        Jangbi_name.text = "<color=\"#8E6D00\">+" + DataManager.Instance.shoesCurrentLevel.ToString() + " " + DataManager.Instance.shoesName + "</Color>";

                        break;
                    case 50:

                        Jangbi_name.text = "<color=\"#FF00CE\">+" + DataManager.Instance.shoesCurrentLevel.ToString() + " " + DataManager.Instance.shoesName + "</Color>";

                        break;
                    default:
                        Jangbi_name.text = "+" + DataManager.Instance.shoesCurrentLevel.ToString() + " " + DataManager.Instance.shoesName;

                        break;

                }
                // Resets the shoes text with =.
                Jangbi_Content.text = "Enchant Level (" + DataManager.Instance.shoesCurrentLevel.ToString() + "/" + DataManager.Instance.shoesMaxLevel.ToString() + ")";
                // The base stat for shoes is miss plus the squared level. For example, miss 5 at
                // level 2 shows 9.
                Jangbi_Content.text += "\nMiss : " + (DataManager.Instance.shoesMiss + (DataManager.Instance.shoesCurrentLevel * DataManager.Instance.shoesCurrentLevel)).ToString("n0"); ;
                // Walks the shoes' effect ids, paired with shoesAddEffectCount.
                for (int i = 0; i < DataManager.Instance.shoesAddEffectNumber.Length; i++)
                {
                    if (DataManager.Instance.shoesAddEffectCount[i] != 0)
                    {
                        // Shoes have only three ids: 0 is miss (scaled by level), 1 is gold and 2
                        // is experience. Ids 3 and above append nothing.
                        switch (DataManager.Instance.shoesAddEffectNumber[i])
                        {

                            case 0:
                                Jangbi_Content.text += "<color=\"#ffff00\">\nMiss +" + (DataManager.Instance.shoesAddEffectCount[i] + (DataManager.Instance.shoesCurrentLevel * DataManager.Instance.shoesCurrentLevel)).ToString("n0")+"</Color>";

                                break;
                            case 1:


                                // The gold bonus on shoes is an unscaled percentage.
                                Jangbi_Content.text += "<color=\"#ffff00\">\nEarned additional Gold +" + DataManager.Instance.shoesAddEffectCount[i].ToString("n0")+"%</Color>";

                                break;
                            case 2:

                                Jangbi_Content.text += "<color=\"#ffff00\">\nObtain additional experience +" + DataManager.Instance.shoesAddEffectCount[i].ToString("n0")+"%</Color>";

                                break;
                            default:

                                break;

                        }
                    }
                }

                // Right panel for shoes, using the same shared sprite.
                Inven_JanbiImage.sprite = ImageManager.Instance.Shoes;
                // Colours the inventory shoes' label by their own max level.
                switch (DataManager.Instance.Inven_shoesMaxLevel)
                {
                    case 10:

                        Inven_Jangbi_name.text = "<color=\"#007401\">+" + DataManager.Instance.Inven_shoesCurrentLevel.ToString() + " " + DataManager.Instance.Inven_shoesName + "</Color>";

                        break;
                    case 20:

                        Inven_Jangbi_name.text = "<color=\"#0000ff\">+" + DataManager.Instance.Inven_shoesCurrentLevel.ToString() + " " + DataManager.Instance.Inven_shoesName + "</Color>";

                        break;
                    case 30:

                        Inven_Jangbi_name.text = "<color=\"#8E6D00\">+" + DataManager.Instance.Inven_shoesCurrentLevel.ToString() + " " + DataManager.Instance.Inven_shoesName + "</Color>";

                        break;
                    case 50:

                        Inven_Jangbi_name.text = "<color=\"#FF00CE\">+" + DataManager.Instance.Inven_shoesCurrentLevel.ToString() + " " + DataManager.Instance.Inven_shoesName + "</Color>";

                        break;
                    default:
                        Inven_Jangbi_name.text = "+" + DataManager.Instance.Inven_shoesCurrentLevel.ToString() + " " + DataManager.Instance.Inven_shoesName;

                        break;

                }
                // Resets the right shoes text.
                Inven_Jangbi_Content.text = "Enchant Level (" + DataManager.Instance.Inven_shoesCurrentLevel.ToString() + "/" + DataManager.Instance.Inven_shoesMaxLevel.ToString() + ")";
                // The inventory shoes' miss uses the same base-plus-level-squared formula.
                Inven_Jangbi_Content.text += "\nMiss : " + (DataManager.Instance.Inven_shoesMiss + (DataManager.Instance.Inven_shoesCurrentLevel * DataManager.Instance.Inven_shoesCurrentLevel)).ToString("n0"); ;
                // Walks the inventory shoes' effects, paired with Inven_shoesAddEffectCount.
                for (int i = 0; i < DataManager.Instance.Inven_shoesAddEffectNumber.Length; i++)
                {
                    if (DataManager.Instance.Inven_shoesAddEffectCount[i] != 0)
                    {
                        // Same three-entry shoes table.
                        switch (DataManager.Instance.Inven_shoesAddEffectNumber[i])
                        {

                            case 0:
                                Inven_Jangbi_Content.text += "<color=\"#ffff00\">\nMiss +" + (DataManager.Instance.Inven_shoesAddEffectCount[i] + (DataManager.Instance.Inven_shoesCurrentLevel * DataManager.Instance.Inven_shoesCurrentLevel)).ToString("n0")+"</Color>";

                                break;
                            case 1:


                                Inven_Jangbi_Content.text += "<color=\"#ffff00\">\nEarned additional Gold +" + DataManager.Instance.Inven_shoesAddEffectCount[i].ToString("n0")+"%</Color>";

                                break;
                            case 2:

                                Inven_Jangbi_Content.text += "<color=\"#ffff00\">\nObtain additional experience +" + DataManager.Instance.Inven_shoesAddEffectCount[i].ToString("n0")+"%</Color>";

                                break;
                            default:

                                break;
                        }
                    }
                }
                    // An empty shoes name shows the left empty overlay.
                    if (DataManager.Instance.shoesName == string.Empty)
                {
                    NoJangbi_OB.SetActive(true);
                }
                else
                {
                    NoJangbi_OB.SetActive(false);
                }

                // An empty inventory shoes name shows the right empty overlay.
                if (DataManager.Instance.Inven_shoesName == string.Empty)
                {
                    NoInvenJangbi_OB.SetActive(true);
                }
                else
                {
                    NoInvenJangbi_OB.SetActive(false);
                }

                // Left cap overlay for the equipped shoes.
                if (DataManager.Instance.shoesCurrentLevel >= DataManager.Instance.shoesMaxLevel)
                {
                    NoGanghwa_OB.SetActive(true);
                }
                else
                {
                    NoGanghwa_OB.SetActive(false);
                }

                // Right cap overlay for the inventory shoes.
                if (DataManager.Instance.Inven_shoesCurrentLevel >= DataManager.Instance.Inven_shoesMaxLevel)
                {
                    NoInven_Ganghwa_OB.SetActive(true);
                }
                else
                {
                    NoInven_Ganghwa_OB.SetActive(false);
                }

                // End of the shoes case.
                break;

                case "ring1":
                    // ring1 writes slot index 5. The amulet writes 4 even though its case comes
                    // later.
                    DataManager.Instance.Jangbi_Change_number = 5;

                    // Uses the first entry of the RIng sprite array. The array must hold at least
                    // two sprites, because the ring2 case reads index 1.
                    JanbiImage.sprite = ImageManager.Instance.RIng[0];
                // Colours the label by ring1's max level.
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
                // Rings have no base stat line, only the enchant line followed by effects. If
                // every magnitude is zero, the text is just the enchant line.
                Jangbi_Content.text = "Enchant Level (" + DataManager.Instance.ring1CurrentLevel.ToString() + "/" + DataManager.Instance.ring1MaxLevel.ToString() + ")";
                // Walks ring1's effect ids, paired by index with ring1AddEffectCount.
                for (int i = 0; i < DataManager.Instance.ring1AddEffectNumber.Length; i++)
                {
                    if (DataManager.Instance.ring1AddEffectCount[i] != 0)
                    {
                        // Ring ids 0 to 7 stand for attack, defence, miss, critical and HP, all
                        // with the squared-level bonus, then attack speed, gold and experience
                        // without it. Ids 8 and above append nothing.
                        switch (DataManager.Instance.ring1AddEffectNumber[i])
                        {
                            case 0:
                                // For example, an attack magnitude of 4 at level 3 shows "+13".
                                Jangbi_Content.text += "<color=\"#ffff00\">\nAttack +" + (DataManager.Instance.ring1AddEffectCount[i] + (DataManager.Instance.ring1CurrentLevel * DataManager.Instance.ring1CurrentLevel)).ToString("n0")+"</Color>";

                                break;
                            case 1:

                                Jangbi_Content.text += "<color=\"#ffff00\">\nDefense +" + (DataManager.Instance.ring1AddEffectCount[i] + (DataManager.Instance.ring1CurrentLevel * DataManager.Instance.ring1CurrentLevel)).ToString("n0")+"</Color>";

                                break;
                            case 2:

                                Jangbi_Content.text += "<color=\"#ffff00\">\nMiss +" + (DataManager.Instance.ring1AddEffectCount[i] + (DataManager.Instance.ring1CurrentLevel * DataManager.Instance.ring1CurrentLevel)).ToString("n0")+"</Color>";

                                break;
                            case 3:

                                Jangbi_Content.text += "<color=\"#ffff00\">\nCritical +" + (DataManager.Instance.ring1AddEffectCount[i] + (DataManager.Instance.ring1CurrentLevel * DataManager.Instance.ring1CurrentLevel)).ToString("n0")+"</Color>";

                                break;
                            case 4:

                                Jangbi_Content.text += "<color=\"#ffff00\">\nHP +" + (DataManager.Instance.ring1AddEffectCount[i] + (DataManager.Instance.ring1CurrentLevel * DataManager.Instance.ring1CurrentLevel)).ToString("n0")+"</Color>";

                                break;
                            case 5:

                                // This ring attack-speed line prints only the one-decimal value
                                // after the minus sign and has no suffix after it.
                                Jangbi_Content.text += "<color=\"#ffff00\">\nAttack Speed -" + DataManager.Instance.ring1AddEffectCount[i].ToString("f1") + "</Color>";

                                break;
                            case 6:

                                // Gold on a ring is an unscaled percentage, for example "+5%" at
                                // any level.
                                Jangbi_Content.text += "<color=\"#ffff00\">\nEarned additional Gold +" + DataManager.Instance.ring1AddEffectCount[i].ToString("n0")+"%</Color>";

                                break;
                            case 7:

                                Jangbi_Content.text += "<color=\"#ffff00\">\nObtain additional experience +" + DataManager.Instance.ring1AddEffectCount[i].ToString("n0")+"%</Color>";

                                break;
                            default:

                                break;

                        }
                    }
                }

                // Right panel for ring1. It uses RIng[0] and reads the Inven_ring fields, whose
                // names carry no 1; the ring2 case reads the Inven_ring2 fields instead.
                Inven_JanbiImage.sprite = ImageManager.Instance.RIng[0];
                // Colours the label by Inven_ringMaxLevel.
                switch (DataManager.Instance.Inven_ringMaxLevel)
                {
                    case 10:

                        Inven_Jangbi_name.text = "<color=\"#007401\">+" + DataManager.Instance.Inven_ringCurrentLevel.ToString() + " " + DataManager.Instance.Inven_ringName + "</Color>";

                        break;
                    case 20:

                        Inven_Jangbi_name.text = "<color=\"#0000ff\">+" + DataManager.Instance.Inven_ringCurrentLevel.ToString() + " " + DataManager.Instance.Inven_ringName + "</Color>";

                        break;
                    case 30:

                        Inven_Jangbi_name.text = "<color=\"#8E6D00\">+" + DataManager.Instance.Inven_ringCurrentLevel.ToString() + " " + DataManager.Instance.Inven_ringName + "</Color>";

                        break;
                    case 50:

                        Inven_Jangbi_name.text = "<color=\"#FF00CE\">+" + DataManager.Instance.Inven_ringCurrentLevel.ToString() + " " + DataManager.Instance.Inven_ringName + "</Color>";

                        break;
                    default:
                        Inven_Jangbi_name.text = "+" + DataManager.Instance.Inven_ringCurrentLevel.ToString() + " " + DataManager.Instance.Inven_ringName;

                        break;

                }
                // Resets the right ring text for this frame.
                Inven_Jangbi_Content.text = "Enchant Level (" + DataManager.Instance.Inven_ringCurrentLevel.ToString() + "/" + DataManager.Instance.Inven_ringMaxLevel.ToString() + ")";
                // Walks Inven_ringAddEffectNumber, paired by index with Inven_ringAddEffectCount.
                for (int i = 0; i < DataManager.Instance.Inven_ringAddEffectNumber.Length; i++)
                {
                    if (DataManager.Instance.Inven_ringAddEffectCount[i] != 0)
                    {
                        // Same eight-entry ring table as the left panel.
                        switch (DataManager.Instance.Inven_ringAddEffectNumber[i])
                        {
                            case 0:
                                Inven_Jangbi_Content.text += "<color=\"#ffff00\">\nAttack +" + (DataManager.Instance.Inven_ringAddEffectCount[i] + (DataManager.Instance.Inven_ringCurrentLevel * DataManager.Instance.Inven_ringCurrentLevel)).ToString("n0")+"</Color>";

                                break;
                            case 1:

                                Inven_Jangbi_Content.text += "<color=\"#ffff00\">\nDefense +" + (DataManager.Instance.Inven_ringAddEffectCount[i] + (DataManager.Instance.Inven_ringCurrentLevel * DataManager.Instance.Inven_ringCurrentLevel)).ToString("n0")+"</Color>";

                                break;
                            case 2:

                                Inven_Jangbi_Content.text += "<color=\"#ffff00\">\nMiss +" + (DataManager.Instance.Inven_ringAddEffectCount[i] + (DataManager.Instance.Inven_ringCurrentLevel * DataManager.Instance.Inven_ringCurrentLevel)).ToString("n0")+"</Color>";

                                break;
                            case 3:

                                Inven_Jangbi_Content.text += "<color=\"#ffff00\">\nCritical +" + (DataManager.Instance.Inven_ringAddEffectCount[i] + (DataManager.Instance.Inven_ringCurrentLevel * DataManager.Instance.Inven_ringCurrentLevel)).ToString("n0")+"</Color>";

                                break;
                            case 4:

                                Inven_Jangbi_Content.text += "<color=\"#ffff00\">\nHP +" + (DataManager.Instance.Inven_ringAddEffectCount[i] + (DataManager.Instance.Inven_ringCurrentLevel * DataManager.Instance.Inven_ringCurrentLevel)).ToString("n0")+"</Color>";

                                break;
                            case 5:

                                Inven_Jangbi_Content.text += "<color=\"#ffff00\">\nAttack Speed -" + DataManager.Instance.Inven_ringAddEffectCount[i].ToString("f1") + "</Color>";

                                break;
                            case 6:

                                Inven_Jangbi_Content.text += "<color=\"#ffff00\">\nEarned additional Gold +" + DataManager.Instance.Inven_ringAddEffectCount[i].ToString("n0")+"%</Color>";

                                break;
                            case 7:

                                Inven_Jangbi_Content.text += "<color=\"#ffff00\">\nObtain additional experience +" + DataManager.Instance.Inven_ringAddEffectCount[i].ToString("n0")+"%</Color>";

                                break;
                            default:

                                break;

                        }
                    }
                }

                // An empty ring1 name shows the left empty overlay.
                if (DataManager.Instance.ring1Name == string.Empty)
                {
                    NoJangbi_OB.SetActive(true);
                }
                else
                {
                    NoJangbi_OB.SetActive(false);
                }

                // The right empty overlay for ring1 depends on Inven_ringName.
                if (DataManager.Instance.Inven_ringName == string.Empty)
                {
                    NoInvenJangbi_OB.SetActive(true);
                }
                else
                {
                    NoInvenJangbi_OB.SetActive(false);
                }

                // Left cap overlay for ring1.
                if (DataManager.Instance.ring1CurrentLevel >= DataManager.Instance.ring1MaxLevel)
                {
                    NoGanghwa_OB.SetActive(true);
                }
                else
                {
                    NoGanghwa_OB.SetActive(false);
                }

                // The right cap overlay compares the Inven_ring level fields.
                if (DataManager.Instance.Inven_ringCurrentLevel >= DataManager.Instance.Inven_ringMaxLevel)
                {
                    NoInven_Ganghwa_OB.SetActive(true);
                }
                else
                {
                    NoInven_Ganghwa_OB.SetActive(false);
                }


                // End of the ring1 case.
                break;
            case "ring2":
                    // ring2 writes slot index 6.
                    DataManager.Instance.Jangbi_Change_number = 6;

                    // Uses the second entry of the RIng sprite array.
                    JanbiImage.sprite = ImageManager.Instance.RIng[1];
                // Colours the label by ring2's max level.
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
                // Resets the ring2 text. As with ring1, no base stat follows.
                Jangbi_Content.text = "Enchant Level (" + DataManager.Instance.ring2CurrentLevel.ToString() + "/" + DataManager.Instance.ring2MaxLevel.ToString() + ")";
                // Walks ring2's effect ids, paired with ring2AddEffectCount.
                for (int i = 0; i < DataManager.Instance.ring2AddEffectNumber.Length; i++)
                {
                    if (DataManager.Instance.ring2AddEffectCount[i] != 0)
                    {
                        // Same eight-entry ring table as ring1.
                        switch (DataManager.Instance.ring2AddEffectNumber[i])
                        {
                            case 0:
                                Jangbi_Content.text += "<color=\"#ffff00\">\nAttack +" + (DataManager.Instance.ring2AddEffectCount[i] + (DataManager.Instance.ring2CurrentLevel * DataManager.Instance.ring2CurrentLevel)).ToString("n0")+"</Color>";

                                break;
                            case 1:

                                Jangbi_Content.text += "<color=\"#ffff00\">\nDefense +" + (DataManager.Instance.ring2AddEffectCount[i] + (DataManager.Instance.ring2CurrentLevel * DataManager.Instance.ring2CurrentLevel)).ToString("n0")+"</Color>";

                                break;
                            case 2:

                                Jangbi_Content.text += "<color=\"#ffff00\">\nMiss +" + (DataManager.Instance.ring2AddEffectCount[i] + (DataManager.Instance.ring2CurrentLevel * DataManager.Instance.ring2CurrentLevel)).ToString("n0")+"</Color>";

                                break;
                            case 3:

                                Jangbi_Content.text += "<color=\"#ffff00\">\nCritical +" + (DataManager.Instance.ring2AddEffectCount[i] + (DataManager.Instance.ring2CurrentLevel * DataManager.Instance.ring2CurrentLevel)).ToString("n0")+"</Color>";

                                break;
                            case 4:

                                Jangbi_Content.text += "<color=\"#ffff00\">\nHP +" + (DataManager.Instance.ring2AddEffectCount[i] + (DataManager.Instance.ring2CurrentLevel * DataManager.Instance.ring2CurrentLevel)).ToString("n0")+"</Color>";

                                break;
                            case 5:

                                // Attack speed on ring2 is printed raw, with one decimal and no
                                // level bonus.
                                Jangbi_Content.text += "<color=\"#ffff00\">\nAttack Speed -" + DataManager.Instance.ring2AddEffectCount[i].ToString("f1") + "</Color>";

                                break;
                            case 6:

                                Jangbi_Content.text += "<color=\"#ffff00\">\nEarned additional Gold +" + DataManager.Instance.ring2AddEffectCount[i].ToString("n0")+"%</Color>";

                                break;
                            case 7:

                                Jangbi_Content.text += "<color=\"#ffff00\">\nObtain additional experience +" + DataManager.Instance.ring2AddEffectCount[i].ToString("n0")+"%</Color>";

                                break;
                            default:

                                break;

                        }
                    }
                }

                // Right panel for ring2, using the same second sprite.
                Inven_JanbiImage.sprite = ImageManager.Instance.RIng[1];
                // Colours the label by Inven_ring2MaxLevel.
                switch (DataManager.Instance.Inven_ring2MaxLevel)
                {
                    case 10:

                        Inven_Jangbi_name.text = "<color=\"#007401\">+" + DataManager.Instance.Inven_ring2CurrentLevel.ToString() + " " + DataManager.Instance.Inven_ring2Name + "</Color>";

                        break;
                    case 20:

                        Inven_Jangbi_name.text = "<color=\"#0000ff\">+" + DataManager.Instance.Inven_ring2CurrentLevel.ToString() + " " + DataManager.Instance.Inven_ring2Name + "</Color>";

                        break;
                    case 30:

                        Inven_Jangbi_name.text = "<color=\"#8E6D00\">+" + DataManager.Instance.Inven_ring2CurrentLevel.ToString() + " " + DataManager.Instance.Inven_ring2Name + "</Color>";

                        break;
                    case 50:

                        Inven_Jangbi_name.text = "<color=\"#FF00CE\">+" + DataManager.Instance.Inven_ring2CurrentLevel.ToString() + " " + DataManager.Instance.Inven_ring2Name + "</Color>";

                        break;
                    default:
                        Inven_Jangbi_name.text = "+" + DataManager.Instance.Inven_ring2CurrentLevel.ToString() + " " + DataManager.Instance.Inven_ring2Name;

                        break;

                }
                // Resets the right ring2 text.
                Inven_Jangbi_Content.text = "Enchant Level (" + DataManager.Instance.Inven_ring2CurrentLevel.ToString() + "/" + DataManager.Instance.Inven_ring2MaxLevel.ToString() + ")";
                // Walks the inventory ring2 effects, paired with Inven_ring2AddEffectCount.
                for (int i = 0; i < DataManager.Instance.Inven_ring2AddEffectNumber.Length; i++)
                {
                    if (DataManager.Instance.Inven_ring2AddEffectCount[i] != 0)
                    {
                        // Same eight-entry ring table.
                        switch (DataManager.Instance.Inven_ring2AddEffectNumber[i])
                        {
                            case 0:
                                Inven_Jangbi_Content.text += "<color=\"#ffff00\">\nAttack +" + (DataManager.Instance.Inven_ring2AddEffectCount[i] + (DataManager.Instance.Inven_ring2CurrentLevel * DataManager.Instance.Inven_ring2CurrentLevel)).ToString("n0")+"</Color>";

                                break;
                            case 1:

                                Inven_Jangbi_Content.text += "<color=\"#ffff00\">\nDefense +" + (DataManager.Instance.Inven_ring2AddEffectCount[i] + (DataManager.Instance.Inven_ring2CurrentLevel * DataManager.Instance.Inven_ring2CurrentLevel)).ToString("n0")+"</Color>";

                                break;
                            case 2:

                                Inven_Jangbi_Content.text += "<color=\"#ffff00\">\nMiss +" + (DataManager.Instance.Inven_ring2AddEffectCount[i] + (DataManager.Instance.Inven_ring2CurrentLevel * DataManager.Instance.Inven_ring2CurrentLevel)).ToString("n0")+"</Color>";

                                break;
                            case 3:

                                Inven_Jangbi_Content.text += "<color=\"#ffff00\">\nCritical +" + (DataManager.Instance.Inven_ring2AddEffectCount[i] + (DataManager.Instance.Inven_ring2CurrentLevel * DataManager.Instance.Inven_ring2CurrentLevel)).ToString("n0")+"</Color>";

                                break;
                            case 4:

                                Inven_Jangbi_Content.text += "<color=\"#ffff00\">\nHP +" + (DataManager.Instance.Inven_ring2AddEffectCount[i] + (DataManager.Instance.Inven_ring2CurrentLevel * DataManager.Instance.Inven_ring2CurrentLevel)).ToString("n0")+"</Color>";

                                break;
                            case 5:

                                Inven_Jangbi_Content.text += "<color=\"#ffff00\">\nAttack Speed -" + DataManager.Instance.Inven_ring2AddEffectCount[i].ToString("f1") + "</Color>";

                                break;
                            case 6:

                                Inven_Jangbi_Content.text += "<color=\"#ffff00\">\nEarned additional Gold +" + DataManager.Instance.Inven_ring2AddEffectCount[i].ToString("n0")+"%</Color>";

                                break;
                            case 7:

                                Inven_Jangbi_Content.text += "<color=\"#ffff00\">\nObtain additional experience +" + DataManager.Instance.Inven_ring2AddEffectCount[i].ToString("n0")+"%</Color>";

                                break;
                            default:

                                break;

                        }
                    }
                }

                // The left overlays for ring2 come from the ring2 fields. The right overlays come
                // from the ring2 inventory fields.
                if (DataManager.Instance.ring2Name == string.Empty)
                {
                    NoJangbi_OB.SetActive(true);
                }
                else
                {
                    NoJangbi_OB.SetActive(false);
                }

                // The right empty overlay depends on Inven_ring2Name.
                if (DataManager.Instance.Inven_ring2Name == string.Empty)
                {
                    NoInvenJangbi_OB.SetActive(true);
                }
                else
                {
                    NoInvenJangbi_OB.SetActive(false);
                }

                // Left cap overlay for ring2.
                if (DataManager.Instance.ring2CurrentLevel >= DataManager.Instance.ring2MaxLevel)
                {
                    NoGanghwa_OB.SetActive(true);
                }
                else
                {
                    NoGanghwa_OB.SetActive(false);
                }

                // Right cap overlay for the inventory ring2.
                if (DataManager.Instance.Inven_ring2CurrentLevel >= DataManager.Instance.Inven_ring2MaxLevel)
                {
                    NoInven_Ganghwa_OB.SetActive(true);
                }
                else
                {
                    NoInven_Ganghwa_OB.SetActive(false);
                }

                // End of the ring2 case.
                break;
            case "amulet":
                    // The amulet writes slot index 4.
                    DataManager.Instance.Jangbi_Change_number = 4;
                    // The amulet uses the shared amulet sprite.
                    JanbiImage.sprite = ImageManager.Instance.Amulet;
                    // Colours the label by the amulet's max level.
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
                    // Resets the amulet text. Like rings, amulets show no base stat line.
                    Jangbi_Content.text = "Enchant Level (" + DataManager.Instance.amuletCurrentLevel.ToString() + "/" + DataManager.Instance.amuletMaxLevel.ToString() + ")";
                    // Walks the amulet's effect ids, paired with amuletAddEffectCount.
                    for (int i = 0; i < DataManager.Instance.amuletAddEffectNumber.Length; i++)
                    {
                        if (DataManager.Instance.amuletAddEffectCount[i] != 0)
                         {
                             // The amulet uses the same eight-entry table as the rings.
                             switch (DataManager.Instance.amuletAddEffectNumber[i])
                             {
                                 case 0:
                                    Jangbi_Content.text += "<color=\"#ffff00\">\nAttack +" + (DataManager.Instance.amuletAddEffectCount[i] + (DataManager.Instance.amuletCurrentLevel * DataManager.Instance.amuletCurrentLevel)).ToString("n0")+"</Color>";

                                     break;
                                 case 1:

                                    Jangbi_Content.text += "<color=\"#ffff00\">\nDefense +" + (DataManager.Instance.amuletAddEffectCount[i] + (DataManager.Instance.amuletCurrentLevel * DataManager.Instance.amuletCurrentLevel)).ToString("n0")+"</Color>";

                                     break;
                                 case 2:

                                    Jangbi_Content.text += "<color=\"#ffff00\">\nMiss +" + (DataManager.Instance.amuletAddEffectCount[i] + (DataManager.Instance.amuletCurrentLevel * DataManager.Instance.amuletCurrentLevel)).ToString("n0")+"</Color>";

                                     break;
                                 case 3:

                                    Jangbi_Content.text += "<color=\"#ffff00\">\nCritical +" + (DataManager.Instance.amuletAddEffectCount[i] + (DataManager.Instance.amuletCurrentLevel * DataManager.Instance.amuletCurrentLevel)).ToString("n0")+"</Color>";

                                     break;
                                 case 4:

                                    // The HP bonus includes the squared level. For example,
                                    // magnitude 20 at level 5 shows "+45".
                                    Jangbi_Content.text += "<color=\"#ffff00\">\nHP +" + (DataManager.Instance.amuletAddEffectCount[i] + (DataManager.Instance.amuletCurrentLevel * DataManager.Instance.amuletCurrentLevel)).ToString("n0")+"</Color>";

                                     break;
                                 case 5:

                                    // Attack speed is shown raw with one decimal and no suffix.
                                    Jangbi_Content.text += "<color=\"#ffff00\">\nAttack Speed -" + DataManager.Instance.amuletAddEffectCount[i].ToString("f1") + "</Color>";

                                     break;
                                 case 6:

                                    Jangbi_Content.text += "<color=\"#ffff00\">\nEarned additional Gold +" + DataManager.Instance.amuletAddEffectCount[i].ToString("n0")+"%</Color>";

                                     break;
                                 case 7:

                                    Jangbi_Content.text += "<color=\"#ffff00\">\nObtain additional experience +" + DataManager.Instance.amuletAddEffectCount[i].ToString("n0")+"%</Color>";

                                     break;
                                 default:

                                     break;

                             }
                        }
                    }

                     // Right panel for the amulet, using the same shared sprite.
                     Inven_JanbiImage.sprite = ImageManager.Instance.Amulet;
                    // Colours the label by the inventory amulet's max level.
                    switch (DataManager.Instance.Inven_amuletMaxLevel)
                    {
                        case 10:

                            Inven_Jangbi_name.text = "<color=\"#007401\">+" + DataManager.Instance.Inven_amuletCurrentLevel.ToString() + " " + DataManager.Instance.Inven_amuletName + "</Color>";

                            break;
                        case 20:

                            Inven_Jangbi_name.text = "<color=\"#0000ff\">+" + DataManager.Instance.Inven_amuletCurrentLevel.ToString() + " " + DataManager.Instance.Inven_amuletName + "</Color>";

                            break;
                        case 30:

                            Inven_Jangbi_name.text = "<color=\"#8E6D00\">+" + DataManager.Instance.Inven_amuletCurrentLevel.ToString() + " " + DataManager.Instance.Inven_amuletName + "</Color>";

                            break;
                        case 50:

                            Inven_Jangbi_name.text = "<color=\"#FF00CE\">+" + DataManager.Instance.Inven_amuletCurrentLevel.ToString() + " " + DataManager.Instance.Inven_amuletName + "</Color>";

                            break;
                        default:
                            Inven_Jangbi_name.text = "+" + DataManager.Instance.Inven_amuletCurrentLevel.ToString() + " " + DataManager.Instance.Inven_amuletName;

                            break;

                    }
                    // Resets the right amulet text.
                    Inven_Jangbi_Content.text = "Enchant Level (" + DataManager.Instance.Inven_amuletCurrentLevel.ToString() + "/" + DataManager.Instance.Inven_amuletMaxLevel.ToString() + ")";
                    // Walks the inventory amulet's effects, paired with
                    // Inven_amuletAddEffectCount.
                    for (int i = 0; i < DataManager.Instance.Inven_amuletAddEffectNumber.Length; i++)
                    {
                        if (DataManager.Instance.Inven_amuletAddEffectCount[i] != 0)
                        {
                            // Same eight-entry table as the left panel.
                            switch (DataManager.Instance.Inven_amuletAddEffectNumber[i])
                            {
                                case 0:
                                    Inven_Jangbi_Content.text += "<color=\"#ffff00\">\nAttack +" + (DataManager.Instance.Inven_amuletAddEffectCount[i] + (DataManager.Instance.Inven_amuletCurrentLevel * DataManager.Instance.Inven_amuletCurrentLevel)).ToString("n0")+"</Color>";

                                     break;
                                 case 1:
                                     Inven_Jangbi_Content.text += "<color=\"#ffff00\">\nDefense +" + (DataManager.Instance.Inven_amuletAddEffectCount[i] + (DataManager.Instance.Inven_amuletCurrentLevel * DataManager.Instance.Inven_amuletCurrentLevel)).ToString("n0")+"</Color>";

                                     break;
                                 case 2:
                                     Inven_Jangbi_Content.text += "<color=\"#ffff00\">\nMiss +" + (DataManager.Instance.Inven_amuletAddEffectCount[i] + (DataManager.Instance.Inven_amuletCurrentLevel * DataManager.Instance.Inven_amuletCurrentLevel)).ToString("n0")+"</Color>";

                                     break;
                                 case 3:
                                     Inven_Jangbi_Content.text += "<color=\"#ffff00\">\nCritical +" + (DataManager.Instance.Inven_amuletAddEffectCount[i] + (DataManager.Instance.Inven_amuletCurrentLevel * DataManager.Instance.Inven_amuletCurrentLevel)).ToString("n0")+"</Color>";

                                     break;
                                 case 4:
                                     Inven_Jangbi_Content.text += "<color=\"#ffff00\">\nHP +" + (DataManager.Instance.Inven_amuletAddEffectCount[i] + (DataManager.Instance.Inven_amuletCurrentLevel * DataManager.Instance.Inven_amuletCurrentLevel)).ToString("n0")+"</Color>";

                                     break;
                                 case 5:
                                     Inven_Jangbi_Content.text += "<color=\"#ffff00\">\nAttack Speed -" + DataManager.Instance.Inven_amuletAddEffectCount[i].ToString("f1") + "</Color>";

                                     break;
                                 case 6:
                                     Inven_Jangbi_Content.text += "<color=\"#ffff00\">\nEarned additional Gold +" + DataManager.Instance.Inven_amuletAddEffectCount[i].ToString("n0")+"%</Color>";

                                     break;
                                 case 7:
                                     Inven_Jangbi_Content.text += "<color=\"#ffff00\">\nObtain additional experience +" + DataManager.Instance.Inven_amuletAddEffectCount[i].ToString("n0")+"%</Color>";

                                     break;
                                 default:

                                     break;

                             }
                        }
                    }

                // An empty amulet name shows the left empty overlay.
                if (DataManager.Instance.amuletName == string.Empty)
                {
                    NoJangbi_OB.SetActive(true);
                }
                else
                {
                    NoJangbi_OB.SetActive(false);
                }

                // An empty inventory amulet name shows the right empty overlay.
                if (DataManager.Instance.Inven_amuletName == string.Empty)
                {
                    NoInvenJangbi_OB.SetActive(true);
                }
                else
                {
                    NoInvenJangbi_OB.SetActive(false);
                }

                // Left cap overlay for the amulet.
                if (DataManager.Instance.amuletCurrentLevel >= DataManager.Instance.amuletMaxLevel)
                {
                    NoGanghwa_OB.SetActive(true);
                }
                else
                {
                    NoGanghwa_OB.SetActive(false);
                }

                // Right cap overlay for the inventory amulet.
                if (DataManager.Instance.Inven_amuletCurrentLevel >= DataManager.Instance.Inven_amuletMaxLevel)
                {
                    NoInven_Ganghwa_OB.SetActive(true);
                }
                else
                {
                    NoInven_Ganghwa_OB.SetActive(false);
                }

                // The last case. The switch has no default section, so any other key leaves the
                // panels, overlays and slot index exactly as the last matching frame left them.
                break;
        }
    }
}
