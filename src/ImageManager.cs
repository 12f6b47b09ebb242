using UnityEngine;

/// <summary>
/// The equipment sprites: Weapon in weaponData row order, one sprite for each other slot, and RIng
/// for ring 1 and ring 2.
/// </summary>
public class ImageManager : MonoBehaviour
{
    private static ImageManager instance = null;

    public static ImageManager Instance {
        get { return instance; }
    }

    public Sprite[] Weapon = new Sprite[30];
    public Sprite Shield;
    public Sprite Armor;
    public Sprite Shoes;
    public Sprite Amulet;
    public Sprite[] RIng = new Sprite[2];

    void Awake()
    {
        if (instance != null)
            return;
        instance = this;
    }
}
