/*
 * Computes on Awake the stats of the enemy stored in row 24 of DataManager.Instance.bossEnemyData,
 * scaled by progress. The progress count comes from the stage pair in mode 0 or from BossReidStage
 * in mode 1. Each full 42 beyond the first adds a level and one step of seven flat bonuses, which
 * are then summed onto the parsed row values.
 */
using UnityEngine;

public class BossEnemy_24 : EnemyFSM
{

    void Awake()
    {
        base.Awake();
        // All seven slots are reset so this Awake's += steps start from zero; index 6 is the
        // highest written.
        EnemyLevelPointArray[0] = 0;
        EnemyLevelPointArray[1] = 0;
        EnemyLevelPointArray[2] = 0;
        EnemyLevelPointArray[3] = 0;
        EnemyLevelPointArray[4] = 0;
        EnemyLevelPointArray[5] = 0;
        EnemyLevelPointArray[6] = 0;

        if (DataManager.Instance.ModeNumber == 0)
        {
            // The level bonus is (n - 1) / 42, with n = (stageFirst - 1) * 5 + stageSecond. n = 86
            // gives +2.
            EnemyLevelPoint = ((DataManager.Instance.stageFirst - 1) * 5 + DataManager.Instance.stageSecond - 1) / 42;
            // The test n / 43 != 0 is true exactly when n is 43 or more, the point where (n - 1) /
            // 42 first reaches 1.
            if ((((DataManager.Instance.stageFirst - 1) * 5 + DataManager.Instance.stageSecond) / 43) != 0)
            {
                // Divides by 42, as the level does, so at n = 85 the level bonus is 2 and stats take
                // two steps (attack +1379).
                for (int i = 0; i < (((DataManager.Instance.stageFirst - 1) * 5 + DataManager.Instance.stageSecond)-1) / 42; i++)
                {
                    EnemyLevelPointArray[0] += 690;
                    EnemyLevelPointArray[1] += 360;
                    EnemyLevelPointArray[2] += 270;
                    EnemyLevelPointArray[3] += 180;
                    EnemyLevelPointArray[4] += 6900;
                    EnemyLevelPointArray[5] += 123;
                    EnemyLevelPointArray[6] += 123;
                }
                // The -1 on every slot runs once per Awake, not once per step, so three steps give
                // miss +809 and critical +539.
                EnemyLevelPointArray[0] -= 1;
                EnemyLevelPointArray[1] -= 1;
                EnemyLevelPointArray[2] -= 1;
                EnemyLevelPointArray[3] -= 1;
                EnemyLevelPointArray[4] -= 1;
                EnemyLevelPointArray[5] -= 1;
                EnemyLevelPointArray[6] -= 1;
            }
        }
        else if (DataManager.Instance.ModeNumber == 1)
        {
            // For BossReidStage 126 the level bonus is 125 / 42 = 2, and the loop below runs
            // twice.
            EnemyLevelPoint = (DataManager.Instance.BossReidStage - 1) / 42;
            if ((DataManager.Instance.BossReidStage / 43) != 0)
            {
                for (int i = 0; i < (DataManager.Instance.BossReidStage -1)/ 42; i++)
                {
                    EnemyLevelPointArray[0] += 690;
                    EnemyLevelPointArray[1] += 360;
                    EnemyLevelPointArray[2] += 270;
                    EnemyLevelPointArray[3] += 180;
                    EnemyLevelPointArray[4] += 6900;
                    EnemyLevelPointArray[5] += 123;
                    EnemyLevelPointArray[6] += 123;
                }
                EnemyLevelPointArray[0] -= 1;
                EnemyLevelPointArray[1] -= 1;
                EnemyLevelPointArray[2] -= 1;
                EnemyLevelPointArray[3] -= 1;
                EnemyLevelPointArray[4] -= 1;
                EnemyLevelPointArray[5] -= 1;
                EnemyLevelPointArray[6] -= 1;
            }
        }

        enemyName = DataManager.Instance.bossEnemyData[24, 0];
        enemyLevel = int.Parse(DataManager.Instance.bossEnemyData[24, 1]) + EnemyLevelPoint;
        enemyAttack = float.Parse(DataManager.Instance.bossEnemyData[24, 2]) + EnemyLevelPointArray[0];
        enemyDefense = float.Parse(DataManager.Instance.bossEnemyData[24, 3]) + EnemyLevelPointArray[1];
        enemyMiss = float.Parse(DataManager.Instance.bossEnemyData[24, 4]) + EnemyLevelPointArray[2];
        enemyCritical_per = float.Parse(DataManager.Instance.bossEnemyData[24, 5]) + EnemyLevelPointArray[3];
        // Max HP gains 6900 per step less one in total, for example 13799 after two steps.
        enemyMax_hp = float.Parse(DataManager.Instance.bossEnemyData[24, 6]) + EnemyLevelPointArray[4];
        enemyAttackSpeed = float.Parse(DataManager.Instance.bossEnemyData[24, 7]);
        enemyExp = long.Parse(DataManager.Instance.bossEnemyData[24, 8]) + EnemyLevelPointArray[5];
        enemyGold = long.Parse(DataManager.Instance.bossEnemyData[24, 9]) + EnemyLevelPointArray[6];

        // Current HP is copied from max HP only after the bonus, so the enemy starts full.
        enemyCurrent_hp = enemyMax_hp;

        // Move speed is fixed at 1 for this enemy, not read from the table.
        enemyMoveSPeed = 1.0f;

    }
}
