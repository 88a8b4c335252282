/*
 * Builds the title scene's objects in a SceneBuilder and links each script's serialized fields by
 * name through SceneBuilder.With. The objects the tests check are kept in public fields. The
 * constructor only creates and links; nothing runs until a test calls scene.Load. The two cursors
 * are wired alike except for their mode and their own exit object. Both share the settings button,
 * the slot group, the three slots and the delete dialog. The slot cursor sits inside the slot
 * panel, which starts inactive.
 */
using UnityEngine;
using UnityEngine.U2D;
using UnityEngine.UI;

namespace Game.Tests
{
    // The title scene as the game's scene file holds it: menu cursor, settings panel, slot panel with
    // three save-slot buttons and the delete dialog.
    public class TitleScene
    {
        public readonly SceneBuilder scene = new SceneBuilder();
        public GameObject[] menuButton, partGroup;
        public PixelPerfectCamera camera;
        public RectTransform settingPanel;
        public SettingButton settingButton;
        public MainIconScript titleCursor, slotCursor;
        public GameObject slotPanel;
        public NewGameButtonScript[] slots;
        public CreateSaveDataScript createSaveData;
        public DeleteDataScript deleteData;
        public AudioSource bgm;

        public TitleScene()
        {
            var s = scene;
            // The BGM source starts at volume 0.8 with the volume control script on the same
            // object.
            bgm = s.Add<AudioSource>("BGM");
            bgm.volume = 0.8f;
            bgm.gameObject.AddComponent<BGMVolumeCtrlScript>();
            camera = s.Add<PixelPerfectCamera>("Main Camera");
            // The settings panel starts at x -500, and the title test expects opening settings to
            // move it to x 0.
            settingPanel = s.Obj("SettingPanel").AddComponent<RectTransform>();
            settingPanel.localPosition = new Vector3(-500, 0, 0);
            // One fade script serves as both the fade and the fadeAll of the settings button. Its
            // animNew is a separate animator object.
            var fade = SceneBuilder.With(s.Add<FadeInOutScript>("Fade"), "animNew", s.Add<Animator>("FadeAnim"));
            settingButton = SceneBuilder.With(s.Add<SettingButton>("SettingButton"), "settingPanel", settingPanel.gameObject, "fade", fade,
                "fadeAll", fade, "ClickButtonSound", s.Add<AudioSource>("Click"), "yesButtonSound", s.Add<AudioSource>("Yes"),
                "noButtonSound", s.Add<AudioSource>("No"), "BGM", new[] { bgm, bgm });
            menuButton = new[] { s.Add<Image>("ContinueButton").gameObject, s.Add<Image>("ShopButton").gameObject };
            partGroup = new[] { s.Obj("Hall"), s.Obj("Menu") };
            // Initialization gets the two menu buttons the title tests check for greying out, the
            // hall and menu groups they check it switches between, the camera whose pixel settings
            // they read, and two texts.
            SceneBuilder.With(s.Add<InitializationScript>("Initialization"), "menuButton", menuButton, "partGroup", partGroup,
                "pixelPerfectCamera", camera, "globalVolume", s.Obj("GlobalVolume"), "texts", new[] { s.Add<Text>("Width"), s.Add<Text>("Height") });

            var first = SceneBuilder.With(s.Add<FirstScenceButtonScript>("FirstScence"), "fade", fade, "buttonSound", s.Add<AudioSource>("Start"), "bgm", bgm);
            createSaveData = SceneBuilder.With(s.Add<CreateSaveDataScript>("CreateSaveData"),
                "text1", s.Add<Text>("Text1"), "text2", s.Add<Text>("Text2"), "text3", s.Add<Text>("Text3"));
            var group = s.Add<NewGameGroupScript>("NewGameGroup");
            titleCursor = s.Add<MainIconScript>("TitleCursor");
            slotPanel = s.Obj("SlotPanel", null, false);
            slotCursor = s.Add<MainIconScript>("SlotCursor", slotPanel.transform);
            // The slots are numbered 1 to 3, each with its own text. All three share one save-data
            // creator and one first-scene button script.
            slots = new NewGameButtonScript[3];
            for (int i = 0; i < 3; i++)
            {
                slots[i] = s.Add<NewGameButtonScript>("Slot" + (i + 1), slotPanel.transform);
                slots[i].number = i + 1;
                slots[i].text = s.Add<Text>("SlotText" + (i + 1));
                slots[i].createSaveDataScript = createSaveData;
                SceneBuilder.With(slots[i], "firstScenceButtonScript", first);
            }
            var previews = new[] { s.Obj("Preview1"), s.Obj("Preview2"), s.Obj("Preview3") };
            var chapters = new[] { s.Add<Image>("Chapter1").gameObject, s.Add<Image>("Chapter2").gameObject, s.Add<Image>("Chapter3").gameObject };
            // The delete dialog starts inactive. It steers the slot cursor, holds all three slots
            // with their previews, and its bar starts hidden.
            deleteData = SceneBuilder.With(s.Add<DeleteDataScript>("DeleteData", null, false), "text", new[] { s.Add<Text>("No"), s.Add<Text>("Yes") },
                "audioSource", new[] { s.Add<AudioSource>("Move"), s.Add<AudioSource>("Deleted"), s.Add<AudioSource>("Back") },
                "newGameGroupScript", group, "mainIconScript", slotCursor, "bar", s.Obj("Bar", null, false), "newGameButtonScripts", slots,
                "icon", new[] { s.Obj("IconNo"), s.Obj("IconYes") }, "characterPreview", previews, "chapterPreview", chapters,
                "emptyChapterPreviewTarget", s.Add<Image>("EmptyChapter").gameObject);
            SceneBuilder.With(group, "newGamePanel", slotPanel, "mainIconScript", new[] { titleCursor, slotCursor });
            // tarPosition holds the three cursor heights 0, -40 and -80 that the cursor test steps
            // through.
            foreach (var (cursor, mode) in new[] { (titleCursor, 0), (slotCursor, 1) })
                SceneBuilder.With(cursor, "mode", mode, "tarPosition", new[] { 0f, -40f, -80f }, "exitGameScript", s.Add<ExitGameScript>("Exit"),
                    "settingButton", settingButton, "newGameGroupScript", group, "clickSource", s.Add<AudioSource>("CursorClick"),
                    "newGameButtonScript", slots, "mainIconScript", new[] { titleCursor, slotCursor }, "deleteDataScript", deleteData);
            // Only the title cursor is in use at start. The title test checks that opening the
            // slot panel turns titleCursor.isUse false.
            slotCursor.isUse = false;
        }
    }
}
