/*
 * Adds nothing of its own; all behaviour comes from EnemyFSM.
 */
using UnityEngine;

public class PigMove : EnemyFSM
{
    
}
