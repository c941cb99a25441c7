/*
 * Sets up a cat on the result screen. SetResultNeko stores the id, builds the appear object from
 * GameResultManager's list at the given index on this transform, and sizes the collider and appear
 * object by category. ActivateResultNeko uses that appear object, so it must come second. Hitting
 * a ResultWall-tagged object plays a ping.
 */
using UnityEngine;
using DG.Tweening;

public class ResultNekoCtrl : MonoBehaviour {
    [SerializeField] private int classID = 0;
    [SerializeField] private int nekoID;
    [SerializeField] private string clipIdle;

    [SerializeField] SphereCollider _collider;

    NekoAppearCtrl _appear;

    // Use this for initialization
    void Start () {
    }

    public void SetResultNeko(int pNekoID, int pAppearIndx, NekoAppearSize pSize){
		nekoID = pNekoID;
        _appear = GameResultManager.Instance.ListNekoAppear[pAppearIndx].InitNekoAppear(transform, nekoID, -1);

        // A size outside these three leaves the collider radius and appear size unchanged.
        if (pSize == NekoAppearSize.Normal)
        {
            _collider.radius = PuzzleConstBox.appearNormalRadius;
        }
        else if(pSize == NekoAppearSize.Small)
        {
            _collider.radius = PuzzleConstBox.appearSmallRadius;

            // Small and Mini also resize the appear object; Normal keeps its full size.
            _appear.SetSize(NekoAppearSize.Small);
        }else if(pSize == NekoAppearSize.Mini)
        {
            _collider.radius = PuzzleConstBox.appearMiniRadius;
            _appear.SetSize(NekoAppearSize.Mini);
        }
    }

    public void ActivateResultNeko(){

		// For example, nekoID 3 gives "Neko-idle3".
		clipIdle = "Neko-idle"+nekoID.ToString();

        _appear.ChangeDepth(10);

        _appear.AnimateNekoAppear();
    }

	#region internal logics
        void OnCollisionEnter(Collision collision){
            if(collision.gameObject.CompareTag("ResultWall")){
                GameResultManager.Instance.PlayResultNekoPing();
            }
        }
    #endregion

    /// <summary>
    /// Nothing here assigns classID, so it keeps its Inspector value, or 0 by default.
    /// </summary>
    public int ClassID{
        get { return this.classID; }
    }

    public int NekoID{
        get { return this.nekoID; }
    }
}
