using System.Collections.Generic;
using UnityEngine;

public static class ObjectLoader
{
    private static Dictionary<string, GameObject> mCache = new Dictionary<string, GameObject>();

    public static Sprite GetSpriteBySpriteHolder(string path)
    {
        return Resources.Load<Sprite>(path);
    }

    /// <summary>
    /// The prefab at path, or null where nothing loads. A cached prefab is kept for the next load;
    /// another one is let go by ResGameObject.Destroy.
    /// </summary>
    public static ResGameObject LoadGameObject(string path, bool cache)
    {
        GameObject prefab;
        if (!mCache.TryGetValue(path ?? string.Empty, out prefab) || prefab == null)
        {
            prefab = Resources.Load<GameObject>(path);
            if (prefab == null)
                return null;
            if (cache)
                mCache[path] = prefab;
        }
        return new ResGameObject(prefab, cache);
    }
}
