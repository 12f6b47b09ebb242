/*
 * Every frame, this code copies equipment state from the DataManager singleton into a panel of UI
 * labels and two weapon icons. It does this for the equipped set and for a second "Inven_" set
 * covering the same seven slots. Each slot has its own switch on that slot's max level. The values
 * 10, 20, 30 and 50 each wrap "+level name" in a fixed rich-text color tag. Any other value gives
 * plain "+level name", or "Empty" when the name is the empty string. Nothing is cached between
 * frames, and each block writes only its own label, so the blocks are independent of one another.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The component keeps no game state of its own, only the UI references below. Every value it shows
/// is read from DataManager.Instance and ImageManager.Instance, so both must return a usable
/// instance before the first Update runs.
/// </summary>
public class JangbiViewWindow : MonoBehaviour
{
    /// <summary>
    /// Label for the equipped weapon. Like every Text and Image field here, Update dereferences it
    /// with no check, so each one must be assigned in the Inspector.
    /// </summary>
    public Text weapon_Text;
    /// <summary>
    /// Equipped shield label, filled from shieldMaxLevel, shieldCurrentLevel and shieldName.
    /// </summary>
    public Text shield_Text;
    /// <summary>
    /// Equipped armor label, filled from the armor-prefixed DataManager fields.
    /// </summary>
    public Text armor_Text;
    /// <summary>
    /// Equipped shoes label, filled from the shoes-prefixed DataManager fields.
    /// </summary>
    public Text shoes_Text;
    /// <summary>
    /// Equipped amulet label. It is the second-to-last label Update writes.
    /// </summary>
    public Text amulet_Text;
    /// <summary>
    /// First ring label, filled from ring1MaxLevel, ring1CurrentLevel and ring1Name.
    /// </summary>
    public Text ring1_Text;
    /// <summary>
    /// Second ring label, filled from ring1's counterparts ring2MaxLevel, ring2CurrentLevel and
    /// ring2Name.
    /// </summary>
    public Text ring2_Text;
    /// <summary>
    /// Icon for the equipped weapon. Its sprite is chosen by using weaponImageNumber as an index
    /// into ImageManager.Instance.Weapon.
    /// </summary>
    public Image weaponImage;

    /// <summary>
    /// Inventory counterpart of weapon_Text, filled from the Inven_weapon fields. Every Inven_
    /// label uses the same tier colors and the same fallback as its equipped twin.
    /// </summary>
    public Text Inven_weapon_Text;
    /// <summary>
    /// Inventory shield label, filled from the Inven_shield fields.
    /// </summary>
    public Text Inven_shield_Text;
    /// <summary>
    /// Inventory armor label, filled from the Inven_armor fields.
    /// </summary>
    public Text Inven_armor_Text;
    /// <summary>
    /// Inventory shoes label, filled from the Inven_shoes fields.
    /// </summary>
    public Text Inven_shoes_Text;
    /// <summary>
    /// Inventory amulet label, filled from the Inven_amulet fields and written last in Update.
    /// </summary>
    public Text Inven_amulet_Text;
    /// <summary>
    /// Filled from Inven_ringMaxLevel, Inven_ringCurrentLevel and Inven_ringName. Unlike
    /// ring1_Text's sources, these names carry no "1".
    /// </summary>
    public Text Inven_ring1_Text;
    /// <summary>
    /// Inventory second-ring label, filled from the Inven_ring2 fields.
    /// </summary>
    public Text Inven_ring2_Text;
    /// <summary>
    /// Inventory weapon icon. It indexes the same Weapon collection as weaponImage, but uses
    /// Inven_weaponImageNumber.
    /// </summary>
    public Image Inven_weaponImage;

    /// <summary>
    /// Unity calls this once per frame on an enabled component. It rebuilds all fourteen labels and
    /// both sprites from scratch each time, so a change made to DataManager appears on the next
    /// frame without any notification call.
    /// </summary>
    void Update ()
    {
        // The stored number is used as the index directly, with no range check here, so it must be
        // a valid index. If this lookup throws, Update stops and none of the labels below are
        // refreshed for that frame.
        weaponImage.sprite = ImageManager.Instance.Weapon[DataManager.Instance.weaponImageNumber];
        // This is the same lookup for the inventory weapon. Both icons are set before any text, so
        // a failing lookup here also leaves every label at its previous value for that frame.
        Inven_weaponImage.sprite = ImageManager.Instance.Weapon[DataManager.Instance.Inven_weaponImageNumber];

        // The max level works as a tier key. Only the exact values 10, 20, 30 and 50 get a color;
        // a value such as 40, 15 or 0 falls through to the default branch.
        switch (DataManager.Instance.weaponMaxLevel)
        {
            // Example: with weaponMaxLevel 10, weaponCurrentLevel 4 and weaponName "Sword", the
            // label reads <color="#007401">+4 Sword</Color>. The tiered cases never test the name,
            // so a tiered slot with an empty name shows "+4 " inside the tag instead of "Empty".
            case 10:
                weapon_Text.text = "<color=\"#007401\">+" + DataManager.Instance.weaponCurrentLevel.ToString()
                    + " " + DataManager.Instance.weaponName + "</Color>";
                break;
            // Same layout as case 10 with a different color code. For current level 7 and name
            // "Sword", the text is <color="#0000ff">+7 Sword</Color>.
            case 20:
                weapon_Text.text = "<color=\"#0000ff\">+" + DataManager.Instance.weaponCurrentLevel.ToString()
                    + " " + DataManager.Instance.weaponName + "</Color>";
                break;
            // Third tier. Only the color code differs, and the level and name are inserted exactly
            // as in the other tiers.
            case 30:
                weapon_Text.text = "<color=\"#8E6D00\">+" + DataManager.Instance.weaponCurrentLevel.ToString()
                    + " " + DataManager.Instance.weaponName + "</Color>";
                break;
            // Highest tier handled. Any max level above 50, like any other unlisted value, gets no
            // color.
            case 50:
                weapon_Text.text = "<color=\"#FF00CE\">+" + DataManager.Instance.weaponCurrentLevel.ToString()
                    + " " + DataManager.Instance.weaponName + "</Color>";
                break;
            // This branch handles every max level outside the four tiers, including 0. It is the
            // only branch in the block that can show "Empty".
            default:
                // The test is an exact comparison with string.Empty. A null name is not equal to
                // it, so it takes the else branch and produces "+level " with nothing after the
                // space.
                if (DataManager.Instance.weaponName == string.Empty)
                {
                    weapon_Text.text = "Empty";
                }
                else
                {
                    // An untiered item with a name: max level 15, level 3 and name "Axe" give
                    // plain "+3 Axe" with no color tag.
                    weapon_Text.text = "+" + DataManager.Instance.weaponCurrentLevel.ToString() + " "
                        + DataManager.Instance.weaponName;
                }
                break;
        }

        // 인벤 무기
        switch (DataManager.Instance.Inven_weaponMaxLevel)
        {
            // The inventory weapon uses the same four color codes in the same tier order as the
            // equipped weapon, so an item shows the same color in both panels.
            case 10:
                Inven_weapon_Text.text = "<color=\"#007401\">+" + DataManager.Instance.Inven_weaponCurrentLevel.ToString()
                    + " " + DataManager.Instance.Inven_weaponName + "</Color>";
                break;
            case 20:
                Inven_weapon_Text.text = "<color=\"#0000ff\">+" + DataManager.Instance.Inven_weaponCurrentLevel.ToString()
                    + " " + DataManager.Instance.Inven_weaponName + "</Color>";
                break;
            case 30:
                Inven_weapon_Text.text = "<color=\"#8E6D00\">+" + DataManager.Instance.Inven_weaponCurrentLevel.ToString()
                    + " " + DataManager.Instance.Inven_weaponName + "</Color>";
                break;
            case 50:
                Inven_weapon_Text.text = "<color=\"#FF00CE\">+" + DataManager.Instance.Inven_weaponCurrentLevel.ToString()
                    + " " + DataManager.Instance.Inven_weaponName + "</Color>";
                break;
            // Same fallback as the equipped weapon: "Empty" appears only when Inven_weaponMaxLevel
            // is untiered and Inven_weaponName is exactly the empty string.
            default:
                if (DataManager.Instance.Inven_weaponName == string.Empty)
                {
                    Inven_weapon_Text.text = "Empty";
                }
                else
                {
                    Inven_weapon_Text.text = "+" + DataManager.Instance.Inven_weaponCurrentLevel.ToString() + " "
                        + DataManager.Instance.Inven_weaponName;
                }
                break;
        }

        // 방패 장착 상태
        switch (DataManager.Instance.shieldMaxLevel)
        {
            // Equipped shield. At tier 20, with shieldCurrentLevel 2 and shieldName "Buckler", it
            // renders <color="#0000ff">+2 Buckler</Color>. shieldMaxLevel alone picks the color;
            // shieldCurrentLevel only supplies the number.
            case 10:
                shield_Text.text = "<color=\"#007401\">+" + DataManager.Instance.shieldCurrentLevel.ToString()
                    + " " + DataManager.Instance.shieldName + "</Color>";
                break;
            case 20:
                shield_Text.text = "<color=\"#0000ff\">+" + DataManager.Instance.shieldCurrentLevel.ToString()
                    + " " + DataManager.Instance.shieldName + "</Color>";
                break;
            case 30:
                shield_Text.text = "<color=\"#8E6D00\">+" + DataManager.Instance.shieldCurrentLevel.ToString()
                    + " " + DataManager.Instance.shieldName + "</Color>";
                break;
            case 50:
                shield_Text.text = "<color=\"#FF00CE\">+" + DataManager.Instance.shieldCurrentLevel.ToString()
                    + " " + DataManager.Instance.shieldName + "</Color>";
                break;
            // An untiered shield shows either "Empty" or the plain "+level name" form, chosen by
            // shieldName alone.
            default:
                if (DataManager.Instance.shieldName == string.Empty)
                {
                    shield_Text.text = "Empty";
                }
                else
                {
                    shield_Text.text = "+" + DataManager.Instance.shieldCurrentLevel.ToString() + " "
                        + DataManager.Instance.shieldName;
                }
                break;
        }

        // 인벤 방패
        switch (DataManager.Instance.Inven_shieldMaxLevel)
        {
            // The inventory shield reads only the Inven_shield fields. Its label does not depend
            // on what the equipped shield holds.
            case 10:
                Inven_shield_Text.text = "<color=\"#007401\">+" + DataManager.Instance.Inven_shieldCurrentLevel.ToString()
                    + " " + DataManager.Instance.Inven_shieldName + "</Color>";
                break;
            case 20:
                Inven_shield_Text.text = "<color=\"#0000ff\">+" + DataManager.Instance.Inven_shieldCurrentLevel.ToString()
                    + " " + DataManager.Instance.Inven_shieldName + "</Color>";
                break;
            case 30:
                Inven_shield_Text.text = "<color=\"#8E6D00\">+" + DataManager.Instance.Inven_shieldCurrentLevel.ToString()
                    + " " + DataManager.Instance.Inven_shieldName + "</Color>";
                break;
            case 50:
                Inven_shield_Text.text = "<color=\"#FF00CE\">+" + DataManager.Instance.Inven_shieldCurrentLevel.ToString()
                    + " " + DataManager.Instance.Inven_shieldName + "</Color>";
                break;
            // Same empty-name test as the other slots, applied to Inven_shieldName.
            default:
                if (DataManager.Instance.Inven_shieldName == string.Empty)
                {
                    Inven_shield_Text.text = "Empty";
                }
                else
                {
                    Inven_shield_Text.text = "+" + DataManager.Instance.Inven_shieldCurrentLevel.ToString() + " "
                        + DataManager.Instance.Inven_shieldName;
                }
                break;
        }

        // 갑옷 Text
        switch (DataManager.Instance.armorMaxLevel)
        {
            // Equipped armor. Tier 30, with armorCurrentLevel 5 and armorName "Plate", gives
            // <color="#8E6D00">+5 Plate</Color>.
            case 10:
                armor_Text.text = "<color=\"#007401\">+" + DataManager.Instance.armorCurrentLevel.ToString()
                    + " " + DataManager.Instance.armorName + "</Color>";
                break;
            case 20:
                armor_Text.text = "<color=\"#0000ff\">+" + DataManager.Instance.armorCurrentLevel.ToString()
                    + " " + DataManager.Instance.armorName + "</Color>";
                break;
            case 30:
                armor_Text.text = "<color=\"#8E6D00\">+" + DataManager.Instance.armorCurrentLevel.ToString()
                    + " " + DataManager.Instance.armorName + "</Color>";
                break;
            case 50:
                armor_Text.text = "<color=\"#FF00CE\">+" + DataManager.Instance.armorCurrentLevel.ToString()
                    + " " + DataManager.Instance.armorName + "</Color>";
                break;
            // A max level outside the tiers shows "Empty" only for an empty armorName. Otherwise
            // it prints the level and name uncolored.
            default:
                if (DataManager.Instance.armorName == string.Empty)
                {
                    armor_Text.text = "Empty";
                }
                else
                {
                    armor_Text.text = "+" + DataManager.Instance.armorCurrentLevel.ToString() + " "
                        + DataManager.Instance.armorName;
                }
                break;
        }

        // 인벤 갑옷
        switch (DataManager.Instance.Inven_armorMaxLevel)
        {
            // The inventory armor label is built the same way from the Inven_armor fields,
            // independently of armor_Text.
            case 10:
                Inven_armor_Text.text = "<color=\"#007401\">+" + DataManager.Instance.Inven_armorCurrentLevel.ToString()
                    + " " + DataManager.Instance.Inven_armorName + "</Color>";
                break;
            case 20:
                Inven_armor_Text.text = "<color=\"#0000ff\">+" + DataManager.Instance.Inven_armorCurrentLevel.ToString()
                    + " " + DataManager.Instance.Inven_armorName + "</Color>";
                break;
            case 30:
                Inven_armor_Text.text = "<color=\"#8E6D00\">+" + DataManager.Instance.Inven_armorCurrentLevel.ToString()
                    + " " + DataManager.Instance.Inven_armorName + "</Color>";
                break;
            case 50:
                Inven_armor_Text.text = "<color=\"#FF00CE\">+" + DataManager.Instance.Inven_armorCurrentLevel.ToString()
                    + " " + DataManager.Instance.Inven_armorName + "</Color>";
                break;
            // Untiered inventory armor falls back to the same plain or "Empty" text as the
            // equipped slot.
            default:
                if (DataManager.Instance.Inven_armorName == string.Empty)
                {
                    Inven_armor_Text.text = "Empty";
                }
                else
                {
                    Inven_armor_Text.text = "+" + DataManager.Instance.Inven_armorCurrentLevel.ToString() + " "
                        + DataManager.Instance.Inven_armorName;
                }
                break;
        }

        // 신발 장착 Text
        switch (DataManager.Instance.shoesMaxLevel)
        {
            // Equipped shoes: the tier comes from shoesMaxLevel, and the "+N" from
            // shoesCurrentLevel.
            case 10:
                shoes_Text.text = "<color=\"#007401\">+" + DataManager.Instance.shoesCurrentLevel.ToString()
                    + " " + DataManager.Instance.shoesName + "</Color>";
                break;
            case 20:
                shoes_Text.text = "<color=\"#0000ff\">+" + DataManager.Instance.shoesCurrentLevel.ToString()
                    + " " + DataManager.Instance.shoesName + "</Color>";
                break;
            case 30:
                shoes_Text.text = "<color=\"#8E6D00\">+" + DataManager.Instance.shoesCurrentLevel.ToString()
                    + " " + DataManager.Instance.shoesName + "</Color>";
                break;
            case 50:
                shoes_Text.text = "<color=\"#FF00CE\">+" + DataManager.Instance.shoesCurrentLevel.ToString()
                    + " " + DataManager.Instance.shoesName + "</Color>";
                break;
            // With shoesMaxLevel 0 and an empty shoesName, the label shows "Empty". With the same
            // max level and a name, it shows the plain form.
            default:
                if (DataManager.Instance.shoesName == string.Empty)
                {
                    shoes_Text.text = "Empty";
                }
                else
                {
                    shoes_Text.text = "+" + DataManager.Instance.shoesCurrentLevel.ToString() + " "
                        + DataManager.Instance.shoesName;
                }
                break;
        }

        // 인벤 신발
        switch (DataManager.Instance.Inven_shoesMaxLevel)
        {
            // Inventory shoes follow the same four tiers, reading the Inven_shoes fields.
            case 10:
                Inven_shoes_Text.text = "<color=\"#007401\">+" + DataManager.Instance.Inven_shoesCurrentLevel.ToString()
                    + " " + DataManager.Instance.Inven_shoesName + "</Color>";
                break;
            case 20:
                Inven_shoes_Text.text = "<color=\"#0000ff\">+" + DataManager.Instance.Inven_shoesCurrentLevel.ToString()
                    + " " + DataManager.Instance.Inven_shoesName + "</Color>";
                break;
            case 30:
                Inven_shoes_Text.text = "<color=\"#8E6D00\">+" + DataManager.Instance.Inven_shoesCurrentLevel.ToString()
                    + " " + DataManager.Instance.Inven_shoesName + "</Color>";
                break;
            case 50:
                Inven_shoes_Text.text = "<color=\"#FF00CE\">+" + DataManager.Instance.Inven_shoesCurrentLevel.ToString()
                    + " " + DataManager.Instance.Inven_shoesName + "</Color>";
                break;
            // The fallback for inventory shoes again depends only on whether Inven_shoesName
            // equals string.Empty.
            default:
                if (DataManager.Instance.Inven_shoesName == string.Empty)
                {
                    Inven_shoes_Text.text = "Empty";
                }
                else
                {
                    Inven_shoes_Text.text = "+" + DataManager.Instance.Inven_shoesCurrentLevel.ToString() + " "
                        + DataManager.Instance.Inven_shoesName;
                }
                break;
        }

        // 반지 착용 1

        switch (DataManager.Instance.ring1MaxLevel)
        {
            // First equipped ring: the tier, level and name come from the ring1-prefixed fields.
            case 10:
                ring1_Text.text = "<color=\"#007401\">+" + DataManager.Instance.ring1CurrentLevel.ToString()
                    + " " + DataManager.Instance.ring1Name + "</Color>";
                break;
            case 20:
                ring1_Text.text = "<color=\"#0000ff\">+" + DataManager.Instance.ring1CurrentLevel.ToString()
                    + " " + DataManager.Instance.ring1Name + "</Color>";
                break;
            case 30:
                ring1_Text.text = "<color=\"#8E6D00\">+" + DataManager.Instance.ring1CurrentLevel.ToString()
                    + " " + DataManager.Instance.ring1Name + "</Color>";
                break;
            case 50:
                ring1_Text.text = "<color=\"#FF00CE\">+" + DataManager.Instance.ring1CurrentLevel.ToString()
                    + " " + DataManager.Instance.ring1Name + "</Color>";
                break;
            // An untiered first ring shows "Empty" when ring1Name is empty, and plain text
            // otherwise.
            default:
                if (DataManager.Instance.ring1Name == string.Empty)
                {
                    ring1_Text.text = "Empty";
                }
                else
                {
                    ring1_Text.text = "+" + DataManager.Instance.ring1CurrentLevel.ToString() + " "
                        + DataManager.Instance.ring1Name;
                }
                break;
        }

        // 인벤 반지

        switch (DataManager.Instance.Inven_ringMaxLevel)
        {
            // This block writes Inven_ring1_Text, but its values come from the Inven_ring fields,
            // which have no "1" in their names.
            case 10:
                Inven_ring1_Text.text = "<color=\"#007401\">+" + DataManager.Instance.Inven_ringCurrentLevel.ToString()
                    + " " + DataManager.Instance.Inven_ringName + "</Color>";
                break;
            case 20:
                Inven_ring1_Text.text = "<color=\"#0000ff\">+" + DataManager.Instance.Inven_ringCurrentLevel.ToString()
                    + " " + DataManager.Instance.Inven_ringName + "</Color>";
                break;
            case 30:
                Inven_ring1_Text.text = "<color=\"#8E6D00\">+" + DataManager.Instance.Inven_ringCurrentLevel.ToString()
                    + " " + DataManager.Instance.Inven_ringName + "</Color>";
                break;
            case 50:
                Inven_ring1_Text.text = "<color=\"#FF00CE\">+" + DataManager.Instance.Inven_ringCurrentLevel.ToString()
                    + " " + DataManager.Instance.Inven_ringName + "</Color>";
                break;
            // The fallback reads Inven_ringName, the same field used for the tiered text above.
            default:
                if (DataManager.Instance.Inven_ringName == string.Empty)
                {
                    Inven_ring1_Text.text = "Empty";
                }
                else
                {
                    Inven_ring1_Text.text = "+" + DataManager.Instance.Inven_ringCurrentLevel.ToString() + " "
                        + DataManager.Instance.Inven_ringName;
                }
                break;
        }

        // 반지 착용 2
        switch (DataManager.Instance.ring2MaxLevel)
        {
            // Second equipped ring: the same tiers and format as the first ring, using the
            // ring2-prefixed fields.
            case 10:
                ring2_Text.text = "<color=\"#007401\">+" + DataManager.Instance.ring2CurrentLevel.ToString()
                    + " " + DataManager.Instance.ring2Name + "</Color>";
                break;
            case 20:
                ring2_Text.text = "<color=\"#0000ff\">+" + DataManager.Instance.ring2CurrentLevel.ToString()
                    + " " + DataManager.Instance.ring2Name + "</Color>";
                break;
            case 30:
                ring2_Text.text = "<color=\"#8E6D00\">+" + DataManager.Instance.ring2CurrentLevel.ToString()
                    + " " + DataManager.Instance.ring2Name + "</Color>";
                break;
            case 50:
                ring2_Text.text = "<color=\"#FF00CE\">+" + DataManager.Instance.ring2CurrentLevel.ToString()
                    + " " + DataManager.Instance.ring2Name + "</Color>";
                break;
            // An untiered second ring shows "Empty" only for an empty ring2Name.
            default:
                if (DataManager.Instance.ring2Name == string.Empty)
                {
                    ring2_Text.text = "Empty";
                }
                else
                {
                    ring2_Text.text = "+" + DataManager.Instance.ring2CurrentLevel.ToString() + " "
                        + DataManager.Instance.ring2Name;
                }
                break;
        }


        // 인벤 반지2.
        switch (DataManager.Instance.Inven_ring2MaxLevel)
        {
            // The inventory second ring reads the Inven_ring2 fields and writes Inven_ring2_Text.
            case 10:
                Inven_ring2_Text.text = "<color=\"#007401\">+" + DataManager.Instance.Inven_ring2CurrentLevel.ToString()
                    + " " + DataManager.Instance.Inven_ring2Name + "</Color>";
                break;
            case 20:
                Inven_ring2_Text.text = "<color=\"#0000ff\">+" + DataManager.Instance.Inven_ring2CurrentLevel.ToString()
                    + " " + DataManager.Instance.Inven_ring2Name + "</Color>";
                break;
            case 30:
                Inven_ring2_Text.text = "<color=\"#8E6D00\">+" + DataManager.Instance.Inven_ring2CurrentLevel.ToString()
                    + " " + DataManager.Instance.Inven_ring2Name + "</Color>";
                break;
            case 50:
                Inven_ring2_Text.text = "<color=\"#FF00CE\">+" + DataManager.Instance.Inven_ring2CurrentLevel.ToString()
                    + " " + DataManager.Instance.Inven_ring2Name + "</Color>";
                break;
            // Same fallback, applied to Inven_ring2Name.
            default:
                if (DataManager.Instance.Inven_ring2Name == string.Empty)
                {
                    Inven_ring2_Text.text = "Empty";
                }
                else
                {
                    Inven_ring2_Text.text = "+" + DataManager.Instance.Inven_ring2CurrentLevel.ToString() + " "
                        + DataManager.Instance.Inven_ring2Name;
                }
                break;
        }

        // 부적 착용
        switch (DataManager.Instance.amuletMaxLevel)
        {
            // Last equipped slot. At max level 50, with level 9 and name "Charm", it renders
            // <color="#FF00CE">+9 Charm</Color>.
            case 10:
                amulet_Text.text = "<color=\"#007401\">+" + DataManager.Instance.amuletCurrentLevel.ToString()
                    + " " + DataManager.Instance.amuletName + "</Color>";
                break;
            case 20:
                amulet_Text.text = "<color=\"#0000ff\">+" + DataManager.Instance.amuletCurrentLevel.ToString()
                    + " " + DataManager.Instance.amuletName + "</Color>";
                break;
            case 30:
                amulet_Text.text = "<color=\"#8E6D00\">+" + DataManager.Instance.amuletCurrentLevel.ToString()
                    + " " + DataManager.Instance.amuletName + "</Color>";
                break;
            case 50:
                amulet_Text.text = "<color=\"#FF00CE\">+" + DataManager.Instance.amuletCurrentLevel.ToString()
                    + " " + DataManager.Instance.amuletName + "</Color>";
                break;
            // An untiered amulet shows "Empty" or plain "+level name", depending on amuletName.
            default:
                if (DataManager.Instance.amuletName == string.Empty)
                {
                    amulet_Text.text = "Empty";
                }
                else
                {
                    amulet_Text.text = "+" + DataManager.Instance.amuletCurrentLevel.ToString() + " "
                        + DataManager.Instance.amuletName;
                }
                break;
        }

        // 인벤 부적
        switch (DataManager.Instance.Inven_amuletMaxLevel)
        {
            // Inventory amulet: the same tier table, reading the Inven_amulet fields.
            case 10:
                Inven_amulet_Text.text = "<color=\"#007401\">+" + DataManager.Instance.Inven_amuletCurrentLevel.ToString()
                    + " " + DataManager.Instance.Inven_amuletName + "</Color>";
                break;
            case 20:
                Inven_amulet_Text.text = "<color=\"#0000ff\">+" + DataManager.Instance.Inven_amuletCurrentLevel.ToString()
                    + " " + DataManager.Instance.Inven_amuletName + "</Color>";
                break;
            case 30:
                Inven_amulet_Text.text = "<color=\"#8E6D00\">+" + DataManager.Instance.Inven_amuletCurrentLevel.ToString()
                    + " " + DataManager.Instance.Inven_amuletName + "</Color>";
                break;
            case 50:
                Inven_amulet_Text.text = "<color=\"#FF00CE\">+" + DataManager.Instance.Inven_amuletCurrentLevel.ToString()
                    + " " + DataManager.Instance.Inven_amuletName + "</Color>";
                break;
            // Final fallback in Update. After this block the method returns, having only written
            // UI labels and sprites and never changed DataManager.
            default:
                if (DataManager.Instance.Inven_amuletName == string.Empty)
                {
                    Inven_amulet_Text.text = "Empty";
                }
                else
                {
                    Inven_amulet_Text.text = "+" + DataManager.Instance.Inven_amuletCurrentLevel.ToString() + " "
                        + DataManager.Instance.Inven_amuletName;
                }
                break;
        }
    }
}
