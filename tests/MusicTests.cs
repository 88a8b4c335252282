/*
 * Checks the background music scripts: stage music keeping on across a reload, fading out at game
 * over and ending on the menu, being replaced when a new stage starts, and being lowered or raised
 * by the reduce and fade-in scripts. It also checks that the laser sound follows its shooter's
 * fire flag. Music builds a music object the way a scene holds one, and StageMusic finds every
 * stage loop script still alive. The constructor stores a global volume of 0.5, which is why a
 * source built at 0.8 is expected at 0.4.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

namespace Game.Tests
{
    public class MusicTests
    {
        public MusicTests()
        {
            Host.Reset();
            // Both preferences are written after Host.Reset, so every test starts with the same
            // stored volume settings.
            PlayerPrefs.SetInt("VolumeSilence", 1);
            PlayerPrefs.SetFloat("Volume", 0.5f);
        }

        // A music object as a scene holds it: its source (a two-minute clip at 0.8) and its volume control.
        static GameObject Music(string name, params System.Type[] scripts)
        {
            var go = new GameObject(name);
            // The object stays inactive while components are added, so their Awake and OnEnable
            // run only once the clip and volume are set.
            go.SetActive(false);
            var audio = go.AddComponent<AudioSource>();
            // 44100 × 120 samples at 44100 Hz in one channel make a two-minute clip, long enough
            // not to end during a test.
            audio.clip = AudioClip.Create(name, 44100 * 120, 1, 44100, false);
            audio.volume = 0.8f;
            go.AddComponent<BGMVolumeCtrlScript>();
            foreach (var t in scripts) go.AddComponent(t);
            go.SetActive(true);
            return go;
        }

        static StageBGMLoopPlaybackScript[] StageMusic() => Object.FindObjectsOfType<StageBGMLoopPlaybackScript>();

        [Fact]
        public void StageMusicOutlivesAReloadFadesAtGameOverAndEndsOnTheMenu()
        {
            Host.BuildScenes("Title", "Menu", "1-1");
            // The handler adds a fresh stage music object each time 1-1 loads, including the
            // reload below, so finding a single instance afterwards means the duplicate does not
            // remain.
            SceneManager.sceneLoaded += (scene, mode) => { if (scene.name == "1-1") Music("StageBGM", typeof(StageBGMLoopPlaybackScript)); };
            SceneManager.LoadScene("1-1");
            Host.Run(2 / 60f);
            var bgm = StageMusic().Single();
            var audio = bgm.GetComponent<AudioSource>();
            // In the build list Title, Menu, 1-1 the stage has index 2.
            Assert.Equal(2, SceneManager.GetActiveScene().buildIndex);
            Assert.True(audio.isPlaying);
            Assert.Equal(1, PlayerPrefs.GetInt("BGM_Loop"));
            // 0.4 is the source's 0.8 times the stored volume of 0.5.
            Assert.Equal(0.4f, audio.volume, 4);

            // Reloads the same index 2; Assert.Same checks that the original music carried over
            // rather than a new one.
            SceneManager.LoadScene(2);
            Host.Run(2 / 60f);
            Assert.Equal("1-1", SceneManager.GetActiveScene().name);
            Assert.Same(bgm, StageMusic().Single());
            Assert.True(audio.isPlaying);

            // A second source with BGMOverReduce shows which music is cut to zero at game over,
            // while the stage music fades instead.
            var boss = Music("BossBGM", typeof(BGMOverReduce)).GetComponent<AudioSource>();
            var fade = new GameObject("Fade").AddComponent<FadeInOutScript>();
            Host.Set(fade, "animNew", new GameObject("FadeAnim").AddComponent<Animator>());
            var gameOver = SceneBuilder.With(new GameObject("GameOverText").AddComponent<GameOverTextScript>(), "gameObjectWin", new GameObject("Win"),
                "fadeOtherSetting", new GameObject("FadeOther"), "otherGameObject", new[] { new GameObject("Hud"), new GameObject("Pause") }, "fade", fade);
            // One frame lets the new components start before GameOverStart is called.
            Host.Frame();
            gameOver.GameOverStart();
            Host.Run(0.2f);
            // At 0.2 s the boss music is silent, the stage music's volume control is switched off
            // and its level is near 0.2; by 0.7 s it reaches 0.
            Assert.Equal(0f, boss.volume);
            Assert.False(bgm.GetComponent<BGMVolumeCtrlScript>().enabled);
            Assert.Equal(0.2f, audio.volume, 1);
            Host.Run(0.5f);
            Assert.Equal(0f, audio.volume);

            // About 5.2 s after the game over the menu is active, the stage loop object is gone
            // and BGM_Loop is back to 0.
            Host.Run(4.5f);
            Assert.Equal("Menu", SceneManager.GetActiveScene().name);
            Assert.Empty(StageMusic());
            Assert.Equal(0, PlayerPrefs.GetInt("BGM_Loop"));
        }

        [Fact]
        public void StartingAnotherStageStopsTheOldMusicAndTheNewStagePlaysItsOwn()
        {
            Host.BuildScenes("Title", "Menu", "1-1", "1-2");
            // Unlike the first test, this handler adds stage music for every loaded scene, so 1-2
            // gets its own.
            SceneManager.sceneLoaded += (scene, mode) => Music("StageBGM", typeof(StageBGMLoopPlaybackScript));
            SceneManager.LoadScene("1-1");
            Host.Run(2 / 60f);
            var first = StageMusic().Single().GetComponent<AudioSource>();
            var map = SceneBuilder.With(new GameObject("StageTilemap").AddComponent<StageTilemapScript>(), "stageNumber", "1-2");
            // Disabled so StartStage runs only when called below.
            map.enabled = false;

            map.StartStage();
            Host.Run(2 / 60f);
            Assert.Equal("1-2", SceneManager.GetActiveScene().name);
            Assert.False(first.isPlaying);
            // The new music is the one whose source differs from the first, which must have
            // stopped.
            var second = StageMusic().Single(m => m.GetComponent<AudioSource>() != first).GetComponent<AudioSource>();
            Assert.True(second.isPlaying);
            Assert.Equal(1, PlayerPrefs.GetInt("BGM_Loop"));
        }

        [Fact]
        public void ReduceBgmLowersTheNamedMusicThenDestroysItAndEndsTheLoop()
        {
            var bgm = Music("StageBGM", typeof(StageBGMLoopPlaybackScript));
            // bgmName matches the music object's name, which is how the reducer finds its target.
            SceneBuilder.With(new GameObject("ReduceBGM").AddComponent<ReduceBGMScript>(), "bgmName", "StageBGM");
            Host.Run(1f);
            // After one second adjustVolume is 0.5, giving 0.8 × 0.5 × 0.5 = 0.2 on the source; by
            // 2.1 s the whole object is destroyed.
            Assert.Equal(0.5f, bgm.GetComponent<BGMVolumeCtrlScript>().adjustVolume, 2);
            Assert.Equal(0.2f, bgm.GetComponent<AudioSource>().volume, 2);

            Host.Run(1.1f);
            Assert.False(bgm);
            Assert.Equal(0, PlayerPrefs.GetInt("BGM_Loop"));
        }

        [Fact]
        public void FadeInRaisesTheMusicAlongItsKnobThenRemovesItself()
        {
            // No stage loop script here, only the source and its volume control.
            var bgm = Music("CityBGM");
            var knob = new GameObject("FadeKnob");
            // time is the fade length of 2 s: at 1 s adjustVolume is about 0.5 and the source
            // about 0.2, and by 2.1 s the fade-in has removed itself with the knob at x = 1.
            var fadeIn = SceneBuilder.With(new GameObject("BgmFadeIn").AddComponent<BgmFadeInScript>(), "time", 2f,
                "bGMVolumeCtrlScript", bgm.GetComponent<BGMVolumeCtrlScript>(), "audioSource", bgm.GetComponent<AudioSource>(), "targetObject", knob);
            Host.Run(1f);
            Assert.True(bgm.GetComponent<AudioSource>().isPlaying);
            Assert.Equal(0.5f, bgm.GetComponent<BGMVolumeCtrlScript>().adjustVolume, 1);
            Assert.Equal(0.2f, bgm.GetComponent<AudioSource>().volume, 1);

            Host.Run(1.1f);
            Assert.False(fadeIn);
            Assert.Equal(1f, knob.transform.localPosition.x);
            Assert.Equal(1f, bgm.GetComponent<BGMVolumeCtrlScript>().adjustVolume, 1);
        }

        [Fact]
        public void LaserSoundPlaysOnceEachTimeItsShooterFires()
        {
            var shooter = new GameObject("LazerShooter");
            shooter.AddComponent<Animator>();
            // LazerSoundScript sits on a child of the shooter whose fire flag it follows.
            var fire = shooter.AddComponent<LazerShooterFireScript>();
            var sound = new GameObject("LazerSound");
            sound.transform.SetParent(shooter.transform);
            var audio = sound.AddComponent<AudioSource>();
            // 44100 × 3 samples make a three-second clip.
            audio.clip = AudioClip.Create("lazer", 44100 * 3, 1, 44100, false);
            sound.AddComponent<LazerSoundScript>();
            Host.Frame();
            Assert.False(audio.isPlaying);

            // Raising isFire starts the sound; after a manual Stop it stays silent while isFire
            // stays true, and only false then true again plays it once more.
            fire.isFire = true;
            Host.Frame();
            Assert.True(audio.isPlaying);
            audio.Stop();
            Host.Frame();
            Assert.False(audio.isPlaying);

            fire.isFire = false;
            Host.Frame();
            fire.isFire = true;
            Host.Frame();
            Assert.True(audio.isPlaying);
        }
    }
}
