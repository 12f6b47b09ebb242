/*
 * Runs an endless automatic quest loop and sells quest-level upgrades for gold. Start shows a
 * searching line and launches the QuestStart coroutine. That coroutine waits 5 seconds, picks a
 * random quest text, fills a bar over about 10 seconds, then calls Quest_Button, which pays the
 * reward and calls Start again. In DataManager.questData, column 0 holds quest text, column 1 the
 * reward and column 2 the upgrade cost; the last two are parsed as long, and both use the row at
 * questLevel.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class QuestManager : MonoBehaviour {

    public Text QuestText;
    public Text QuestButtonText;
    public GameObject QuestUpgradeButton;
    public Image Bar;
    public bool QuestOK = false;
    bool QuestOn = false;
    public string quest;
    public float questTimeCurrent;
    float questTimeMax = 10f;
    public int questNumber;

    void Update()
    {

        QuestText.text = quest;

        // The cost is parsed every frame, so questData needs a row for every questLevel up to the
        // cap of 100.
        QuestButtonText.text = "Upgrade Gold\n" + long.Parse(DataManager.Instance.questData[DataManager.Instance.questLevel, 2]).ToString("n0") + "Gold";

        Bar.fillAmount = questTimeCurrent / questTimeMax;
    }

    public void Quest_Upgrade_Button()
    {

        SoundManager.Instance.PlaySound("button");

        if (DataManager.Instance.questLevel < 100)
        {

            if (DataManager.Instance.gold >= long.Parse(DataManager.Instance.questData[DataManager.Instance.questLevel, 2]))
            {

                DataManager.Instance.MessageBox("Upgrade complete\nFind a better reward quest.");

                DataManager.Instance.gold -= long.Parse(DataManager.Instance.questData[DataManager.Instance.questLevel, 2]);
                DataManager.Instance.questLevel += 1;

                SoundManager.Instance.PlaySound("upgrade");

                // Stopped by name, matching the string StartCoroutine call in Start, before Start
                // launches a fresh cycle at the new level.
                StopCoroutine("QuestStart");

                QuestOK = false;
                QuestOn = false;
                Start();

                // The button hides at level 100, the cap checked above.
                if (DataManager.Instance.questLevel < 100)
                {

                    QuestUpgradeButton.SetActive(true);
                }
                else
                {

                    QuestUpgradeButton.SetActive(false);
                }
            }
            else
            {

                DataManager.Instance.MessageBox("There is not enough Gold.");
            }
        }
        else
        {

            DataManager.Instance.MessageBox("I can not upgrade anymore.");
        }
    }

    public void Quest_Button()
    {

        DataManager.Instance.gold += long.Parse(DataManager.Instance.questData[DataManager.Instance.questLevel, 1]);
        DataManager.Instance.InfoMessage("<color=\"#E6FF00FF\">As a quest reward " + long.Parse(DataManager.Instance.questData[DataManager.Instance.questLevel, 1]).ToString("n0") + "Gold up.</Color>");

        QuestOK = false;
        QuestOn = false;
        Start();
    }

    void Start()
    {

        quest = "Looking for Quest ...";

        StartCoroutine("QuestStart");
    }

    IEnumerator QuestStart()
    {
        
        questTimeCurrent = 0f;

        if (!QuestOn)
        {

            QuestOn = true;
        }

        yield return new WaitForSeconds(5f);


        // The integer range gives 0 to 99 and chooses only the quest text; the reward shown and
        // paid follows questLevel.
        questNumber = Random.Range(0, 100);


        quest = DataManager.Instance.questData[questNumber, 0] + "\nReward : " + long.Parse(DataManager.Instance.questData[DataManager.Instance.questLevel, 1]).ToString("n0") + "Gold";

        questTimeMax = 10f;

        // Adds 0.1 every 0.1 seconds until it reaches questTimeMax, so the bar in Update fills
        // over about 10 seconds.
        do
        {

            questTimeCurrent += 0.1f;

            yield return new WaitForSeconds(0.1f);

        } while (questTimeCurrent < questTimeMax);

        QuestOK = true;

        Quest_Button();
    }
}
