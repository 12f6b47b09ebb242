/*
 * Sets the combat values of the enemy that reads row 22 of DataManager.Instance.bossEnemyData when
 * Unity calls Awake. It first derives a progress-based level bonus and seven flat stat bonuses
 * from either the stage pair or BossReidStage, picked by ModeNumber. It then adds them to the
 * parsed table values and starts the enemy at full HP.
 */
using UnityEngine;

public class BossEnemy_22 : EnemyFSM
{

    void Awake()
    {
        // The base Awake runs first, so any stat field it sets is overwritten by the assignments
        // below.
        base.Awake();
        EnemyLevelPointArray[0] = 0;
        EnemyLevelPointArray[1] = 0;
        EnemyLevelPointArray[2] = 0;
        EnemyLevelPointArray[3] = 0;
        EnemyLevelPointArray[4] = 0;
        EnemyLevelPointArray[5] = 0;
        EnemyLevelPointArray[6] = 0;

        // Mode 0 derives n from the stage pair as (stageFirst - 1) * 5 + stageSecond, so
        // stageFirst 1 with stageSecond 1 gives n = 1.
        if (DataManager.Instance.ModeNumber == 0)
        {
            EnemyLevelPoint = ((DataManager.Instance.stageFirst - 1) * 5 + DataManager.Instance.stageSecond - 1) / 42;
            // n / 43 is nonzero only from n = 43 up, the same point where the level bonus first
            // reaches 1.
            if ((((DataManager.Instance.stageFirst - 1) * 5 + DataManager.Instance.stageSecond) / 43) != 0)
            {
                // Each pass adds one step: 690 attack, 360 defense, 270 miss, 180 critical, 6900
                // HP and 123 each of exp and gold.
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
            // A BossReidStage of 0 gives (0 - 1) / 42 = 0 under C# integer division, so the level
            // bonus does not go negative.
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


        enemyName = DataManager.Instance.bossEnemyData[22, 0];
        enemyLevel = int.Parse(DataManager.Instance.bossEnemyData[22, 1]) + EnemyLevelPoint;
        enemyAttack = float.Parse(DataManager.Instance.bossEnemyData[22, 2]) + EnemyLevelPointArray[0];
        enemyDefense = float.Parse(DataManager.Instance.bossEnemyData[22, 3]) + EnemyLevelPointArray[1];
        enemyMiss = float.Parse(DataManager.Instance.bossEnemyData[22, 4]) + EnemyLevelPointArray[2];
        enemyCritical_per = float.Parse(DataManager.Instance.bossEnemyData[22, 5]) + EnemyLevelPointArray[3];
        // At n = 43 max HP is the table value plus 6899.
        enemyMax_hp = float.Parse(DataManager.Instance.bossEnemyData[22, 6]) + EnemyLevelPointArray[4];
        enemyAttackSpeed = float.Parse(DataManager.Instance.bossEnemyData[22, 7]);
        enemyExp = long.Parse(DataManager.Instance.bossEnemyData[22, 8]) + EnemyLevelPointArray[5];
        enemyGold = long.Parse(DataManager.Instance.bossEnemyData[22, 9]) + EnemyLevelPointArray[6];

        enemyCurrent_hp = enemyMax_hp;

        enemyMoveSPeed = 1.0f;

    }
}
