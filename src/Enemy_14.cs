/*
 * Sets this enemy's stats on Awake from row 14 of DataManager.Instance.enemyData, plus a stepped
 * bonus derived from the stage index (stageFirst - 1) * 5 + stageSecond.
 */
using UnityEngine;

public class Enemy_14 : EnemyFSM {

	private void Awake () {
		base.Awake();
		// Cleared first because the loop below builds the bonus with +=, so the result depends
		// only on the current stage.
		for (int a = 0; a <= 6; a++) {
			EnemyLevelPointArray [a] = 0;
		}
		if (((DataManager.Instance.stageFirst - 1) * 5 + DataManager.Instance.stageSecond)/43 != 0) {
			// Index 85 (stageFirst 17, stageSecond 5), for example, runs (85 - 1) / 42 = 2 passes,
			// taking max HP to 4600 and then 4599 after the decrement.
			for (int a = 0; a < ((DataManager.Instance.stageFirst - 1) * 5 + DataManager.Instance.stageSecond-1)/42; a++) {
				EnemyLevelPointArray [0] += 230;
				EnemyLevelPointArray [1] += 120;
				EnemyLevelPointArray [2] += 90;
				EnemyLevelPointArray [3] += 60;
				EnemyLevelPointArray [4] += 2300;
				EnemyLevelPointArray [5] += 41;
				EnemyLevelPointArray [6] += 41;
			}
			for (int a = 0; a <= 6; a++) {
				EnemyLevelPointArray [a]--;
			}
		}

		enemyName = DataManager.Instance.enemyData [14, 0];
		enemyLevel = int.Parse(DataManager.Instance.enemyData [14, 1]) + ((DataManager.Instance.stageFirst - 1) * 5 + DataManager.Instance.stageSecond-1)/42;
		enemyAttack = float.Parse(DataManager.Instance.enemyData [14, 2]) + EnemyLevelPointArray[0];
		enemyDefense = float.Parse(DataManager.Instance.enemyData [14, 3]) + EnemyLevelPointArray[1];
		enemyMiss = float.Parse(DataManager.Instance.enemyData [14, 4])+ EnemyLevelPointArray[2];
		enemyCritical_per = float.Parse(DataManager.Instance.enemyData [14, 5])+ EnemyLevelPointArray[3];
		enemyMax_hp = float.Parse(DataManager.Instance.enemyData [14, 6])+ EnemyLevelPointArray[4];
		enemyAttackSpeed = float.Parse(DataManager.Instance.enemyData [14, 7]);
		// Parse calls throw if a table cell is not numeric text.
		enemyExp = long.Parse(DataManager.Instance.enemyData [14, 8])+ EnemyLevelPointArray[5];
		enemyGold = long.Parse(DataManager.Instance.enemyData [14, 9])+ EnemyLevelPointArray[6];
		enemyCurrent_hp = enemyMax_hp;
		enemyMoveSPeed = 1;

	}
}
