using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The tutorial overlay. It raises a step's target above itself, as GuideBase.PopUpButton does,
/// and for most steps finishes the step on the target's next click.
/// </summary>
public class GuidePanel : UIBoxBase
{
    private List<GameObject> mRaised = new List<GameObject>();
    private GameObject Mask;

    protected override void OnCreate()
    {
        base.OnCreate();
        Mask = transform.Find("Mask").gameObject;
    }

    public void Raise(GameObject go)
    {
        Canvas canvas = go.GetComponent<Canvas>();
        if (canvas == null)
        {
            canvas = go.AddComponent<Canvas>();
        }
        canvas.overrideSorting = true;
        canvas.sortingOrder = 5;
        // A raised object takes clicks through its own raycaster.
        if (go.GetComponent<GraphicRaycaster>() == null)
        {
            go.AddComponent<GraphicRaycaster>();
        }
        mRaised.Add(go);
    }

    public void UnPopAllButton()
    {
        foreach (GameObject go in mRaised)
        {
            if (go != null)
                go.GetComponent<Canvas>().overrideSorting = false;
        }
        mRaised.Clear();
    }

    /// <summary>
    /// The next click on go clears this handler, lowers what was raised and finishes the steps.
    /// </summary>
    private void FinishOnClick(GameObject go, params int[] guideIDs)
    {
        EventTriggerListener listener = EventTriggerListener.Get(go);
        EventTriggerListener.VoidDelegate handler = null;
        handler = delegate (GameObject clicked)
        {
            listener.onClick -= handler;
            UnPopAllButton();
            foreach (int guideID in guideIDs)
                GuideManager.Instance.FinishGuide(guideID);
        };
        listener.onClick = handler;
    }

    private void RaiseAndFinishOnClick(GameObject go, int guideID)
    {
        Raise(go);
        FinishOnClick(go, guideID);
    }

    public void StartStep2() { FinishOnClick(Mask, 2); }
    public void StartStep3(GameObject go) { RaiseAndFinishOnClick(go, 3); }
    public void StartStep4(GameObject go) { RaiseAndFinishOnClick(go, 4); }
    public void StartStep6(GameObject go) { RaiseAndFinishOnClick(go, 6); }
    // Step 15 reuses step 7's overlay; FinishGuide ignores the one that was not started.
    public void StartStep7() { FinishOnClick(Mask, 7, 15); }
    public void StartStep8(GameObject go) { RaiseAndFinishOnClick(go, 8); }
    public void StartStep9(GameObject go) { RaiseAndFinishOnClick(go, 9); }
    public void StartStep10(GameObject go) { RaiseAndFinishOnClick(go, 10); }
    public void StartStep11(GameObject go) { RaiseAndFinishOnClick(go, 11); }
    public void StartStep13(GameObject go) { RaiseAndFinishOnClick(go, 13); }
    public void StartStep16(GameObject go) { RaiseAndFinishOnClick(go, 16); }
    public void StartStep17(GameObject go) { RaiseAndFinishOnClick(go, 17); }
    public void StartStep18(GameObject go) { RaiseAndFinishOnClick(go, 18); }
    public void StartStep19(GameObject go) { RaiseAndFinishOnClick(go, 19); }
    public void StartStep20(GameObject go) { RaiseAndFinishOnClick(go, 20); }
    public void StartStep21(GameObject go) { RaiseAndFinishOnClick(go, 21); }
    public void StartStep22(GameObject go) { RaiseAndFinishOnClick(go, 22); }

    // Steps 5, 12 and 14 take their targets' clicks themselves; these only raise and lower.
    public void StartStep5(GameObject go) { Raise(go); }
    public void Step5DoubleJump(GameObject go) { Raise(go); }
    public void StartStep12(GameObject go) { Raise(go); }
    public void StartStep14(GameObject go) { Raise(go); }

    public void EndStep5()
    {
        UnPopAllButton();
        GuideManager.Instance.FinishGuide(5);
    }

    public void EndStep12(GameObject go)
    {
        UnPopAllButton();
        GuideManager.Instance.FinishGuide(12);
    }

    public void Step14Switched(GameObject from, GameObject to)
    {
        UnPopAllButton();
        Raise(to);
    }

    public void Step14UseRoleFinished(GameObject from, GameObject to)
    {
        Step14Switched(from, to);
    }

    public void Step14Finished(GameObject go)
    {
        UnPopAllButton();
        GuideManager.Instance.FinishGuide(14);
    }
}
