/*
 * The lobby controller is reached through Instance, which Awake sets. It shows a message in the
 * info pop-up, copies GameSystem.Instance.UserLevel into the top label, so GameSystem must have
 * woken first, and plays one-shot sounds.
 */
using UnityEngine;

public enum PopMessageType {
    GetUserEventReward
}

public class LobbyCtrl : MonoBehaviour {
    public static LobbyCtrl Instance;

    [SerializeField] AudioSource _effectSource;
    [SerializeField] UILabel _topLevelValue;
    [SerializeField] GameObject _infoPopUp;
    [SerializeField] UILabel _infoPopUpMessage;

    void Awake () {
        Instance = this;
    }

    public void OpenInfoPopUp(PopMessageType pType, string pMessage)
    {
        _infoPopUpMessage.text = pMessage;
        _infoPopUp.SetActive(true);
    }

    public void UpdateTopInformation()
    {
        _topLevelValue.text = GameSystem.Instance.UserLevel.ToString();
    }

    public void PlayEffect(AudioClip pClip)
    {
        _effectSource.PlayOneShot(pClip);
    }
}
