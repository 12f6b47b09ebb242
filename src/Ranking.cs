/*
 * Shows five online leaderboards, one per tab: hero level, field stage, boss stage, potion tower
 * and equipment tower. Each tab button highlights itself through the Rank_Button and B_Rank_Button
 * pairs, resets the list to a loading state, sets the heading and starts Rank_GetList with its
 * mode. Rank_GetList downloads the chosen board as pipe-separated text and writes names and scores
 * into the row texts. Enabling the panel always opens the hero level board.
 */
using UnityEngine;

using UnityEngine.UI;

using System;


using System.Text;

using System.Collections;

public class Ranking : MonoBehaviour {

    public Text RankNameText;

    public Text[] Rank_GuildName;

    public Text[] Rank_Score;

    public GameObject[] Rank_Button;

    public GameObject[] B_Rank_Button;

    /// <summary>
    /// Written only by Rank_GetList; a mode outside 0 to 4 reuses the previous board's address.
    /// </summary>
    string url;


    void OnEnable()
    {

        HeroLevel_Rank_Button();
    }

    IEnumerator Rank_GetList(int mode)
    {

        if (mode == 0) 
        {
            url = string.Format("http://dreamlo.com/lb/YOUR_PUBLIC_CODE_HERO_LEVEL/pipe/30");
        }
        else if (mode == 1) 
        {
            url = string.Format("http://dreamlo.com/lb/YOUR_PUBLIC_CODE_FIELD_STAGE/pipe/30");
        }
        else if (mode == 2) 
        {
            url = string.Format("http://dreamlo.com/lb/YOUR_PUBLIC_CODE_BOSS_STAGE/pipe/30");
        }
        else if (mode == 3) 
        {
            url = string.Format("http://dreamlo.com/lb/YOUR_PUBLIC_CODE_POTION_TOWER/pipe/30");
        }
        else if (mode == 4)
        {
            url = string.Format("http://dreamlo.com/lb/YOUR_PUBLIC_CODE_EQUIPMENT_TOWER/pipe/30");
        }

        WWW www = new WWW(url);

        // Suspends the coroutine until the download finishes.
        yield return www;

        char[] delimiterChars = { '|', '\n' };

        string[] RankData = www.text.Split(delimiterChars);

        int j = 0;

        // Each entry spans six fields, name first and score second; splitting on both '|' and
        // newline flattens the rows into one array. The bound Length - 1 skips the single field
        // after the last full row, as from a trailing newline. Example: two rows give 13 fields,
        // so i takes 0 and 6.
        for (int i = 0; i < RankData.Length - 1; i += 6)
        {

            // The name field is Base64 text decoded as UTF-8, and only the part before its first
            // comma is shown; e.g. a decoded "Guild,7" shows "Guild". j counts entries, so the row
            // arrays need at least as many elements as the board returns.
            Rank_GuildName[j].text = Encoding.UTF8.GetString(Convert.FromBase64String(RankData[i])).Substring(0, Encoding.UTF8.GetString(Convert.FromBase64String(RankData[i])).IndexOf(','));
            // The score is parsed as int and shown with grouped thousands.
            Rank_Score[j].text = int.Parse(RankData[i + 1]).ToString("n0");

            j += 1;
        }
    }

    void RankingViewReset ()
    {

        // A board still loading for an earlier tab would overwrite this one.
        StopAllCoroutines();

        for (int i = 0; i < Rank_GuildName.Length; i++)
        {

            Rank_GuildName[i].text = "Loading..";
            Rank_Score[i].text = string.Empty;
        }

        RankNameText.text = "Loading..";
    }

    public void HeroLevel_Rank_Button()
    {
        // Only the active tab's Rank_Button shows and its B_Rank_Button hides, while every other
        // tab gets the reverse; the other four tab methods set the same pattern for their own
        // index.
        Rank_Button[0].SetActive(true);
        Rank_Button[1].SetActive(false);
        Rank_Button[2].SetActive(false);
        Rank_Button[3].SetActive(false);
        Rank_Button[4].SetActive(false);

        B_Rank_Button[0].SetActive(false);
        B_Rank_Button[1].SetActive(true);
        B_Rank_Button[2].SetActive(true);
        B_Rank_Button[3].SetActive(true);
        B_Rank_Button[4].SetActive(true);

        // Must run before StartCoroutine, because it stops every coroutine on this component and
        // would cancel the new download.
        RankingViewReset();

        RankNameText.text = "Guild Hero Highest Level";

        // Mode 0 selects the hero level board; the other tabs pass 1 to 4.
        StartCoroutine(Rank_GetList(0));
    }

    public void FieldStage_Rank_Button()
    {
        Rank_Button[0].SetActive(false);
        Rank_Button[1].SetActive(true);
        Rank_Button[2].SetActive(false);
        Rank_Button[3].SetActive(false);
        Rank_Button[4].SetActive(false);

        B_Rank_Button[0].SetActive(true);
        B_Rank_Button[1].SetActive(false);
        B_Rank_Button[2].SetActive(true);
        B_Rank_Button[3].SetActive(true);
        B_Rank_Button[4].SetActive(true);

        RankingViewReset();

        RankNameText.text = "The best stage of the field battle";

        StartCoroutine(Rank_GetList(1));
    }

    public void BossReid_Rank_Button()
    {
        Rank_Button[0].SetActive(false);
        Rank_Button[1].SetActive(false);
        Rank_Button[2].SetActive(true);
        Rank_Button[3].SetActive(false);
        Rank_Button[4].SetActive(false);

        B_Rank_Button[0].SetActive(true);
        B_Rank_Button[1].SetActive(true);
        B_Rank_Button[2].SetActive(false);
        B_Rank_Button[3].SetActive(true);
        B_Rank_Button[4].SetActive(true);

        RankingViewReset();

        RankNameText.text = "Boss's best stage";

        StartCoroutine(Rank_GetList(2));
    }

    public void PortionTop_Rank_Button()
    {
        Rank_Button[0].SetActive(false);
        Rank_Button[1].SetActive(false);
        Rank_Button[2].SetActive(false);
        Rank_Button[3].SetActive(true);
        Rank_Button[4].SetActive(false);

        B_Rank_Button[0].SetActive(true);
        B_Rank_Button[1].SetActive(true);
        B_Rank_Button[2].SetActive(true);
        B_Rank_Button[3].SetActive(false);
        B_Rank_Button[4].SetActive(true);

        RankingViewReset();

        RankNameText.text = "Top of Potion Tower";

        StartCoroutine(Rank_GetList(3));
    }

    public void JangbiTop_Rank_Button()
    {
        Rank_Button[0].SetActive(false);
        Rank_Button[1].SetActive(false);
        Rank_Button[2].SetActive(false);
        Rank_Button[3].SetActive(false);
        Rank_Button[4].SetActive(true);

        B_Rank_Button[0].SetActive(true);
        B_Rank_Button[1].SetActive(true);
        B_Rank_Button[2].SetActive(true);
        B_Rank_Button[3].SetActive(true);
        B_Rank_Button[4].SetActive(false);

        RankingViewReset();

        RankNameText.text = "Top tower stage of equipment";

        StartCoroutine(Rank_GetList(4));
    }
}
