/*
 * Loads the enemy in row 25 of DataManager.Instance.bossEnemyData on Awake and raises its level
 * and stats with progress. The method clears the bonus array and fills it from a progress count
 * chosen by ModeNumber. It then adds each bonus slot to its matching parsed column and sets
 * current HP to the resulting maximum.
 */
using UnityEngine;

public class BossEnemy_25 : EnemyFSM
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

        // Stage progress counts five stages per stageFirst, so stageFirst 18 with stageSecond 1
        // gives n = 86 and level bonus 2.
        if (DataManager.Instance.ModeNumber == 0)
        {
            EnemyLevelPoint = ((DataManager.Instance.stageFirst - 1) * 5 + DataManager.Instance.stageSecond - 1) / 42;
            if ((((DataManager.Instance.stageFirst - 1) * 5 + DataManager.Instance.stageSecond) / 43) != 0)
            {
                // The step count equals the level bonus, so level and stats rise together; at n =
                // 86 the loop runs twice.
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
                // Subtracting one here, after the steps, means one step gives attack +689 rather
                // than +690.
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
            // Raid mode skips the stage math and uses BossReidStage as n with the same 42 and 43
            // divisors.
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


        // The name is taken straight from column 0; the other columns go through parse calls that
        // throw on non-numeric text.
        enemyName = DataManager.Instance.bossEnemyData[25, 0];
        enemyLevel = int.Parse(DataManager.Instance.bossEnemyData[25, 1]) + EnemyLevelPoint;
        enemyAttack = float.Parse(DataManager.Instance.bossEnemyData[25, 2]) + EnemyLevelPointArray[0];
        enemyDefense = float.Parse(DataManager.Instance.bossEnemyData[25, 3]) + EnemyLevelPointArray[1];
        enemyMiss = float.Parse(DataManager.Instance.bossEnemyData[25, 4]) + EnemyLevelPointArray[2];
        enemyCritical_per = float.Parse(DataManager.Instance.bossEnemyData[25, 5]) + EnemyLevelPointArray[3];
        enemyMax_hp = float.Parse(DataManager.Instance.bossEnemyData[25, 6]) + EnemyLevelPointArray[4];
        // Column 7 sets attack speed without any progress bonus.
        enemyAttackSpeed = float.Parse(DataManager.Instance.bossEnemyData[25, 7]);
        enemyExp = long.Parse(DataManager.Instance.bossEnemyData[25, 8]) + EnemyLevelPointArray[5];
        enemyGold = long.Parse(DataManager.Instance.bossEnemyData[25, 9]) + EnemyLevelPointArray[6];

        // Set after max HP so the enemy begins at full health, including the HP bonus.
        enemyCurrent_hp = enemyMax_hp;

        enemyMoveSPeed = 1.0f;

    }
}
