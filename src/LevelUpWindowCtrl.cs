/*
 * Runs the level-up window. ShowLevelUpBonus fills the bonus, gem and level labels, then starts
 * Showing, which slides the form in and reveals each reward element in turn with short pauses.
 * _touchLock stays set for the whole reveal, so the close and share handlers do nothing until it
 * ends. The star's scale-in tween moves the title when it completes. The endlessly looping aura
 * rotation is kept in _starAuraTween so ShowResultForm can kill it when the window hides.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

public class LevelUpWindowCtrl : MonoBehaviour {
    private bool _touchLock = false;

    [SerializeField] GameObject _levelupBonusLabel;
    [SerializeField] UILabel _levelUpBonusValue;
    [SerializeField] GameObject _iconGem;
    [SerializeField] GameObject _gemLabel;
    [SerializeField] UILabel _gemValue;
    [SerializeField] GameObject _iconHeart;
    [SerializeField] GameObject _heartLabel;
    [SerializeField] GameObject _heartValue;
    [SerializeField] GameObject _star;
    [SerializeField] UILabel _levelValue;
    [SerializeField] Transform _starAura;
    [SerializeField] Transform _form;
    [SerializeField] Transform _title;

    [SerializeField] SNSPlayerLevelCtrl _shareLevelUp;

    private Tween _starAuraTween;

    // Use this for initialization
    void Start () {
    }

    public void ShowLevelUpBonus()
    {
        gameObject.SetActive(true);

        // The bonus is 0.2% per user level, rounded to three decimals; for example, level 7 gives
        // 7 * 0.2 = 1.4, shown as "+1.4%".
        _levelUpBonusValue.text = "+" + (System.Math.Round(GameSystem.Instance.UserLevel * 0.2f, 3)) + "%";
        _gemValue.text = "+" + GameSystem.Instance.GetNumberToString(50);
        _levelValue.text = GameSystem.Instance.UserLevel.ToString();

        // The labels are filled before the reveal starts, so each one already shows its final
        // value when it is switched on.
        StartCoroutine(Showing());
    }

    IEnumerator Showing()
    {
        _touchLock = true;

        PlaySound(SoundConstBox.acUserLevelUp);

        _form.DOLocalMoveY(-320, 0.2f);

        // This 0.5 s wait covers the 0.2 s slide of the form before the first label appears.
        yield return new WaitForSeconds(0.5f);

        _levelupBonusLabel.SetActive(true);
        
        yield return new WaitForSeconds(0.05f);

        _levelUpBonusValue.gameObject.SetActive(true);

        yield return new WaitForSeconds(0.05f);

        _iconGem.SetActive(true);

        yield return new WaitForSeconds(0.05f);

        _gemLabel.SetActive(true);

        yield return new WaitForSeconds(0.05f);

        _gemValue.gameObject.SetActive(true);

        yield return new WaitForSeconds(0.05f);

        _star.gameObject.SetActive(true);
        _star.transform.localScale = Vector3.zero;
        _star.transform.DOScale(1, 0.5f).SetEase(Ease.OutBack).OnComplete(OnCompleteStar);
        // Loops (-1) until the window closes; FastBeyond360 keeps the full 360 turn instead of
        // treating it as zero rotation.
        _starAuraTween = _starAura.transform.DOLocalRotate(new Vector3(0,0,360),2,RotateMode.FastBeyond360).SetLoops(-1,LoopType.Restart).SetEase(Ease.Linear);


        // There is no wait after the star, so the heart group starts in the same frame as the star
        // and aura tweens.
        _iconHeart.SetActive(true);

        yield return new WaitForSeconds(0.05f);

        _heartLabel.SetActive(true);

        yield return new WaitForSeconds(0.05f);

        _heartValue.SetActive(true);

        yield return new WaitForSeconds(0.05f);

        CheckLevel10();

        _touchLock = false;
    }

    void OnCompleteStar()
    {
        _title.DOLocalMoveY(470,0.5f);
    }

    void CheckLevel10()
    {
        // The level-10 reward popup appears only if the result reports level 10 and the user flag
        // is still false. Setting the flag in both UserJSON and UserDataJSON makes later checks
        // skip it.
        if (GameSystem.Instance.IngameResultData["getlevel10"].AsBool)
        {
            if (!GameSystem.Instance.UserJSON["level10get"].AsBool)
            {
                LobbyCtrl.Instance.OpenInfoPopUp(PopMessageType.GetUserEventReward, GameSystem.Instance.IngameResultData["reward"].ToString());

                GameSystem.Instance.UserJSON["level10get"].AsBool = true;
                GameSystem.Instance.UserDataJSON["data"]["level10get"].AsBool = true;

                GameSystem.Instance.Post2CheckNewMail();
            }
        }
    }

    public void ShowResultForm()
    {
        // Closing is ignored until Showing has finished.
        if (_touchLock)
            return;

        LobbyCtrl.Instance.UpdateTopInformation();

        GameResultManager.Instance.SendMessage("ShowResultForm");
        // _starAuraTween is null if Showing never reached the star step, hence the
        // null-conditional Kill.
        _starAuraTween?.Kill();
        gameObject.SetActive(false);
    }

    public void OnClickShareFB()
    {
        // The share is ignored while the capture object is already active, so captures don't
        // stack.
        if (_shareLevelUp.gameObject.activeSelf)
            return;

        if (_touchLock)
            return;

        _shareLevelUp.CaptureSNSPlayerLevel(SocialType.FB);
    }

    public void OnClickShareTW()
    {
        if (_touchLock)
            return;

        if (_shareLevelUp.gameObject.activeSelf)
            return;

        _shareLevelUp.CaptureSNSPlayerLevel(SocialType.twiiter);
    }
    public void PlaySound(AudioClip pClip)
    {
        LobbyCtrl.Instance.PlayEffect(pClip);
    }
}
