/*
 * Advances the day counter through 0 to 9, wrapping back to 0, and shows BG_sprite at that index,
 * so BG_sprite needs ten sprites.
 */
using UnityEngine;

public class BG_Manager : MonoBehaviour
{
    public Sprite[] BG_sprite;
    public int day = 0;

    public void BG_Change()
    {
        day++;
        if (day >= 10)
        { day = 0; }
        gameObject.GetComponent<SpriteRenderer>().sprite = BG_sprite[day];
        
    }
    
}
