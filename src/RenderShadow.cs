/*
 * Casts a shadow under a target object through a Projector, in one of two ways chosen by the
 * current quality level. Below quality 3, a render-texture camera from RenderTextureManager is
 * parented to the target, a RenderShadowBehaviour on that camera's object is linked back to this
 * instance, and LateUpdate re-aims the camera and projector each frame and feeds the rendered
 * texture to the projector material. At quality 3 or above, only a projector on a new child object
 * is built, using a loaded material whose size SetProjectorOrtSize can change. SetTargetObject
 * must be called before CreateShadow, and Destroy releases what was made.
 */
using UnityEngine;

public class RenderShadow
{
    RenderTexObj mRenderObject;
    
    /// <summary>
    /// On low quality this is the render camera's object, so the projector is added there;
    /// otherwise it is a new child of the target.
    /// </summary>
    GameObject mGameObject;
    Projector mProjector;

    GameObject mTargetObject;

    RenderShadowBehaviour mBehaviour;

    /// <summary>
    /// Once Destroy sets this, OnPostRender and LateUpdate do nothing.
    /// </summary>
    bool mDestroy;

    Material mShadowMaterial;
    /// <summary>
    /// Created on first use and hidden from saving, so Destroy has to free it explicitly.
    /// </summary>
    Material pShadowMaterial
    {
        get
        {
            if (null == mShadowMaterial)
            {
                mShadowMaterial = new Material(Shader.Find("Custom/MakeShadow"));
                mShadowMaterial.hideFlags = HideFlags.HideAndDontSave;
            }

            return mShadowMaterial;
        }
    }

    Material mProjectorMaterial;
    /// <summary>
    /// The quality level at first access decides which material is kept for the life of this
    /// instance.
    /// </summary>
    Material pProjectorMaterial
    {
        get
        {
            if(null == mProjectorMaterial)
            {
                if(QualityHelper.Instance.pCurrentQuality >= 3)
                {
                    mProjectorMaterial = Resources.Load<Material>("Materials/Projector/FakeShadow");
                }
                else
                {
                    mProjectorMaterial = new Material(Shader.Find("Projector/Multiply"));
                    mProjectorMaterial.hideFlags = HideFlags.HideAndDontSave;
                }
            }
            return mProjectorMaterial;
        }
    }
    
    /// <summary>
    /// How far past its near plane the projector reaches; the far plane is the target distance plus
    /// this.
    /// </summary>
    float mCastingDistance = 50;
    /// <summary>
    /// Used for all four colour channels of the shadow material, so 0.3 gives (0.3, 0.3, 0.3, 0.3).
    /// </summary>
    float mLightness = 0.3f;

    public RenderShadow()
    {

    }

    int mTextureSize = 1024;

    /// <summary>
    /// If the render texture cannot be created, the method returns before any projector exists.
    /// </summary>
    public void CreateShadow(float shadowDistance, float lightness, Transform cameraT)
    {
        mCastingDistance = shadowDistance;
        mLightness = lightness;

        if (QualityHelper.Instance.pCurrentQuality < 3)
        {
            mRenderObject = RenderTextureManager.Instance.CreateRenderTexObject(512, 512);
            if (mRenderObject == null)
            {
                Debug.LogError("Create Render Shadow Failed!!!!!");

                return;
            }
            
            // InitCamera must come first because it sets the game object that InitBehaviour and
            // InitProjector use.
            InitCamera(cameraT);
            InitBehaviour();
        }
        
        InitProjector();
    }

    /// <summary>
    /// Only takes effect at high quality, because on low quality LateUpdate resets the size every
    /// frame.
    /// </summary>
    public void SetProjectorOrtSize(float size)
    {
        if (null != mProjector && QualityHelper.Instance.pCurrentQuality >= 3)
        {
            mProjector.orthographicSize = size;
        }
    }

    public void SetTargetObject(GameObject go)
    {
        mTargetObject = go;
    }

    public void OnPostRender()
    {
        if (mDestroy || QualityHelper.Instance.pCurrentQuality >= 3)
        {
            return;
        }

        pShadowMaterial.color = new Color(mLightness, mLightness, mLightness, mLightness);

        GL.PushMatrix();
        GL.LoadOrtho();
        // Draws one full-viewport quad for each pass of the shadow shader.
        for (int p = 0; p < pShadowMaterial.passCount; p++)
        {
            pShadowMaterial.SetPass(p);
            GL.Begin(GL.QUADS);
            GL.TexCoord2(0, 0);
            GL.Vertex3(0, 0, -99.99f);
            GL.TexCoord2(1, 0);
            GL.Vertex3(1, 0, -99.99f);
            GL.TexCoord2(1, 1);
            GL.Vertex3(1, 1, -99.99f);
            GL.TexCoord2(0, 1);
            GL.Vertex3(0, 1, -99.99f);
            GL.End();
        }
        GL.PopMatrix();
    }

