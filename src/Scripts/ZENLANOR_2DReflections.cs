/*
 * Renders a 2D reflection for the sprite or mesh this component sits on, using one hidden helper
 * camera per instance (plus a mask camera in SRP mode). The helper camera draws the chosen layers
 * into a render texture from a point above the surface, and UpdateMaterial passes that texture and
 * the surface's screen rectangle to the renderer through a MaterialPropertyBlock. In the built-in
 * pipeline, OnWillRenderObject triggers the render and the helper camera is drawn by hand with
 * Render(). In SRP mode, RenderNewSRP runs from beginCameraRendering and the helper camera stays
 * enabled so the pipeline draws it. OnDisable destroys the helper cameras, releases every
 * temporary texture and unsubscribes, so the next OnEnable starts from nothing.
 */
namespace CalvoVio {
    using System.Collections.Generic;
    using UnityEngine;
    using UnityEngine.Rendering;
    using UnityEngine.Rendering.Universal;

    [ExecuteAlways]
    public class ZENLANOR_2DReflections : MonoBehaviour {
        private string internalVersion = "2.9";
        /// <summary>
        /// Returns internalVersion with a "v" in front, e.g. "v2.9".
        /// </summary>
        public string Version { get { return "v" + internalVersion; } }
        public enum PostFXSettingsMode { CopyFromCamera, CustomSettings }
        /// <summary>
        /// Set only outside play mode, in OnEnable, from whether the shared material exposes
        /// _2DReflectionTex.
        /// </summary>
        public bool validMaterial = false;
        public bool invertReflection = false;
        public bool optimizedReflections = false;
        /// <summary>
        /// Passed with this instance to the manager's Process in Update and OnDisable.
        /// </summary>
        public int optimizedGroup;
        /// <summary>
        /// Holds the Time.timeSinceLevelLoad value at which Update next reports visibility to the
        /// manager.
        /// </summary>
        private float toNextCheck;
        public bool SRPMode;
        public bool maskedReflections = false;
        public LayerMask reflectOverLayers;
        public RenderTexture outputReflectionMask;
        public bool parallaxReflection = false;
        public bool accurateParallax = false;
        public float parallaxSurfaceOffset;
        public Shader maskShader;
        public Material parallaxCombineShader;
        public bool skewedProjection = false;
        public Vector4 projectionPoints;
        public PostFXSettingsMode postFXMode;
        public Camera[] parallaxCameras = new Camera[0];
        public Color chromaKeyColor = Color.green;
        public float reflectionDistortion = 0;
        public Vector2 distortionMapScale = Vector2.one;
        public int distortionMapSpace = 0;
        public bool localReflection = false;
        /// <summary>
        /// In local mode, the target is moved to this layer for one render so the helper camera can
        /// cull everything else.
        /// </summary>
        public int localReflectionUseLayer = 31;
        public Transform targetTransform;
        /// <summary>
        /// Kept between frames so the surface stays at its last clamped height while synchSurface
        /// is off.
        /// </summary>
        private float localSurfaceY;
        public Vector2 verticalLimits;
        public Vector2 horizontalLimits;
        public LayerMask reflectLayers;
        public bool removeBackground;
        public float fadeDistance = 0;
        public float surfaceOffset = 0;
        public bool synchSurface = true;
        /// <summary>
        /// Scale applied to Screen.width and Screen.height for every temporary texture; 0.5 on a
        /// 1920x1080 screen gives 960x540.
        /// </summary>
        public float finalResolution = 1;
        public Color reflectionColor = Color.white;
        public RenderTexture outputReflection;
        /// <summary>
        /// With an outputReflection assigned and no parallax, RenderReflection only refreshes the
        /// material and renders nothing.
        /// </summary>
        public bool passiveMode = true;
        public int verticalReflection = 0;
        /// <summary>
        /// Helper camera found or created by name with this instance's ID; hidden and never saved.
        /// </summary>
        private Camera reflectionRenderer;
        /// <summary>
        /// Temporary texture from RenderTexture.GetTemporary, used when outputReflection is not
        /// assigned; released in OnDisable.
        /// </summary>
        private RenderTexture internalReflection;
        private RenderTexture internalReflectionMask;
        private Camera reflectionMaskRenderer;
        /// <summary>
        /// Result of the parallax pass; reallocated on each parallax render and sent to the shader
        /// as _ParallaxBackground.
        /// </summary>
        private RenderTexture internalParallax;
        /// <summary>
        /// When optimizedReflections is on, OnWillRenderObject renders only while this is true.
        /// </summary>
        public bool toRender = true;
        public bool usePostFX = true;

