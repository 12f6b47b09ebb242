/*
 * Sets up the boss from row 2 of DataManager.Instance.bossEnemyData on wake and adds a stage
 * bonus. It sets movement speed to 0.8, where the other bosses in this document use 1. The bonus
 * comes from a stage index: (stageFirst-1)*5 + stageSecond in mode 0, BossReidStage in mode 1, and
 * none in any other mode.
 */
using UnityEngine;

public class BossEnemy_02 : EnemyFSM
{
    void Awake()
    {
        base.Awake();
        // All seven bonus slots restart from zero on every wake, so bonuses do not carry over
        // between spawns.
        EnemyLevelPointArray[0] = 0;
        EnemyLevelPointArray[1] = 0;
        EnemyLevelPointArray[2] = 0;
        EnemyLevelPointArray[3] = 0;
        EnemyLevelPointArray[4] = 0;
        EnemyLevelPointArray[5] = 0;
        EnemyLevelPointArray[6] = 0;


        if (DataManager.Instance.ModeNumber == 0)
        {
            // Stage 4-2 gives index (4-1)*5 + 2 = 17 and a level bonus of (17-1)/42 = 0. Stage
            // 10-1 gives index 46 and a bonus of 1.
            EnemyLevelPoint = ((DataManager.Instance.stageFirst - 1) * 5 + DataManager.Instance.stageSecond - 1) / 42;

            if (((DataManager.Instance.stageFirst - 1) * 5 + DataManager.Instance.stageSecond) / 43 != 0)
            {
                // Each pass adds one block: 690 attack, 360 defense, 270 miss, 180 critical, 6900
                // max HP, 123 exp and 123 gold.
                for (int i = 0; i < ((DataManager.Instance.stageFirst - 1) * 5 + DataManager.Instance.stageSecond - 1) / 42; i++)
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
        else if (DataManager.Instance.ModeNumber == 1)
        {
            EnemyLevelPoint = (DataManager.Instance.BossReidStage - 1) / 42;

            if (DataManager.Instance.BossReidStage / 43 != 0)
            {
                for (int i = 0; i < (DataManager.Instance.BossReidStage - 1) / 42; i++)
                {
                    EnemyLevelPointArray[0] += 690;
                    EnemyLevelPointArray[1] += 360;
                    EnemyLevelPointArray[2] += 270;
                    EnemyLevelPointArray[3] += 180;
                    EnemyLevelPointArray[4] += 6900;
                    EnemyLevelPointArray[5] += 123;
                    EnemyLevelPointArray[6] += 123;
                }
                // Subtracted once, however many passes ran.
                EnemyLevelPointArray[0] -= 1;
                EnemyLevelPointArray[1] -= 1;
                EnemyLevelPointArray[2] -= 1;
                EnemyLevelPointArray[3] -= 1;
                EnemyLevelPointArray[4] -= 1;
                EnemyLevelPointArray[5] -= 1;
                EnemyLevelPointArray[6] -= 1;
            }
        }

        enemyName = DataManager.Instance.bossEnemyData[2, 0];
        enemyLevel = int.Parse(DataManager.Instance.bossEnemyData[2, 1]) + EnemyLevelPoint;
        enemyAttack = float.Parse(DataManager.Instance.bossEnemyData[2, 2]) + EnemyLevelPointArray[0];
        enemyDefense = float.Parse(DataManager.Instance.bossEnemyData[2, 3]) + EnemyLevelPointArray[1];
        enemyMiss = float.Parse(DataManager.Instance.bossEnemyData[2, 4]) + EnemyLevelPointArray[2];
        enemyCritical_per = float.Parse(DataManager.Instance.bossEnemyData[2, 5]) + EnemyLevelPointArray[3];
        enemyMax_hp = float.Parse(DataManager.Instance.bossEnemyData[2, 6]) + EnemyLevelPointArray[4];
        enemyAttackSpeed = float.Parse(DataManager.Instance.bossEnemyData[2, 7]);
        enemyExp = long.Parse(DataManager.Instance.bossEnemyData[2, 8]) + EnemyLevelPointArray[5];
        enemyGold = long.Parse(DataManager.Instance.bossEnemyData[2, 9]) + EnemyLevelPointArray[6];
        // Current HP is set after max HP so that it includes the max-HP bonus.
        enemyCurrent_hp = enemyMax_hp;
        enemyMoveSPeed = 0.8f;
    }
}
