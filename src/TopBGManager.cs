/*
 * Steps the attached SpriteRenderer through BG_sprite, one sprite per 0.1 seconds, and stops on
 * the last one.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TopBGManager : MonoBehaviour
{
    public Sprite[] BG_sprite;
    public int day;

    public void BG_Change()
    {
        StartCoroutine("BG_Co");
    }

    IEnumerator BG_Co()
    {
        day = 0;
        // Element 0 is read before the length is checked, so BG_sprite needs at least one entry.
        do
        {
            GetComponent<SpriteRenderer>().sprite = BG_sprite[day];
            yield return new WaitForSeconds(0.1f);
            day++;
        } while (day < BG_sprite.Length);
    }
}