        /// <summary>
        /// Outside play mode this reads GetComponent&lt;Renderer&gt;().sharedMaterial, so it needs
        /// a Renderer with a material. In SRP mode it first destroys any camera whose name holds
        /// either helper prefix, including those of other instances. Outside play mode this uses
        /// DestroyImmediate, because Destroy is not allowed there. It then hooks RenderNewSRP into
        /// beginCameraRendering; OnDisable removes the same handler.
        /// </summary>
        public void OnEnable() {
            if(!Application.isPlaying) validMaterial = GetComponent<Renderer>().sharedMaterial.HasProperty("_2DReflectionTex");
            if(SRPMode) {
                Camera[] sceneCameras = Resources.FindObjectsOfTypeAll<Camera>();
                foreach (Camera c in sceneCameras)
                    if(c.name.Contains("CameraZENLANOR2D ") || c.name.Contains("CameraZENLANOR2DMask")) {
                        if(!Application.isPlaying) {
                            DestroyImmediate(c.gameObject);
                        } else {
                            Destroy(c.gameObject);
                        }
                    }
                RenderPipelineManager.beginCameraRendering += RenderNewSRP;
            }
        }

        /// <summary>
        /// Passes the camera the pipeline is about to draw to RenderReflection, so in SRP mode
        /// every camera render triggers this method.
        /// </summary>
        public void RenderNewSRP(ScriptableRenderContext context, Camera withCamera){
            RenderReflection(withCamera);
        }

        /// <summary>
        /// Built-in pipeline callback, raised for each camera about to draw this renderer. In SRP
        /// mode it does nothing, because RenderNewSRP covers that case.
        /// </summary>
        public void OnWillRenderObject() {
            if(SRPMode) return;
            
            if(!optimizedReflections || toRender) {
                RenderReflection();
            }
        }

        /// <summary>
        /// The manager check runs at random intervals of 0.5 to 1.5 seconds, so it does not happen
        /// every frame and the times drift apart between instances. Local mode moves the surface
        /// with the target. For example, with horizontalLimits (-10, 10) and the target at x = 14,
        /// posX is 10. Y is re-clamped only while synchSurface is on.
        /// </summary>
        void Update() {
            if(optimizedReflections && ZENLANOR_2DReflectionsManager.ReflectionsManager && Time.timeSinceLevelLoad > toNextCheck) {
                toNextCheck = Time.timeSinceLevelLoad + Random.Range(0.5f, 1.5f);
                ZENLANOR_2DReflectionsManager.ReflectionsManager.Process(this, GetComponent<Renderer>().isVisible, optimizedGroup);
            }

            if(localReflection && targetTransform) {
                float posX = Mathf.Clamp(targetTransform.position.x, horizontalLimits.x, horizontalLimits.y);
                if(synchSurface) localSurfaceY = Mathf.Clamp(targetTransform.position.y, verticalLimits.x, verticalLimits.y);
                float posY = localSurfaceY;
                // The position is written only when both horizontal limits are nonzero; the
                // default (0, 0) leaves the object where it is.
                if(horizontalLimits.x != 0 && horizontalLimits.y != 0) transform.position = new Vector3(posX, posY, transform.position.z);
            }
        }

