/*
 * Redraws a profile line and seven equipment slots every frame from the values held in
 * DataManager.Instance, taking sprites from ImageManager.Instance. Update first rebuilds the
 * profile text, then handles the slots in a fixed order, and each slot uses the same index in
 * Jangbi_Image and Jangbi_BG_Image. For each slot it assigns the sprite, then picks a background
 * tint from that item's max level. A max level outside the listed cases falls back to the item's
 * name to decide between hiding the slot and showing it with a white tint. Nothing is cached
 * between frames, so the panel always shows what the singletons hold at that moment.
 */
using UnityEngine;

public class JangbiTopPanel : MonoBehaviour 
{
	/// <summary>
	/// Overwritten on every frame, so any text set on it in the editor or by other code is
	/// replaced.
	/// </summary>
	public UnityEngine.UI.Text ProfileText;

	/// <summary>
	/// Slot backgrounds, indexed in the same order as Jangbi_Image: 0 weapon, 1 shield, 2 armor, 3
	/// shoes, 4 amulet, 5 first ring, 6 second ring. Update reads indices 0 to 6 of both arrays, so
	/// each needs at least seven elements. Each element must have a UI Image component, which
	/// receives the tint.
	/// </summary>
	public GameObject[] Jangbi_BG_Image;
	/// <summary>
	/// Slot icons. Each element must have a UI Image component, because Update assigns its sprite
	/// every frame.
	/// </summary>
	public GameObject[] Jangbi_Image;

	// Update is called once per frame
	void Update () 
	{
		// The "n0" format adds group separators and drops decimals, following the current culture.
		// For example, guild "A", number 5, name "B" and level 1200 under an en-US culture give
		// "A", then "5th Hero B", then "LEVEL 1,200", on three lines.
		ProfileText.text = DataManager.Instance.playerGuild + "\n" + DataManager.Instance.playerGuildNumber.ToString("n0") + "th Hero " + DataManager.Instance.playerName + "\nLEVEL " + DataManager.Instance.playerLevel.ToString("n0");

		// The weapon sprite is picked by weaponImageNumber, which must be a valid index into
		// ImageManager.Instance.Weapon, or this line throws. The sprite is set before the
		// visibility switch, so it is assigned even when the slot is hidden below.
		Jangbi_Image[0].GetComponent<UnityEngine.UI.Image>().sprite = ImageManager.Instance.Weapon[DataManager.Instance.weaponImageNumber];

		// Only the exact values 10, 20, 30 and 50 get their own tint. Any other value, such as 0
		// or 40, goes to the default branch. Each tint is a Color32 with alpha 100 out of 255, so
		// the background stays partly transparent.
		switch (DataManager.Instance.weaponMaxLevel)
		{
		case 10:
			Jangbi_BG_Image[0].SetActive(true);
			Jangbi_Image[0].SetActive(true);
			Jangbi_BG_Image[0].GetComponent<UnityEngine.UI.Image>().color = new Color32(37, 145, 109, 100);
			break;

		case 20:
			Jangbi_BG_Image[0].SetActive(true);
			Jangbi_Image[0].SetActive(true);
			Jangbi_BG_Image[0].GetComponent<UnityEngine.UI.Image>().color = new Color32(0, 0, 255, 100);
			break;

		case 30:
			Jangbi_BG_Image[0].SetActive(true);
			Jangbi_Image[0].SetActive(true);
			Jangbi_BG_Image[0].GetComponent<UnityEngine.UI.Image>().color = new Color32(228, 191, 44, 100);
			break;

		case 50:
			Jangbi_BG_Image[0].SetActive(true);
			Jangbi_Image[0].SetActive(true);
			Jangbi_BG_Image[0].GetComponent<UnityEngine.UI.Image>().color = new Color32(227, 74, 116, 100);
			break;

		default:
			// Comparing with == checks the string's content. A null name is not equal to
			// string.Empty, so a null name shows the slot with the white tint instead of hiding
			// it.
			if (DataManager.Instance.weaponName == string.Empty)
			{
				// Hiding the slot deactivates both the background and the icon. The background
				// colour is left as it was and is only changed the next time a visible branch
				// runs.
				Jangbi_BG_Image[0].SetActive(false);
				Jangbi_Image[0].SetActive(false);
			}
			else
			{
				Jangbi_BG_Image[0].SetActive(true);
				Jangbi_Image[0].SetActive(true);
				// This is the fallback tint for an item that has a name but a max level outside
				// the listed cases.
				Jangbi_BG_Image[0].GetComponent<UnityEngine.UI.Image>().color = new Color32(255, 255, 255, 100);
			}
			break;
		}

		// The remaining slots repeat the weapon slot's pattern, with their own index, sprite, max
		// level and name. The shield, armor, shoes and amulet sprites are fixed, not chosen by a
		// per-item number.
		Jangbi_Image[1].GetComponent<UnityEngine.UI.Image>().sprite = ImageManager.Instance.Shield;

		// Uses the same level-to-tint mapping as the weapon switch. Any change to a tint has to be
		// made in all seven switches to keep the slots consistent.
		switch (DataManager.Instance.shieldMaxLevel)
		{
		case 10:
			Jangbi_BG_Image[1].SetActive(true);
			Jangbi_Image[1].SetActive(true);
			Jangbi_BG_Image[1].GetComponent<UnityEngine.UI.Image>().color = new Color32(37, 145, 109, 100);
			break;

		case 20:
			Jangbi_BG_Image[1].SetActive(true);
			Jangbi_Image[1].SetActive(true);
			Jangbi_BG_Image[1].GetComponent<UnityEngine.UI.Image>().color = new Color32(0, 0, 255, 100);
			break;

		case 30:
			Jangbi_BG_Image[1].SetActive(true);
			Jangbi_Image[1].SetActive(true);
			Jangbi_BG_Image[1].GetComponent<UnityEngine.UI.Image>().color = new Color32(228, 191, 44, 100);
			break;

		case 50:
			Jangbi_BG_Image[1].SetActive(true);
			Jangbi_Image[1].SetActive(true);
			Jangbi_BG_Image[1].GetComponent<UnityEngine.UI.Image>().color = new Color32(227, 74, 116, 100);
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
				Jangbi_BG_Image[1].GetComponent<UnityEngine.UI.Image>().color = new Color32(255, 255, 255, 100);
			}
			break;
		}

