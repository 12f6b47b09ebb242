/*
 * Assigns on Awake the level and stats of the enemy kept in row 27 of
 * DataManager.Instance.bossEnemyData. A progress count from the stage pair (mode 0) or
 * BossReidStage (mode 1) sets how many levels and stat steps are added. The seven step totals live
 * in EnemyLevelPointArray and are summed onto the matching parsed columns.
 */
using UnityEngine;

public class BossEnemy_27 : EnemyFSM
{

    void Awake()
    {
        base.Awake();
        // Cleared first because the steps accumulate with +=; below n = 43 these zeros are the
        // final bonuses.
        EnemyLevelPointArray[0] = 0;
        EnemyLevelPointArray[1] = 0;
        EnemyLevelPointArray[2] = 0;
        EnemyLevelPointArray[3] = 0;
        EnemyLevelPointArray[4] = 0;
        EnemyLevelPointArray[5] = 0;
        EnemyLevelPointArray[6] = 0;

        // With ModeNumber outside 0 and 1, no bonus is computed and EnemyLevelPoint is not written
        // here.
        if (DataManager.Instance.ModeNumber == 0)
        {
            // At n = 128 the level bonus is 127 / 42 = 3.
            EnemyLevelPoint = ((DataManager.Instance.stageFirst - 1) * 5 + DataManager.Instance.stageSecond - 1) / 42;
            if ((((DataManager.Instance.stageFirst - 1) * 5 + DataManager.Instance.stageSecond) / 43) != 0)
            {
                // Runs once per level of bonus; at n = 128 three steps give gold +368 after the
                // -1.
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
            // Raid mode applies the same rule to BossReidStage: 42 gives level bonus 0, 43 gives
            // 1.
            EnemyLevelPoint = (DataManager.Instance.BossReidStage - 1) / 42;
            if ((DataManager.Instance.BossReidStage / 43) != 0)
            {
                for (int i = 0; i < (DataManager.Instance.BossReidStage-1) / 42; i++)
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


        enemyName = DataManager.Instance.bossEnemyData[27, 0];
        enemyLevel = int.Parse(DataManager.Instance.bossEnemyData[27, 1]) + EnemyLevelPoint;
        // Attack is the column 2 value plus slot 0, for example +689 after one step.
        enemyAttack = float.Parse(DataManager.Instance.bossEnemyData[27, 2]) + EnemyLevelPointArray[0];
        enemyDefense = float.Parse(DataManager.Instance.bossEnemyData[27, 3]) + EnemyLevelPointArray[1];
        enemyMiss = float.Parse(DataManager.Instance.bossEnemyData[27, 4]) + EnemyLevelPointArray[2];
        enemyCritical_per = float.Parse(DataManager.Instance.bossEnemyData[27, 5]) + EnemyLevelPointArray[3];
        enemyMax_hp = float.Parse(DataManager.Instance.bossEnemyData[27, 6]) + EnemyLevelPointArray[4];
        // Attack speed comes only from column 7 and never scales with progress.
        enemyAttackSpeed = float.Parse(DataManager.Instance.bossEnemyData[27, 7]);
        enemyExp = long.Parse(DataManager.Instance.bossEnemyData[27, 8]) + EnemyLevelPointArray[5];
        enemyGold = long.Parse(DataManager.Instance.bossEnemyData[27, 9]) + EnemyLevelPointArray[6];

        // Filled to max only after the HP bonus is in.
        enemyCurrent_hp = enemyMax_hp;

        enemyMoveSPeed = 1.0f;

    }
}
