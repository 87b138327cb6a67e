/*
 * Spawns short-lived UI effects. Score pop-ups, bonus text and particle effects are loaded from a
 * prefab path, instantiated and placed under or at a given transform, then destroyed after a tween
 * or particle duration. The static helpers keep no state. EffectPlay stores its latest object in
 * obscore and its id in pId, and it can leave looping effects alive for the caller.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using UGUI;

public class MiscUIAnimation
{
    public GameObject obscore;
    private int mId;
    /// <summary>
    /// 血条的墙动画
    /// </summary>
    static public void HPAnimationShow(GameObject WaveObject, Vector3 v3)
    {
        float pCanvasWidth = 720;
        float pCanvasHeight = 1280;
        Debug.LogError("Screen.width=" + Screen.width + " Screen.height=" + Screen.height);
        float imawidth = WaveObject.GetComponent<RectTransform>().sizeDelta.x;
        float imaheight = WaveObject.GetComponent<RectTransform>().sizeDelta.y;

        int tmaxnum = SingletonNoMono<DLGameGlobalData>.Instance.hpRowMax;

        float imaposx = pCanvasWidth / 2 - WaveObject.GetComponent<RectTransform>().localPosition.x - WaveObject.GetComponent<RectTransform>().sizeDelta.x / 2;
        float imaposy = pCanvasHeight / 2 - WaveObject.GetComponent<RectTransform>().localPosition.y - WaveObject.GetComponent<RectTransform>().sizeDelta.y / 2;
        float posy = GameData.Instance.CurHp >= tmaxnum ? imaposy + imaheight : imaposy;

        CanvasScaler scaler = GameObject.Find("Canvas").gameObject.GetComponent<CanvasScaler>();
        float mCurWidth = scaler.referenceResolution.x;
        float mCurHeight = scaler.referenceResolution.y;
        // Canvas scale factor, blended between the width ratio and the height ratio by
        // matchWidthOrHeight. For example, a 1080x1920 reference with match 0.5 gives 720/1080*0.5
        // + 1280/1920*0.5 ≈ 0.667, and a 720x1280 reference gives 1 for any match.
        float mCurScreen = pCanvasWidth / scaler.referenceResolution.x * (1 - scaler.matchWidthOrHeight) + pCanvasHeight / scaler.referenceResolution.y * scaler.matchWidthOrHeight;

        Vector2 pos = RectTransformUtility.WorldToScreenPoint(CameraManager.Instance.pMainCamera.pCamera, v3);
        // Converts the screen point into canvas units and makes y negative, so with a factor of
        // 0.667 the screen point (300, 600) becomes (450, -900).
        Vector3 targetPos = new Vector3(pos.x / mCurScreen, -(pos.y / mCurScreen), 0);
        Vector3 tv3 = targetPos + new Vector3(100, -200, 0);

        // Starts a one-second position tween on the object using targetPos and the zero vector.
        UITweenPosition.Begin(WaveObject, 1f, targetPos, Vector3.zero, null);
    }

    /// <summary>
    /// 结算面板 + 分数
    /// </summary>
    static public void BonusFontShow(Transform parent, int score = 5, string prefabObject = null)
    {
        GameObject go;
        // If the prefab can't be loaded, nothing is shown. Once a copy is made, the loaded
        // resource wrapper is released with Destroy and the copy stays alive.
        ResGameObject resGameObject = ObjectLoader.LoadGameObject(prefabObject, true);
        float dt = 1f;
        if (resGameObject != null)
        {
            go = GameObject.Instantiate(resGameObject.pPrefab);
            go.name = "BounsOB";
            go.SetActive(true);
            resGameObject.Destroy();
            go.transform.SetParent(parent);
            go.transform.localScale = Vector3.one;
            go.transform.localPosition = Vector3.zero;
            go.transform.localRotation = Quaternion.identity;
            Transform txt = go.transform.Find("BounsChild/BounsTxt");
            if (txt)
            {
                txt.GetComponent<Text>().text = "+" + score;
                UITweenPosition tween = go.transform.Find("BounsChild").GetComponent<UITweenPosition>();
                if (tween)
                {
                    // Lifetime follows the child tween's duration, falling back to one second when
                    // the text or the tween is missing.
                    dt = tween.duration;
                }
            }
            GameObject.Destroy(go, dt);
        }

    }
    /// <summary>
    /// 结算分数
    /// </summary>
    static public void UpdateScoreShow(Transform tf, int score = 0, string prefabObject = null)
    {
        GameObject go;
        ResGameObject resGameObject = ObjectLoader.LoadGameObject(prefabObject, false);
        float dt = 3f;
        if (resGameObject != null)
        {
            go = GameObject.Instantiate(resGameObject.pPrefab);
            go.name = "ObScore";
            go.SetActive(true);
            resGameObject.Destroy();

            // Unlike BonusFontShow, this pop-up is not parented. It is only placed at tf's world
            // position and lives three seconds unless the GameScore tween gives a duration.
            go.transform.position = tf.position;
            Transform txt = go.transform.Find("GameScore");
            if (txt)
            {
                txt.GetComponent<Text>().text = "+" + score;
                UITweenPosition tween = txt.GetComponent<UITweenPosition>();
                if (tween)
                {
                    dt = tween.duration;
                }
            }
            GameObject.Destroy(go, dt);
        }
    }

    /// <summary>
    /// 播放静态效果
    /// </summary>
    /// <param name="tf">Tf.容器</param>
    /// <param name="Path">Path.路径</param>
    /// <param name="v3">为了调坐标</param>
    /// <param name="uiBoxBase">Ui box base.for the sorting layer</param>
    static public float EffectStaticPlay(Transform tf, string Path, Vector3 v3, UIBoxBase uiBoxBase = null)
    {
        // Takes the part after the last slash as the object name, so Effects/UI/Hit gives Hit.
        // With no slash, LastIndexOf returns -1 and the whole path is kept.
        string name = Path.Substring(Path.LastIndexOf('/') + 1, Path.Length - Path.LastIndexOf('/') - 1);

        GameObject obscore;
        ResGameObject resGameObject = ObjectLoader.LoadGameObject(Path, true);
        float dt = 2.0f;

        if (resGameObject != null)
        {
            obscore = GameObject.Instantiate(resGameObject.pPrefab);
            obscore.name = name;
            obscore.SetActive(true);
            resGameObject.Destroy();

            obscore.transform.SetParent(tf);
            obscore.transform.localScale = v3;
            // Copies the world position, read after parenting, into localPosition, so where the
            // effect finally lands depends on the parent's transform.
            obscore.transform.localPosition = obscore.transform.position;

            Renderer[] renderers = obscore.GetComponentsInChildren<Renderer>();
            if (renderers != null && uiBoxBase != null)
            {
                // Puts every renderer in the panel canvas's sorting layer and order so that the
                // effect draws with the panel rather than behind the UI.
                foreach (Renderer renderer in renderers)
                {
                    renderer.sortingLayerName = uiBoxBase.pCanvas.sortingLayerName;
                    renderer.sortingOrder = uiBoxBase.pCanvas.sortingOrder;
                }
            }
            GameObject.Destroy(obscore, dt);
        }
        // Returns the fixed two-second lifetime even when loading fails, so callers can wait on it
        // either way.
        return dt;
    }

    /// <summary>
    /// 播放特效
    /// </summary>
    /// <param name="tf">Tf.容器</param>
    /// <param name="Path">Path.路径</param>
    /// <param name="v3">为了调坐标</param>
    /// <param name="uiBoxBase">Ui box base.for the sorting layer</param>
    public ParticleSystem EffectPlay(Transform tf, string Path, Vector3 v3, UIBoxBase uiBoxBase = null, int ID = 0, bool loopFlag = false, bool canveSpe = false)
    {
        pId = ID;

        string name = Path.Substring(Path.LastIndexOf('/') + 1, Path.Length - Path.LastIndexOf('/') - 1);

        ResGameObject resGameObject = ObjectLoader.LoadGameObject(Path, true);
        float dt = 2.0f;

        if (resGameObject != null)
        {
            obscore = GameObject.Instantiate(resGameObject.pPrefab);
            obscore.name = name;
            obscore.SetActive(true);
            resGameObject.Destroy();

            obscore.transform.SetParent(tf);
            obscore.transform.localScale = v3;
            obscore.transform.localPosition = obscore.transform.position;

            Renderer[] renderers = obscore.GetComponentsInChildren<Renderer>();
            if (renderers != null && uiBoxBase != null)
            {
                foreach (Renderer renderer in renderers)
                {
                    renderer.sortingLayerName = uiBoxBase.pCanvas.sortingLayerName;
                    if (!canveSpe)
                    {
                        renderer.sortingOrder = uiBoxBase.pCanvas.sortingOrder;
                    }
                    else
                    {
                        // With canveSpe set, renderers sort one step below the canvas, so the
                        // effect sits behind panel content in the same layer.
                        renderer.sortingOrder = uiBoxBase.pCanvas.sortingOrder - 1;
                    }
                }
            }

            ParticleSystem p = obscore.GetComponent<ParticleSystem>();
            if (p)
            {
                // Lifetime comes from the root ParticleSystem's duration when one exists,
                // otherwise two seconds.
                dt = p.duration;
            }

            // Looping effects are not destroyed here, so the caller must remove obscore itself.
            if (!loopFlag)
            {
                GameObject.Destroy(obscore, dt);
            }

            // Returns the first ParticleSystem on the object or its children, or null if loading
            // failed or none exists.
            ParticleSystem ps = obscore.GetComponentInChildren<ParticleSystem>();
            if (ps)
            {
                return ps;
            }
        }

        return null;
    }

    public int pId
    {
        get
        {
            return mId;
        }
        set
        {
            mId = value;
        }
    }


}
