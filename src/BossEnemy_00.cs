/*
 * Sets up the boss from row 0 of DataManager.Instance.bossEnemyData when it wakes. A stage index
 * gives a level bonus and a block of per-stat bonuses, and these are added to the row's parsed
 * columns. Mode 0 builds the index from stageFirst and stageSecond, mode 1 uses BossReidStage
 * directly, and any other mode leaves the stat bonuses at zero and does not assign EnemyLevelPoint
 * here.
 */
using UnityEngine;

public class BossEnemy_00 : EnemyFSM
{
    void Awake()
    {
        base.Awake();
        // The array must hold at least seven slots. Slots 0 to 4 feed attack, defense, miss,
        // critical and max HP, and slots 5 and 6 feed exp and gold.
        EnemyLevelPointArray[0] = 0;
        EnemyLevelPointArray[1] = 0;
        EnemyLevelPointArray[2] = 0;
        EnemyLevelPointArray[3] = 0;
        EnemyLevelPointArray[4] = 0;
        EnemyLevelPointArray[5] = 0;
        EnemyLevelPointArray[6] = 0;


        if (DataManager.Instance.ModeNumber == 0)
        {
            // The stage index is (stageFirst-1)*5 + stageSecond; for example 9-3 gives 43, and the
            // level bonus is (43-1)/42 = 1.
            EnemyLevelPoint = ((DataManager.Instance.stageFirst - 1) * 5 + DataManager.Instance.stageSecond - 1) / 42;

            // True once the index reaches 43, for non-negative indices. That is the same point
            // where the level bonus first becomes 1; below it every stat bonus stays 0.
            if (((DataManager.Instance.stageFirst - 1) * 5 + DataManager.Instance.stageSecond) / 43 != 0)
            {
                // One block of increments per level of bonus. Index 85 gives (85-1)/42 = 2 passes,
                // so attack gains 1380 before the adjustment below.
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
                // One is taken off each slot once after the loop. A single pass therefore leaves
                // attack +689, max HP +6899, and exp and gold +122.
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
                EnemyLevelPointArray[0] -= 1;
                EnemyLevelPointArray[1] -= 1;
                EnemyLevelPointArray[2] -= 1;
                EnemyLevelPointArray[3] -= 1;
                EnemyLevelPointArray[4] -= 1;
                EnemyLevelPointArray[5] -= 1;
                EnemyLevelPointArray[6] -= 1;
            }
        }

        enemyName = DataManager.Instance.bossEnemyData[0, 0];
        enemyLevel = int.Parse(DataManager.Instance.bossEnemyData[0, 1]) + EnemyLevelPoint;
        enemyAttack = float.Parse(DataManager.Instance.bossEnemyData[0, 2]) + EnemyLevelPointArray[0];
        enemyDefense = float.Parse(DataManager.Instance.bossEnemyData[0, 3]) + EnemyLevelPointArray[1];
        enemyMiss = float.Parse(DataManager.Instance.bossEnemyData[0, 4]) + EnemyLevelPointArray[2];
        enemyCritical_per = float.Parse(DataManager.Instance.bossEnemyData[0, 5]) + EnemyLevelPointArray[3];
        enemyMax_hp = float.Parse(DataManager.Instance.bossEnemyData[0, 6]) + EnemyLevelPointArray[4];
        enemyAttackSpeed = float.Parse(DataManager.Instance.bossEnemyData[0, 7]);
        enemyExp = long.Parse(DataManager.Instance.bossEnemyData[0, 8]) + EnemyLevelPointArray[5];
        enemyGold = long.Parse(DataManager.Instance.bossEnemyData[0, 9]) + EnemyLevelPointArray[6];
        enemyCurrent_hp = enemyMax_hp;
        enemyMoveSPeed = 1;
    }
}
