/*
 * Exercises ZENLANOR_2DReflections on sprite water surfaces seen by a tagged main camera. By
 * default each surface gets a hidden, disabled reflection camera, found by name plus instance ID.
 * That camera renders into a texture that reaches the sprite's material through a property block,
 * together with the surface's screen rectangle. Other tests cover a separate mask texture, passive
 * surfaces that only show textures they were given, pipeline mode, and a manager that rations
 * renders among visible surfaces.
 */
using System.Linq;
using CalvoVio;
using UnityEngine;
using UnityEngine.Rendering.Universal;
using Xunit;

namespace Game.Tests
{
    public class ReflectionTests
    {
        readonly Camera main;

        // The main camera at (3, 1), size 5, sees y -4..6 and x -5.9..11.9 of a 16:9 screen.
        public ReflectionTests()
        {
            Host.Reset();
            main = new GameObject("Main Camera").AddComponent<Camera>();
            main.tag = "MainCamera";
            main.transform.position = new Vector3(3, 1, -10);
        }

        // A water surface as the scene holds it: a 4 x 1 sprite (400 x 100 px, centred) on the Water layer.
        static ZENLANOR_2DReflections Water(string name, float x, float y, params object[] fields)
        {
            var go = new GameObject(name);
            // Kept inactive while its fields are set, so Awake and OnEnable see them when the
            // object is activated at the end.
            go.SetActive(false);
            go.layer = 4;
            go.transform.position = new Vector3(x, y, 0);
            go.AddComponent<SpriteRenderer>().sprite = Sprite.Create(new Texture2D(400, 100), new Rect(0, 0, 400, 100), new Vector2(0.5f, 0.5f));
            var reflection = SceneBuilder.With(go.AddComponent<ZENLANOR_2DReflections>(), fields);
            // -1 sets every bit, yet the reflection camera's culling mask still leaves out layer
            // 4, as the first test checks.
            reflection.reflectLayers = -1;
            go.SetActive(true);
            return reflection;
        }

        static MaterialPropertyBlock Block(Component reflection)
        {
            var block = new MaterialPropertyBlock();
            reflection.GetComponent<Renderer>().GetPropertyBlock(block);
            return block;
        }

        /// <summary>
        /// Searches hidden objects too. Returns null when no camera has the name, and
        /// SingleOrDefault throws if two share it.
        /// </summary>
        static Camera ReflectionCamera(Object reflection, string kind = "CameraZENLANOR2D ")
            => Resources.FindObjectsOfTypeAll<Camera>().SingleOrDefault(c => c.name == kind + reflection.GetInstanceID());

        [Fact]
        public void TheMainCameraRenderingTheWaterRendersItsMirroredViewIntoATexture()
        {
            var water = Water("Water", 0, -2, "finalResolution", 0.5f);
            Host.Frame();
            var mirror = ReflectionCamera(water);
            Assert.False(mirror.enabled);
            Assert.Equal(HideFlags.HideAndDontSave, mirror.gameObject.hideFlags);
            Assert.Equal(new Vector3(3, 3, -10), mirror.transform.position);
            Assert.Equal(~(1 << 4), mirror.cullingMask);
            var texture = mirror.targetTexture;
            Assert.Equal((960, 540), (texture.width, texture.height));
            // A disabled camera renders only when called, so each render counts as one texture
            // update: one per frame while the water is visible.
            Assert.Equal(1u, texture.updateCount);
            var block = Block(water);
            Assert.Same(texture, block.GetTexture("_2DReflectionTex"));
            // Worked: the main view spans 17.78 units from -5.89, so the sprite's edges at -2 and
            // 2 give 3.89 / 17.78 = 0.21875 and 7.89 / 17.78 = 0.44375. Its bottom and top, -2.5
            // and -1.5, measured against a view of -2..8 (the mirror's y 3 with size 5), give
            // -0.05 and 0.05.
            var surface = block.GetVector("_SurfaceXY");
            Assert.Equal(0.21875f, surface.x, 4);
            Assert.Equal(-0.05f, surface.y, 4);
            Assert.Equal(0.44375f, surface.z, 4);
            Assert.Equal(0.05f, surface.w, 4);

            Host.Frame();
            Assert.Same(mirror, ReflectionCamera(water));
            Assert.Equal(2u, texture.updateCount);

            // At x 40 the water is out of view, so this frame adds no render.
            main.transform.position = new Vector3(40, 1, -10);
            Host.Frame();
            Assert.False(water.GetComponent<Renderer>().isVisible);
            Assert.Equal(2u, texture.updateCount);

            water.gameObject.SetActive(false);
            Host.Frame();
            // Unity's bool conversion turns false once the object is destroyed, so deactivating
            // the water removes its camera.
            Assert.False(mirror);
        }

