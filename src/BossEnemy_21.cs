/*
 * Builds the stats of the enemy tied to row 21 of DataManager.Instance.bossEnemyData when it
 * awakes. A progress count is read from the stage numbers in mode 0 or from BossReidStage in mode
 * 1. It becomes a level bonus and a number of steps of fixed stat gains, which are added to the
 * parsed table values before HP is filled.
 */
using UnityEngine;

public class BossEnemy_21 : EnemyFSM
{

    void Awake()
    {
        base.Awake();
        // Cleared before the += loop so a value already in the array cannot add to this enemy's
        // bonus.
        EnemyLevelPointArray[0] = 0;
        EnemyLevelPointArray[1] = 0;
        EnemyLevelPointArray[2] = 0;
        EnemyLevelPointArray[3] = 0;
        EnemyLevelPointArray[4] = 0;
        EnemyLevelPointArray[5] = 0;
        EnemyLevelPointArray[6] = 0;

        if (DataManager.Instance.ModeNumber == 0)
        {
            // Integer division makes the level bonus 0 for n from 1 to 42, 1 for 43 to 84 and 2
            // for 85 to 126.
            EnemyLevelPoint = ((DataManager.Instance.stageFirst - 1) * 5 + DataManager.Instance.stageSecond - 1) / 42;
            if ((((DataManager.Instance.stageFirst - 1) * 5 + DataManager.Instance.stageSecond) / 43) != 0)
            {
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

                // One is taken from each total after the steps, so two steps give defense +719 and
                // gold +245.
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
            // Raid mode uses BossReidStage directly as n; BossReidStage 43 gives one step, the
            // same as stageFirst 9 with stageSecond 3 in mode 0.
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


        // Columns 0 to 9 of row 21 feed name, level, attack, defense, miss, critical, max HP,
        // attack speed, exp and gold; the parse calls throw if a cell is not a number.
        enemyName = DataManager.Instance.bossEnemyData[21, 0];
        enemyLevel = int.Parse(DataManager.Instance.bossEnemyData[21, 1]) + EnemyLevelPoint;
        enemyAttack = float.Parse(DataManager.Instance.bossEnemyData[21, 2]) + EnemyLevelPointArray[0];
        enemyDefense = float.Parse(DataManager.Instance.bossEnemyData[21, 3]) + EnemyLevelPointArray[1];
        enemyMiss = float.Parse(DataManager.Instance.bossEnemyData[21, 4]) + EnemyLevelPointArray[2];
        enemyCritical_per = float.Parse(DataManager.Instance.bossEnemyData[21, 5]) + EnemyLevelPointArray[3];
        enemyMax_hp = float.Parse(DataManager.Instance.bossEnemyData[21, 6]) + EnemyLevelPointArray[4];
        enemyAttackSpeed = float.Parse(DataManager.Instance.bossEnemyData[21, 7]);
        enemyExp = long.Parse(DataManager.Instance.bossEnemyData[21, 8]) + EnemyLevelPointArray[5];
        enemyGold = long.Parse(DataManager.Instance.bossEnemyData[21, 9]) + EnemyLevelPointArray[6];

        enemyCurrent_hp = enemyMax_hp;

        enemyMoveSPeed = 1.0f;

    }
}
