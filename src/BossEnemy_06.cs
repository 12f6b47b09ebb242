/*
 * Gives a boss its combat stats on Awake by reading row 6 of DataManager.Instance.bossEnemyData
 * and adding a stage-based bonus. The stage count comes from stageFirst and stageSecond under
 * ModeNumber 0, and from BossReidStage under ModeNumber 1. Each 42 stages beyond the first add one
 * level and a fixed tier to seven stats. EnemyLevelPoint and EnemyLevelPointArray, both inherited,
 * carry the bonus from the tier loop to the final sums.
 */
using UnityEngine;

public class BossEnemy_06 : EnemyFSM
{
    private void Awake()
    {
        // Runs EnemyFSM's Awake before anything here; EnemyLevelPointArray must hold at least
        // seven entries by then.
        base.Awake();
        // Reset to zero first so the accumulated tiers are exact, and so other ModeNumber values
        // get no bonus.
        EnemyLevelPointArray[0] = 0;
        EnemyLevelPointArray[1] = 0;
        EnemyLevelPointArray[2] = 0;
        EnemyLevelPointArray[3] = 0;
        EnemyLevelPointArray[4] = 0;
        EnemyLevelPointArray[5] = 0;
        EnemyLevelPointArray[6] = 0;
        if (DataManager.Instance.ModeNumber == 0)//최초 진입
        {
            // Five sub-stages per first stage. For example, stageFirst 1 with stageSecond 5 gives
            // count 5, and 4 / 42 = 0, so there is no level bonus.
            EnemyLevelPoint = ((DataManager.Instance.stageFirst - 1) * 5 + DataManager.Instance.stageSecond - 1) / 42;
            // With count 5, 5 / 43 is 0, so the arrays stay at zero; the guard first passes at
            // count 43.
            if (((DataManager.Instance.stageFirst - 1) * 5 + DataManager.Instance.stageSecond) / 43 != 0)
            {
                for (int i = 0; i < ((DataManager.Instance.stageFirst - 1) * 5 + DataManager.Instance.stageSecond - 1) / 42; i++)
                {
                    EnemyLevelPointArray[0] = EnemyLevelPointArray[0] + 690;
                    EnemyLevelPointArray[1] = EnemyLevelPointArray[1] + 360;
                    EnemyLevelPointArray[2] = EnemyLevelPointArray[2] + 270;
                    EnemyLevelPointArray[3] = EnemyLevelPointArray[3] + 180;
                    EnemyLevelPointArray[4] = EnemyLevelPointArray[4] + 6900;
                    EnemyLevelPointArray[5] = EnemyLevelPointArray[5] + 123;
                    EnemyLevelPointArray[6] = EnemyLevelPointArray[6] + 123;
                }
                // Subtracted once after the loop: one tier gives defense 359, miss 269 and
                // critical 179.
                EnemyLevelPointArray[0] = EnemyLevelPointArray[0] - 1;
                EnemyLevelPointArray[1] = EnemyLevelPointArray[1] - 1;
                EnemyLevelPointArray[2] = EnemyLevelPointArray[2] - 1;
                EnemyLevelPointArray[3] = EnemyLevelPointArray[3] - 1;
                EnemyLevelPointArray[4] = EnemyLevelPointArray[4] - 1;
                EnemyLevelPointArray[5] = EnemyLevelPointArray[5] - 1;
                EnemyLevelPointArray[6] = EnemyLevelPointArray[6] - 1;
            }
        }
        else if (DataManager.Instance.ModeNumber == 1)//재도전
        {
            // BossReidStage stands in for the count here, so a value of 42 gives level point 0 and
            // skips the guard.
            EnemyLevelPoint = (DataManager.Instance.BossReidStage - 1) / 42;
            if (DataManager.Instance.BossReidStage / 43 != 0)
            {
                for (int i = 0; i < (DataManager.Instance.BossReidStage - 1) / 42; i++)
                {
                    EnemyLevelPointArray[0] = EnemyLevelPointArray[0] + 690;
                    EnemyLevelPointArray[1] = EnemyLevelPointArray[1] + 360;
                    EnemyLevelPointArray[2] = EnemyLevelPointArray[2] + 270;
                    EnemyLevelPointArray[3] = EnemyLevelPointArray[3] + 180;
                    EnemyLevelPointArray[4] = EnemyLevelPointArray[4] + 6900;
                    EnemyLevelPointArray[5] = EnemyLevelPointArray[5] + 123;
                    EnemyLevelPointArray[6] = EnemyLevelPointArray[6] + 123;
                }
                EnemyLevelPointArray[0] = EnemyLevelPointArray[0] - 1;
                EnemyLevelPointArray[1] = EnemyLevelPointArray[1] - 1;
                EnemyLevelPointArray[2] = EnemyLevelPointArray[2] - 1;
                EnemyLevelPointArray[3] = EnemyLevelPointArray[3] - 1;
                EnemyLevelPointArray[4] = EnemyLevelPointArray[4] - 1;
                EnemyLevelPointArray[5] = EnemyLevelPointArray[5] - 1;
                EnemyLevelPointArray[6] = EnemyLevelPointArray[6] - 1;
            }
        }
        // A cell that cannot be parsed throws, and the stats after it are not assigned.
        enemyName = DataManager.Instance.bossEnemyData[6, 0];
        enemyLevel = int.Parse(DataManager.Instance.bossEnemyData[6, 1]) + EnemyLevelPoint;
        enemyAttack = float.Parse(DataManager.Instance.bossEnemyData[6, 2]) + EnemyLevelPointArray[0];
        enemyDefense = float.Parse(DataManager.Instance.bossEnemyData[6, 3]) + EnemyLevelPointArray[1];
        enemyMiss = float.Parse(DataManager.Instance.bossEnemyData[6, 4]) + EnemyLevelPointArray[2];
        enemyCritical_per = float.Parse(DataManager.Instance.bossEnemyData[6, 5]) + EnemyLevelPointArray[3];
        enemyMax_hp = float.Parse(DataManager.Instance.bossEnemyData[6, 6]) + EnemyLevelPointArray[4];
        // Unlike its neighbours, attack speed gets nothing from the stage tiers.
        enemyAttackSpeed = float.Parse(DataManager.Instance.bossEnemyData[6, 7]);
        enemyExp = long.Parse(DataManager.Instance.bossEnemyData[6, 8]) + EnemyLevelPointArray[5];
        enemyGold = long.Parse(DataManager.Instance.bossEnemyData[6, 9]) + EnemyLevelPointArray[6];
        // Depends on the max HP line above; the boss starts at full health.
        enemyCurrent_hp = enemyMax_hp;
        enemyMoveSPeed = 1f;
    }
}
