/*
 * Builds the second tower enemy from row 1 of topEnemyData, using the same floor-based level bonus
 * as the first enemy. In modes other than 2 and 3, EnemyLevelPoint is not assigned here. The level
 * multiplies attack, defense, miss, critical chance, max HP, exp and gold, while attack speed
 * keeps its raw table value.
 */
using UnityEngine;

public class TopEnemy_01 : EnemyFSM
{

    void Awake()
    {
        base.Awake();
        if (DataManager.Instance.ModeNumber == 2)
        {
            EnemyLevelPoint = 0;
            // For example, floor 40 runs (40 − 1) / 18 = 2 multiplications, giving 7 × 7 − 1 = 48
            // bonus levels, while floor 18 fails the / 19 test and gets 0.
            if (DataManager.Instance.PortionTopStage / 19 != 0)
            {
                EnemyLevelPoint = 1;
                for (int i = 0; i < (DataManager.Instance.PortionTopStage - 1) / 18; i++)
                {
                    EnemyLevelPoint = EnemyLevelPoint * 7;
                }
                EnemyLevelPoint--;
            }
        }
        if (DataManager.Instance.ModeNumber == 3)
        {
            EnemyLevelPoint = 0;
            if (DataManager.Instance.JangbiTopStage / 19 != 0)
            {
                EnemyLevelPoint = 1;
                for (int i = 0; i < (DataManager.Instance.JangbiTopStage - 1) / 18; i++)
                {
                    EnemyLevelPoint = EnemyLevelPoint * 7;
                }
                EnemyLevelPoint--;
            }
        }
        enemyName = DataManager.Instance.topEnemyData[1, 0];
        enemyLevel = int.Parse(DataManager.Instance.topEnemyData[1, 1]) + EnemyLevelPoint;
        enemyAttack = float.Parse(DataManager.Instance.topEnemyData[1, 2]) * enemyLevel;
        enemyDefense = float.Parse(DataManager.Instance.topEnemyData[1, 3]) * enemyLevel;
        enemyMiss = float.Parse(DataManager.Instance.topEnemyData[1, 4]) * enemyLevel;
        enemyCritical_per = float.Parse(DataManager.Instance.topEnemyData[1, 5]) * enemyLevel;
        enemyMax_hp = float.Parse(DataManager.Instance.topEnemyData[1, 6]) * enemyLevel;
        enemyAttackSpeed = float.Parse(DataManager.Instance.topEnemyData[1, 7]);
        enemyExp = long.Parse(DataManager.Instance.topEnemyData[1, 8]) * enemyLevel;
        enemyGold = long.Parse(DataManager.Instance.topEnemyData[1, 9]) * enemyLevel;

        // The enemy starts at full health, and its move speed is set only after the stats are
        // filled in.
        enemyCurrent_hp = enemyMax_hp;
        enemyMoveSPeed = 1f;
    }
}