        /// <summary>
        /// Picks the viewing camera, makes sure the helper cameras and textures exist, fits the
        /// helper camera to the surface, draws it (built-in) or lets the pipeline draw it (SRP),
        /// and then updates the material.
        /// </summary>
        public void RenderReflection(Camera withCamera = null) {
            Camera mainCamera;
            if(!SRPMode) {
                // Built-in path: Camera.current during OnWillRenderObject, with Camera.main as
                // fallback.
                mainCamera = Camera.current ? Camera.current : Camera.main;
                if(mainCamera.cameraType == CameraType.Reflection || mainCamera.cameraType == CameraType.Preview)
                    return;
            } else {
                mainCamera = withCamera;
                if(mainCamera.cameraType != CameraType.Game) return;
                if((Application.isPlaying && mainCamera.cameraType != CameraType.Game) || mainCamera.name.Contains("CameraZENLANOR2D ")) return;
            }

            // Returns when the camera being rendered is one of this instance's own helpers, so a
            // helper render does not start another reflection render.
            if(mainCamera == reflectionRenderer || mainCamera == reflectionMaskRenderer)
                return;

            // In passive mode an assigned outputReflection is treated as filled elsewhere, so only
            // the material properties are refreshed.
            if(outputReflection && passiveMode && !parallaxReflection) {
                UpdateMaterial(mainCamera);
                return;
            }

            if(outputReflection && !parallaxReflection && internalReflection && !SRPMode) RenderTexture.ReleaseTemporary(internalReflection);
            if(!internalReflection) {
                // On a first call, or after OnDisable cleared the field, a new texture is taken at
                // screen size times finalResolution with a 24-bit depth buffer.
                internalReflection = RenderTexture.GetTemporary((int)(Screen.width*finalResolution), (int)(Screen.height*finalResolution), 24);
            } else
            { if(!SRPMode) if(internalReflection.width != (int)(Screen.width*finalResolution) || internalReflection.height != (int)(Screen.height*finalResolution)) { RenderTexture.ReleaseTemporary(internalReflection); internalReflection = RenderTexture.GetTemporary((int)(Screen.width*finalResolution), (int)(Screen.height*finalResolution), 24); } }
            
            if(!reflectionRenderer) {
                // Reuses a camera named with this instance's ID if one is in the scene, and
                // creates one otherwise.
                reflectionRenderer = GameObject.Find("CameraZENLANOR2D " + GetInstanceID()) ? GameObject.Find("CameraZENLANOR2D " + GetInstanceID()).GetComponent<Camera>() : null;
                if(!reflectionRenderer) reflectionRenderer = new GameObject("CameraZENLANOR2D " + GetInstanceID(), typeof(Camera)).GetComponent<Camera>();
            }
            else {
                // If the cached camera's name lacks this instance's ID, it is destroyed and the
                // call returns; the field then reads as destroyed, so the next call finds or
                // creates the right camera.
                if(!reflectionRenderer.gameObject.name.Contains(GetInstanceID().ToString())) {
                    DestroyImmediate(reflectionRenderer.gameObject);
                    return;
                }
            }

            if(!reflectionMaskRenderer && SRPMode) {
                reflectionMaskRenderer = GameObject.Find("CameraZENLANOR2DMask " + GetInstanceID()) ? GameObject.Find("CameraZENLANOR2DMask " + GetInstanceID()).GetComponent<Camera>() : null;
                if(!reflectionMaskRenderer) reflectionMaskRenderer = new GameObject("CameraZENLANOR2DMask " + GetInstanceID(), typeof(Camera)).GetComponent<Camera>();
                // A depth 100 below the main camera orders the mask camera before it.
                reflectionMaskRenderer.depth = mainCamera.depth-100;
                reflectionMaskRenderer.gameObject.hideFlags = HideFlags.HideAndDontSave;
            }
            else if (SRPMode){
                if(!reflectionMaskRenderer.gameObject.name.Contains(GetInstanceID().ToString())) {
                    DestroyImmediate(reflectionMaskRenderer.gameObject);
                    return;
                }
            }
            else if(reflectionMaskRenderer) DestroyImmediate(reflectionMaskRenderer.gameObject);

            // HideAndDontSave keeps the helper out of the hierarchy and out of saved scenes.
            reflectionRenderer.gameObject.hideFlags = HideFlags.HideAndDontSave;
            reflectionRenderer.depthTextureMode = DepthTextureMode.Depth;

            if(!SRPMode) {
                reflectionRenderer.transform.position = mainCamera.transform.position;
                reflectionRenderer.transform.rotation = mainCamera.transform.rotation;
                // Disabled so it draws only through the explicit Render() calls below; in SRP mode
                // it stays enabled for the pipeline.
                reflectionRenderer.enabled = false;
            }
            else {
                reflectionRenderer.transform.position = mainCamera.transform.position;
                reflectionRenderer.transform.rotation = mainCamera.transform.rotation;
                reflectionRenderer.enabled = true;
            }

            float surfaceY = 0;

            Vector3 surfacePosition;

            if(!SRPMode) {
                // Built-in mask pass: draws reflectOverLayers with maskShader as a replacement
                // shader into the assigned or internal mask texture, over the main background
                // colour with alpha 0.
                if(maskedReflections) {
                    if(!outputReflectionMask || (outputReflectionMask && !passiveMode)) {
                        if(!outputReflectionMask || (outputReflectionMask && !passiveMode)) {

                            if(!outputReflectionMask) {
                                if(!internalReflectionMask) {
                                    internalReflectionMask = RenderTexture.GetTemporary((int)(Screen.width*finalResolution), (int)(Screen.height*finalResolution), 24);
                                }else{if(internalReflectionMask.width != (int)(Screen.width*finalResolution) || internalReflectionMask.height != (int)(Screen.height*finalResolution)) {RenderTexture.ReleaseTemporary(internalReflectionMask); internalReflectionMask = RenderTexture.GetTemporary((int)(Screen.width*finalResolution), (int)(Screen.height*finalResolution), 24); }}
                            }
                        }

                        reflectionRenderer.orthographic = mainCamera.orthographic;
                        reflectionRenderer.orthographicSize = mainCamera.orthographicSize;
                        reflectionRenderer.aspect = mainCamera.aspect;
                        reflectionRenderer.cullingMask = reflectOverLayers;
                        reflectionRenderer.clearFlags = CameraClearFlags.SolidColor;
                        if(reflectionRenderer.clearFlags == CameraClearFlags.Depth || reflectionRenderer.clearFlags == CameraClearFlags.Nothing) reflectionRenderer.backgroundColor = chromaKeyColor;
                        reflectionRenderer.backgroundColor = new Color(mainCamera.backgroundColor.r, mainCamera.backgroundColor.g, mainCamera.backgroundColor.b, 0);
                        reflectionRenderer.targetTexture = outputReflectionMask ? outputReflectionMask : internalReflectionMask;
                        // The mask render is skipped when a passive outputReflection is set, or
                        // when optimized mode has toRender off.
                        if(!outputReflection || (outputReflection && !passiveMode)) if(!optimizedReflections || toRender) {reflectionRenderer.RenderWithShader(maskShader,"");}
                    }
                }

                // Parallax pass: the helper camera takes on the pose and lens of each entry in
                // parallaxCameras from index 1 onward, skipping nulls.
                if(parallaxReflection) {
                    RenderTexture invertedRender = RenderTexture.GetTemporary((int)(Screen.width*finalResolution), (int)(Screen.height*finalResolution), 24);
                    RenderTexture invertedRenderParallax = RenderTexture.GetTemporary((int)(Screen.width*finalResolution), (int)(Screen.height*finalResolution), 24);
                    if(internalParallax) RenderTexture.ReleaseTemporary(internalParallax);
                    internalParallax = RenderTexture.GetTemporary((int)(Screen.width*finalResolution), (int)(Screen.height*finalResolution), 24);

                    for (int i = 1; i < parallaxCameras.Length; i++) {
                        if(parallaxCameras[i]) {
                            Camera mainCameraParallax = parallaxCameras[i];
                            reflectionRenderer.transform.position = mainCameraParallax.transform.position;
                            reflectionRenderer.transform.rotation = mainCameraParallax.transform.rotation;
                            reflectionRenderer.orthographic = mainCameraParallax.orthographic;
                            reflectionRenderer.orthographicSize = mainCameraParallax.orthographicSize;
                            reflectionRenderer.fieldOfView = mainCameraParallax.fieldOfView;
                            reflectionRenderer.aspect = mainCameraParallax.aspect;
                            // Half the view height in world units at depth 10: viewport y 0.5
                            // minus viewport y 0. An orthographic size of 5 gives 5.
                            surfaceY = reflectionRenderer.ViewportToWorldPoint(new Vector3(0,.5f,10f)).y - reflectionRenderer.ViewportToWorldPoint(new Vector3(0,0,10f)).y;
                            if(mainCameraParallax.orthographic) {
                                // Raises the camera so its lower edge meets the surface plus
                                // offset, then turns it around the surface by the object's z
                                // rotation.
                                reflectionRenderer.transform.position = new Vector3(reflectionRenderer.transform.position.x, transform.position.y + surfaceY + surfaceOffset, reflectionRenderer.transform.position.z);
                                reflectionRenderer.transform.RotateAround(transform.position, reflectionRenderer.transform.forward, transform.eulerAngles.z);
                            } else if(accurateParallax) {
                                reflectionRenderer.transform.position = new Vector3(reflectionRenderer.transform.position.x, transform.position.y + surfaceY + parallaxSurfaceOffset, reflectionRenderer.transform.position.z);
                                reflectionRenderer.transform.RotateAround(transform.position, reflectionRenderer.transform.forward, transform.eulerAngles.z);
                            }
                            // Layer 4 is always cleared from the culling mask.
                            reflectionRenderer.cullingMask = mainCameraParallax.cullingMask & ~(1 << 4);
                            reflectionRenderer.clearFlags = mainCameraParallax.clearFlags;
                            // Only the first rendered entry keeps its background colour; later
                            // ones clear to transparent so they can be layered over it.
                            reflectionRenderer.backgroundColor = i > 1 ? Color.clear : mainCameraParallax.backgroundColor;
                            reflectionRenderer.depth = mainCameraParallax.depth;
                            reflectionRenderer.allowHDR = mainCameraParallax.allowHDR;
                            reflectionRenderer.allowMSAA = mainCameraParallax.allowMSAA;
                            reflectionRenderer.targetTexture = i > 0 ? invertedRenderParallax : invertedRender;
                            reflectionRenderer.Render();

                            // _KeepBackground is 1 only for the entry at index 1.
                            parallaxCombineShader.SetFloat("_KeepBackground", i > 1 ? 0 : 1);
                            parallaxCombineShader.SetTexture("_Foreground", i > 0 ? invertedRenderParallax : invertedRender);
                            // Blit output is written with sRGB conversion whenever the project
                            // uses linear colour space.
                            GL.sRGBWrite = QualitySettings.activeColorSpace != ColorSpace.Gamma;
                            if(i < parallaxCameras.Length - 1 || accurateParallax) {
                                Graphics.Blit(invertedRender, invertedRender, parallaxCombineShader);
                                Graphics.Blit(invertedRender, internalParallax);
                            }
                        }
                    }
                    RenderTexture.ReleaseTemporary(invertedRender);
                    RenderTexture.ReleaseTemporary(invertedRenderParallax);
                    if(accurateParallax) {
                        Graphics.Blit(invertedRender, internalReflection);
                        UpdateMaterial(mainCamera, true);
                        return;
                    }
                }
            } else {
                // SRP mask setup mirrors the built-in one, but only configures the enabled mask
                // camera; the pipeline draws it.
                if(maskedReflections) {
                    reflectionMaskRenderer.enabled = true;
                    if(!outputReflectionMask || (outputReflectionMask && !passiveMode)) {
                        if(!outputReflectionMask && !internalReflectionMask) {
                            internalReflectionMask = RenderTexture.GetTemporary((int)(Screen.width*finalResolution), (int)(Screen.height*finalResolution), 24);
                        }
                    }

                    reflectionMaskRenderer.transform.position = mainCamera.transform.position;
                    reflectionMaskRenderer.transform.rotation = mainCamera.transform.rotation;
                    reflectionMaskRenderer.orthographic = mainCamera.orthographic;
                    reflectionMaskRenderer.orthographicSize = mainCamera.orthographicSize;
                    reflectionMaskRenderer.aspect = mainCamera.aspect;
                    reflectionMaskRenderer.cullingMask = reflectOverLayers;
                    reflectionMaskRenderer.clearFlags = CameraClearFlags.SolidColor;
                    reflectionMaskRenderer.fieldOfView = mainCamera.fieldOfView;
                    reflectionMaskRenderer.depth = mainCamera.depth-100;
                    if(reflectionMaskRenderer.clearFlags == CameraClearFlags.Depth || reflectionMaskRenderer.clearFlags == CameraClearFlags.Nothing) reflectionMaskRenderer.backgroundColor = chromaKeyColor;
                    reflectionMaskRenderer.backgroundColor = new Color(mainCamera.backgroundColor.r, mainCamera.backgroundColor.g, mainCamera.backgroundColor.b, 0);
                    reflectionMaskRenderer.targetTexture = outputReflectionMask ? outputReflectionMask : internalReflectionMask;
                } else {
                    reflectionMaskRenderer.enabled = false;
                }
            }
            if(SRPMode) {
                if(usePostFX) {
                    // In CustomSettings mode the volume settings come from this object's
                    // UniversalAdditionalCameraData, otherwise from the main camera's. Without a
                    // source component, no post-processing data is set up.
                    UniversalAdditionalCameraData mainCameraData = postFXMode == PostFXSettingsMode.CustomSettings ? GetComponent<UniversalAdditionalCameraData>() : mainCamera.GetComponent<UniversalAdditionalCameraData>();
                    if(mainCameraData) {
                        UniversalAdditionalCameraData reflectionRendererData = reflectionRenderer.GetComponent<UniversalAdditionalCameraData>();
                        if(reflectionRendererData) {
                            reflectionRendererData.volumeTrigger = reflectionRenderer.transform;
                            reflectionRendererData.volumeLayerMask = mainCameraData.volumeLayerMask;
                            // Antialiasing is collapsed: None stays None, and any other mode
                            // becomes FXAA.
                            reflectionRendererData.antialiasing = mainCameraData.antialiasing == AntialiasingMode.None ? AntialiasingMode.None : AntialiasingMode.FastApproximateAntialiasing;
                        }else{
                            // A helper with no URP camera data gets some added, with
                            // post-processing switched on.
                            reflectionRendererData = reflectionRenderer.gameObject.AddComponent<UniversalAdditionalCameraData>();
                            reflectionRendererData.renderPostProcessing = true;
                            reflectionRendererData.volumeTrigger = reflectionRenderer.transform;
                            reflectionRendererData.volumeLayerMask = mainCameraData.volumeLayerMask;
                            reflectionRendererData.antialiasing = mainCameraData.antialiasing == AntialiasingMode.None ? AntialiasingMode.None : AntialiasingMode.FastApproximateAntialiasing;
                        }
                    }
                }else{
                // With post-processing off, any URP camera data on this object is removed along
                // with a Camera there, and the helper's URP data is removed too.
                if(GetComponent<UniversalAdditionalCameraData>()) {
                    DestroyImmediate(GetComponent<UniversalAdditionalCameraData>());
                    if(GetComponent<Camera>()) DestroyImmediate(GetComponent<Camera>());
                }
                if(reflectionRenderer.GetComponent<UniversalAdditionalCameraData>()) DestroyImmediate(reflectionRenderer.GetComponent<UniversalAdditionalCameraData>());
                }
            }

            reflectionRenderer.orthographic = mainCamera.orthographic;
            reflectionRenderer.orthographicSize = mainCamera.orthographicSize;
            reflectionRenderer.aspect = mainCamera.aspect;
            // Final reflection setup: reflectLayers without layer 4, cleared to the main camera's
            // colour with alpha 0.
            reflectionRenderer.cullingMask = reflectLayers & ~(1 << 4);
            reflectionRenderer.clearFlags = CameraClearFlags.SolidColor;
            if(reflectionRenderer.clearFlags == CameraClearFlags.Depth || reflectionRenderer.clearFlags == CameraClearFlags.Nothing) reflectionRenderer.clearFlags = CameraClearFlags.SolidColor;
            reflectionRenderer.backgroundColor = new Color(mainCamera.backgroundColor.r, mainCamera.backgroundColor.g, mainCamera.backgroundColor.b, 0);
            // Computed after the helper has copied the main camera's pose and lens, so it is half
            // of that view's height.
            surfaceY = reflectionRenderer.ViewportToWorldPoint(new Vector3(0,.5f,10f)).y - reflectionRenderer.ViewportToWorldPoint(new Vector3(0,0,10f)).y;

            surfacePosition = transform.InverseTransformPoint(mainCamera.transform.position);
            // The camera's x and z are kept in the surface's local space, and local y is set so
            // that, after TransformPoint scales it back, the world offset is surfaceY plus
            // surfaceOffset. For example, with the surface at y = -2, a half height of 5 and an
            // offset of 0 on an unrotated object, the camera lands at y = 3 and its lower edge
            // sits on the surface.
            surfacePosition = transform.TransformPoint(new Vector3(surfacePosition.x,(surfaceY + surfaceOffset)/transform.lossyScale.y,surfacePosition.z));
            reflectionRenderer.transform.position = surfacePosition;
            reflectionRenderer.transform.rotation = Quaternion.Euler(0, 0, transform.eulerAngles.z);
            reflectionRenderer.targetTexture = outputReflection ? outputReflection : internalReflection;
            // Local mode draws only the target. Its layer is switched to localReflectionUseLayer
            // for the render and then restored, so other objects on that layer also appear. In SRP
            // mode nothing is drawn here, and the enabled camera keeps the one-layer mask for the
            // pipeline.
            if(localReflection) {
                if(targetTransform) {
                    int targetLayer = targetTransform.gameObject.layer;
                    targetTransform.gameObject.layer = localReflectionUseLayer;
                    reflectionRenderer.cullingMask = 1 << localReflectionUseLayer;
                    if(!SRPMode) if(toRender) reflectionRenderer.Render();
                    targetTransform.gameObject.layer = targetLayer;
                }
            }
            else {
                if(!SRPMode) reflectionRenderer.Render();
            }
            // The helper camera, not the main camera, is passed in, so _SurfaceXY is measured in
            // the helper's viewport.
            UpdateMaterial(reflectionRenderer);
        }

