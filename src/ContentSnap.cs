/*
 * After a swipe scroll on sa ends, eases the content to the nearest 0.8-unit step.
 */
using UnityEngine;
using DG.Tweening;

public class ContentSnap : MonoBehaviour {

    public float snapHiz;
    public tk2dUIScrollableArea sa;
    public bool ac;
    bool updateEt;
    bool TweenInProgress;

    private void Update() {

        // Update only notes that a swipe began; LateUpdate waits until the swipe has ended.
        if (sa.isSwipeScrollingInProgress && !updateEt) {
            updateEt = true;
        }
    }

    void LateUpdate() {

        if (updateEt && !TweenInProgress && !sa.isSwipeScrollingInProgress) {

            TweenInProgress = true;
            // For y 2.1, 2.1 / 0.8 = 2.625 rounds to 3, so the goal is 2.4. TweenInProgress blocks
            // a second tween until this one completes.
            float pos = Mathf.RoundToInt(transform.localPosition.y / 0.8f) * 0.8f;
            transform.DOLocalMoveY(pos , 0.3f).OnComplete(()=>{

                updateEt = false;
                TweenInProgress = false;
            });
        }
    }
}
