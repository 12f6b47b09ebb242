/*
 * Sets this enemy's stats on Awake from row 23 of DataManager.Instance.enemyData, with a bonus per
 * 42 steps of the stage index (stageFirst - 1) * 5 + stageSecond. Base Awake runs first. The seven
 * bonus slots are then cleared, accumulated, reduced by one and added to the parsed table values.
 */
using UnityEngine;

public class Enemy_23 : EnemyFSM {

	// Use this for initialization
	private void Awake () {
        base.Awake();
        // The bonus is built with +=, so each slot must start at zero.
        EnemyLevelPointArray[0] = 0;
        EnemyLevelPointArray[1] = 0;
        EnemyLevelPointArray[2] = 0;
        EnemyLevelPointArray[3] = 0;
        EnemyLevelPointArray[4] = 0;
        EnemyLevelPointArray[5] = 0;
        EnemyLevelPointArray[6] = 0;
		// From index 43 onward this block runs, and the loop inside then makes at least one pass.
		if (((DataManager.Instance.stageFirst - 1) * 5 + DataManager.Instance.stageSecond)/43 != 0) {
			for (int a = 0; a < ((DataManager.Instance.stageFirst - 1) * 5 + DataManager.Instance.stageSecond-1)/42; a++) {
				// Two passes at index 85 give attack +460, defense +240 and gold +82.
				EnemyLevelPointArray [0] += 230;
				EnemyLevelPointArray [1] += 120;
				EnemyLevelPointArray [2] += 90;
				EnemyLevelPointArray [3] += 60;
				EnemyLevelPointArray [4] += 2300;
				EnemyLevelPointArray [5] += 41;
				EnemyLevelPointArray [6] += 41;
			}
            // After the decrement those two passes leave attack +459, defense +239 and gold +81.
            EnemyLevelPointArray[0]--;
            EnemyLevelPointArray[1]--;
            EnemyLevelPointArray[2]--;
            EnemyLevelPointArray[3]--;
            EnemyLevelPointArray[4]--;
            EnemyLevelPointArray[5]--;
            EnemyLevelPointArray[6]--;
        }

		enemyName = DataManager.Instance.enemyData [23, 0];
		// The table level plus (index - 1) / 42, which is 2 at index 85.
		enemyLevel = int.Parse(DataManager.Instance.enemyData [23, 1]) + ((DataManager.Instance.stageFirst - 1) * 5 + DataManager.Instance.stageSecond-1)/42;
		enemyAttack = float.Parse(DataManager.Instance.enemyData [23, 2]) + EnemyLevelPointArray[0];
		enemyDefense = float.Parse(DataManager.Instance.enemyData [23, 3]) + EnemyLevelPointArray[1];
		enemyMiss = float.Parse(DataManager.Instance.enemyData [23, 4])+ EnemyLevelPointArray[2];
		enemyCritical_per = float.Parse(DataManager.Instance.enemyData [23, 5])+ EnemyLevelPointArray[3];
		enemyMax_hp = float.Parse(DataManager.Instance.enemyData [23, 6])+ EnemyLevelPointArray[4];
		enemyAttackSpeed = float.Parse(DataManager.Instance.enemyData [23, 7]);
		enemyExp = long.Parse(DataManager.Instance.enemyData [23, 8])+ EnemyLevelPointArray[5];
		enemyGold = long.Parse(DataManager.Instance.enemyData [23, 9])+ EnemyLevelPointArray[6];
		// Current HP matches the boosted maximum. Attack speed keeps its table value with no
		// bonus.
		enemyCurrent_hp = enemyMax_hp;
		enemyMoveSPeed = 1;

	}
}
