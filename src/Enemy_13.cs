/*
 * Sets this enemy's stats on Awake from row 13 of DataManager.Instance.enemyData. To the table
 * values it adds a stage bonus that grows once every 42 steps of the stage index (stageFirst - 1)
 * * 5 + stageSecond.
 */
using UnityEngine;

public class Enemy_13 : EnemyFSM {

    // Use this for initialization
	private void Awake () {
		base.Awake();

		for (int a = 0; a <= 6; a++) {
			EnemyLevelPointArray [a] = 0;
		}
		// Only stage indices of 43 or more get a bonus. Index 43 (stageFirst 9, stageSecond 3)
		// gives one pass, so attack gains 230 - 1 = 229 and max HP gains 2300 - 1 = 2299.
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
			for (int a = 0; a <= 6; a++) {
				EnemyLevelPointArray [a]--;
			}
		}

		enemyName = DataManager.Instance.enemyData [13, 0];
		// Level rises by one per 42 stage indices: index 42 adds 0 and index 43 adds 1.
		enemyLevel = int.Parse(DataManager.Instance.enemyData [13, 1]) + ((DataManager.Instance.stageFirst - 1) * 5 + DataManager.Instance.stageSecond-1)/42;
		enemyAttack = float.Parse(DataManager.Instance.enemyData [13, 2]) + EnemyLevelPointArray[0];
		enemyDefense = float.Parse(DataManager.Instance.enemyData [13, 3]) + EnemyLevelPointArray[1];
		enemyMiss = float.Parse(DataManager.Instance.enemyData [13, 4])+ EnemyLevelPointArray[2];
		enemyCritical_per = float.Parse(DataManager.Instance.enemyData [13, 5])+ EnemyLevelPointArray[3];
		enemyMax_hp = float.Parse(DataManager.Instance.enemyData [13, 6])+ EnemyLevelPointArray[4];
		enemyAttackSpeed = float.Parse(DataManager.Instance.enemyData [13, 7]);
		enemyExp = long.Parse(DataManager.Instance.enemyData [13, 8])+ EnemyLevelPointArray[5];
		enemyGold = long.Parse(DataManager.Instance.enemyData [13, 9])+ EnemyLevelPointArray[6];
		// HP starts full. Attack speed (column 7) takes no stage bonus.
		enemyCurrent_hp = enemyMax_hp;
		enemyMoveSPeed = 1;
	}
}
