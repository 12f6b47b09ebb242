/*
 * Prepares the enemy drawn from row 26 of DataManager.Instance.bossEnemyData when Unity calls
 * Awake. It turns stage progress into a level bonus and a count of stat steps, using the stage
 * pair in mode 0 or BossReidStage in mode 1. The stat bonuses are stored in EnemyLevelPointArray
 * and added to the values parsed from the row.
 */
using UnityEngine;

public class BossEnemy_26 : EnemyFSM
{

    void Awake()
    {
        // Base setup runs before this class touches EnemyLevelPointArray, which must already hold
        // at least seven slots.
        base.Awake();
        // Reset before summing; without it, values present before Awake would add to the bonus.
        EnemyLevelPointArray[0] = 0;
        EnemyLevelPointArray[1] = 0;
        EnemyLevelPointArray[2] = 0;
        EnemyLevelPointArray[3] = 0;
        EnemyLevelPointArray[4] = 0;
        EnemyLevelPointArray[5] = 0;
        EnemyLevelPointArray[6] = 0;

        if (DataManager.Instance.ModeNumber == 0)
        {
            // stageFirst 5 with stageSecond 5 gives n = 25 and level bonus 24 / 42 = 0.
            EnemyLevelPoint = ((DataManager.Instance.stageFirst - 1) * 5 + DataManager.Instance.stageSecond - 1) / 42;
            // The level bonus and this test both turn on at n = 43.
            if ((((DataManager.Instance.stageFirst - 1) * 5 + DataManager.Instance.stageSecond) / 43) != 0)
            {
                for (int i = 0; i < (((DataManager.Instance.stageFirst - 1) * 5 + DataManager.Instance.stageSecond)-1) / 42; i++)
                {
                    // One step is 690 attack, 360 defense, 270 miss, 180 critical, 6900 max HP,
                    // 123 exp and 123 gold.
                    EnemyLevelPointArray[0] += 690;
                    EnemyLevelPointArray[1] += 360;
                    EnemyLevelPointArray[2] += 270;
                    EnemyLevelPointArray[3] += 180;
                    EnemyLevelPointArray[4] += 6900;
                    EnemyLevelPointArray[5] += 123;
                    EnemyLevelPointArray[6] += 123;
                }
                // This single -1 per slot makes one step add 689 attack and 359 defense.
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
            // BossReidStage below 43 leaves every stat bonus at 0.
            if ((DataManager.Instance.BossReidStage / 43) != 0)
            {
                // Raid mode uses the same divisors. BossReidStage 85 gives level +2 and HP +13799.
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


        enemyName = DataManager.Instance.bossEnemyData[26, 0];
        enemyLevel = int.Parse(DataManager.Instance.bossEnemyData[26, 1]) + EnemyLevelPoint;
        enemyAttack = float.Parse(DataManager.Instance.bossEnemyData[26, 2]) + EnemyLevelPointArray[0];
        enemyDefense = float.Parse(DataManager.Instance.bossEnemyData[26, 3]) + EnemyLevelPointArray[1];
        enemyMiss = float.Parse(DataManager.Instance.bossEnemyData[26, 4]) + EnemyLevelPointArray[2];
        enemyCritical_per = float.Parse(DataManager.Instance.bossEnemyData[26, 5]) + EnemyLevelPointArray[3];
        // Max HP takes slot 4 of the bonus array; enemyCurrent_hp is later set from it.
        enemyMax_hp = float.Parse(DataManager.Instance.bossEnemyData[26, 6]) + EnemyLevelPointArray[4];
        enemyAttackSpeed = float.Parse(DataManager.Instance.bossEnemyData[26, 7]);
        // Exp and gold are parsed as long and take slots 5 and 6.
        enemyExp = long.Parse(DataManager.Instance.bossEnemyData[26, 8]) + EnemyLevelPointArray[5];
        enemyGold = long.Parse(DataManager.Instance.bossEnemyData[26, 9]) + EnemyLevelPointArray[6];

        enemyCurrent_hp = enemyMax_hp;

        enemyMoveSPeed = 1.0f;

    }
}
