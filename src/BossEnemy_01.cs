/*
 * Builds the boss from row 1 of DataManager.Instance.bossEnemyData, raised by a stage-based bonus.
 * After the base Awake, a stage index sets a level bonus and a block of per-stat bonuses. The
 * index comes from stageFirst and stageSecond in mode 0 or from BossReidStage in mode 1. The ten
 * parsed columns plus those bonuses fill the enemy fields, and with any other mode the stat
 * bonuses stay zero.
 */
using UnityEngine;

public class BossEnemy_01 : EnemyFSM
{
    void Awake()
    {
        base.Awake();
        EnemyLevelPointArray[0] = 0;
        EnemyLevelPointArray[1] = 0;
        EnemyLevelPointArray[2] = 0;
        EnemyLevelPointArray[3] = 0;
        EnemyLevelPointArray[4] = 0;
        EnemyLevelPointArray[5] = 0;
        EnemyLevelPointArray[6] = 0;


        if (DataManager.Instance.ModeNumber == 0)
        {
            // Stage index (stageFirst-1)*5 + stageSecond; 43 and above gives a level bonus of
            // (index-1)/42.
            EnemyLevelPoint = ((DataManager.Instance.stageFirst - 1) * 5 + DataManager.Instance.stageSecond - 1) / 42;

            // Index 43 is where (index-1)/42 first reaches 1, so the block below runs only when
            // there is a level bonus.
            if (((DataManager.Instance.stageFirst - 1) * 5 + DataManager.Instance.stageSecond) / 43 != 0)
            {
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
                // The trailing -1 leaves each bonus one under a whole number of blocks. Index 100
                // gives (100-1)/42 = 2 passes and an attack bonus of 1379.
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

            // In mode 1 the raid stage is itself the index, so stage 50 gives one pass and stage
            // 42 gives none.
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

        enemyName = DataManager.Instance.bossEnemyData[1, 0];
        // Parsing throws FormatException on text that is not a number, and float.Parse reads
        // decimals using the current culture's separator.
        enemyLevel = int.Parse(DataManager.Instance.bossEnemyData[1, 1]) + EnemyLevelPoint;
        enemyAttack = float.Parse(DataManager.Instance.bossEnemyData[1, 2]) + EnemyLevelPointArray[0];
        enemyDefense = float.Parse(DataManager.Instance.bossEnemyData[1, 3]) + EnemyLevelPointArray[1];
        enemyMiss = float.Parse(DataManager.Instance.bossEnemyData[1, 4]) + EnemyLevelPointArray[2];
        enemyCritical_per = float.Parse(DataManager.Instance.bossEnemyData[1, 5]) + EnemyLevelPointArray[3];
        enemyMax_hp = float.Parse(DataManager.Instance.bossEnemyData[1, 6]) + EnemyLevelPointArray[4];
        // Attack speed takes the table value with no stage bonus.
        enemyAttackSpeed = float.Parse(DataManager.Instance.bossEnemyData[1, 7]);
        enemyExp = long.Parse(DataManager.Instance.bossEnemyData[1, 8]) + EnemyLevelPointArray[5];
        enemyGold = long.Parse(DataManager.Instance.bossEnemyData[1, 9]) + EnemyLevelPointArray[6];
        enemyCurrent_hp = enemyMax_hp;
        enemyMoveSPeed = 1;
    }
}
