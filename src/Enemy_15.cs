/*
 * Builds this enemy's stats on Awake from row 15 of DataManager.Instance.enemyData, with a bonus
 * added per 42 stage indices counted as (stageFirst - 1) * 5 + stageSecond.
 */
using UnityEngine;

public class Enemy_15 : EnemyFSM {

	private void Awake () {
		base.Awake();
		for (int a = 0; a <= 6; a++) {
			EnemyLevelPointArray [a] = 0;
		}
		// Below index 43 the array stays zero, so the row 15 values are used unchanged.
		if (((DataManager.Instance.stageFirst - 1) * 5 + DataManager.Instance.stageSecond)/43 != 0) {
			for (int a = 0; a < ((DataManager.Instance.stageFirst - 1) * 5 + DataManager.Instance.stageSecond-1)/42; a++) {
				EnemyLevelPointArray [0] += 230;
				EnemyLevelPointArray [1] += 120;
				EnemyLevelPointArray [2] += 90;
				EnemyLevelPointArray [3] += 60;
				EnemyLevelPointArray [4] += 2300;
				EnemyLevelPointArray [5] += 41;
				EnemyLevelPointArray [6] += 41;
			}
			// Each bonus ends one below its multiple: one pass leaves exp and gold at +40, not
			// +41.
			for (int a = 0; a <= 6; a++) {
				EnemyLevelPointArray [a]--;
			}
		}

		enemyName = DataManager.Instance.enemyData [15, 0];
		enemyLevel = int.Parse(DataManager.Instance.enemyData [15, 1]) + ((DataManager.Instance.stageFirst - 1) * 5 + DataManager.Instance.stageSecond-1)/42;
		enemyAttack = float.Parse(DataManager.Instance.enemyData [15, 2]) + EnemyLevelPointArray[0];
		enemyDefense = float.Parse(DataManager.Instance.enemyData [15, 3]) + EnemyLevelPointArray[1];
		enemyMiss = float.Parse(DataManager.Instance.enemyData [15, 4])+ EnemyLevelPointArray[2];
		enemyCritical_per = float.Parse(DataManager.Instance.enemyData [15, 5])+ EnemyLevelPointArray[3];
		enemyMax_hp = float.Parse(DataManager.Instance.enemyData [15, 6])+ EnemyLevelPointArray[4];
		enemyAttackSpeed = float.Parse(DataManager.Instance.enemyData [15, 7]);
		enemyExp = long.Parse(DataManager.Instance.enemyData [15, 8])+ EnemyLevelPointArray[5];
		enemyGold = long.Parse(DataManager.Instance.enemyData [15, 9])+ EnemyLevelPointArray[6];
		// Current HP copies the boosted maximum. Move speed is fixed at 1 rather than read from
		// the table.
		enemyCurrent_hp = enemyMax_hp;
		enemyMoveSPeed = 1;

	}
}
