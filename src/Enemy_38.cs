/*
 * Builds one enemy's stats on Awake: after the base setup it reads row 38 of
 * DataManager.Instance.enemyData and adds a bonus that grows each time the stage index (stageFirst
 * - 1) * 5 + stageSecond passes another 42 stages.
 */
using UnityEngine;

public class Enemy_38 : EnemyFSM
{

    void Awake()
    {
        base.Awake();
        //적들에 대한 레벨,레벨에 의한 공격력,방어력,스피드,체력 증가량..
        EnemyLevelPointArray[0] = 0;
        EnemyLevelPointArray[1] = 0;
        EnemyLevelPointArray[2] = 0;
        EnemyLevelPointArray[3] = 0;
        EnemyLevelPointArray[4] = 0;
        EnemyLevelPointArray[5] = 0;
        EnemyLevelPointArray[6] = 0;

        // The bonus starts at index 43: stageFirst 9 and stageSecond 3 give 8 * 5 + 3 = 43, and 43
        // / 43 = 1. Below 43 every slot stays 0.
        if ((((DataManager.Instance.stageFirst - 1) * 5 + DataManager.Instance.stageSecond) / 43) != 0)
        {
            // Runs (index - 1) / 42 times, so index 43 gives one pass and index 85 gives two.
            for (int i = 0; i < (((DataManager.Instance.stageFirst - 1) * 5 + DataManager.Instance.stageSecond - 1) / 42); i++)
            {
                EnemyLevelPointArray[0] += 230;
                EnemyLevelPointArray[1] += 120;
                EnemyLevelPointArray[2] += 90;
                EnemyLevelPointArray[3] += 60;
                EnemyLevelPointArray[4] += 2300;
                EnemyLevelPointArray[5] += 41;
                EnemyLevelPointArray[6] += 41;
            }
            // One point comes off each slot once, after all passes. A single pass leaves critical
            // at +59 and max hp at +2299.
            EnemyLevelPointArray[0] -= 1;
            EnemyLevelPointArray[1] -= 1;
            EnemyLevelPointArray[2] -= 1;
            EnemyLevelPointArray[3] -= 1;
            EnemyLevelPointArray[4] -= 1;
            EnemyLevelPointArray[5] -= 1;
            EnemyLevelPointArray[6] -= 1;
        }


        enemyName = DataManager.Instance.enemyData[38, 0];
        // Uses the same step count as the loop, so the table level gains nothing up to index 42.
        enemyLevel = (int.Parse(DataManager.Instance.enemyData[38, 1])) + (((DataManager.Instance.stageFirst - 1) * 5 + DataManager.Instance.stageSecond - 1) / 42);
        enemyAttack = float.Parse(DataManager.Instance.enemyData[38, 2]) + EnemyLevelPointArray[0];
        enemyDefense = float.Parse(DataManager.Instance.enemyData[38, 3]) + EnemyLevelPointArray[1];
        enemyMiss = float.Parse(DataManager.Instance.enemyData[38, 4]) + EnemyLevelPointArray[2];
        enemyCritical_per = float.Parse(DataManager.Instance.enemyData[38, 5]) + EnemyLevelPointArray[3];
        enemyMax_hp = float.Parse(DataManager.Instance.enemyData[38, 6]) + EnemyLevelPointArray[4];
        // Attack speed is the only stat that gets no stage bonus.
        enemyAttackSpeed = float.Parse(DataManager.Instance.enemyData[38, 7]);
        enemyExp = long.Parse(DataManager.Instance.enemyData[38, 8]) + EnemyLevelPointArray[5];
        enemyGold = long.Parse(DataManager.Instance.enemyData[38, 9]) + EnemyLevelPointArray[6];
        // Set after max hp so the enemy spawns at full, boosted health.
        enemyCurrent_hp = enemyMax_hp;
        enemyMoveSPeed = 1.0f;
    }
}
