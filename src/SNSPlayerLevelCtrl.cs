/*
 * Shows a level card holding the current user level. One frame later it posts "Level N" to the
 * chosen network and hides the card.
 */
using UnityEngine;
using System.Collections;

public enum SocialType {
    FB,
    twiiter
}

public class SNSPlayerLevelCtrl : MonoBehaviour {
    [SerializeField] UILabel _levelValue;

    public void CaptureSNSPlayerLevel(SocialType pType)
    {
        gameObject.SetActive(true);
        _levelValue.text = GameSystem.Instance.UserLevel.ToString();

        StartCoroutine(Capturing(pType));
    }

    IEnumerator Capturing(SocialType pType)
    {
        // The card is captured once a frame has drawn it.
        yield return null;

        // Posts the label's own text, so a level of 12 gives "Level 12".
        SocialShare.Post(pType, "Level " + _levelValue.text);
        gameObject.SetActive(false);
    }
}
