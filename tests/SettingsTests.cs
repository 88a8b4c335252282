/*
 * Drives the title scene's settings UI and checks what it leaves behind: saved preferences, time
 * scale, panel position, label texts and volumes. Each test runs after Host.Reset, builds its
 * objects with the scene builder and wires buttons and value-change listeners to the settings
 * scripts. It then loads the scene and steps frames, clicks and key taps through Host before
 * asserting.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    public class SettingsTests
    {
        public SettingsTests() => Host.Reset();

        [Fact]
        public void SettingsPanelOpensClosesAndShowsItsTextsInTheLanguage()
        {
            var title = new TitleScene();
            var s = title.scene;
            // Six labels go to the language-text script in pairs under the field names it fills;
            // texts[0] is the music-volume label and texts[5] shows the language's name, the two
            // checked below.
            var texts = new Text[6];
            for (int i = 0; i < 6; i++) texts[i] = s.Add<Text>("SettingText" + i);
            SceneBuilder.With(s.Add<SettingPanelLanguageText>("LanguageText", title.settingPanel), "textVolume1", texts[0], "textVolume2", texts[1],
                "SoundEffect1", texts[2], "SoundEffect2", texts[3], "Language1", texts[4], "Language2", texts[5]);
            var language = SceneBuilder.With(s.Add<LanguageButtonSelect>("LanguageArrows"), "audio", s.Add<AudioSource>("Arrow"));
            var open = s.Add<Button>("Open");
            open.onClick.AddListener(title.settingButton.SettingButtonClick);
            var close = s.Add<Button>("Close");
            close.onClick.AddListener(title.settingButton.SettingWindowClose);
            s.Load();
            Host.Frame();

            Host.Click(open);
            Host.Frame();
            // Opening pauses the game: time scale drops to 0 and IsSettingOpen is saved as 1.
            Assert.Equal(0f, Time.timeScale);
            Assert.Equal(1, PlayerPrefs.GetInt("IsSettingOpen"));
            Assert.Equal("背景音乐", texts[0].text);
            // LanguageButtonR saves Language 0, and the next frame turns the labels into English;
            // LanguageButtonL saves 1 again, the language the panel showed before either arrow was
            // pressed.
            language.LanguageButtonR();
            Host.Frame();
            Assert.Equal(0, PlayerPrefs.GetInt("Language"));
            Assert.Equal("BGM volume", texts[0].text);
            Assert.Equal("English", texts[5].text);
            language.LanguageButtonL();
            Assert.Equal(1, PlayerPrefs.GetInt("Language"));

            Host.Click(close);
            // Closing undoes the opening: time scale back to 1, IsSettingOpen 0, and the panel
            // moved out to local x -500.
            Assert.Equal(1f, Time.timeScale);
            Assert.Equal(-500f, title.settingPanel.localPosition.x);
            Assert.Equal(0, PlayerPrefs.GetInt("IsSettingOpen"));
        }

        [Fact]
        public void SoundEffectSliderAndToggleSetTheVolumeOfEffects()
        {
            // SoundSilence starts at 1, and muting below writes 0, so in this code 1 means effects
            // are audible.
            PlayerPrefs.SetFloat("SoundEffect", 1f);
            PlayerPrefs.SetInt("SoundSilence", 1);
            var title = new TitleScene();
            var s = title.scene;
            var slider = s.Add<Slider>("SESlider");
            var toggle = s.Add<Toggle>("SEMute");
            // The toggle starts off, so setting isOn to true below is a change that fires
            // onValueChanged.
            toggle.isOn = false;
            var ui = SceneBuilder.With(s.Add<SoundEffectUIScript>("SoundEffectUI"), "slider", slider, "toggle", toggle);
            slider.onValueChanged.AddListener(v => ui.SetSoundEffect());
            toggle.onValueChanged.AddListener(v => ui.SetSoundEffectSilence());
            var effect = s.Add<AudioSource>("Jump");
            effect.volume = 0.8f;
            SceneBuilder.With(effect.gameObject.AddComponent<SoundEffectCtrlScript>(), "isUI", true);
            s.Load();
            Host.Frame();
            title.settingButton.SettingButtonClick();

            slider.value = 0.25f;
            Host.Frame();
            Assert.Equal(0.25f, PlayerPrefs.GetFloat("SoundEffect"));
            // The expected 0.2 equals the source's own 0.8 times the slider's 0.25; the fourth
            // argument compares to four decimal places.
            Assert.Equal(0.2f, effect.volume, 4);
            toggle.isOn = true;
            Host.Frame();
            Assert.Equal(0, PlayerPrefs.GetInt("SoundSilence"));
            Assert.Equal(0f, effect.volume);

            // VolumeSilence 0 silences the music: one frame later the title BGM volume is 0.
            PlayerPrefs.SetInt("VolumeSilence", 0);
            Host.Frame();
            Assert.Equal(0f, title.bgm.volume);
        }

        [Fact]
        public void KeyConfigWindowOpensAndClosesWithTheOptionsKey()
        {
            var scene = new SceneBuilder();
            // The window object starts inactive; CtrlWinOpen is what activates it.
            var window = scene.Obj("KeyConfigWindow", null, false);
            var status = SceneBuilder.With(window.AddComponent<KeyCodeWinStatus>(), "ctrlWin", window);
            var closeSound = scene.Add<AudioSource>("CloseSound");
            // 44100 samples at 44100 Hz make a one-second clip, long enough to still be playing
            // right after the tap.
            closeSound.clip = AudioClip.Create("close", 44100, 1, 44100, false);
            SceneBuilder.With(scene.Add<CloseCtrlWin>("Close", window.transform), "winTarget", scene.Add<Image>("Frame", window.transform).gameObject,
                "sound", closeSound);
            scene.Load();

            status.CtrlWinOpen();
            Host.Frame();
            Assert.True(window.activeSelf);
            Assert.True(status.isCtrlWinOpen);
            // The options key closes the window and clears the open flag. The sound that plays is
            // found as "CloseSound(Clone)", so closing plays a copy of the close sound object
            // rather than the scene's source.
            Host.Tap(InputControllerScript.OptionsKeyCode);
            Assert.False(window.activeSelf);
            Assert.False(status.isCtrlWinOpen);
            Assert.True(GameObject.Find("CloseSound(Clone)").GetComponent<AudioSource>().isPlaying);
        }
    }
}
