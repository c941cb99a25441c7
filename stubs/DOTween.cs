// Small working replacement for DOTween: a tween moves a transform's value from where it stands to
// the end value over its duration on the engine's time, eased, looped and calling OnComplete.
using System;
using System.Collections;
using UnityEngine;

namespace DG.Tweening;

public enum Ease { OutQuad, Linear, OutBack }
public enum LoopType { Restart }
public enum RotateMode { FastBeyond360 }
public delegate void TweenCallback();

public class Tween
{
    // Tweens run as coroutines on one object of their own.
    static MonoBehaviour _runner;
    Ease _ease = Ease.OutQuad;
    int _loops = 1;
    TweenCallback _onComplete;
    bool _killed;

    internal Tween(Vector3 pStart, Vector3 pEnd, float pDuration, Action<Vector3> pSetter)
    {
        _runner ??= new GameObject("DOTween").AddComponent<MonoBehaviour>();
        _runner.StartCoroutine(Run(pStart, pEnd, pDuration, pSetter));
    }

    public Tween SetEase(Ease pEase) { _ease = pEase; return this; }
    public Tween SetLoops(int pLoops, LoopType pLoopType) { _loops = pLoops; return this; }
    public Tween OnComplete(TweenCallback pAction) { _onComplete = pAction; return this; }
    public void Kill() => _killed = true;

    IEnumerator Run(Vector3 pStart, Vector3 pEnd, float pDuration, Action<Vector3> pSetter)
    {
        float lElapsed = 0;
        // -1 loops never ends; Restart begins each loop again at the start value.
        while (_loops < 0 || lElapsed < pDuration * _loops)
        {
            yield return null;
            if (_killed) yield break;
            lElapsed += Time.deltaTime;
            float t = _loops >= 0 && lElapsed >= pDuration * _loops ? 1 : lElapsed % pDuration / pDuration;
            float e = _ease == Ease.Linear ? t : _ease == Ease.OutBack
                ? (t - 1) * (t - 1) * (2.70158f * (t - 1) + 1.70158f) + 1 : t * (2 - t);
            pSetter(pStart * (1 - e) + pEnd * e);
        }
        _onComplete?.Invoke();
    }
}

public static class ShortcutExtensions
{
    public static Tween DOLocalMoveY(this Transform pTarget, float pEndValue, float pDuration)
    {
        Vector3 lFrom = pTarget.localPosition;
        return new Tween(lFrom, new Vector3(lFrom.x, pEndValue, lFrom.z), pDuration, v => pTarget.localPosition = v);
    }

    public static Tween DOScale(this Transform pTarget, float pEndValue, float pDuration) =>
        new Tween(pTarget.localScale, Vector3.one * pEndValue, pDuration, v => pTarget.localScale = v);

    // FastBeyond360 turns through the angles as given, so (0, 0, 360) is one whole turn.
    public static Tween DOLocalRotate(this Transform pTarget, Vector3 pEndValue, float pDuration, RotateMode pMode) =>
        new Tween(pTarget.localEulerAngles, pEndValue, pDuration, v => pTarget.localEulerAngles = v);
}