        /// <summary>
        /// Reads the renderer's current property block, overwrites the reflection properties and
        /// writes it back, so the shared material is never changed. Only _SurfaceXY needs geometry:
        /// the renderer's bounds in viewport coordinates of cam, with the object's rotation zeroed
        /// for the measurement. Bounds running from (0.2, 0.1) to (0.8, 0.4) in the viewport give
        /// _SurfaceXY = (0.2, 0.1, 0.8, 0.4).
        /// </summary>
        public void UpdateMaterial(Camera cam, bool isParallax = false) {
            Renderer renderer = GetComponent<Renderer>();
            MaterialPropertyBlock block = new MaterialPropertyBlock();
            renderer.GetPropertyBlock(block);
            if(outputReflection && !parallaxReflection) {
                block.SetTexture("_2DReflectionTex", outputReflection);
            } else
            {if(internalReflection) block.SetTexture("_2DReflectionTex", internalReflection);}
            if(maskedReflections) {
                if(outputReflectionMask) {
                block.SetTexture("_2DReflectionMask", outputReflectionMask);
                } else
                {if(internalReflectionMask) block.SetTexture("_2DReflectionMask", internalReflectionMask);}
            }
            if(parallaxReflection && !accurateParallax) {
                block.SetFloat("_ParallaxReflection", 1);
                block.SetTexture("_ParallaxBackground", internalParallax);
                block.SetFloat("_ParallaxSurface", parallaxSurfaceOffset);
            }else{
                block.SetFloat("_ParallaxReflection", 0f);
                block.SetTexture("_ParallaxBackground", Texture2D.blackTexture);
                block.SetFloat("_ParallaxSurface", 0f);
            }
            // Both flags are inverted for the shader: masking on sends 0, and removeBackground on
            // sends 0.
            block.SetFloat("_MaskReflection", maskedReflections ? 0 : 1);
            block.SetFloat("_RenderBackground", removeBackground ? 0 : 1);
            block.SetFloat("_FadeReflection", fadeDistance);
            block.SetFloat("_DistortionAmount", reflectionDistortion);
            block.SetFloat("_DistortionMapSpace", (int)distortionMapSpace);
            block.SetVector("_DistortionMapScale", (Vector4)distortionMapScale);
            block.SetColor("_ReflectionTint", reflectionColor);
            Vector3 bottomLeft, topRight;
            Quaternion invertedSpriteRotation;
            if(isParallax) {
                invertedSpriteRotation = transform.rotation;
                transform.rotation = Quaternion.identity;
                Bounds invertedSpriteBounds = GetComponent<Renderer>().bounds;
                bottomLeft = cam.WorldToViewportPoint(invertedSpriteBounds.min);
                topRight = cam.WorldToViewportPoint(invertedSpriteBounds.max);
            } else {
                // Moves the camera to the point it would occupy relative to the unrotated object
                // and zeroes its rotation, measures, then restores both transforms.
                Vector3 thePosition = transform.InverseTransformPoint(cam.transform.position);
                Vector3 backupPosition = cam.transform.position;
                Quaternion backupRotation = cam.transform.rotation;
                invertedSpriteRotation = transform.rotation;
                transform.rotation = Quaternion.identity;
                cam.transform.position = transform.TransformPoint(thePosition);
                cam.transform.rotation = Quaternion.identity;
                Bounds invertedSpriteBounds = GetComponent<Renderer>().bounds;
                bottomLeft = cam.WorldToViewportPoint(invertedSpriteBounds.min);
                topRight = cam.WorldToViewportPoint(invertedSpriteBounds.max);
                cam.transform.position = backupPosition;
                cam.transform.rotation = backupRotation;
            }
            // Restores the object's rotation for both paths before the block is applied.
            transform.rotation = invertedSpriteRotation;
            block.SetVector("_SurfaceXY", new Vector4(bottomLeft.x, bottomLeft.y, topRight.x, topRight.y));
            block.SetVector("_ProjectionDistortion", skewedProjection ? projectionPoints : Vector4.zero);
            renderer.SetPropertyBlock(block);
        }

