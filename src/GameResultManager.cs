/*
 * Publishes itself as Instance in Awake and holds the list of appearance objects. It plays the
 * result ping through LobbyCtrl.Instance, so the lobby must already exist.
 */
using UnityEngine;
using System.Collections.Generic;

public class GameResultManager : MonoBehaviour {
    public static GameResultManager Instance;

    public List<NekoAppearCtrl> ListNekoAppear = new List<NekoAppearCtrl>();

    [SerializeField] GameObject _resultForm;

    void Awake () {
        Instance = this;
    }

    void ShowResultForm()
    {
        _resultForm.SetActive(true);
    }

    public void PlayResultNekoPing()
    {
        LobbyCtrl.Instance.PlayEffect(SoundConstBox.acResultNekoPing);
    }
}