    /// <summary>
    /// Sets the flag first so that render callbacks arriving during teardown return early.
    /// </summary>
    public void Destroy()
    {
        mDestroy = true;

        if (null != mBehaviour)
        {
            mBehaviour.SetRenderShadow(null);
        }

        mBehaviour = null;

        if (mRenderObject != null)
        {
            RenderTextureManager.Instance.DestroyRenderObj(mRenderObject.pId);
        }

        mRenderObject = null;

        // On low quality the projector sits on the render camera's object, released above.
        if (null != mGameObject)
        {
            Object.Destroy(mGameObject);
        }

        mGameObject = null;
        mProjector = null;

        if (null != mShadowMaterial)
        {
            Object.Destroy(mShadowMaterial);
        }

        // Only the material made here is destroyed; the loaded FakeShadow asset is shared.
        if (null != mProjectorMaterial && mProjectorMaterial.hideFlags == HideFlags.HideAndDontSave)
        {
            Object.Destroy(mProjectorMaterial);
        }

        mShadowMaterial = null;
        mProjectorMaterial = null;
    }

    public void LateUpdate()
    {
        if(mDestroy || QualityHelper.Instance.pCurrentQuality >= 3)
        {
            return;
        }

        OrientToEncloseTarget();
    }

    /// <summary>
    /// If InitCamera returned early, mGameObject is null and no behaviour is attached.
    /// </summary>
    void InitBehaviour()
    {
        if(null == mGameObject)
        {
            return;
        }

        mBehaviour = mGameObject.AddComponent<RenderShadowBehaviour>();
        if (null != mBehaviour)
        {
            mBehaviour.SetRenderShadow(this);
        }
    }

    void InitProjector()
    {
        if (null == mGameObject)
        {
            mGameObject = new GameObject("Projector");
            // Requires a target object; it sits 6.5 above and 0.4 ahead of the target, and the 90
            // degree X rotation points it downward.
            mGameObject.transform.parent = mTargetObject.transform;
            mGameObject.transform.localPosition = new Vector3(0, 6.5f, 0.4f);
            mGameObject.transform.localEulerAngles =  new Vector3(90, 0, 0);
        }
        //define projector
        mProjector = mGameObject.AddComponent<Projector>();

        if (null == mProjector)
        {
            return;
        }

        mProjector.orthographic = true;
        mProjector.ignoreLayers = LayerHelper.CreateInclusiveMask(13);

        mProjector.material = pProjectorMaterial;
    }
    
    void InitCamera(Transform cameraT)
    {
        if (mRenderObject == null || null == cameraT)
        {
            return;
        }

        mRenderObject.pClearFlags = CameraClearFlags.SolidColor;
        mRenderObject.pCameraColor = Color.white;
        mRenderObject.pCullingMask = 4096;
        mRenderObject.pCameraOrthographic = true;

        mGameObject = mRenderObject.pCamera.gameObject;

        // Starts from the given camera's world pose; after reparenting, only the local position is
        // replaced, so the copied rotation remains.
        mRenderObject.pCameraPosition = cameraT.position;
        mRenderObject.pCameraEulerAngles = cameraT.eulerAngles;

        mRenderObject.pCamera.transform.parent = mTargetObject.transform;
        mRenderObject.pCamera.transform.localPosition = new Vector3(0, 14, 9);
    }
    
    private void OrientToEncloseTarget()
    {
        if (null == mTargetObject)
        {
            return;
        }

        Vector3 targetPos = mTargetObject.transform.position;
        // Fixed half-size of 5, padded below to 5.25.
        float targetSize = 5;
        
        //add a little bit of padding to avoid clipping the edge of the projector
        targetSize *= 1.05f;

        // Example: at a distance of 16, the camera clips from 10.75 to 21.25, and the projector
        // spans 16 to 66 with the default casting distance of 50.
        float distToTarget = (targetPos - mRenderObject.pCameraPosition).magnitude;

        mRenderObject.pCamera.transform.LookAt(targetPos);
        
        mRenderObject.pCameraOrthographicSize = targetSize;
        mRenderObject.pCameraNear = distToTarget - targetSize;
        mRenderObject.pCameraFar = distToTarget + targetSize;
        
        mProjector.orthographicSize = targetSize;
        mProjector.nearClipPlane = distToTarget;
        mProjector.farClipPlane = distToTarget + mCastingDistance;

        // The projector material receives the current render texture every frame.
        mProjector.material.SetTexture("_ShadowTex", mRenderObject.pRenderTexture);
    }
}