        /// <summary>
        /// Draws the horizontal limits as blue vertical lines and the vertical limits as red
        /// horizontal lines, each 2000 units long at the object's depth; a pair left at (0, 0) is
        /// not drawn.
        /// </summary>
        private void OnDrawGizmosSelected() {
            if(horizontalLimits != Vector2.zero) {
                Gizmos.color = Color.blue;
                Gizmos.DrawLine(new Vector3(horizontalLimits.x, 1000, transform.position.z), new Vector3(horizontalLimits.x, -1000, transform.position.z));
                Gizmos.DrawLine(new Vector3(horizontalLimits.y, 1000, transform.position.z), new Vector3(horizontalLimits.y, -1000, transform.position.z));
            }
            if(verticalLimits != Vector2.zero) {
                Gizmos.color = Color.red;
                Gizmos.DrawLine(new Vector3(-1000, verticalLimits.x, transform.position.z), new Vector3(1000, verticalLimits.x, transform.position.z));
                Gizmos.DrawLine(new Vector3(-1000, verticalLimits.y, transform.position.z), new Vector3(1000, verticalLimits.y, transform.position.z));
            }
        }

        /// <summary>
        /// Tells the manager this instance is no longer visible, destroys both helper cameras, and
        /// releases and clears every temporary texture. Because the fields are cleared, a later
        /// RenderReflection allocates fresh textures.
        /// </summary>
        public void OnDisable() {
            if(optimizedReflections && ZENLANOR_2DReflectionsManager.ReflectionsManager) ZENLANOR_2DReflectionsManager.ReflectionsManager.Process(this, false, optimizedGroup);
            if(reflectionRenderer)
            {
                if(!Application.isPlaying) {
                    DestroyImmediate(reflectionRenderer.gameObject);
                } else {
                    Destroy(reflectionRenderer.gameObject);
                }
            }
            if(reflectionMaskRenderer)
            {
                if(!Application.isPlaying) {
                    DestroyImmediate(reflectionMaskRenderer.gameObject);
                } else {
                    Destroy(reflectionMaskRenderer.gameObject);
                }
            }

            if(internalReflection) RenderTexture.ReleaseTemporary(internalReflection);
            if(internalReflectionMask) RenderTexture.ReleaseTemporary(internalReflectionMask);
            if(internalParallax) RenderTexture.ReleaseTemporary(internalParallax);
            internalReflection = null;
            internalReflectionMask = null;
            internalParallax = null;
            if(SRPMode) {
                // Unsubscribes the handler OnEnable added; without this, the disabled instance
                // would keep receiving pipeline callbacks.
                RenderPipelineManager.beginCameraRendering -= RenderNewSRP;
            }
        }
    }

    /// <summary>
    /// Serializable data for one group of managed reflections: the member list, two integer
    /// counters and limits (16 per frame and a resolution of 0.5 by default). Nothing in this class
    /// reads these values.
    /// </summary>
    [System.Serializable]
    public class ZENLANOR_Managed2DGroup {
        public int mode = 0;
        public int currentIndex = 0;
        public List<ZENLANOR_2DReflections> managedReflections = new List<ZENLANOR_2DReflections>();
        public int maxReflectionsPerFrame = 16;
        public float maxResolution = .5f;
        public float frameR;
    }
}
