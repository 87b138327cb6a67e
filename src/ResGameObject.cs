using UnityEngine;

/// <summary>
/// A loaded prefab, held until Destroy lets it go.
/// </summary>
public class ResGameObject
{
    private bool mCached;

    public GameObject pPrefab { get; private set; }

    public ResGameObject(GameObject prefab, bool cached)
    {
        pPrefab = prefab;
        mCached = cached;
    }

    public void Destroy()
    {
        if (!mCached)
            Object.Destroy(pPrefab);
        pPrefab = null;
    }
}
