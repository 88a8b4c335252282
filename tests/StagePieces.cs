using System.Linq;
using UnityEngine;
using UnityEngine.Tilemaps;
using UnityEngine.UI;

namespace Game.Tests
{
    // Stage pieces the trap, stage-flow and map tests share, built as a stage scene holds them.
    internal static class StagePieces
    {
        // Nell as the stage objects see her: body "Nell" (kinematic, her box collider, her script idle: only
        // her flags are read) and the hurt-zone trigger "PlayerHurtZone" that traps and checkpoints meet.
        internal static Nell_Script Nell(SceneBuilder s, Vector3 at)
        {
            var go = s.Obj("Nell");
            go.transform.position = at;
            // Kinematic, so nothing but the tests moves her; they place her by transform.
            go.AddComponent<Rigidbody2D>().bodyType = RigidbodyType2D.Kinematic;
            go.AddComponent<BoxCollider2D>();
            var nell = go.AddComponent<Nell_Script>();
            nell.enabled = false;
            var hurt = s.Add<BoxCollider2D>("PlayerHurtZone", go.transform);
            hurt.isTrigger = true;
            nell.hurtArea = hurt;
            return nell;
        }

        internal static AudioSource Sound(SceneBuilder s, string name)
        {
            var source = s.Add<AudioSource>(name);
            // 44100 samples at 44100 Hz on one channel make a one-second clip, enough for
            // isPlaying to read true.
            source.clip = AudioClip.Create(name, 44100, 1, 44100, false);
            return source;
        }

        internal static GameObject[] Objs(SceneBuilder s, string name, int count, bool active = false)
            => Enumerable.Range(0, count).Select(i => s.Obj(name + i, active: active)).ToArray();

        // A trigger box of the given size at a point.
        internal static BoxCollider2D Zone(SceneBuilder s, string name, Vector3 at, Vector2 size)
        {
            var box = s.Add<BoxCollider2D>(name);
            box.transform.position = at;
            box.size = size;
            box.isTrigger = true;
            return box;
        }

        // The stage's fade (the new animator fade: FadeIn1 plays "NewFadeIn1", FadeOut1 "NewFadeOut1").
        internal static FadeInOutScript Fade(SceneBuilder s, string name = "Fade")
        {
            var fade = s.Add<FadeInOutScript>(name);
            // The animator child is named "<fade name>Anim" and starts inactive. FadeAnim finds it
            // by that name, so the two must stay in step.
            return SceneBuilder.With(fade, "animNew", s.Add<Animator>(name + "Anim", fade.transform, false));
        }

        internal static Animator FadeAnim(FadeInOutScript fade) => fade.transform.Find(fade.name + "Anim").GetComponent<Animator>();

        internal static CameraFollow CameraFollow(SceneBuilder s)
        {
            var follow = s.Add<CameraFollow>("CameraFollow");
            follow.camera = s.Obj("FollowCamera");
            // The bounds start at 1000, 1000 so that a change to them shows.
            follow.maxXAndY = new Vector2(1000, 1000);
            return follow;
        }

        // Grid > Tilemap with its TilemapScript and the debris pool that broken cells draw from.
        internal static TilemapScript Tiles(SceneBuilder s)
        {
            var piece = s.Obj("BlockPiece", s.Obj("Prefabs", active: false).transform);
            piece.AddComponent<Rigidbody2D>();
            // The pool gets 1000 empty slots and the inactive BlockPiece as its template.
            var pool = SceneBuilder.With(s.Add<BlockPoolScript>("BlockPool"), "blockObj", piece, "blockPoolElement", new GameObject[1000]);
            Host.Set(pool, "blockPool", pool.gameObject);
            var map = s.Obj("Tilemap", s.Add<Grid>("Grid").transform);
            return SceneBuilder.With(map.AddComponent<TilemapScript>(), "tilemap", map.AddComponent<Tilemap>(), "blockPoolScript", pool);
        }

        internal static Tile Tile(string name)
        {
            var tile = ScriptableObject.CreateInstance<Tile>();
            tile.name = name;
            return tile;
        }

        // The talk box on the UI canvas: it widens when shown and types its line into Text.
        internal static TalkBoxGroupScript TalkBox(SceneBuilder s, Rigidbody2D nellBody)
        {
            var go = new GameObject("TalkBoxGroup", typeof(RectTransform));
            // The group stays inactive while its fields are filled and is activated at the end, so
            // its start-up already sees them wired.
            go.SetActive(false);
            var box = go.AddComponent<TalkBoxGroupScript>();
            var panel = s.Obj("TalkBox", go.transform);
            s.Obj("NellFaceGroup", panel.transform);
            s.Obj("Image (2)", panel.transform);
            box.text = s.Add<Text>("Text", panel.transform);
            s.Add<Text>("TextNoImage", panel.transform);
            box.textGroup = new Text[2];
            box.UIGroup = s.Obj("UIGroup");
            box.readButton = s.Obj("ReadButton", active: false);
            box.nellRigidbody2D = nellBody;
            box.nellImage = Objs(s, "NellImage", 30);
            box.bangImage = Objs(s, "BangImage", 8);
            // Empty arrays, not null, for the Leo and sound-only images.
            box.leoImage = box.soundOnlyImage = new GameObject[0];
            go.SetActive(true);
            return box;
        }

        // Runs frames until the line is typed out and the read button shows.
        internal static void WaitForLine(TalkBoxGroupScript box)
        {
            // Capped at 600 frames, then 0.3 s more before the next Action press.
            for (int f = 0; f < 600 && !box.readButton.activeSelf; f++) Host.Frame();
            Host.Run(0.3f);
        }

        // Reads the talk box on to its end, one line at a time, as the player does with Action.
        internal static void ReadToEnd(TalkBoxGroupScript box)
        {
            // At most 40 lines are read, stopping as soon as the box closes.
            for (int i = 0; i < 40 && box.isShow; i++)
            {
                WaitForLine(box);
                Host.Tap(InputControllerScript.ActionKeyCode);
            }
        }
    }
}
