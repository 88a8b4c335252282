/*
 * Drives the debug-key scripts with simulated key input and checks what they change in
 * PlayerPrefs, scene objects and components. Each test builds only the objects one script needs
 * and fills its private fields through SceneBuilder.With. It then taps single keys or chords
 * through Host and asserts on the result. Chord is the shared helper that turns a list of held
 * keys and a final key into one combination.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    public class DebugKeyTests
    {
        /// <summary>
        /// xUnit creates a new instance for every test method, so Host.Reset runs before each test
        /// and no test starts on another's scene or input state.
        /// </summary>
        public DebugKeyTests() => Host.Reset();

        /// <summary>
        /// The held keys go down in the given order before the tap and come up only after it. Every
        /// modifier is therefore already down in the frame the last key is pressed, which is when a
        /// combination check can see them together.
        /// </summary>
        static void Chord(KeyCode last, params KeyCode[] held)
        {
            foreach (var k in held) Host.Press(k);
            Host.Tap(last);
            foreach (var k in held) Host.Release(k);
        }

        [Fact]
        public void AudioEditModeTogglesItsUiSetsTheVolumeByKnobAndRewritesProgress()
        {
            // Stored values that the delete chord at the end must remove. The Volume key in
            // particular is asserted gone.
            PlayerPrefs.SetInt("VolumeSilence", 1);
            PlayerPrefs.SetFloat("Volume", 1f);
            var ui = new GameObject("AudioEditUI");
            SceneBuilder.With(new GameObject("AudioEditMode").AddComponent<AudioEditModeScript>(), "uiHide", ui);
            var bgm = new GameObject("BGM");
            bgm.AddComponent<AudioSource>().volume = 0.8f;
            var volume = bgm.AddComponent<BGMVolumeCtrlScript>();
            var knob = SceneBuilder.With(new GameObject("VolumeKnob").AddComponent<BGMPlayingCtrlScript>(), "bGMVolumeCtrlScript", volume);
            // The expected 0.2 equals the knob's local x of 0.25 times the source's starting
            // volume of 0.8.
            knob.transform.localPosition = new Vector3(0.25f, 0, 0);
            // Two frames at 60 fps give the knob script a chance to push its position into the
            // volume before the check.
            Host.Run(2 / 60f);
            Assert.Equal(0.2f, bgm.GetComponent<AudioSource>().volume, 4);

            // The asserted pattern is shown after a plain N, still shown after the first I+N
            // chord, hidden after the second chord and shown again after the third.
            Host.Tap(KeyCode.N);
            Assert.True(ui.activeSelf);
            Chord(KeyCode.N, KeyCode.I);
            Assert.True(ui.activeSelf);
            Chord(KeyCode.N, KeyCode.I);
            Assert.False(ui.activeSelf);
            Chord(KeyCode.N, KeyCode.I);
            Assert.True(ui.activeSelf);

            // Space+C rewrites stage progress: it clears the road-show flag for 1-3 and sets the
            // clear flags for 1-4.1 and 1-5.
            PlayerPrefs.SetInt("StageRoadShow1-3", 1);
            Chord(KeyCode.C, KeyCode.Space);
            Assert.Equal(0, PlayerPrefs.GetInt("StageRoadShow1-3"));
            Assert.Equal(1, PlayerPrefs.GetInt("StageClear1-4.1"));
            Assert.Equal(1, PlayerPrefs.GetInt("StageClear1-5"));

            // D+E+L wipes stored data, so both a stage clear key and the Volume key are missing
            // afterwards.
            Chord(KeyCode.L, KeyCode.D, KeyCode.E);
            Assert.False(PlayerPrefs.HasKey("StageClear1-1"));
            Assert.False(PlayerPrefs.HasKey("Volume"));
        }

        [Fact]
        public void OpqAndWpqSwapNellsLookForBangOrLeo()
        {
            var nell = new GameObject("Nell").AddComponent<Nell_Script>();
            // Nell's own script is disabled, so during the chord frames only UseBangTestScript
            // changes her fields.
            nell.enabled = false;
            nell.nellTailAnimator = new GameObject("Tail").AddComponent<Animator>();
            // The six parts follow the field order used below: three bodies, then their three
            // faces. Only Nell's body and face start active.
            var parts = new GameObject[6];
            string[] names = { "NellOri", "Bang", "Leo", "NellFace", "BangFace", "LeoFace" };
            for (int i = 0; i < 6; i++)
            {
                parts[i] = new GameObject(names[i]);
                parts[i].AddComponent<Animator>();
                parts[i].SetActive(i == 0 || i == 3);
            }
            var test = new GameObject("UseBangTest");
            test.AddComponent<SpriteRenderer>();
            SceneBuilder.With(test.AddComponent<UseBangTestScript>(), "nell_Script", nell, "nellOri", parts[0], "bang", parts[1], "leo", parts[2],
                "nellface", parts[3], "bangface", parts[4], "leoface", parts[5]);
            // O+Q without P is expected to leave Nell's body shown.
            Chord(KeyCode.Q, KeyCode.O);
            Assert.True(parts[0].activeSelf);

            // O+P+Q switches to Bang. Bang and its face show, while Nell's body, face and tail
            // hide. Nell's anim and originalNell are then pointed at Bang's animator and at the
            // test object's own SpriteRenderer.
            Chord(KeyCode.Q, KeyCode.O, KeyCode.P);
            Assert.True(parts[1].activeSelf && parts[4].activeSelf);
            Assert.False(parts[0].activeSelf || parts[3].activeSelf || nell.nellTailAnimator.gameObject.activeSelf);
            Assert.Same(parts[1].GetComponent<Animator>(), nell.anim);
            Assert.Same(test.GetComponent<SpriteRenderer>(), nell.originalNell);

            // W+P+Q switches to Leo in the same way, and Nell's anim moves to Leo's animator.
            Chord(KeyCode.Q, KeyCode.W, KeyCode.P);
            Assert.True(parts[2].activeSelf && parts[5].activeSelf);
            Assert.Same(parts[2].GetComponent<Animator>(), nell.anim);
        }

        [Fact]
        public void ChineseTestSetsTheLanguageAndNLoadsLevel13()
        {
            new GameObject("ChineseTest").AddComponent<ChineseTest>();
            // One frame lets the script store Language 1. The N tap after it is expected to load
            // level 13.
            Host.Frame();
            Assert.Equal(1, PlayerPrefs.GetInt("Language"));
            Host.Tap(KeyCode.N);
            Assert.Equal(13, Application.loadedLevel);
        }

        [Fact]
        public void EightTogglesTheUiCameraCullingMaskAndTheFpsTextShows()
        {
            var camera = new GameObject("UICamera").AddComponent<Camera>();
            // Layer 5 is the only bit set, so the first toggle shows as a mask of 0 and the second
            // restores exactly 1 << 5.
            camera.cullingMask = 1 << 5;
            camera.gameObject.AddComponent<UICameraTest>();
            var fps = new GameObject("FPS").AddComponent<Text>();
            SceneBuilder.With(fps.gameObject.AddComponent<FPSShow>(), "text", fps);
            // After one frame at 60 fps the text holds 1/60 formatted by float.ToString.
            Host.Frame();
            Assert.Equal((1f / 60).ToString(), fps.text);

            Host.Tap(KeyCode.Alpha8);
            Assert.Equal(0, camera.cullingMask);
            Host.Tap(KeyCode.Alpha8);
            Assert.Equal(1 << 5, camera.cullingMask);
        }
    }
}
