/*
 * Fills in an enemy's stats on Awake from row 20 of DataManager.Instance.bossEnemyData, plus a
 * bonus that grows with progress. The progress count n comes from stageFirst and stageSecond in
 * mode 0, or from BossReidStage in mode 1. Each 42 counts of n past the first add one level and
 * one step of flat stat increases, and these are added to the table values.
 */
using UnityEngine;

public class BossEnemy_20 : EnemyFSM
{

    void Awake()
    {
        base.Awake();
        // The loop below adds with +=, so all seven slots are cleared first; the array needs at
        // least seven entries or writing index 6 throws.
        EnemyLevelPointArray[0] = 0;
        EnemyLevelPointArray[1] = 0;
        EnemyLevelPointArray[2] = 0;
        EnemyLevelPointArray[3] = 0;
        EnemyLevelPointArray[4] = 0;
        EnemyLevelPointArray[5] = 0;
        EnemyLevelPointArray[6] = 0;

        // If ModeNumber is neither 0 nor 1, no branch runs: the stat bonuses stay zero and
        // EnemyLevelPoint keeps whatever value it already had.
        if (DataManager.Instance.ModeNumber == 0)
        {
            // n counts five stages per stageFirst, so stageFirst 9 and stageSecond 3 give n = 43
            // and a level bonus of 1.
            EnemyLevelPoint = ((DataManager.Instance.stageFirst - 1) * 5 + DataManager.Instance.stageSecond - 1) / 42;
            if ((((DataManager.Instance.stageFirst - 1) * 5 + DataManager.Instance.stageSecond) / 43) != 0)
            {
                // Steps use (n - 1) / 42, as the level does, so n = 85 gives level +2 and two steps.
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
                // The -1 sits inside the if, so for n below 43 every bonus stays exactly 0; at n =
                // 43 the attack bonus is 690 - 1 = 689.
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


        enemyName = DataManager.Instance.bossEnemyData[20, 0];
        enemyLevel = int.Parse(DataManager.Instance.bossEnemyData[20, 1]) + EnemyLevelPoint;
        enemyAttack = float.Parse(DataManager.Instance.bossEnemyData[20, 2]) + EnemyLevelPointArray[0];
        enemyDefense = float.Parse(DataManager.Instance.bossEnemyData[20, 3]) + EnemyLevelPointArray[1];
        enemyMiss = float.Parse(DataManager.Instance.bossEnemyData[20, 4]) + EnemyLevelPointArray[2];
        enemyCritical_per = float.Parse(DataManager.Instance.bossEnemyData[20, 5]) + EnemyLevelPointArray[3];
        enemyMax_hp = float.Parse(DataManager.Instance.bossEnemyData[20, 6]) + EnemyLevelPointArray[4];
        // Attack speed is the only parsed stat with no bonus added.
        enemyAttackSpeed = float.Parse(DataManager.Instance.bossEnemyData[20, 7]);
        enemyExp = long.Parse(DataManager.Instance.bossEnemyData[20, 8]) + EnemyLevelPointArray[5];
        enemyGold = long.Parse(DataManager.Instance.bossEnemyData[20, 9]) + EnemyLevelPointArray[6];

        // Current HP starts full, after the HP bonus has been added to max HP.
        enemyCurrent_hp = enemyMax_hp;

        enemyMoveSPeed = 1.0f;

    }
}
