using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace Game.Tests
{
    // What the talk box, story and cutscene tests share: Nell, the talk box as the UI canvas holds it, and
    // the player's side of reading (Action when the read button shows).
    static class TalkRig
    {
        // Nell as a stage holds her: her script idle (only her flags are read), a kinematic body, a box.
        public static Nell_Script Nell(SceneBuilder s, float x = 0)
        {
            var go = s.Obj("Nell");
            go.transform.position = new Vector3(x, 0, 0);
            var body = go.AddComponent<Rigidbody2D>();
            // Being kinematic, gravity never moves her. Tests set her position and velocity
            // themselves.
            body.bodyType = RigidbodyType2D.Kinematic;
            go.AddComponent<BoxCollider2D>();
            var nell = go.AddComponent<Nell_Script>();
            // Her own update never runs, so her flags change only through the code under test.
            nell.enabled = false;
            return nell;
        }

        // The talk box: a RectTransform that widens to 448 when shown, its panel with the two texts and the
        // portrait groups (Nell, Bang, Leo, sound only), the read button and the UI it hides. Unity keeps a
        // serialized string as "", never null.
        public static T Box<T>(SceneBuilder s, Rigidbody2D nellBody, params GameObject[] targets) where T : TalkBoxGroupScript
        {
            // The box is built inactive so its script's Awake and OnEnable wait until every field
            // is set at the SetActive(true) below.
            var go = new GameObject("TalkBoxGroup", typeof(RectTransform));
            go.SetActive(false);
            var box = go.AddComponent<T>();
            var panel = s.Obj("TalkBox", go.transform);
            box.faceGround = s.Obj("NellFaceGroup", panel.transform);
            box.imageGround = s.Obj("Image (2)", panel.transform);
            box.text = s.Add<Text>("Text", panel.transform);
            // The text field is also the first entry of textGroup.
            box.textGroup = new[] { box.text, s.Add<Text>("TextNoImage", panel.transform) };
            box.UIGroup = s.Obj("UIGroup");
            box.readButton = s.Obj("ReadButton", active: false);
            box.nellRigidbody2D = nellBody;
            // Portraits start hidden. The counts bound the indices tests may check, such as Nell
            // 10 or Bang 6.
            GameObject[] Faces(string who, int n) => Enumerable.Range(0, n).Select(i => s.Obj(who + i, panel.transform, false)).ToArray();
            box.nellImage = Faces("Nell", 64);
            box.bangImage = Faces("Bang", 8);
            box.leoImage = Faces("Leo", 16);
            box.soundOnlyImage = Faces("SoundOnly", 2);
            box.targetObj = targets;
            box.readInformation = "";
            box.readNumber = "";
            go.SetActive(true);
            return box;
        }

        // The player presses Action once the read button shows (after the box's quarter-second guard).
        public static void Read(TalkBoxGroupScript box, float limit = 30)
        {
            // The loop steps at 60 frames a second, so limit counts seconds of play time.
            for (float t = 0; !box.readButton.activeSelf; t += 1f / 60)
            {
                if (t > limit) throw new TimeoutException("no read button on " + box.readNumber);
                Host.Frame();
            }
            // 0.3 s is past the box's quarter-second guard, so the press is not dropped.
            Host.Run(0.3f);
            Host.Tap(InputControllerScript.ActionKeyCode);
        }

        // Reads every line the scene shows until done() holds, waiting through its timed steps.
        public static void PlayUntil(TalkBoxGroupScript box, Func<bool> done, float limit = 300)
        {
            for (float t = 0; !done(); t += 1f / 60)
            {
                if (t > limit) throw new TimeoutException("stuck at " + box.readNumber);
                if (box.readButton.activeSelf) { Host.Run(0.3f); Host.Tap(InputControllerScript.ActionKeyCode); }
                else Host.Frame();
            }
        }

        /// <summary>
        /// True only if face i is the single face shown.
        /// </summary>
        public static bool Shown(GameObject[] faces, int i) => faces[i].activeSelf && faces.Count(f => f.activeSelf) == 1;
    }
}
