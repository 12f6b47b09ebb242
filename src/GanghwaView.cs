/*
 * Drives a per-slot upgrade screen for seven equipped slots and seven inventory slots. It turns
 * each slot level read from DataManager into a success percentage, lets boost items raise those
 * percentages, and spends rune and gold on a random roll that may raise the selected slot's level
 * by one. OnEnable and every Ganghwa_Button press call GanghwaCalculation, which rebuilds all
 * fourteen percentages from current levels and so discards any boost. Update redraws the labels
 * every frame and shows or hides the boost buttons by whether the selected slot's prices are
 * covered. Update and Ganghwa_Button choose the slot the same way, from DataManager's two view
 * flags and Jangbi_Change_number.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds only the fourteen working percentages and the UI references between calls. Levels, max
/// levels, wallets, boost counts and the slot selection all live in DataManager, and this class
/// reads and writes them directly through DataManager.Instance.
/// </summary>
public class GanghwaView : MonoBehaviour {
    /// <summary>
    /// Shows the selected slot's percentage by plain float concatenation, so 98.5 prints with its
    /// fraction and a value clamped to 100 prints as 100.
    /// </summary>
    public Text Success_PerText;
    /// <summary>
    /// Two-line price label rebuilt every frame in the form needed/owned, first for rune and then
    /// for gold.
    /// </summary>
    public Text JangbiUpgradeBuyText;

    /// <summary>
    /// Success percentages for the equipped slots, picked by Jangbi_Change_number 0 to 6 in
    /// declaration order, from weapon_Per for 0 to ring2_Per for 6. They are public, but any
    /// Inspector value is overwritten by GanghwaCalculation as soon as the object is enabled.
    /// </summary>
    public float weapon_Per;
    public float shield_Per;
    public float armor_Per;
    public float shoes_Per;
    public float amulet_Per;
    public float ring1_Per;
    public float ring2_Per;
    /// <summary>
    /// Percentage points lost per level: each percentage is 100 minus (level + 1) times this value.
    /// With 1.5, level 0 gives 98.5, level 9 gives 85 and level 65 gives 1. From level 66 on the
    /// result drops below zero (level 66 gives -0.5), and then no unboosted roll in Ganghwa_Button
    /// can succeed. A value set in the Inspector replaces the 1.5 default.
    /// </summary>
    public float Success_Per = 1.5f;

    /// <summary>
    /// Same formula applied to the inventory-side levels, read only when GangwhaViewInvenJangbi is
    /// the flag that Update and Ganghwa_Button act on. Inven_ring_Per pairs with
    /// Inven_ringCurrentLevel in case 5, and Inven_ring2_Per with Inven_ring2CurrentLevel in case
    /// 6.
    /// </summary>
    public float Inven_weapon_Per;
    public float Inven_shield_Per;
    public float Inven_armor_Per;
    public float Inven_shoes_Per;
    public float Inven_amulet_Per;
    public float Inven_ring_Per;
    public float Inven_ring2_Per;

    /// <summary>
    /// Labels on the three boost buttons, rewritten every frame with the remaining reinforce10,
    /// reinforce20 and reinforce100 counts.
    /// </summary>
    public Text Ganghwa10Text;
    public Text Ganghwa20Text;
    public Text Ganghwa100Text;

    /// <summary>
    /// Rune price step: a roll costs (level + 1) times this, so it grows linearly. Level 0 costs 16
    /// and level 4 costs 80.
    /// </summary>
    public int GanghwaRune = 16;
    /// <summary>
    /// Gold price base: a roll costs (level + 1) squared times this, so it grows with the square of
    /// the level. Level 0 costs 250, level 1 costs 1,000 and level 9 costs 25,000.
    /// </summary>
    public int GanghwaGold = 250;

    /// <summary>
    /// Toggled together by Update and active only while the selected slot's rune and gold prices
    /// are both covered. Their visibility ignores the reinforce counts; an empty count is reported
    /// by the click handlers with a message instead.
    /// </summary>
    public GameObject GanghwaPer10Up_Button_OB;
    public GameObject GanghwaPer20Up_Button_OB;
    public GameObject GanghwaPer100Up_Button_OB;

    /// <summary>
    /// Runs each time the object is enabled, so reopening the screen rebuilds every percentage from
    /// the stored levels. Any boost applied during the previous visit is dropped.
    /// </summary>
    void OnEnable()
    {
        // Without this call the percentages would hold Inspector or stale values until the first
        // Ganghwa_Button press.
        GanghwaCalculation();
    }

    /// <summary>
    /// Recomputes all fourteen percentages at once, not only the selected one, so a slot chosen
    /// afterwards already has its value. There is no clamp here: the boost handlers cap at 100 only
    /// when adding, and high levels give negative results.
    /// </summary>
    void GanghwaCalculation()
    {
        // Example: weaponCurrentLevel 3 gives 100 - 4 * 1.5 = 94, and weaponCurrentLevel 0 gives
        // 98.5. The + 1 means even level 0 is charged one step.
        weapon_Per = 100f - (DataManager.Instance.weaponCurrentLevel + 1) * Success_Per;
        shield_Per = 100f - (DataManager.Instance.shieldCurrentLevel + 1) * Success_Per;
        armor_Per = 100f - (DataManager.Instance.armorCurrentLevel + 1) * Success_Per;
        shoes_Per = 100f - (DataManager.Instance.shoesCurrentLevel + 1) * Success_Per;
        amulet_Per = 100f - (DataManager.Instance.amuletCurrentLevel + 1) * Success_Per;
        // ring1_Per follows ring1CurrentLevel and is the value case 5 of the equipped switches
        // reads.
        ring1_Per = 100f - (DataManager.Instance.ring1CurrentLevel + 1) * Success_Per;
        ring2_Per = 100f - (DataManager.Instance.ring2CurrentLevel + 1) * Success_Per;

        // The inventory set uses its own seven level fields, so an equipped item and an inventory
        // item of the same slot type can show different percentages.
        Inven_weapon_Per = 100f - (DataManager.Instance.Inven_weaponCurrentLevel + 1) * Success_Per;
        Inven_shield_Per = 100f - (DataManager.Instance.Inven_shieldCurrentLevel + 1) * Success_Per;
        Inven_armor_Per = 100f - (DataManager.Instance.Inven_armorCurrentLevel + 1) * Success_Per;
        Inven_shoes_Per = 100f - (DataManager.Instance.Inven_shoesCurrentLevel + 1) * Success_Per;
        Inven_amulet_Per = 100f - (DataManager.Instance.Inven_amuletCurrentLevel + 1) * Success_Per;
        // The inventory ring field carries no 1 in its name, but it fills the same case 5 position
        // as ring1_Per.
        Inven_ring_Per = 100f - (DataManager.Instance.Inven_ringCurrentLevel + 1) * Success_Per;
        Inven_ring2_Per = 100f - (DataManager.Instance.Inven_ring2CurrentLevel + 1) * Success_Per;
    }

    /// <summary>
    /// Spends one reinforce10 item to add 10 points to all fourteen percentages, not just the
    /// selected slot, so whichever slot and view is rolled next benefits. Each sum is capped at 100
    /// but not raised from below, so -0.5 becomes 9.5. The raise lasts only until
    /// GanghwaCalculation next runs, which happens at the end of every Ganghwa_Button press,
    /// including presses refused for price or max level, and on re-enable.
    /// </summary>
    public void GanghwaPer10Up_Button()
    {
        // A count of zero or below takes the else branch, which only shows a message. Nothing is
        // consumed and no percentage changes.
        if (DataManager.Instance.reinforce10 >= 1)
        {
            SoundManager.Instance.PlaySound("upgrade");
            // The item is taken from DataManager's stock here, while the raise itself lives only
            // in this component's fields. Presses stack: two presses turn 85 into 95, then 105,
            // which is clamped to 100.
            DataManager.Instance.reinforce10--;
            // Example: 94 + 10 = 104, which the next check clamps to 100, while 85 + 10 = 95 is
            // kept as is.
            weapon_Per += 10f;
            if (weapon_Per > 100f)
            {
                weapon_Per = 100f;
            }
            shield_Per += 10f;
            if (shield_Per > 100f)
            {
                shield_Per = 100f;
            }
            armor_Per += 10f;
            if (armor_Per > 100f)
            {
                armor_Per = 100f;
            }
            shoes_Per += 10f;
            if (shoes_Per > 100f)
            {
                shoes_Per = 100f;
            }
            amulet_Per += 10f;
            if (amulet_Per > 100f)
            {
                amulet_Per = 100f;
            }
            // ring1_Per and ring2_Per are boosted separately, so both ring slots get the raise.
            ring1_Per += 10f;
            if (ring1_Per > 100f)
            {
                ring1_Per = 100f;
            }
            ring2_Per += 10f;
            if (ring2_Per > 100f)
            {
                ring2_Per = 100f;
            }

            // The inventory set is raised too, so the boost applies whichever view flag is active
            // when Ganghwa_Button is next pressed.
            Inven_weapon_Per += 10f;
            if (Inven_weapon_Per > 100f)
            {
                Inven_weapon_Per = 100f;
            }
            Inven_shield_Per += 10f;
            if (Inven_shield_Per > 100f)
            {
                Inven_shield_Per = 100f;
            }
            Inven_armor_Per += 10f;
            if (Inven_armor_Per > 100f)
            {
                Inven_armor_Per = 100f;
            }
            Inven_shoes_Per += 10f;
            if (Inven_shoes_Per > 100f)
            {
                Inven_shoes_Per = 100f;
            }
            Inven_amulet_Per += 10f;
            if (Inven_amulet_Per > 100f)
            {
                Inven_amulet_Per = 100f;
            }
            Inven_ring_Per += 10f;
            if (Inven_ring_Per > 100f)
            {
                Inven_ring_Per = 100f;
            }
            // After this last clamp every boosted value is at most 100, but values from high
            // levels can still be well below zero.
            Inven_ring2_Per += 10f;
            if (Inven_ring2_Per > 100f)
            {
                Inven_ring2_Per = 100f;
            }
        }
        else
        {
            // 소지 강화+10 부족
            DataManager.Instance.MessageBox("There is no right to increase Enchant. Please shop in the store.");
        }
    }
    /// <summary>
    /// Same as the +10 handler but consumes reinforce20 and adds 20. A level-0 value of 98.5
    /// becomes 118.5 and is clamped to 100, while a level-70 value of -6.5 becomes 13.5.
    /// </summary>
    public void GanghwaPer20Up_Button()
    {
        // The count is checked against 1, so an empty or negative stock only shows the message and
        // leaves the percentages untouched.
        if (DataManager.Instance.reinforce20 >= 1)
        {
            SoundManager.Instance.PlaySound("upgrade");
            // Decremented before the percentages change; the count shown on Ganghwa20Text drops on
            // the next Update.
            DataManager.Instance.reinforce20--;
            // A +20 stacked on an earlier +10 adds up before clamping: 70 + 10 + 20 = 100.
            weapon_Per += 20f;
            if (weapon_Per > 100f)
            {
                weapon_Per = 100f;
            }
            shield_Per += 20f;
            if (shield_Per > 100f)
            {
                shield_Per = 100f;
            }
            armor_Per += 20f;
            if (armor_Per > 100f)
            {
                armor_Per = 100f;
            }
            shoes_Per += 20f;
            if (shoes_Per > 100f)
            {
                shoes_Per = 100f;
            }
            amulet_Per += 20f;
            if (amulet_Per > 100f)
            {
                amulet_Per = 100f;
            }
            ring1_Per += 20f;
            if (ring1_Per > 100f)
            {
                ring1_Per = 100f;
            }
            ring2_Per += 20f;
            if (ring2_Per > 100f)
            {
                ring2_Per = 100f;
            }

            // Inventory values get the same +20 so the boost is not lost by switching view flags
            // before rolling.
            Inven_weapon_Per += 20f;
            if (Inven_weapon_Per > 100f)
            {
                Inven_weapon_Per = 100f;
            }
            Inven_shield_Per += 20f;
            if (Inven_shield_Per > 100f)
            {
                Inven_shield_Per = 100f;
            }
            Inven_armor_Per += 20f;
            if (Inven_armor_Per > 100f)
            {
                Inven_armor_Per = 100f;
            }
            Inven_shoes_Per += 20f;
            if (Inven_shoes_Per > 100f)
            {
                Inven_shoes_Per = 100f;
            }
            Inven_amulet_Per += 20f;
            if (Inven_amulet_Per > 100f)
            {
                Inven_amulet_Per = 100f;
            }
            Inven_ring_Per += 20f;
            if (Inven_ring_Per > 100f)
            {
                Inven_ring_Per = 100f;
            }
            Inven_ring2_Per += 20f;
            if (Inven_ring2_Per > 100f)
            {
                Inven_ring2_Per = 100f;
            }
        }
        else
        {
            // 소지 강화+20 부족
            DataManager.Instance.MessageBox("There is no right to increase Enchant. Please shop in the store.");
        }
    }
    /// <summary>
    /// Consumes one reinforce100 and sets every percentage straight to 100 instead of adding.
    /// Unlike the +10 and +20 handlers, it also lifts values that had gone negative at high levels.
    /// Like them, it is undone by the next GanghwaCalculation.
    /// </summary>
    public void GanghwaPer100Up_Button()
    {
        // With no reinforce100 left, only the message appears and nothing is set.
        if (DataManager.Instance.reinforce100 >= 1)
        {
            SoundManager.Instance.PlaySound("upgrade");
            // One item covers all fourteen slots at once, but only for the next Ganghwa_Button
            // press.
            DataManager.Instance.reinforce100--;
            // Direct assignment needs no clamp, because 100 is already the cap the other handlers
            // use.
            weapon_Per = 100f;
            shield_Per = 100f;
            armor_Per = 100f;
            shoes_Per = 100f;
            amulet_Per = 100f;
            ring1_Per = 100f;
            ring2_Per = 100f;

            // The inventory set is also forced to 100 so either view rolls at the top value.
            Inven_weapon_Per = 100f;
            Inven_shield_Per = 100f;
            Inven_armor_Per = 100f;
            Inven_shoes_Per = 100f;
            Inven_amulet_Per = 100f;
            Inven_ring_Per = 100f;
            Inven_ring2_Per = 100f;
        }
        else
        {
            // 소지 강화+100 부족
            DataManager.Instance.MessageBox("There is no right to increase Enchant. Please shop in the store.");
        }
    }

    /// <summary>
    /// Polls DataManager every frame instead of reacting to events, so counts, wallet or level
    /// changes made elsewhere appear on the next frame. The equipped flag is tested first: if both
    /// flags are true only the equipped branch runs, and if neither is true only the three boost
    /// labels change. Every Text and button object field must be assigned, or the first frame fails
    /// with an exception.
    /// </summary>
    void Update()
    {
        // The counts print raw, so a stock of 3 shows as UP (3) under the probability line.
        Ganghwa10Text.text = "Probability 10%\nUP (" + DataManager.Instance.reinforce10 + ")";
        Ganghwa20Text.text = "Probability 20%\nUP (" + DataManager.Instance.reinforce20 + ")";
        Ganghwa100Text.text = "Probability 100%\nUP (" + DataManager.Instance.reinforce100 + ")";

        // Equipped slots win when both view flags are set, matching the order in Ganghwa_Button so
        // the screen shows the slot that a press would roll.
        if (DataManager.Instance.GangwhaViewUseJangbi)
        {
            // Jangbi_Change_number selects the slot: 0 uses the weapon fields, 1 shield, 2 armor,
            // 3 shoes, 4 amulet, 5 ring1 and 6 ring2. Any other value matches no case, so the two
            // texts and button states keep whatever an earlier frame left.
            switch (DataManager.Instance.Jangbi_Change_number)
            {
                case 0:
                    // Shows the working percentage, including any boost not yet cleared, not the
                    // raw level formula.
                    Success_PerText.text = "Probability of success : " + weapon_Per + "%";
                    // Example at weaponCurrentLevel 3: rune 4 * 16 = 64 and gold 4 * 250 * 4 =
                    // 4,000. The n0 format adds group separators for the current culture and drops
                    // decimals.
                    JangbiUpgradeBuyText.text = "Enchant Rune : "
                        + ((DataManager.Instance.weaponCurrentLevel + 1) * GanghwaRune).ToString("n0") + "/" + DataManager.Instance.rune.ToString("n0") + "\nGold : "
                        + ((DataManager.Instance.weaponCurrentLevel + 1) * GanghwaGold * (DataManager.Instance.weaponCurrentLevel + 1)).ToString("n0") + "/" + DataManager.Instance.gold.ToString("n0");

                    // Repeats the price test Ganghwa_Button applies, with the same formulas. It
                    // does not look at weaponMaxLevel, so at the cap the buttons can still appear
                    // even though a press of Ganghwa_Button only reports that no further step is
                    // possible.
                    if (DataManager.Instance.rune >= ((DataManager.Instance.weaponCurrentLevel + 1) * GanghwaRune)
                        && DataManager.Instance.gold >= ((DataManager.Instance.weaponCurrentLevel + 1) * GanghwaGold * (DataManager.Instance.weaponCurrentLevel + 1)))
                    {
                        // All three boost buttons share this one condition; none depends on its
                        // own reinforce count.
                        GanghwaPer10Up_Button_OB.SetActive(true);
                        GanghwaPer20Up_Button_OB.SetActive(true);
                        GanghwaPer100Up_Button_OB.SetActive(true);
                    }
                    else
                    {
                        // When either price is not covered, all three are hidden, so a boost
                        // cannot be spent while Ganghwa_Button would refuse the roll for lack of
                        // funds.
                        GanghwaPer10Up_Button_OB.SetActive(false);
                        GanghwaPer20Up_Button_OB.SetActive(false);
                        GanghwaPer100Up_Button_OB.SetActive(false);
                    }
                    break;
                // Shield slot, laid out like case 0. Example at shieldCurrentLevel 0: 98.5%, rune
                // 16, gold 250.
                case 1:
                    Success_PerText.text = "Probability of success : " + shield_Per + "%";
                    JangbiUpgradeBuyText.text = "Enchant Rune : "
                        + ((DataManager.Instance.shieldCurrentLevel + 1) * GanghwaRune).ToString("n0") + "/" + DataManager.Instance.rune.ToString("n0") + "\nGold : "
                        + ((DataManager.Instance.shieldCurrentLevel + 1) * GanghwaGold * (DataManager.Instance.shieldCurrentLevel + 1)).ToString("n0") + "/" + DataManager.Instance.gold.ToString("n0");

                    // Both conditions must hold: enough rune alone, or enough gold alone, hides
                    // the buttons.
                    if (DataManager.Instance.rune >= ((DataManager.Instance.shieldCurrentLevel + 1) * GanghwaRune)
                        && DataManager.Instance.gold >= ((DataManager.Instance.shieldCurrentLevel + 1) * GanghwaGold * (DataManager.Instance.shieldCurrentLevel + 1)))
                    {
                        GanghwaPer10Up_Button_OB.SetActive(true);
                        GanghwaPer20Up_Button_OB.SetActive(true);
                        GanghwaPer100Up_Button_OB.SetActive(true);
                    }
                    else
                    {
                        GanghwaPer10Up_Button_OB.SetActive(false);
                        GanghwaPer20Up_Button_OB.SetActive(false);
                        GanghwaPer100Up_Button_OB.SetActive(false);
                    }
                    break;
                // Armor slot. Example at armorCurrentLevel 9: 85%, rune 160, gold 10 * 250 * 10 =
                // 25,000.
                case 2:
                    Success_PerText.text = "Probability of success : " + armor_Per + "%";
                    JangbiUpgradeBuyText.text = "Enchant Rune : "
                       + ((DataManager.Instance.armorCurrentLevel + 1) * GanghwaRune).ToString("n0") + "/" + DataManager.Instance.rune.ToString("n0") + "\nGold : "
                       + ((DataManager.Instance.armorCurrentLevel + 1) * GanghwaGold * (DataManager.Instance.armorCurrentLevel + 1)).ToString("n0") + "/" + DataManager.Instance.gold.ToString("n0");

                    if (DataManager.Instance.rune >= ((DataManager.Instance.armorCurrentLevel + 1) * GanghwaRune)
                        && DataManager.Instance.gold >= ((DataManager.Instance.armorCurrentLevel + 1) * GanghwaGold * (DataManager.Instance.armorCurrentLevel + 1)))
                    {
                        GanghwaPer10Up_Button_OB.SetActive(true);
                        GanghwaPer20Up_Button_OB.SetActive(true);
                        GanghwaPer100Up_Button_OB.SetActive(true);
                    }
                    else
                    {
                        GanghwaPer10Up_Button_OB.SetActive(false);
                        GanghwaPer20Up_Button_OB.SetActive(false);
                        GanghwaPer100Up_Button_OB.SetActive(false);
                    }
                    break;
                // Shoes slot. Example at shoesCurrentLevel 19: 100 - 20 * 1.5 = 70%, rune 320,
                // gold 100,000.
                case 3:
                    Success_PerText.text = "Probability of success : " + shoes_Per + "%";
                    JangbiUpgradeBuyText.text = "Enchant Rune : "
                        + ((DataManager.Instance.shoesCurrentLevel + 1) * GanghwaRune).ToString("n0") + "/" + DataManager.Instance.rune.ToString("n0") + "\nGold : "
                        + ((DataManager.Instance.shoesCurrentLevel + 1) * GanghwaGold * (DataManager.Instance.shoesCurrentLevel + 1)).ToString("n0") + "/" + DataManager.Instance.gold.ToString("n0");

                    if (DataManager.Instance.rune >= ((DataManager.Instance.shoesCurrentLevel + 1) * GanghwaRune)
                        && DataManager.Instance.gold >= ((DataManager.Instance.shoesCurrentLevel + 1) * GanghwaGold * (DataManager.Instance.shoesCurrentLevel + 1)))
                    {
                        GanghwaPer10Up_Button_OB.SetActive(true);
                        GanghwaPer20Up_Button_OB.SetActive(true);
                        GanghwaPer100Up_Button_OB.SetActive(true);
                    }
                    else
                    {
                        GanghwaPer10Up_Button_OB.SetActive(false);
                        GanghwaPer20Up_Button_OB.SetActive(false);
                        GanghwaPer100Up_Button_OB.SetActive(false);
                    }
                    break;
                // Amulet slot. Example at amuletCurrentLevel 4: 92.5%, rune 80, gold 5 * 250 * 5 =
                // 6,250.
                case 4:
                    Success_PerText.text = "Probability of success : " + amulet_Per + "%";
                    JangbiUpgradeBuyText.text = "Enchant Rune : "
                        + ((DataManager.Instance.amuletCurrentLevel + 1) * GanghwaRune).ToString("n0") + "/" + DataManager.Instance.rune.ToString("n0") + "\nGold : "
                        + ((DataManager.Instance.amuletCurrentLevel + 1) * GanghwaGold * (DataManager.Instance.amuletCurrentLevel + 1)).ToString("n0") + "/" + DataManager.Instance.gold.ToString("n0");

                    if (DataManager.Instance.rune >= ((DataManager.Instance.amuletCurrentLevel + 1) * GanghwaRune)
                        && DataManager.Instance.gold >= ((DataManager.Instance.amuletCurrentLevel + 1) * GanghwaGold * (DataManager.Instance.amuletCurrentLevel + 1)))
                    {
                        GanghwaPer10Up_Button_OB.SetActive(true);
                        GanghwaPer20Up_Button_OB.SetActive(true);
                        GanghwaPer100Up_Button_OB.SetActive(true);
                    }
                    else
                    {
                        GanghwaPer10Up_Button_OB.SetActive(false);
                        GanghwaPer20Up_Button_OB.SetActive(false);
                        GanghwaPer100Up_Button_OB.SetActive(false);
                    }
                    break;
                // First ring slot, reading ring1CurrentLevel and ring1_Per. Example at level 49:
                // 100 - 75 = 25%, rune 800, gold 625,000.
                case 5:
                    Success_PerText.text = "Probability of success : " + ring1_Per + "%";
                    JangbiUpgradeBuyText.text = "Enchant Rune : "
                        + ((DataManager.Instance.ring1CurrentLevel + 1) * GanghwaRune).ToString("n0") + "/" + DataManager.Instance.rune.ToString("n0") + "\nGold : "
                        + ((DataManager.Instance.ring1CurrentLevel + 1) * GanghwaGold * (DataManager.Instance.ring1CurrentLevel + 1)).ToString("n0") + "/" + DataManager.Instance.gold.ToString("n0");

                    if (DataManager.Instance.rune >= ((DataManager.Instance.ring1CurrentLevel + 1) * GanghwaRune)
                        && DataManager.Instance.gold >= ((DataManager.Instance.ring1CurrentLevel + 1) * GanghwaGold * (DataManager.Instance.ring1CurrentLevel + 1)))
                    {
                        GanghwaPer10Up_Button_OB.SetActive(true);
                        GanghwaPer20Up_Button_OB.SetActive(true);
                        GanghwaPer100Up_Button_OB.SetActive(true);
                    }
                    else
                    {
                        GanghwaPer10Up_Button_OB.SetActive(false);
                        GanghwaPer20Up_Button_OB.SetActive(false);
                        GanghwaPer100Up_Button_OB.SetActive(false);
                    }
                    break;
                // Second ring slot. Example at ring2CurrentLevel 65: 1%, rune 66 * 16 = 1,056,
                // gold 66 * 66 * 250 = 1,089,000.
                case 6:
                    Success_PerText.text = "Probability of success : " + ring2_Per + "%";
                    JangbiUpgradeBuyText.text = "Enchant Rune : "
                        + ((DataManager.Instance.ring2CurrentLevel + 1) * GanghwaRune).ToString("n0") + "/" + DataManager.Instance.rune.ToString("n0") + "\nGold : "
                        + ((DataManager.Instance.ring2CurrentLevel + 1) * GanghwaGold * (DataManager.Instance.ring2CurrentLevel + 1)).ToString("n0") + "/" + DataManager.Instance.gold.ToString("n0");

                    if (DataManager.Instance.rune >= ((DataManager.Instance.ring2CurrentLevel + 1) * GanghwaRune)
                        && DataManager.Instance.gold >= ((DataManager.Instance.ring2CurrentLevel + 1) * GanghwaGold * (DataManager.Instance.ring2CurrentLevel + 1)))
                    {
                        GanghwaPer10Up_Button_OB.SetActive(true);
                        GanghwaPer20Up_Button_OB.SetActive(true);
                        GanghwaPer100Up_Button_OB.SetActive(true);
                    }
                    else
                    {
                        GanghwaPer10Up_Button_OB.SetActive(false);
                        GanghwaPer20Up_Button_OB.SetActive(false);
                        GanghwaPer100Up_Button_OB.SetActive(false);
                    }
                    // Falls out of the switch without touching the inventory branch, because the
                    // else-if below is skipped whenever the equipped flag is true.
                    break;
            }
        }
        else if(DataManager.Instance.GangwhaViewInvenJangbi)
        {
            // Mirrors the equipped switch case for case, reading the Inven_ level fields and
            // Inven_ percentages. Prices are still compared against the same DataManager rune and
            // gold as the equipped slots.
            switch (DataManager.Instance.Jangbi_Change_number)
            {
                // Inventory weapon. Example at Inven_weaponCurrentLevel 2: 95.5%, rune 48, gold
                // 2,250.
                case 0:
                    Success_PerText.text = "Probability of success : " + Inven_weapon_Per + "%";
                    JangbiUpgradeBuyText.text = "Enchant Rune : "
                        + ((DataManager.Instance.Inven_weaponCurrentLevel + 1) * GanghwaRune).ToString("n0") + "/" + DataManager.Instance.rune.ToString("n0") + "\nGold : "
                        + ((DataManager.Instance.Inven_weaponCurrentLevel + 1) * GanghwaGold * (DataManager.Instance.Inven_weaponCurrentLevel + 1)).ToString("n0") + "/" + DataManager.Instance.gold.ToString("n0");

                    // The same price test as Ganghwa_Button's inventory case 0, again without a
                    // max-level check.
                    if (DataManager.Instance.rune >= ((DataManager.Instance.Inven_weaponCurrentLevel + 1) * GanghwaRune)
                        && DataManager.Instance.gold >= ((DataManager.Instance.Inven_weaponCurrentLevel + 1) * GanghwaGold * (DataManager.Instance.Inven_weaponCurrentLevel + 1)))
                    {
                        GanghwaPer10Up_Button_OB.SetActive(true);
                        GanghwaPer20Up_Button_OB.SetActive(true);
                        GanghwaPer100Up_Button_OB.SetActive(true);
                    }
                    else
                    {
                        GanghwaPer10Up_Button_OB.SetActive(false);
                        GanghwaPer20Up_Button_OB.SetActive(false);
                        GanghwaPer100Up_Button_OB.SetActive(false);
                    }
                    break;
                // Inventory shield. Example at level 7: 88%, rune 128, gold 16,000.
                case 1:
                    Success_PerText.text = "Probability of success : " + Inven_shield_Per + "%";
                    JangbiUpgradeBuyText.text = "Enchant Rune : "
                        + ((DataManager.Instance.Inven_shieldCurrentLevel + 1) * GanghwaRune).ToString("n0") + "/" + DataManager.Instance.rune.ToString("n0") + "\nGold : "
                        + ((DataManager.Instance.Inven_shieldCurrentLevel + 1) * GanghwaGold * (DataManager.Instance.Inven_shieldCurrentLevel + 1)).ToString("n0") + "/" + DataManager.Instance.gold.ToString("n0");

                    if (DataManager.Instance.rune >= ((DataManager.Instance.Inven_shieldCurrentLevel + 1) * GanghwaRune)
                        && DataManager.Instance.gold >= ((DataManager.Instance.Inven_shieldCurrentLevel + 1) * GanghwaGold * (DataManager.Instance.Inven_shieldCurrentLevel + 1)))
                    {
                        GanghwaPer10Up_Button_OB.SetActive(true);
                        GanghwaPer20Up_Button_OB.SetActive(true);
                        GanghwaPer100Up_Button_OB.SetActive(true);
                    }
                    else
                    {
                        GanghwaPer10Up_Button_OB.SetActive(false);
                        GanghwaPer20Up_Button_OB.SetActive(false);
                        GanghwaPer100Up_Button_OB.SetActive(false);
                    }
                    break;
                // Inventory armor. Example at level 14: 77.5%, rune 240, gold 56,250.
                case 2:
                    Success_PerText.text = "Probability of success : " + Inven_armor_Per + "%";
                    JangbiUpgradeBuyText.text = "Enchant Rune : "
                            + ((DataManager.Instance.Inven_armorCurrentLevel + 1) * GanghwaRune).ToString("n0") + "/" + DataManager.Instance.rune.ToString("n0") + "\nGold : "
                            + ((DataManager.Instance.Inven_armorCurrentLevel + 1) * GanghwaGold * (DataManager.Instance.Inven_armorCurrentLevel + 1)).ToString("n0") + "/" + DataManager.Instance.gold.ToString("n0");

                    if (DataManager.Instance.rune >= ((DataManager.Instance.Inven_armorCurrentLevel + 1) * GanghwaRune)
                        && DataManager.Instance.gold >= ((DataManager.Instance.Inven_armorCurrentLevel + 1) * GanghwaGold * (DataManager.Instance.Inven_armorCurrentLevel + 1)))
                    {
                        GanghwaPer10Up_Button_OB.SetActive(true);
                        GanghwaPer20Up_Button_OB.SetActive(true);
                        GanghwaPer100Up_Button_OB.SetActive(true);
                    }
                    else
                    {
                        GanghwaPer10Up_Button_OB.SetActive(false);
                        GanghwaPer20Up_Button_OB.SetActive(false);
                        GanghwaPer100Up_Button_OB.SetActive(false);
                    }
                    break;
                // Inventory shoes. Example at level 24: 62.5%, rune 400, gold 156,250.
                case 3:
                    Success_PerText.text = "Probability of success : " + Inven_shoes_Per + "%";
                    JangbiUpgradeBuyText.text = "Enchant Rune : "
                        + ((DataManager.Instance.Inven_shoesCurrentLevel + 1) * GanghwaRune).ToString("n0") + "/" + DataManager.Instance.rune.ToString("n0") + "\nGold : "
                        + ((DataManager.Instance.Inven_shoesCurrentLevel + 1) * GanghwaGold * (DataManager.Instance.Inven_shoesCurrentLevel + 1)).ToString("n0") + "/" + DataManager.Instance.gold.ToString("n0");

                    if (DataManager.Instance.rune >= ((DataManager.Instance.Inven_shoesCurrentLevel + 1) * GanghwaRune)
                        && DataManager.Instance.gold >= ((DataManager.Instance.Inven_shoesCurrentLevel + 1) * GanghwaGold * (DataManager.Instance.Inven_shoesCurrentLevel + 1)))
                    {
                        GanghwaPer10Up_Button_OB.SetActive(true);
                        GanghwaPer20Up_Button_OB.SetActive(true);
                        GanghwaPer100Up_Button_OB.SetActive(true);
                    }
                    else
                    {
                        GanghwaPer10Up_Button_OB.SetActive(false);
                        GanghwaPer20Up_Button_OB.SetActive(false);
                        GanghwaPer100Up_Button_OB.SetActive(false);
                    }
                    break;
                // Inventory amulet. Example at level 39: 40%, rune 640, gold 400,000.
                case 4:
                    Success_PerText.text = "Probability of success : " + Inven_amulet_Per + "%";
                    JangbiUpgradeBuyText.text = "Enchant Rune : "
                        + ((DataManager.Instance.Inven_amuletCurrentLevel + 1) * GanghwaRune).ToString("n0") + "/" + DataManager.Instance.rune.ToString("n0") + "\nGold : "
                        + ((DataManager.Instance.Inven_amuletCurrentLevel + 1) * GanghwaGold * (DataManager.Instance.Inven_amuletCurrentLevel + 1)).ToString("n0") + "/" + DataManager.Instance.gold.ToString("n0");

                    if (DataManager.Instance.rune >= ((DataManager.Instance.Inven_amuletCurrentLevel + 1) * GanghwaRune)
                        && DataManager.Instance.gold >= ((DataManager.Instance.Inven_amuletCurrentLevel + 1) * GanghwaGold * (DataManager.Instance.Inven_amuletCurrentLevel + 1)))
                    {
                        GanghwaPer10Up_Button_OB.SetActive(true);
                        GanghwaPer20Up_Button_OB.SetActive(true);
                        GanghwaPer100Up_Button_OB.SetActive(true);
                    }
                    else
                    {
                        GanghwaPer10Up_Button_OB.SetActive(false);
                        GanghwaPer20Up_Button_OB.SetActive(false);
                        GanghwaPer100Up_Button_OB.SetActive(false);
                    }
                    break;
                // Inventory first ring, using Inven_ringCurrentLevel and Inven_ring_Per. Example
                // at level 1: 97%, rune 32, gold 1,000.
                case 5:
                    Success_PerText.text = "Probability of success : " + Inven_ring_Per + "%";
                    JangbiUpgradeBuyText.text = "Enchant Rune : "
                        + ((DataManager.Instance.Inven_ringCurrentLevel + 1) * GanghwaRune).ToString("n0") + "/" + DataManager.Instance.rune.ToString("n0") + "\nGold : "
                        + ((DataManager.Instance.Inven_ringCurrentLevel + 1) * GanghwaGold * (DataManager.Instance.Inven_ringCurrentLevel + 1)).ToString("n0") + "/" + DataManager.Instance.gold.ToString("n0");

                    if (DataManager.Instance.rune >= ((DataManager.Instance.Inven_ringCurrentLevel + 1) * GanghwaRune)
                        && DataManager.Instance.gold >= ((DataManager.Instance.Inven_ringCurrentLevel + 1) * GanghwaGold * (DataManager.Instance.Inven_ringCurrentLevel + 1)))
                    {
                        GanghwaPer10Up_Button_OB.SetActive(true);
                        GanghwaPer20Up_Button_OB.SetActive(true);
                        GanghwaPer100Up_Button_OB.SetActive(true);
                    }
                    else
                    {
                        GanghwaPer10Up_Button_OB.SetActive(false);
                        GanghwaPer20Up_Button_OB.SetActive(false);
                        GanghwaPer100Up_Button_OB.SetActive(false);
                    }
                    break;
                // Inventory second ring. Example at level 66: -0.5% is printed as shown, because
                // nothing clamps the low end; rune 1,072, gold 1,122,250.
                case 6:
                    Success_PerText.text = "Probability of success : " + Inven_ring2_Per + "%";
                    JangbiUpgradeBuyText.text = "Enchant Rune : "
                        + ((DataManager.Instance.Inven_ring2CurrentLevel + 1) * GanghwaRune).ToString("n0") + "/" + DataManager.Instance.rune.ToString("n0") + "\nGold : "
                        + ((DataManager.Instance.Inven_ring2CurrentLevel + 1) * GanghwaGold * (DataManager.Instance.Inven_ring2CurrentLevel + 1)).ToString("n0") + "/" + DataManager.Instance.gold.ToString("n0");

                    if (DataManager.Instance.rune >= ((DataManager.Instance.Inven_ring2CurrentLevel + 1) * GanghwaRune)
                        && DataManager.Instance.gold >= ((DataManager.Instance.Inven_ring2CurrentLevel + 1) * GanghwaGold * (DataManager.Instance.Inven_ring2CurrentLevel + 1)))
                    {
                        GanghwaPer10Up_Button_OB.SetActive(true);
                        GanghwaPer20Up_Button_OB.SetActive(true);
                        GanghwaPer100Up_Button_OB.SetActive(true);
                    }
                    else
                    {
                        GanghwaPer10Up_Button_OB.SetActive(false);
                        GanghwaPer20Up_Button_OB.SetActive(false);
                        GanghwaPer100Up_Button_OB.SetActive(false);
                    }
                    // A value outside 0 to 6 ends here with no change, leaving the previous
                    // frame's texts on screen.
                    break;
            }
        }
    }

    /// <summary>
    /// Attempts one level step on the selected slot. It checks the max level, then both prices, and
    /// deducts both prices before rolling, so a failed roll still costs the full price. A roll
    /// succeeds when Random.Range(0f, 100f) lands below the slot's current percentage, including
    /// any boost. StatCalculation and GanghwaCalculation run afterwards on every path, including
    /// refusals and the case where neither view flag is set.
    /// </summary>
    public void Ganghwa_Button()
    {
        // The click sound plays before any check, so it also sounds on refused attempts, followed
        // by a second sound only when a roll happens.
        SoundManager.Instance.PlaySound("button");
        // Same flag order as Update: when both flags are true, only equipped slots can be upgraded
        // from here.
        if (DataManager.Instance.GangwhaViewUseJangbi)
        {
            // 사용무기
            switch (DataManager.Instance.Jangbi_Change_number)
            {
                // The level must be strictly below weaponMaxLevel, so a slot at its max is refused
                // before prices are checked and nothing is charged.
                case 0:
                    if (DataManager.Instance.weaponCurrentLevel < DataManager.Instance.weaponMaxLevel)
                    {
                        // Uses <= so exact funds are enough: at level 3, a wallet of exactly 64
                        // rune and 4,000 gold passes and ends at 0 and 0.
                        if (((DataManager.Instance.weaponCurrentLevel + 1) * GanghwaRune) <= DataManager.Instance.rune
                            && (DataManager.Instance.weaponCurrentLevel + 1) * GanghwaGold * (DataManager.Instance.weaponCurrentLevel + 1) <= DataManager.Instance.gold)
                        {
                            // 비용 차감
                            DataManager.Instance.rune -= (DataManager.Instance.weaponCurrentLevel + 1) * GanghwaRune;
                            // Both prices are computed from the level before any change, and
                            // deducting before the roll means the increment below cannot alter
                            // what was charged.
                            DataManager.Instance.gold -= (DataManager.Instance.weaponCurrentLevel + 1) * GanghwaGold * (DataManager.Instance.weaponCurrentLevel + 1);
                            // 확률 적용
                            if (Random.Range(0f, 100f) < weapon_Per)
                            {
                                // 강화 성공
                                DataManager.Instance.MessageBox("Successfully Enchanted.\nEquipment abilities have increased.");
                                // Success plays a sound after the message, then raises the level.
                                SoundManager.Instance.PlaySound("upgrade");
                                // The level rises by exactly one. The new percentage and prices
                                // for the next attempt come from the recalculation at the end of
                                // the method, not from this line.
                                DataManager.Instance.weaponCurrentLevel++;
                            }
                            else
                            {
                                // 강화 실패
                                DataManager.Instance.MessageBox("Enchant failure");
                                // On failure the level stays as it is and the spent rune and gold
                                // are not returned.
                                SoundManager.Instance.PlaySound("lose");
                            }
                        }
                        else
                        {
                            // 비용 부족
                            DataManager.Instance.MessageBox("Enchant Rune or lack of Gold.");
                        }
                    }
                    else
                    {
                        // 최대 레벨에 도달함
                        DataManager.Instance.MessageBox("You can not do Enchant anymore.");
                    }
                    // Each case ends in break, so one press rolls at most one slot.
                    break;

                // Shield slot. Example at shieldCurrentLevel 10: needs rune 176 and gold 30,250,
                // and the roll succeeds below 83.5 unless a boost raised it.
                case 1:
                    if (DataManager.Instance.shieldCurrentLevel < DataManager.Instance.shieldMaxLevel)
                    {
                        // The rune test is written with the price on the left, but it is the same
                        // comparison as Update's.
                        if (((DataManager.Instance.shieldCurrentLevel + 1) * GanghwaRune) <= DataManager.Instance.rune
                            && (DataManager.Instance.shieldCurrentLevel + 1) * GanghwaGold * (DataManager.Instance.shieldCurrentLevel + 1) <= DataManager.Instance.gold)
                        {
                            // 비용 차감
                            DataManager.Instance.rune -= (DataManager.Instance.shieldCurrentLevel + 1) * GanghwaRune;
                            // Gold is charged even though the roll that follows may fail.
                            DataManager.Instance.gold -= (DataManager.Instance.shieldCurrentLevel + 1) * GanghwaGold * (DataManager.Instance.shieldCurrentLevel + 1);
                            // 확률 적용
                            if (Random.Range(0f, 100f) < shield_Per)
                            {
                                // 강화 성공
                                DataManager.Instance.MessageBox("Successfully Enchanted.\nEquipment abilities have increased.");
                                SoundManager.Instance.PlaySound("upgrade");
                                // shieldMaxLevel stays the ceiling for the next press, so a roll
                                // from max minus one is the last allowed.
                                DataManager.Instance.shieldCurrentLevel++;
                            }
                            else
                            {
                                // 강화 실패
                                DataManager.Instance.MessageBox("Enchant failure");
                                SoundManager.Instance.PlaySound("lose");
                            }
                        }
                        else
                        {
                            // 비용 부족
                            DataManager.Instance.MessageBox("Enchant Rune or lack of Gold.");
                        }
                    }
                    else
                    {
                        // 최대 레벨에 도달함
                        DataManager.Instance.MessageBox("You can not do Enchant anymore.");
                    }
                    break;

                // Armor slot. Example at armorCurrentLevel 0 after a +20 boost: 98.5 + 20 is
                // clamped to 100, so the threshold sits at the top of the roll range.
                case 2:
                    if (DataManager.Instance.armorCurrentLevel < DataManager.Instance.armorMaxLevel)
                    {
                        if (((DataManager.Instance.armorCurrentLevel + 1) * GanghwaRune) <= DataManager.Instance.rune
                            && (DataManager.Instance.armorCurrentLevel + 1) * GanghwaGold * (DataManager.Instance.armorCurrentLevel + 1) <= DataManager.Instance.gold)
                        {
                            // 비용 차감
                            DataManager.Instance.rune -= (DataManager.Instance.armorCurrentLevel + 1) * GanghwaRune;
                            DataManager.Instance.gold -= (DataManager.Instance.armorCurrentLevel + 1) * GanghwaGold * (DataManager.Instance.armorCurrentLevel + 1);
                            // 확률 적용
                            if (Random.Range(0f, 100f) < armor_Per)
                            {
                                // 강화 성공
                                DataManager.Instance.MessageBox("Successfully Enchanted.\nEquipment abilities have increased.");
                                SoundManager.Instance.PlaySound("upgrade");
                                // The boost that helped this roll is dropped by the
                                // GanghwaCalculation call at the end, whether or not this line
                                // ran.
                                DataManager.Instance.armorCurrentLevel++;
                            }
                            else
                            {
                                // 강화 실패
                                DataManager.Instance.MessageBox("Enchant failure");
                                SoundManager.Instance.PlaySound("lose");
                            }
                        }
                        else
                        {
                            // 비용 부족
                            DataManager.Instance.MessageBox("Enchant Rune or lack of Gold.");
                        }
                    }
                    else
                    {
                        // 최대 레벨에 도달함
                        DataManager.Instance.MessageBox("You can not do Enchant anymore.");
                    }
                    break;
                // Shoes slot. Example at shoesCurrentLevel 66 with no boost: the percentage is
                // -0.5, so no roll can succeed, yet rune 1,072 and gold 1,122,250 are still
                // deducted.
                case 3:
                    if (DataManager.Instance.shoesCurrentLevel < DataManager.Instance.shoesMaxLevel)
                    {
                        if (((DataManager.Instance.shoesCurrentLevel + 1) * GanghwaRune) <= DataManager.Instance.rune
                            && (DataManager.Instance.shoesCurrentLevel + 1) * GanghwaGold * (DataManager.Instance.shoesCurrentLevel + 1) <= DataManager.Instance.gold)
                        {
                            // 비용 차감
                            DataManager.Instance.rune -= (DataManager.Instance.shoesCurrentLevel + 1) * GanghwaRune;
                            DataManager.Instance.gold -= (DataManager.Instance.shoesCurrentLevel + 1) * GanghwaGold * (DataManager.Instance.shoesCurrentLevel + 1);
                            // 확률 적용
                            if (Random.Range(0f, 100f) < shoes_Per)
                            {
                                // 강화 성공
                                DataManager.Instance.MessageBox("Successfully Enchanted.\nEquipment abilities have increased.");
                                SoundManager.Instance.PlaySound("upgrade");
                                // Only reached when the roll beat shoes_Per; the level then waits
                                // for the recalculation to set the lower percentage.
                                DataManager.Instance.shoesCurrentLevel++;
                            }
                            else
                            {
                                // 강화 실패
                                DataManager.Instance.MessageBox("Enchant failure");
                                SoundManager.Instance.PlaySound("lose");
                            }
                        }
                        else
                        {
                            // 비용 부족
                            DataManager.Instance.MessageBox("Enchant Rune or lack of Gold.");
                        }
                    }
                    else
                    {
                        // 최대 레벨에 도달함
                        DataManager.Instance.MessageBox("You can not do Enchant anymore.");
                    }
                    break;
                // Amulet slot. Example at amuletCurrentLevel 30: the roll succeeds below 53.5 and
                // costs rune 496 and gold 31 * 250 * 31 = 240,250.
                case 4:
                    if (DataManager.Instance.amuletCurrentLevel < DataManager.Instance.amuletMaxLevel)
                    {
                        if (((DataManager.Instance.amuletCurrentLevel + 1) * GanghwaRune) <= DataManager.Instance.rune
                            && (DataManager.Instance.amuletCurrentLevel + 1) * GanghwaGold * (DataManager.Instance.amuletCurrentLevel + 1) <= DataManager.Instance.gold)
                        {
                            // 비용 차감
                            DataManager.Instance.rune -= (DataManager.Instance.amuletCurrentLevel + 1) * GanghwaRune;
                            DataManager.Instance.gold -= (DataManager.Instance.amuletCurrentLevel + 1) * GanghwaGold * (DataManager.Instance.amuletCurrentLevel + 1);
                            // 확률 적용
                            if (Random.Range(0f, 100f) < amulet_Per)
                            {
                                // 강화 성공
                                DataManager.Instance.MessageBox("Successfully Enchanted.\nEquipment abilities have increased.");
                                SoundManager.Instance.PlaySound("upgrade");
                                // A success moves the amulet from level 30 to 31, so the next
                                // attempt succeeds below 52 and costs rune 512 and gold 256,000.
                                DataManager.Instance.amuletCurrentLevel++;
                            }
                            else
                            {
                                // 강화 실패
                                DataManager.Instance.MessageBox("Enchant failure");
                                SoundManager.Instance.PlaySound("lose");
                            }
                        }
                        else
                        {
                            // 비용 부족
                            DataManager.Instance.MessageBox("Enchant Rune or lack of Gold.");
                        }
                    }
                    else
                    {
                        // 최대 레벨에 도달함
                        DataManager.Instance.MessageBox("You can not do Enchant anymore.");
                    }
                    break;
                // First ring slot. Example at ring1CurrentLevel 5 with a +10 boost: 91 + 10 = 101,
                // clamped to 100.
                case 5:
                    if (DataManager.Instance.ring1CurrentLevel < DataManager.Instance.ring1MaxLevel)
                    {
                        if (((DataManager.Instance.ring1CurrentLevel + 1) * GanghwaRune) <= DataManager.Instance.rune
                            && (DataManager.Instance.ring1CurrentLevel + 1) * GanghwaGold * (DataManager.Instance.ring1CurrentLevel + 1) <= DataManager.Instance.gold)
                        {
                            // 비용 차감
                            DataManager.Instance.rune -= (DataManager.Instance.ring1CurrentLevel + 1) * GanghwaRune;
                            DataManager.Instance.gold -= (DataManager.Instance.ring1CurrentLevel + 1) * GanghwaGold * (DataManager.Instance.ring1CurrentLevel + 1);
                            // 확률 적용
                            if (Random.Range(0f, 100f) < ring1_Per)
                            {
                                // 강화 성공
                                DataManager.Instance.MessageBox("Successfully Enchanted.\nEquipment abilities have increased.");
                                SoundManager.Instance.PlaySound("upgrade");
                                // Only ring1CurrentLevel changes; ring2 keeps its own level, max
                                // and percentage.
                                DataManager.Instance.ring1CurrentLevel++;
                            }
                            else
                            {
                                // 강화 실패
                                DataManager.Instance.MessageBox("Enchant failure");
                                SoundManager.Instance.PlaySound("lose");
                            }
                        }
                        else
                        {
                            // 비용 부족
                            DataManager.Instance.MessageBox("Enchant Rune or lack of Gold.");
                        }
                    }
                    else
                    {
                        // 최대 레벨에 도달함
                        DataManager.Instance.MessageBox("You can not do Enchant anymore.");
                    }
                    break;
                // Second ring slot. Example at ring2CurrentLevel 1: the roll succeeds below 97 and
                // costs rune 32 and gold 1,000.
                case 6:
                    if (DataManager.Instance.ring2CurrentLevel < DataManager.Instance.ring2MaxLevel)
                    {
                        if (((DataManager.Instance.ring2CurrentLevel + 1) * GanghwaRune) <= DataManager.Instance.rune
                            && (DataManager.Instance.ring2CurrentLevel + 1) * GanghwaGold * (DataManager.Instance.ring2CurrentLevel + 1) <= DataManager.Instance.gold)
                        {
                            // 비용 차감
                            DataManager.Instance.rune -= (DataManager.Instance.ring2CurrentLevel + 1) * GanghwaRune;
                            DataManager.Instance.gold -= (DataManager.Instance.ring2CurrentLevel + 1) * GanghwaGold * (DataManager.Instance.ring2CurrentLevel + 1);
                            // 확률 적용
                            if (Random.Range(0f, 100f) < ring2_Per)
                            {
                                // 강화 성공
                                DataManager.Instance.MessageBox("Successfully Enchanted.\nEquipment abilities have increased.");
                                SoundManager.Instance.PlaySound("upgrade");
                                // Reaching ring2MaxLevel here means the next press stops at the
                                // max-level check with no charge.
                                DataManager.Instance.ring2CurrentLevel++;
                            }
                            else
                            {
                                // 강화 실패
                                DataManager.Instance.MessageBox("Enchant failure");
                                SoundManager.Instance.PlaySound("lose");
                            }
                        }
                        else
                        {
                            // 비용 부족
                            DataManager.Instance.MessageBox("Enchant Rune or lack of Gold.");
                        }
                    }
                    else
                    {
                        // 최대 레벨에 도달함
                        DataManager.Instance.MessageBox("You can not do Enchant anymore.");
                    }
                    break;
            }
        }
        else if(DataManager.Instance.GangwhaViewInvenJangbi)
        {
            // 인벤무기
            switch (DataManager.Instance.Jangbi_Change_number)
            {
                // Inventory weapon, capped by Inven_weaponMaxLevel. Its prices come out of the
                // same rune and gold wallets as equipped items, so spending on one set reduces
                // what the other can use.
                case 0:
                    if (DataManager.Instance.Inven_weaponCurrentLevel < DataManager.Instance.Inven_weaponMaxLevel)
                    {
                        if (((DataManager.Instance.Inven_weaponCurrentLevel + 1) * GanghwaRune) <= DataManager.Instance.rune
                            && (DataManager.Instance.Inven_weaponCurrentLevel + 1) * GanghwaGold * (DataManager.Instance.Inven_weaponCurrentLevel + 1) <= DataManager.Instance.gold)
                        {
                            // 비용 차감
                            DataManager.Instance.rune -= (DataManager.Instance.Inven_weaponCurrentLevel + 1) * GanghwaRune;
                            // The gold price squares the inventory level, so at
                            // Inven_weaponCurrentLevel 4 it is 5 * 250 * 5 = 6,250.
                            DataManager.Instance.gold -= (DataManager.Instance.Inven_weaponCurrentLevel + 1) * GanghwaGold * (DataManager.Instance.Inven_weaponCurrentLevel + 1);
                            // 확률 적용
                            if (Random.Range(0f, 100f) < Inven_weapon_Per)
                            {
                                // 강화 성공
                                DataManager.Instance.MessageBox("Successfully Enchanted.\nEquipment abilities have increased.");
                                SoundManager.Instance.PlaySound("upgrade");
                                // Only the inventory weapon level rises; weaponCurrentLevel for
                                // the equipped slot is untouched.
                                DataManager.Instance.Inven_weaponCurrentLevel++;
                            }
                            else
                            {
                                // 강화 실패
                                DataManager.Instance.MessageBox("Enchant failure");
                                SoundManager.Instance.PlaySound("lose");
                            }
                        }
                        else
                        {
                            // 비용 부족
                            DataManager.Instance.MessageBox("Enchant Rune or lack of Gold.");
                        }
                    }
                    else
                    {
                        // 최대 레벨에 도달함
                        DataManager.Instance.MessageBox("You can not do Enchant anymore.");
                    }
                    break;

                // Inventory shield. Example at Inven_shieldCurrentLevel 7: rune 128, gold 16,000,
                // success below 88.
                case 1:
                    if (DataManager.Instance.Inven_shieldCurrentLevel < DataManager.Instance.Inven_shieldMaxLevel)
                    {
                        if (((DataManager.Instance.Inven_shieldCurrentLevel + 1) * GanghwaRune) <= DataManager.Instance.rune
                            && (DataManager.Instance.Inven_shieldCurrentLevel + 1) * GanghwaGold * (DataManager.Instance.Inven_shieldCurrentLevel + 1) <= DataManager.Instance.gold)
                        {
                            // 비용 차감
                            DataManager.Instance.rune -= (DataManager.Instance.Inven_shieldCurrentLevel + 1) * GanghwaRune;
                            DataManager.Instance.gold -= (DataManager.Instance.Inven_shieldCurrentLevel + 1) * GanghwaGold * (DataManager.Instance.Inven_shieldCurrentLevel + 1);
                            // 확률 적용
                            if (Random.Range(0f, 100f) < Inven_shield_Per)
                            {
                                // 강화 성공
                                DataManager.Instance.MessageBox("Successfully Enchanted.\nEquipment abilities have increased.");
                                SoundManager.Instance.PlaySound("upgrade");
                                // After this increment the recalculation lowers Inven_shield_Per
                                // by 1.5 points, from 88 to 86.5.
                                DataManager.Instance.Inven_shieldCurrentLevel++;
                            }
                            else
                            {
                                // 강화 실패
                                DataManager.Instance.MessageBox("Enchant failure");
                                SoundManager.Instance.PlaySound("lose");
                            }
                        }
                        else
                        {
                            // 비용 부족
                            DataManager.Instance.MessageBox("Enchant Rune or lack of Gold.");
                        }
                    }
                    else
                    {
                        // 최대 레벨에 도달함
                        DataManager.Instance.MessageBox("You can not do Enchant anymore.");
                    }
                    break;

                // Inventory armor. Example at level 14: rune 240, gold 56,250, success below 77.5.
                case 2:
                    if (DataManager.Instance.Inven_armorCurrentLevel < DataManager.Instance.Inven_armorMaxLevel)
                    {
                        if (((DataManager.Instance.Inven_armorCurrentLevel + 1) * GanghwaRune) <= DataManager.Instance.rune
                            && (DataManager.Instance.Inven_armorCurrentLevel + 1) * GanghwaGold * (DataManager.Instance.Inven_armorCurrentLevel + 1) <= DataManager.Instance.gold)
                        {
                            // 비용 차감
                            DataManager.Instance.rune -= (DataManager.Instance.Inven_armorCurrentLevel + 1) * GanghwaRune;
                            DataManager.Instance.gold -= (DataManager.Instance.Inven_armorCurrentLevel + 1) * GanghwaGold * (DataManager.Instance.Inven_armorCurrentLevel + 1);
                            // 확률 적용
                            if (Random.Range(0f, 100f) < Inven_armor_Per)
                            {
                                // 강화 성공
                                DataManager.Instance.MessageBox("Successfully Enchanted.\nEquipment abilities have increased.");
                                SoundManager.Instance.PlaySound("upgrade");
                                // The armor success message and sound fire before the level
                                // changes, but nothing is redrawn until the next Update.
                                DataManager.Instance.Inven_armorCurrentLevel++;
                            }
                            else
                            {
                                // 강화 실패
                                DataManager.Instance.MessageBox("Enchant failure");
                                SoundManager.Instance.PlaySound("lose");
                            }
                        }
                        else
                        {
                            // 비용 부족
                            DataManager.Instance.MessageBox("Enchant Rune or lack of Gold.");
                        }
                    }
                    else
                    {
                        // 최대 레벨에 도달함
                        DataManager.Instance.MessageBox("You can not do Enchant anymore.");
                    }
                    break;
                // Inventory shoes. Example at level 24: rune 400, gold 156,250, success below
                // 62.5.
                case 3:
                    if (DataManager.Instance.Inven_shoesCurrentLevel < DataManager.Instance.Inven_shoesMaxLevel)
                    {
                        if (((DataManager.Instance.Inven_shoesCurrentLevel + 1) * GanghwaRune) <= DataManager.Instance.rune
                            && (DataManager.Instance.Inven_shoesCurrentLevel + 1) * GanghwaGold * (DataManager.Instance.Inven_shoesCurrentLevel + 1) <= DataManager.Instance.gold)
                        {
                            // 비용 차감
                            DataManager.Instance.rune -= (DataManager.Instance.Inven_shoesCurrentLevel + 1) * GanghwaRune;
                            DataManager.Instance.gold -= (DataManager.Instance.Inven_shoesCurrentLevel + 1) * GanghwaGold * (DataManager.Instance.Inven_shoesCurrentLevel + 1);
                            // 확률 적용
                            if (Random.Range(0f, 100f) < Inven_shoes_Per)
                            {
                                // 강화 성공
                                DataManager.Instance.MessageBox("Successfully Enchanted.\nEquipment abilities have increased.");
                                SoundManager.Instance.PlaySound("upgrade");
                                // Only reached when the roll fell below Inven_shoes_Per; a refused
                                // press never reaches the roll.
                                DataManager.Instance.Inven_shoesCurrentLevel++;
                            }
                            else
                            {
                                // 강화 실패
                                DataManager.Instance.MessageBox("Enchant failure");
                                SoundManager.Instance.PlaySound("lose");
                            }
                        }
                        else
                        {
                            // 비용 부족
                            DataManager.Instance.MessageBox("Enchant Rune or lack of Gold.");
                        }
                    }
                    else
                    {
                        // 최대 레벨에 도달함
                        DataManager.Instance.MessageBox("You can not do Enchant anymore.");
                    }
                    break;
                // Inventory amulet. Example at level 39: rune 640, gold 400,000, success below 40.
                case 4:
                    if (DataManager.Instance.Inven_amuletCurrentLevel < DataManager.Instance.Inven_amuletMaxLevel)
                    {
                        if (((DataManager.Instance.Inven_amuletCurrentLevel + 1) * GanghwaRune) <= DataManager.Instance.rune
                            && (DataManager.Instance.Inven_amuletCurrentLevel + 1) * GanghwaGold * (DataManager.Instance.Inven_amuletCurrentLevel + 1) <= DataManager.Instance.gold)
                        {
                            // 비용 차감
                            DataManager.Instance.rune -= (DataManager.Instance.Inven_amuletCurrentLevel + 1) * GanghwaRune;
                            DataManager.Instance.gold -= (DataManager.Instance.Inven_amuletCurrentLevel + 1) * GanghwaGold * (DataManager.Instance.Inven_amuletCurrentLevel + 1);
                            // 확률 적용
                            if (Random.Range(0f, 100f) < Inven_amulet_Per)
                            {
                                // 강화 성공
                                DataManager.Instance.MessageBox("Successfully Enchanted.\nEquipment abilities have increased.");
                                SoundManager.Instance.PlaySound("upgrade");
                                // A success moves the amulet from level 39 to 40, so the next
                                // attempt succeeds below 38.5.
                                DataManager.Instance.Inven_amuletCurrentLevel++;
                            }
                            else
                            {
                                // 강화 실패
                                DataManager.Instance.MessageBox("Enchant failure");
                                SoundManager.Instance.PlaySound("lose");
                            }
                        }
                        else
                        {
                            // 비용 부족
                            DataManager.Instance.MessageBox("Enchant Rune or lack of Gold.");
                        }
                    }
                    else
                    {
                        // 최대 레벨에 도달함
                        DataManager.Instance.MessageBox("You can not do Enchant anymore.");
                    }
                    break;
                // Inventory first ring, using Inven_ringCurrentLevel, Inven_ringMaxLevel and
                // Inven_ring_Per. Example at level 1: rune 32, gold 1,000, success below 97.
                case 5:
                    if (DataManager.Instance.Inven_ringCurrentLevel < DataManager.Instance.Inven_ringMaxLevel)
                    {
                        if (((DataManager.Instance.Inven_ringCurrentLevel + 1) * GanghwaRune) <= DataManager.Instance.rune
                            && (DataManager.Instance.Inven_ringCurrentLevel + 1) * GanghwaGold * (DataManager.Instance.Inven_ringCurrentLevel + 1) <= DataManager.Instance.gold)
                        {
                            // 비용 차감
                            DataManager.Instance.rune -= (DataManager.Instance.Inven_ringCurrentLevel + 1) * GanghwaRune;
                            DataManager.Instance.gold -= (DataManager.Instance.Inven_ringCurrentLevel + 1) * GanghwaGold * (DataManager.Instance.Inven_ringCurrentLevel + 1);
                            // 확률 적용
                            if (Random.Range(0f, 100f) < Inven_ring_Per)
                            {
                                // 강화 성공
                                DataManager.Instance.MessageBox("Successfully Enchanted.\nEquipment abilities have increased.");
                                SoundManager.Instance.PlaySound("upgrade");
                                // The inventory ring and the equipped ring1 level independently,
                                // even at the same case number.
                                DataManager.Instance.Inven_ringCurrentLevel++;
                            }
                            else
                            {
                                // 강화 실패
                                DataManager.Instance.MessageBox("Enchant failure");
                                SoundManager.Instance.PlaySound("lose");
                            }
                        }
                        else
                        {
                            // 비용 부족
                            DataManager.Instance.MessageBox("Enchant Rune or lack of Gold.");
                        }
                    }
                    else
                    {
                        // 최대 레벨에 도달함
                        DataManager.Instance.MessageBox("You can not do Enchant anymore.");
                    }
                    break;
                // Inventory second ring. Example at level 65: rune 1,056, gold 1,089,000, success
                // below 1 unless boosted.
                case 6:
                    if (DataManager.Instance.Inven_ring2CurrentLevel < DataManager.Instance.Inven_ring2MaxLevel)
                    {
                        if (((DataManager.Instance.Inven_ring2CurrentLevel + 1) * GanghwaRune) <= DataManager.Instance.rune
                            && (DataManager.Instance.Inven_ring2CurrentLevel + 1) * GanghwaGold * (DataManager.Instance.Inven_ring2CurrentLevel + 1) <= DataManager.Instance.gold)
                        {
                            // 비용 차감
                            DataManager.Instance.rune -= (DataManager.Instance.Inven_ring2CurrentLevel + 1) * GanghwaRune;
                            DataManager.Instance.gold -= (DataManager.Instance.Inven_ring2CurrentLevel + 1) * GanghwaGold * (DataManager.Instance.Inven_ring2CurrentLevel + 1);
                            // 확률 적용
                            if (Random.Range(0f, 100f) < Inven_ring2_Per)
                            {
                                // 강화 성공
                                DataManager.Instance.MessageBox("Successfully Enchanted.\nEquipment abilities have increased.");
                                SoundManager.Instance.PlaySound("upgrade");
                                // After this increment the recalculation gives Inven_ring2_Per a
                                // negative value from level 66 on, so only a boost can make
                                // further rolls succeed.
                                DataManager.Instance.Inven_ring2CurrentLevel++;
                            }
                            else
                            {
                                // 강화 실패
                                DataManager.Instance.MessageBox("Enchant failure");
                                SoundManager.Instance.PlaySound("lose");
                            }
                        }
                        else
                        {
                            // 비용 부족
                            DataManager.Instance.MessageBox("Enchant Rune or lack of Gold.");
                        }
                    }
                    else
                    {
                        // 최대 레벨에 도달함
                        DataManager.Instance.MessageBox("You can not do Enchant anymore.");
                    }
                    // The last case; a selection outside 0 to 6 skips every case and goes straight
                    // to the recalculation below.
                    break;
            }
        }

        // Called on every path, including refusals and presses with neither flag set, after the
        // level may have changed. What it recomputes lives in DataManager.
        DataManager.Instance.StatCalculation();
        // Rebuilding all fourteen percentages applies the new level (a weapon raised from 3 to 4
        // drops from 94 to 92.5) and discards any boost. Each boost item therefore covers a single
        // press of this button, even a press that was refused.
        GanghwaCalculation();
    }
}
