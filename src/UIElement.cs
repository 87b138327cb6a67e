using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A part of a UI page bound to its object: created once, shown and hidden with its object, and
/// finding or copying the elements below it.
/// </summary>
public class UIElement : MonoBehaviour
{
    private bool mCreated;
    private List<GameObject> mDynamicElements = new List<GameObject>();

    public Transform Root
    {
        get { return transform; }
    }

    public RectTransform rectTransform
    {
        get { return transform as RectTransform; }
    }

    public void Create()
    {
        if (mCreated)
            return;
        mCreated = true;
        OnCreate();
    }

    protected virtual void OnCreate() { }
    protected virtual void OnShow() { }
    protected virtual void OnHide() { }

    public void Show()
    {
        gameObject.SetActive(true);
        OnShow();
    }

    public void Hide()
    {
        OnHide();
        gameObject.SetActive(false);
    }

    /// <summary>
    /// A disabled element takes no clicks.
    /// </summary>
    public void Enable()
    {
        enabled = true;
    }

    public void Disable()
    {
        enabled = false;
    }

    /// <summary>
    /// The T on the child at path, added and created on first use.
    /// </summary>
    public T GetElement<T>(string path) where T : UIElement
    {
        return Bind<T>(transform.Find(path).gameObject);
    }

    /// <summary>
    /// The sibling of template named name, or else a copy of template under the same parent that
    /// RemoveDynamicElements destroys again.
    /// </summary>
    public T AddElement<T>(GameObject template, string name) where T : UIElement
    {
        Transform parent = template.transform.parent;
        Transform child = parent.Find(name);
        if (child == null)
        {
            GameObject copy = Instantiate(template);
            copy.name = name;
            copy.transform.SetParent(parent, false);
            mDynamicElements.Add(copy);
            child = copy.transform;
        }
        return Bind<T>(child.gameObject);
    }

    public void RemoveDynamicElements()
    {
        foreach (GameObject go in mDynamicElements)
        {
            Destroy(go);
        }
        mDynamicElements.Clear();
    }

    private static T Bind<T>(GameObject go) where T : UIElement
    {
        T element = go.GetComponent<T>();
        if (element == null)
        {
            element = go.AddComponent<T>();
        }
        element.Create();
        return element;
    }
}
