/*
 * Creates render-texture objects under increasing ids that start at 1, and releases them by id.
 */
using System.Collections.Generic;

public class RenderTextureManager : SingletonNoMono<RenderTextureManager>
{
    private int mNextId;
    private Dictionary<int, RenderTexObj> mRenderObjs = new Dictionary<int, RenderTexObj>();

    public RenderTexObj CreateRenderTexObject(int width, int height)
    {
        RenderTexObj renderObj = new RenderTexObj(++mNextId, width, height);
        mRenderObjs[renderObj.pId] = renderObj;
        return renderObj;
    }

    public void DestroyRenderObj(int id)
    {
        // Only an id that is still held gets released, so a repeated or unknown id does nothing.
        if (mRenderObjs.Remove(id, out RenderTexObj renderObj))
            renderObj.Release();
    }
}
