/*
 * When the result panel is enabled, it calls Clear on the GameManager and then pays the tower
 * reward for the current mode. Mode 2 grants gold and enchant runes based on PortionTopStage, and
 * mode 3 grants gold and random potions based on JangbiTopStage. In any other mode the panel shows
 * with its texts unchanged and no reward is added.
 */
using UnityEngine;
using UnityEngine.UI;

public class TopChallengeResult : MonoBehaviour
{
    public Text StageResultText;
    public Text RewardText;
    public GameObject gameManager;


    private void OnEnable()
    {
        gameManager.GetComponent<GameManager>().Clear();
        if (DataManager.Instance.ModeNumber == 2)
        {
            PortionTop_Reward();
        }
        if (DataManager.Instance.ModeNumber == 3)
        {
            JangbiTop_Reward();
        }
    }

    void PortionTop_Reward()
    {
        // Stage 10 at player level 5 gives 10 × 37 × 5 = 1850 gold; integer Random.Range excludes
        // its maximum, so stage 10 yields 20 to 29 runes, and stage 0 yields 0.
        int gold = DataManager.Instance.PortionTopStage * 37 * DataManager.Instance.playerLevel;
        int Rune = Random.Range(DataManager.Instance.PortionTopStage * 2, DataManager.Instance.PortionTopStage * 3);

        StageResultText.text = DataManager.Instance.PortionTopStage.ToString("n0") + "floor";
        RewardText.text = "Gold : " + gold.ToString("n0") + "\nEnchant Rune : " + Rune.ToString("n0");

        DataManager.Instance.gold += gold;
        DataManager.Instance.rune += Rune;
    }

    void JangbiTop_Reward()
    {
        int gold = DataManager.Instance.JangbiTopStage * 37 * DataManager.Instance.playerLevel;
        int portionCount = Random.Range(DataManager.Instance.JangbiTopStage * 2, DataManager.Instance.JangbiTopStage * 3);

        StageResultText.text = DataManager.Instance.JangbiTopStage.ToString("n0") + "floor";
        RewardText.text = "Gold : " + gold.ToString("n0") + "\nAcquired Potion : " + portionCount.ToString("n0");

        DataManager.Instance.gold += gold;

        for (int i = 0; i < portionCount; i++)
        {
            // Rolls 0–4 pick S (50%), 5–7 pick N (30%) and 8–9 pick L (20%); since portionIndex
            // runs 0–6, each potion array must hold at least seven entries.
            int portionRandom = Random.Range(0, 10);
            int portionIndex = Random.Range(0, 7);

            if (portionRandom < 5)
            {
                DataManager.Instance.S_Portion[portionIndex]++;
            }
            else if (portionRandom < 8)
            {
                DataManager.Instance.N_Portion[portionIndex]++;
            }
            else
            {
                DataManager.Instance.L_Portion[portionIndex]++;
            }
        }
    }
}
