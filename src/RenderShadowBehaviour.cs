using UnityEngine;

/// <summary>
/// Hands its camera object's LateUpdate and OnPostRender on to a RenderShadow.
/// </summary>
public class RenderShadowBehaviour : MonoBehaviour
{
    private RenderShadow mRenderShadow;

    public void SetRenderShadow(RenderShadow renderShadow)
    {
        mRenderShadow = renderShadow;
    }

    void LateUpdate()
    {
        if (mRenderShadow != null)
            mRenderShadow.LateUpdate();
    }

    void OnPostRender()
    {
        if (mRenderShadow != null)
            mRenderShadow.OnPostRender();
    }
}
