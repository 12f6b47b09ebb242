/*
 * Reads row 29's neighbour, row 30 of DataManager.Instance.bossEnemyData, into this boss's stats
 * during Awake, after the EnemyFSM setup. The stage reached sets a number of 42-stage blocks, and
 * each block adds a fixed amount to seven bonus slots that are then added to the parsed columns.
 * ModeNumber decides whether stageFirst with stageSecond or BossReidStage is the stage source.
 */
using UnityEngine;

public class BossEnemy_30 : EnemyFSM
{


    void Awake()
    {
        // Base setup comes first; the fields written below replace whatever it put there.
        base.Awake();
        // Reset matters because the loops only add, and modes other than 0 and 1 keep these zeros.
        EnemyLevelPointArray[0] = 0;
        EnemyLevelPointArray[1] = 0;
        EnemyLevelPointArray[2] = 0;
        EnemyLevelPointArray[3] = 0;
        EnemyLevelPointArray[4] = 0;
        EnemyLevelPointArray[5] = 0;
        EnemyLevelPointArray[6] = 0;


        if (DataManager.Instance.ModeNumber == 0)
        {
            // At stage 1-1 the index is 0, so the level bonus is 0.
            EnemyLevelPoint = ((DataManager.Instance.stageFirst - 1) * 5 + DataManager.Instance.stageSecond - 1) / 42;
            // Stage 1-1 gives 1/43 = 0, so the block is skipped and all slots stay zero.
            if (((DataManager.Instance.stageFirst - 1) * 5 + DataManager.Instance.stageSecond) / 43 != 0)
            {
                // Stage 17-3 has index 82, one block, one pass.
                for (int i = 0; i < ((DataManager.Instance.stageFirst - 1) * 5 + DataManager.Instance.stageSecond - 1) / 42; ++i)
                {
                    EnemyLevelPointArray[0] += 690;
                    EnemyLevelPointArray[1] += 360;
                    EnemyLevelPointArray[2] += 270;
                    EnemyLevelPointArray[3] += 180;
                    EnemyLevelPointArray[4] += 6900;
                    EnemyLevelPointArray[5] += 123;
                    EnemyLevelPointArray[6] += 123;

                }
                // After one pass exp and gold bonuses are each 123-1 = 122.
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
            // BossReidStage 42 gives 41/42 = 0, so no level bonus.
            EnemyLevelPoint = (DataManager.Instance.BossReidStage - 1) / 42;
            // BossReidStage 42 gives 42/43 = 0, so its bonuses stay zero too.
            if (DataManager.Instance.BossReidStage / 43 != 0)
            {
                for (int i = 0; i < ((DataManager.Instance.BossReidStage - 1) / 42); ++i)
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

        // Row 30 columns run name, level, attack, defense, miss, critical, max HP, attack speed,
        // exp, gold; a cell that is not a number makes Parse throw.
        enemyName = DataManager.Instance.bossEnemyData[30, 0];
        enemyLevel = int.Parse(DataManager.Instance.bossEnemyData[30, 1]) + EnemyLevelPoint;
        enemyAttack = float.Parse(DataManager.Instance.bossEnemyData[30, 2]) + EnemyLevelPointArray[0];
        enemyDefense = float.Parse(DataManager.Instance.bossEnemyData[30, 3]) + EnemyLevelPointArray[1];
        enemyMiss = float.Parse(DataManager.Instance.bossEnemyData[30, 4]) + EnemyLevelPointArray[2];
        enemyCritical_per = float.Parse(DataManager.Instance.bossEnemyData[30, 5]) + EnemyLevelPointArray[3];
        enemyMax_hp = float.Parse(DataManager.Instance.bossEnemyData[30, 6]) + EnemyLevelPointArray[4];
        // No bonus here, unlike the stats around it.
        enemyAttackSpeed = float.Parse(DataManager.Instance.bossEnemyData[30, 7]);
        enemyExp = long.Parse(DataManager.Instance.bossEnemyData[30, 8]) + EnemyLevelPointArray[5];
        enemyGold = long.Parse(DataManager.Instance.bossEnemyData[30, 9]) + EnemyLevelPointArray[6];

        // Follows max HP so current HP starts equal to the boosted maximum.
        enemyCurrent_hp = enemyMax_hp;
        // Move speed is fixed and ignores both table and bonus.
        enemyMoveSPeed = 1f;


    }
}
