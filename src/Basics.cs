/*
 * Animates two cubes the same way by two routes: the DOMove shortcut and the generic DOTween.To
 * getter/setter tween.
 */
using UnityEngine;
using DG.Tweening;

public class Basics : MonoBehaviour
{
    public Transform cubeA;
    public Transform cubeB;

    void Start()
    {
        // Use your best Unity knowledge to fiddle around with properties // such as positions, rotations, scale etc
        // and DOTween will animate them towards the new set values
    
        DOTween.Init(false, true, LogBehaviour.ErrorsOnly);

        // SetRelative makes (-2,2,0) an offset, so cubeA moves from its start to start plus that
        // offset in one second; -1 with Yoyo ping-pongs it forever.
        cubeA.DOMove(new Vector3(-2, 2, 0), 1, false).SetRelative(true).SetLoops(-1, LoopType.Yoyo);

        DOTween.To(() => cubeB.position, x => cubeB.position = x, new Vector3(-2, 2, 0), 1).SetRelative(true).SetLoops(-1, LoopType.Yoyo);
    }
}
