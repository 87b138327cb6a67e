using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds the UI canvas and one page of each type; a page is made from the layout UI/(type name).
/// </summary>
public class UIManager : SingletonNoMono<UIManager>
{
    private Canvas mCanvas;
    private Dictionary<Type, UIBoxBase> mPages = new Dictionary<Type, UIBoxBase>();

    /// <summary>
    /// The canvas on the object "Canvas", made again when the scene lost it.
    /// </summary>
    public Canvas pCanvas
    {
        get
        {
            if (mCanvas == null)
            {
                GameObject go = new GameObject("Canvas");
                mCanvas = go.AddComponent<Canvas>();
                go.AddComponent<CanvasScaler>().referenceResolution = new Vector2(720, 1280);
                go.AddComponent<GraphicRaycaster>();
            }
            return mCanvas;
        }
    }

    /// <summary>
    /// The canvas covers the screen as an overlay, so no camera renders it.
    /// </summary>
    public Camera pUICamera
    {
        get { return null; }
    }

    public Transform GetCanvasTrans()
    {
        return pCanvas.transform;
    }

    public T GetUIPage<T>() where T : UIBoxBase
    {
        mPages.TryGetValue(typeof(T), out UIBoxBase page);
        return page == null ? null : (T)page;
    }

    /// <summary>
    /// A new, hidden page under the canvas, created once.
    /// </summary>
    public T CreateUIPage<T>() where T : UIBoxBase
    {
        ResGameObject res = ObjectLoader.LoadGameObject("UI/" + typeof(T).Name, false);
        GameObject go = UnityEngine.Object.Instantiate(res.pPrefab);
        res.Destroy();
        go.name = typeof(T).Name;
        go.SetActive(false);
        go.transform.SetParent(GetCanvasTrans(), false);
        T page = go.AddComponent<T>();
        page.Create();
        mPages[typeof(T)] = page;
        return page;
    }

    public void DestroyUIPage(UIBoxBase page)
    {
        if (mPages.ContainsValue(page))
            mPages.Remove(page.GetType());
        UnityEngine.Object.Destroy(page.gameObject);
    }
}
