using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Idle models on a stage, rendered into a texture that a UI raw image shows.
/// </summary>
public class RenderIdleUnit
{
    private const string IdlePath = "Prefabs/Idle/{0}";

    private RenderTexObj mRenderObj;
    private GameObject mStage;
    private List<GameObject> mIdles = new List<GameObject>();

    public RenderIdleUnit(UIRawImage rawImage)
    {
        mRenderObj = RenderTextureManager.Instance.CreateRenderTexObject(512, 512);
        mStage = new GameObject("IdleStage");
        rawImage.rawImage.texture = mRenderObj.pRenderTexture;
    }

    /// <summary>
    /// Puts the model of that id on the stage at pos; its Animator, or null without one.
    /// </summary>
    public Animator AddIdle(int id, Vector3 pos)
    {
        ResGameObject res = ObjectLoader.LoadGameObject(string.Format(IdlePath, id), false);
        if (res == null)
            return null;
        GameObject idle = Object.Instantiate(res.pPrefab);
        res.Destroy();
        idle.transform.SetParent(mStage.transform, false);
        idle.transform.localPosition = pos;
        mIdles.Add(idle);
        return idle.GetComponent<Animator>();
    }

    /// <summary>
    /// Removes the models and moves the stage to x.
    /// </summary>
    public void ClearIdles(float x)
    {
        foreach (GameObject idle in mIdles)
        {
            Object.Destroy(idle);
        }
        mIdles.Clear();
        mStage.transform.localPosition = new Vector3(x, 0, 0);
    }

    public void ReleaseSource()
    {
        Object.Destroy(mStage);
        mIdles.Clear();
        RenderTextureManager.Instance.DestroyRenderObj(mRenderObj.pId);
    }
}
