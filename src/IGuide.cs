/*
 * IGuide is the contract GuideManager drives: Start, then Update each frame, then Finished.
 * GuideBase is the base the step classes extend. Each step's constructor sets its ids, group and
 * end-node flag.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public interface IGuide
{
	void Start();
	bool Running();

	void Update(float deltaTime);

	void Finished();
    event GuideBase.FinishedHandler OnGuideFinished;

    int GuideID { get; set; }
    int NextGuideID { get; set; }

    int GroupID { get; set; }

    bool IsEndNode { get; set; }
}
/// <summary>
/// Default step: Start shows the guide overlay, Finished raises OnGuideFinished with manual set to
/// true.
/// </summary>
public class GuideBase : IGuide
{
    private int guideID;
    //下一步引导
    private int nextGuideID;

    private bool isEndGroupNode;

    /// <summary>
    /// Optional per-step timer. Subclasses create it in Start and must advance it from OnUpdate,
    /// since nothing here ticks it.
    /// </summary>
    protected Timer mTimer;

    public delegate void FinishedHandler(bool manual);
    public event GuideBase.FinishedHandler OnGuideFinished;

    public GuideBase() { }

    public virtual bool Running()
    {
        return true;
    }

    public virtual void Start()
    {
        ShowPanel<GuidePanel>();
    }

    /// <summary>
    /// This method is not virtual, so subclasses hook per-frame work by overriding OnUpdate.
    /// </summary>
    public void Update(float deltaTime)
    {
        OnUpdate(deltaTime);        
    }

    public virtual void Finished()
    {
		if (OnGuideFinished != null)
			OnGuideFinished(true);
    }    

    protected virtual void OnUpdate(float deltaTime)
    {
    }

    public T ShowPanel<T>(object data = null, UIBoxBase prePanel = null) where T : UIBoxBase
    {
        var panel = GameStateManager.Instance.pCurrentGS.CreateAndGetUIPage<T>(data, prePanel);
        panel.Show();
        return panel;
    }

    public T HidePanel<T>() where T : UIBoxBase
    {
        // HidePanel fetches the page the same way ShowPanel does, with no data or previous panel,
        // and then hides it.
        var panel = GameStateManager.Instance.pCurrentGS.CreateAndGetUIPage<T>(null,null);
        panel.Hide();
        return panel;
    }

    public T GetPanel<T>(object data = null, UIBoxBase prePanel = null) where T : UIBoxBase
    {
        var panel = GameStateManager.Instance.pCurrentGS.CreateAndGetUIPage<T>(data, prePanel);
        return panel;
    }

    public int GuideID
    {
        get { return guideID; }
        set { guideID = value; }
    }

    public int NextGuideID
    {
        get { return nextGuideID; }
        set { nextGuideID = value; }
    }

    protected void PopUpButton(UIButton btn)
    {
        // An existing Canvas is reused. Override sorting at order 5 draws the button above its
        // siblings on the Default layer, and the GraphicRaycaster lets it receive clicks on its
        // own canvas.
        Canvas canvas = btn.gameObject.GetComponent<Canvas>();
        if (canvas == null)
        {
            canvas = btn.gameObject.AddComponent<Canvas>();
        }
        canvas.overrideSorting = true;
        canvas.sortingLayerName = "Default";
        canvas.sortingOrder = 5;
        btn.gameObject.AddComponent<GraphicRaycaster>();
    }

    protected void UnPopButton(UIButton btn)
    {
        // This only turns sorting off; the Canvas and GraphicRaycaster added by PopUpButton stay
        // on the button.
        Canvas canvas = btn.gameObject.GetComponent<Canvas>();
        if (canvas != null)
        {
            canvas.overrideSorting = false;
        }
    }

    /// <summary>
    /// A group id of 0 marks a standalone step, which GuideManager records individually.
    /// </summary>
    public int GroupID
    {
        get;
        set;
    }

    public bool IsEndNode
    {
        get { return isEndGroupNode; }
        set { isEndGroupNode = value; }
    }
}
