/*
 * Builds a DOTween sequence that lifts and rotates the target together, then squashes it, while a
 * relative X move spans the whole run; it then plays yoyo four times.
 */
using UnityEngine;
using DG.Tweening;

public class Sequences : MonoBehaviour
{
    public Transform target;
    // To animate more than one property per target, or to chain animations you can use Sequences // Check out a detailed instruction guide in the Documentation PDF 
    // at http://dotween.demigiant.com/documentation.php

    // This creates a sequence that moves the target on Y, Rotates it, then Scales it, then moves it on X,
    // and then loops the sequence 4 times
    void Start()
    {
        Sequence mySequence = DOTween.Sequence();
        mySequence.Append(target.DOMoveY(2, 1));
        mySequence.Join(target.DORotate(new Vector3(0, 135, 0), 1, RotateMode.Fast));
        mySequence.Append(target.DOScaleY(.2f,1));
        // Duration(true) is read after the two appends, so it is 2 seconds, and inserting at 0
        // stretches the X move across both steps.
        mySequence.Insert(0, target.DOMoveX(4, mySequence.Duration(true)).SetRelative());
        mySequence.SetLoops(4, LoopType.Yoyo);
    }
}
