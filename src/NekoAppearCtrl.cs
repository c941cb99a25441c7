/*
 * Sizes and reveals the result-screen character. InitNekoAppear copies this object under a parent,
 * names the copy after the ID and sets its depth. SetSize stores a scale and applies it at once.
 * AnimateNekoAppear shows the object and grows it from zero to the stored scale over 0.3 s.
 */
using UnityEngine;
using DG.Tweening;

public enum NekoAppearSize {
    Normal,
    Small,
    Mini
}

public class NekoAppearCtrl : MonoBehaviour {
    int _depth;
    float _scale = 1;

    public NekoAppearCtrl InitNekoAppear(Transform pParent, int pNekoID, int pDepth)
    {
        NekoAppearCtrl lAppear = Instantiate(this, pParent);
        lAppear.gameObject.name = "Neko" + pNekoID;
        lAppear.ChangeDepth(pDepth);
        return lAppear;
    }

    public void SetSize(NekoAppearSize pSize)
    {
        // Small and Mini draw the character smaller, Mini the smallest.
        _scale = pSize == NekoAppearSize.Mini ? 0.5f : pSize == NekoAppearSize.Small ? 0.7f : 1f;
        transform.localScale = Vector3.one * _scale;
    }

    public void ChangeDepth(int pDepth)
    {
        _depth = pDepth;
    }

    public void AnimateNekoAppear()
    {
        gameObject.SetActive(true);
        transform.localScale = Vector3.zero;
        // OutBack overshoots past _scale before it settles. SetSize must run before this call, or
        // the tween ends at the last size set, or at 1.
        transform.DOScale(_scale, 0.3f).SetEase(Ease.OutBack);
    }
}
