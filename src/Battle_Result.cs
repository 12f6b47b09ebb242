/*
 * Fills in the battle result panel each time it is enabled, from the two death flags on
 * BattleManager.
 */
using UnityEngine;
using UnityEngine.UI;

public class Battle_Result : MonoBehaviour
{
    public Text WinLoseResultText;
    public Text RewardText;

    /// <summary>
    /// A win needs only the enemy dead and a loss needs only the player dead. Both dead or neither
    /// dead shows a draw, and the reward line is the same in every case.
    /// </summary>
    private void OnEnable()
    {
        if(BattleManager.Instance.bt_playerDie == false && BattleManager.Instance.bt_Enemy_PlayerDie == true)
        {
            WinLoseResultText.text = "승리";
            RewardText.text = "테스트 중 집계되지 않습니다.";
        }
        else if(BattleManager.Instance.bt_playerDie == true && BattleManager.Instance.bt_Enemy_PlayerDie == false)
        {
            WinLoseResultText.text = "패배";
            RewardText.text = "테스트 중 집계되지 않습니다.";
        }
        else
        {
            WinLoseResultText.text = "무승부";
            RewardText.text = "테스트 중 집계되지 않습니다.";
        }
    }
}