        [Fact]
        public void MaskedWaterRendersItsMaskFirstAndPassiveWaterOnlyShowsTheTexturesItWasGiven()
        {
            // The masked surface renders a separate mask texture once on the first frame and sets
            // _MaskReflection to 0.
            var masked = Water("Masked", 0, -2, "maskedReflections", true, "reflectOverLayers", (LayerMask)(1 << 8));
            var output = new RenderTexture(256, 128, 24);
            var outputMask = new RenderTexture(256, 128, 24);
            var passive = Water("Passive", 6, -2, "maskedReflections", true, "outputReflection", output, "outputReflectionMask", outputMask);
            Host.Frame();
            var block = Block(masked);
            var mask = block.GetTexture("_2DReflectionMask");
            Assert.Equal(1u, mask.updateCount);
            Assert.NotSame(mask, block.GetTexture("_2DReflectionTex"));
            Assert.Equal(0f, block.GetFloat("_MaskReflection"));

            // Given output textures, the passive surface makes no camera and never renders into
            // them.
            Assert.Null(ReflectionCamera(passive));
            Assert.Same(output, Block(passive).GetTexture("_2DReflectionTex"));
            Assert.Same(outputMask, Block(passive).GetTexture("_2DReflectionMask"));
            Assert.Equal(0u, output.updateCount);
        }

        [Fact]
        public void InPipelineModeTheReflectionCamerasFollowTheMainCameraWithItsPostEffectsUntilDisabled()
        {
            var stale = new GameObject("CameraZENLANOR2D 7", typeof(Camera));
            var mainData = main.gameObject.AddComponent<UniversalAdditionalCameraData>();
            mainData.volumeLayerMask = 1 << 3;
            mainData.antialiasing = AntialiasingMode.SubpixelMorphologicalAntiAliasing;
            var water = Water("Water", 0, -2, "SRPMode", true);
            Host.Frame();
            // An object already bearing the camera name prefix is gone after the first frame.
            Assert.False(stale);
            var mirror = ReflectionCamera(water);
            // In pipeline mode the reflection camera stays enabled and renders with the pipeline,
            // so its first render lands one frame later: updateCount goes 0, then 1.
            Assert.True(mirror.enabled);
            var mask = ReflectionCamera(water, "CameraZENLANOR2DMask ");
            Assert.False(mask.enabled);
            Assert.Equal(-100f, mask.depth);
            var data = mirror.GetComponent<UniversalAdditionalCameraData>();
            Assert.True(data.renderPostProcessing);
            Assert.Equal(1 << 3, (int)data.volumeLayerMask);
            // SMAA on the main camera becomes FXAA on the reflection camera. The volume mask is
            // copied, and the camera is its own volume trigger.
            Assert.Equal(AntialiasingMode.FastApproximateAntialiasing, data.antialiasing);
            Assert.Same(mirror.transform, data.volumeTrigger);
            Assert.Equal(0u, mirror.targetTexture.updateCount);

            Host.Frame();
            Assert.Equal(1u, mirror.targetTexture.updateCount);
            Assert.Same(mirror.targetTexture, Block(water).GetTexture("_2DReflectionTex"));

            water.enabled = false;
            Host.Frame();
            // Disabling the component destroys both cameras, and the next frame makes no new ones.
            Assert.False(mirror || mask);
            Host.Frame();
            Assert.Null(ReflectionCamera(water));
        }

        [Fact]
        public void TheManagerLetsItsVisibleReflectionsRenderInTurnAtItsResolution()
        {
            var manager = new GameObject("ReflectionsManager").AddComponent<ZENLANOR_2DReflectionsManager>();
            // Allows one render per frame across the group, at a quarter resolution: 480 x 270
            // here, where finalResolution 0.5 gave 960 x 540 in the first test.
            manager.managedGroups[0].maxReflectionsPerFrame = 1;
            manager.managedGroups[0].maxResolution = 0.25f;
            var near = Water("Near", 0, -2, "optimizedReflections", true);
            var far = Water("Far", 6, -2, "optimizedReflections", true);
            Host.Frame();
            // On the first frame the optimized surfaces have no camera yet. After 1.6 s the
            // manager holds both.
            Assert.Null(ReflectionCamera(near));

            Host.Run(1.6f);
            Assert.Equal(new[] { far, near }, manager.managedGroups[0].managedReflections.OrderBy(r => r.name));
            var textures = new[] { near, far }.Select(r => ReflectionCamera(r).targetTexture).ToArray();
            Assert.Equal((480, 270), (textures[1].width, textures[1].height));
            var before = textures.Select(t => t.updateCount).ToArray();
            Host.Run(10 / 60f);
            // Ten frames with one render each, shared between two surfaces: five apiece.
            Assert.Equal(before[0] + 5, textures[0].updateCount);
            Assert.Equal(before[1] + 5, textures[1].updateCount);

            far.transform.position = new Vector3(60, -2, 0);
            Host.Run(1.6f);
            Assert.Equal(new[] { near }, manager.managedGroups[0].managedReflections);
            before = textures.Select(t => t.updateCount).ToArray();
            Host.Run(10 / 60f);
            // With far moved out of view at x 60 the manager drops it, so near takes all ten
            // renders and far none.
            Assert.Equal(before[0] + 10, textures[0].updateCount);
            Assert.Equal(before[1], textures[1].updateCount);
        }
    }
}
