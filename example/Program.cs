// The start: plays the host's part for the title screen on the engine stand-in. It builds the title
// scene's objects as the scene file would, runs frames, presses Action on "New game" and then on slot 1,
// and prints what the game's own scripts did.
using System;
using System.IO;
using UnityEngine;
using UnityEngine.U2D;
using UnityEngine.UI;

static class Program
{
    static readonly System.Collections.Generic.List<GameObject> loading = new System.Collections.Generic.List<GameObject>();

    // 场景文件的一个物件：先建好、填好字段，载入时才唤醒。
    static T Obj<T>(string name, Transform parent = null) where T : Component
    {
        var go = new GameObject(name);
        // Each object is created inactive, so AddComponent does not wake the component before
        // Fields has filled it. Unity runs Awake only once the object becomes active.
        go.SetActive(false);
        // Passing false keeps the local position and scale as set instead of preserving the
        // object's world placement.
        if (parent != null) go.transform.SetParent(parent, false);
        loading.Add(go);
        return go.AddComponent<T>();
    }

    /// <summary>
    /// Reads the list as name, value, name, value. Each even index must be a string field name, and
    /// an odd-length list throws when it reads past the end.
    /// </summary>
    static T Fields<T>(T script, params object[] pairs)
    {
        for (int i = 0; i < pairs.Length; i += 2) Host.Set(script, (string)pairs[i], pairs[i + 1]);
        return script;
    }

    static void Main()
    {
        Host.Reset();

        var bgm = Obj<AudioSource>("BGM");
        bgm.gameObject.AddComponent<BGMVolumeCtrlScript>();
        var camera = Obj<PixelPerfectCamera>("Main Camera");
        var panel = Obj<RectTransform>("SettingPanel");
        panel.localPosition = new Vector3(-500, 0, 0);
        var fade = Fields(Obj<FadeInOutScript>("Fade"), "animNew", Obj<Animator>("FadeAnim"));
        var setting = Fields(Obj<SettingButton>("SettingButton"), "settingPanel", panel.gameObject, "fade", fade, "fadeAll", fade,
            "ClickButtonSound", Obj<AudioSource>("Click"), "noButtonSound", Obj<AudioSource>("No"));
        Fields(Obj<InitializationScript>("Initialization"), "menuButton", new[] { Obj<Image>("Continue").gameObject, Obj<Image>("Shop").gameObject },
            "partGroup", new[] { Obj<Transform>("Hall").gameObject, Obj<Transform>("Menu").gameObject }, "pixelPerfectCamera", camera,
            "globalVolume", Obj<Transform>("GlobalVolume").gameObject, "texts", new[] { Obj<Text>("Width"), Obj<Text>("Height") });
        var first = Fields(Obj<FirstScenceButtonScript>("FirstScence"), "fade", fade, "buttonSound", Obj<AudioSource>("Start"), "bgm", bgm);
        var create = Fields(Obj<CreateSaveDataScript>("CreateSaveData"), "text1", Obj<Text>("Text1"), "text3", Obj<Text>("Text3"));
        var group = Obj<NewGameGroupScript>("NewGameGroup");
        var title = Obj<MainIconScript>("TitleCursor");
        var slotPanel = Obj<Transform>("SlotPanel");
        var slot = Obj<MainIconScript>("SlotCursor", slotPanel);
        // There are three save slots, and number is 1-based: Slot1 gets 1 and Slot3 gets 3.
        var slots = new NewGameButtonScript[3];
        for (int i = 0; i < 3; i++)
        {
            slots[i] = Fields(Obj<NewGameButtonScript>("Slot" + (i + 1), slotPanel), "firstScenceButtonScript", first);
            slots[i].number = i + 1;
            slots[i].text = Obj<Text>("SlotText" + (i + 1));
            slots[i].createSaveDataScript = create;
        }
        Fields(group, "newGamePanel", slotPanel.gameObject, "mainIconScript", new[] { title, slot });
        // The title cursor gets mode 0 and the slot cursor mode 1. Each gets its own position
        // array and its own Exit and CursorClick objects, but both share the same slot buttons and
        // cursor array.
        foreach (var (cursor, mode) in new[] { (title, 0), (slot, 1) })
            Fields(cursor, "mode", mode, "tarPosition", new[] { 0f, -40f, -80f }, "exitGameScript", Obj<ExitGameScript>("Exit"),
                "settingButton", setting, "newGameGroupScript", group, "clickSource", Obj<AudioSource>("CursorClick"),
                "newGameButtonScript", slots, "mainIconScript", new[] { title, slot });
        slot.isUse = false;
        // Wakes everything except the slot panel. The slot cursor and slot buttons are children of
        // that panel, so they stay inactive in the hierarchy until the panel itself is shown.
        foreach (var go in loading) go.SetActive(go != slotPanel.gameObject);

        // One frame lets the woken scripts run their startup before the PlayerPrefs values and
        // screen size are printed.
        Host.Frame();
        Console.WriteLine($"settings written: Volume={PlayerPrefs.GetFloat("Volume")} SoundEffect={PlayerPrefs.GetFloat("SoundEffect")} " +
            $"Language={PlayerPrefs.GetInt("Language")} nellHatGroup={PlayerPrefs.GetInt("nellHatGroup")} screen={Screen.width}x{Screen.height}");

        Host.Tap(InputControllerScript.ActionKeyCode);
        Console.WriteLine("Action on \"New game\": slot panel shown = " + slotPanel.gameObject.activeSelf);
        // A frame between the two presses lets the just-shown slot panel's scripts wake before the
        // second Action press arrives.
        Host.Frame();
        Host.Tap(InputControllerScript.ActionKeyCode);
        string file = Path.Combine(Application.persistentDataPath, "DataX.json");
        Console.WriteLine($"Action on slot 1: {file} written = {File.Exists(file)}, {new FileInfo(file).Length} bytes encrypted");
        // The two runs give the timed steps after the press time to happen. The prints show the
        // state at 0.5 s and then at 2.1 s after the press.
        Host.Run(0.5f);
        Console.WriteLine($"0.5 s later the save is loaded: SaveData={PlayerPrefs.GetInt("SaveData")} coin={PlayerPrefs.GetInt("coin")} life={PlayerPrefs.GetInt("life")}");
        Host.Run(1.6f);
        Console.WriteLine("scene requested: build index " + Application.loadedLevel);
    }
}