		// Index 2 is the armor slot, driven by armorMaxLevel and armorName.
		Jangbi_Image[2].GetComponent<UnityEngine.UI.Image>().sprite = ImageManager.Instance.Armor;

		switch (DataManager.Instance.armorMaxLevel)
		{
		case 10:
			Jangbi_BG_Image[2].SetActive(true);
			Jangbi_Image[2].SetActive(true);
			Jangbi_BG_Image[2].GetComponent<UnityEngine.UI.Image>().color = new Color32(37, 145, 109, 100);
			break;

		case 20:
			Jangbi_BG_Image[2].SetActive(true);
			Jangbi_Image[2].SetActive(true);
			Jangbi_BG_Image[2].GetComponent<UnityEngine.UI.Image>().color = new Color32(0, 0, 255, 100);
			break;

		case 30:
			Jangbi_BG_Image[2].SetActive(true);
			Jangbi_Image[2].SetActive(true);
			Jangbi_BG_Image[2].GetComponent<UnityEngine.UI.Image>().color = new Color32(228, 191, 44, 100);
			break;

		case 50:
			Jangbi_BG_Image[2].SetActive(true);
			Jangbi_Image[2].SetActive(true);
			Jangbi_BG_Image[2].GetComponent<UnityEngine.UI.Image>().color = new Color32(227, 74, 116, 100);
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
				Jangbi_BG_Image[2].GetComponent<UnityEngine.UI.Image>().color = new Color32(255, 255, 255, 100);
			}
			break;
		}

		// Index 3 is the shoes slot, driven by shoesMaxLevel and shoesName.
		Jangbi_Image[3].GetComponent<UnityEngine.UI.Image>().sprite = ImageManager.Instance.Shoes;

		switch (DataManager.Instance.shoesMaxLevel)
		{
		case 10:
			Jangbi_BG_Image[3].SetActive(true);
			Jangbi_Image[3].SetActive(true);
			Jangbi_BG_Image[3].GetComponent<UnityEngine.UI.Image>().color = new Color32(37, 145, 109, 100);
			break;

		case 20:
			Jangbi_BG_Image[3].SetActive(true);
			Jangbi_Image[3].SetActive(true);
			Jangbi_BG_Image[3].GetComponent<UnityEngine.UI.Image>().color = new Color32(0, 0, 255, 100);
			break;

		case 30:
			Jangbi_BG_Image[3].SetActive(true);
			Jangbi_Image[3].SetActive(true);
			Jangbi_BG_Image[3].GetComponent<UnityEngine.UI.Image>().color = new Color32(228, 191, 44, 100);
			break;

		case 50:
			Jangbi_BG_Image[3].SetActive(true);
			Jangbi_Image[3].SetActive(true);
			Jangbi_BG_Image[3].GetComponent<UnityEngine.UI.Image>().color = new Color32(227, 74, 116, 100);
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
				Jangbi_BG_Image[3].GetComponent<UnityEngine.UI.Image>().color = new Color32(255, 255, 255, 100);
			}
			break;
		}

		// Index 4 is the amulet slot, driven by amuletMaxLevel and amuletName.
		Jangbi_Image[4].GetComponent<UnityEngine.UI.Image>().sprite = ImageManager.Instance.Amulet;

		switch (DataManager.Instance.amuletMaxLevel)
		{
		case 10:
			Jangbi_BG_Image[4].SetActive(true);
			Jangbi_Image[4].SetActive(true);
			Jangbi_BG_Image[4].GetComponent<UnityEngine.UI.Image>().color = new Color32(37, 145, 109, 100);
			break;

		case 20:
			Jangbi_BG_Image[4].SetActive(true);
			Jangbi_Image[4].SetActive(true);
			Jangbi_BG_Image[4].GetComponent<UnityEngine.UI.Image>().color = new Color32(0, 0, 255, 100);
			break;

		case 30:
			Jangbi_BG_Image[4].SetActive(true);
			Jangbi_Image[4].SetActive(true);
			Jangbi_BG_Image[4].GetComponent<UnityEngine.UI.Image>().color = new Color32(228, 191, 44, 100);
			break;

		case 50:
			Jangbi_BG_Image[4].SetActive(true);
			Jangbi_Image[4].SetActive(true);
			Jangbi_BG_Image[4].GetComponent<UnityEngine.UI.Image>().color = new Color32(227, 74, 116, 100);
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
				Jangbi_BG_Image[4].GetComponent<UnityEngine.UI.Image>().color = new Color32(255, 255, 255, 100);
			}
			break;
		}

		// Both ring slots draw from ImageManager.Instance.RIng, so that array needs at least two
		// elements. Element 0 goes to slot 5 and element 1 to slot 6.
		Jangbi_Image[5].GetComponent<UnityEngine.UI.Image>().sprite = ImageManager.Instance.RIng[0];

		// The first ring's visibility and tint come from the ring1 fields and apply only to slot
		// 5.
		switch (DataManager.Instance.ring1MaxLevel)
		{
		case 10:
			Jangbi_BG_Image[5].SetActive(true);
			Jangbi_Image[5].SetActive(true);
			Jangbi_BG_Image[5].GetComponent<UnityEngine.UI.Image>().color = new Color32(37, 145, 109, 100);
			break;

		case 20:
			Jangbi_BG_Image[5].SetActive(true);
			Jangbi_Image[5].SetActive(true);
			Jangbi_BG_Image[5].GetComponent<UnityEngine.UI.Image>().color = new Color32(0, 0, 255, 100);
			break;

		case 30:
			Jangbi_BG_Image[5].SetActive(true);
			Jangbi_Image[5].SetActive(true);
			Jangbi_BG_Image[5].GetComponent<UnityEngine.UI.Image>().color = new Color32(228, 191, 44, 100);
			break;

		case 50:
			Jangbi_BG_Image[5].SetActive(true);
			Jangbi_Image[5].SetActive(true);
			Jangbi_BG_Image[5].GetComponent<UnityEngine.UI.Image>().color = new Color32(227, 74, 116, 100);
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
				Jangbi_BG_Image[5].GetComponent<UnityEngine.UI.Image>().color = new Color32(255, 255, 255, 100);
			}
			break;
		}

		// Slot 6 is the last one. The index, the RIng element and the ring2 fields below must stay
		// aligned with each other.
		Jangbi_Image[6].GetComponent<UnityEngine.UI.Image>().sprite = ImageManager.Instance.RIng[1];

		switch (DataManager.Instance.ring2MaxLevel)
		{
		case 10:
			Jangbi_BG_Image[6].SetActive(true);
			Jangbi_Image[6].SetActive(true);
			Jangbi_BG_Image[6].GetComponent<UnityEngine.UI.Image>().color = new Color32(37, 145, 109, 100);
			break;

		case 20:
			Jangbi_BG_Image[6].SetActive(true);
			Jangbi_Image[6].SetActive(true);
			Jangbi_BG_Image[6].GetComponent<UnityEngine.UI.Image>().color = new Color32(0, 0, 255, 100);
			break;

		case 30:
			Jangbi_BG_Image[6].SetActive(true);
			Jangbi_Image[6].SetActive(true);
			Jangbi_BG_Image[6].GetComponent<UnityEngine.UI.Image>().color = new Color32(228, 191, 44, 100);
			break;

		case 50:
			Jangbi_BG_Image[6].SetActive(true);
			Jangbi_Image[6].SetActive(true);
			Jangbi_BG_Image[6].GetComponent<UnityEngine.UI.Image>().color = new Color32(227, 74, 116, 100);
			break;
		default:
			// As in the other slots, an empty ring2Name hides slot 6 only when ring2MaxLevel
			// matched none of the listed cases. A listed level shows the slot regardless of the
			// name.
			if (DataManager.Instance.ring2Name == string.Empty)
			{
				Jangbi_BG_Image[6].SetActive(false);
				Jangbi_Image[6].SetActive(false);
			}
			else
			{
				Jangbi_BG_Image[6].SetActive(true);
				Jangbi_Image[6].SetActive(true);
				Jangbi_BG_Image[6].GetComponent<UnityEngine.UI.Image>().color = new Color32(255, 255, 255, 100);
			}
			break;
		}
	}
}
