/*
 * Sets this enemy's stats on Awake from row 21 of DataManager.Instance.enemyData, plus a bonus
 * that grows once every 42 stage indices, counted as (stageFirst - 1) * 5 + stageSecond. The bonus
 * is zeroed, built up in a loop, reduced by one, and then added to each parsed table value.
 */
using UnityEngine;

public class Enemy_21 : EnemyFSM {

	// Use this for initialization
	private void Awake () {
        base.Awake();
        // Zero each slot first so the += loop gives a result that depends only on the stage.
        EnemyLevelPointArray[0] = 0;
        EnemyLevelPointArray[1] = 0;
        EnemyLevelPointArray[2] = 0;
        EnemyLevelPointArray[3] = 0;
        EnemyLevelPointArray[4] = 0;
        EnemyLevelPointArray[5] = 0;
        EnemyLevelPointArray[6] = 0;
		// Holds only from index 43 on, so the decrement below never turns a zero bonus into -1.
		if (((DataManager.Instance.stageFirst - 1) * 5 + DataManager.Instance.stageSecond) / 43 != 0) {
			for (int a = 0; a < ((DataManager.Instance.stageFirst - 1) * 5 + DataManager.Instance.stageSecond-1)/42; a++) {
				// Each pass adds one fixed step per stat, with max HP growing fastest at 2300.
				EnemyLevelPointArray [0] += 230;
				EnemyLevelPointArray [1] += 120;
				EnemyLevelPointArray [2] += 90;
				EnemyLevelPointArray [3] += 60;
				EnemyLevelPointArray [4] += 2300;
				EnemyLevelPointArray [5] += 41;
				EnemyLevelPointArray [6] += 41;
			}
            // One pass leaves defense at +119 and miss at +89.
            EnemyLevelPointArray[0]--;
            EnemyLevelPointArray[1]--;
            EnemyLevelPointArray[2]--;
            EnemyLevelPointArray[3]--;
            EnemyLevelPointArray[4]--;
            EnemyLevelPointArray[5]--;
            EnemyLevelPointArray[6]--;
        }

		enemyName = DataManager.Instance.enemyData [21, 0];
		// Raises the level by the same pass count: 0 through index 42, 1 from index 43 to 84.
		enemyLevel = int.Parse(DataManager.Instance.enemyData [21, 1]) + ((DataManager.Instance.stageFirst - 1) * 5 + DataManager.Instance.stageSecond-1)/42;
		enemyAttack = float.Parse(DataManager.Instance.enemyData [21, 2]) + EnemyLevelPointArray[0];
		enemyDefense = float.Parse(DataManager.Instance.enemyData [21, 3]) + EnemyLevelPointArray[1];
		enemyMiss = float.Parse(DataManager.Instance.enemyData [21, 4])+ EnemyLevelPointArray[2];
		enemyCritical_per = float.Parse(DataManager.Instance.enemyData [21, 5])+ EnemyLevelPointArray[3];
		enemyMax_hp = float.Parse(DataManager.Instance.enemyData [21, 6])+ EnemyLevelPointArray[4];
		enemyAttackSpeed = float.Parse(DataManager.Instance.enemyData [21, 7]);
		enemyExp = long.Parse(DataManager.Instance.enemyData [21, 8])+ EnemyLevelPointArray[5];
		enemyGold = long.Parse(DataManager.Instance.enemyData [21, 9])+ EnemyLevelPointArray[6];
		// Current HP is set to the boosted maximum so the enemy starts full.
		enemyCurrent_hp = enemyMax_hp;
		enemyMoveSPeed = 1;

	}
}
