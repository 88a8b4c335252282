/*
 * Play-mode tests for the block, coin and enemy-drop behaviours, each run against a scene built by
 * hand with SceneBuilder. Block tests share the Stage fixture: it wires a Grid/Tilemap, a debris
 * pool, sounds and the face window, then places a rising Nell whose head trigger meets the target
 * cell. Each test loads the scene, advances frames or time through Host until an effect shows,
 * then checks tile contents, pooled positions, PlayerPrefs counters and which objects are active
 * or destroyed.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Tilemaps;
using Xunit;

namespace Game.Tests
{
    public class BlockTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so Host.Reset runs before each one.
        /// </summary>
        public BlockTests() => Host.Reset();

        static Tile Tile(string name)
        {
            var tile = ScriptableObject.CreateInstance<Tile>();
            tile.name = name;
            return tile;
        }

        /// <summary>
        /// The clip is 44100 samples at 44100 Hz, one second long, so an isPlaying check right
        /// after the trigger still sees it playing.
        /// </summary>
        static AudioSource Sound(SceneBuilder scene, string name)
        {
            var source = scene.Add<AudioSource>(name);
            source.clip = AudioClip.Create(name, 44100, 1, 44100, false);
            return source;
        }

        // The stage pieces the blocks work with: Grid > Tilemap (+ TilemapScript), the debris pool, the
        // sounds found by name, the face window, and Nell rising with her head trigger "CubeBroken".
        class Stage
        {
            public readonly SceneBuilder scene = new SceneBuilder();
            public readonly Transform prefabs;
            public readonly Tilemap tilemap;
            public readonly TilemapScript tilemapScript;
            public readonly BlockPoolScript blockPool;
            /// <summary>
            /// Index 0, "Cube(used)", is the tile a hidden block leaves behind; the hidden-block
            /// test compares against it by reference.
            /// </summary>
            public readonly TileBase[] tiles = { Tile("Cube(used)"), Tile("block"), Tile("ItemCube"), Tile("null"), Tile("ItemCube(used)"), Tile("ground1"), Tile("BrokenBlock") };
            public readonly AudioSource brokenSound;
            public readonly GameObject[] faces = new GameObject[6];
            public Rigidbody2D nell;

            public Stage(Vector3Int? colliderCell)
            {
                // Templates sit under an inactive parent so they stay out of the simulation; their
                // clones are named "Name(Clone)", which later assertions search for.
                prefabs = scene.Obj("Prefabs", active: false).transform;
                var piece = scene.Obj("head_butt_blocks_pieces", prefabs);
                piece.AddComponent<Rigidbody2D>();
                var coin = scene.Obj("Coin", prefabs);
                coin.AddComponent<Rigidbody2D>();

                var grid = scene.Add<Grid>("Grid");
                var map = scene.Obj("Tilemap", grid.transform);
                tilemap = map.AddComponent<Tilemap>();
                // Pass null to leave the tilemap without a collider, as the hidden-block and
                // coin-pool tests do.
                if (colliderCell is Vector3Int cell)
                {
                    // What a TilemapCollider2D would give for that one tile.
                    var box = map.AddComponent<BoxCollider2D>();
                    // A default 1x1 box offset by half a cell covers exactly that cell: cell (2,3)
                    // gives a box centred at (2.5,3.5), spanning y 3 to 4.
                    box.offset = new Vector2(cell.x + 0.5f, cell.y + 0.5f);
                    box.isTrigger = true;
                }

                // The debris pool gets 1000 empty slots; the first test reads slots 0 and 1 after
                // one break.
                blockPool = SceneBuilder.With(scene.Add<BlockPoolScript>("BlockPool"), "blockObj", piece, "blockPoolElement", new GameObject[1000]);
                Host.Set(blockPool, "blockPool", blockPool.gameObject);

                tilemapScript = SceneBuilder.With(map.AddComponent<TilemapScript>(),
                    "tilemap", tilemap, "grid", grid, "tile", tiles, "coinGameObject", coin, "blockPoolScript", blockPool);

                brokenSound = Sound(scene, "CubeBrokenSound");
                Sound(scene, "HeadCollider");

                var face = scene.Add<FaceImageScript>("FaceWindowPanle");
                // Six faces; tests check that a block hit turns on face 4 and a coin pickup face
                // 2, with face 0 off.
                for (int i = 0; i < faces.Length; i++) faces[i] = scene.Obj("Face" + i, face.transform);
                var nellState = scene.Add<Nell_Script>("NellState", active: false);
                SceneBuilder.With(face, "imageGroup", faces, "nell_Script", nellState);
            }

            // Nell below the cell, rising at 5 units/s, her head trigger on top.
            public Transform Nell(Vector3Int under)
            {
                var body = scene.Obj("Nell");
                // For cell (2,3) the body starts at (2.5,1.5); the head sits 0.6 higher at y 2.1
                // with its top at 2.2, so at 5 units/s it reaches the cell's bottom edge at y 3 in
                // about 0.16 s.
                body.transform.position = new Vector3(under.x + 0.5f, under.y - 1.5f, 0);
                nell = body.AddComponent<Rigidbody2D>();
                // No gravity, so the upward velocity holds until the hit sets it; the first test
                // expects 0 afterwards.
                nell.gravityScale = 0;
                nell.velocity = new Vector2(0, 5);
                var head = scene.Obj("CubeBroken", body.transform);
                head.transform.localPosition = new Vector3(0, 0.6f, 0);
                var trigger = head.AddComponent<BoxCollider2D>();
                trigger.size = new Vector2(0.6f, 0.2f);
                trigger.isTrigger = true;
                // CubeBroken receives Nell's body so the hit can act on her velocity.
                SceneBuilder.With(head.AddComponent<CubeBroken>(), "rigidbody2D", nell);
                return head.transform;
            }
        }

        /// <summary>
        /// Steps at most 120 frames, stopping as soon as done() holds, then fails the test if it
        /// still does not.
        /// </summary>
        static void FrameUntil(System.Func<bool> done)
        {
            for (int i = 0; i < 120 && !done(); i++) Host.Frame();
            Assert.True(done());
        }

        [Fact]
        public void HeadHitBreaksTheTileStopsNellAndFlingsDebrisFromThePool()
        {
            var cell = new Vector3Int(2, 3, 0);
            var stage = new Stage(cell);
            // The test relies on the hit removing this tile; a tile that stays leaves FrameUntil
            // to run all 120 frames and fail.
            var breakable = Tile("可以破坏的名字");
            stage.tilemap.SetTile(cell, breakable);
            stage.Nell(cell);
            stage.scene.Load();

            FrameUntil(() => !stage.tilemap.HasTile(cell));

            Assert.Null(stage.tilemap.GetTile(cell));
            Assert.Equal(0f, stage.nell.velocity.y);
            var debris = stage.blockPool.blockPoolElement[0];
            // The first debris piece appears at the cell's horizontal centre and its bottom edge:
            // cell (2,3) gives (2.5,3,0).
            Assert.Equal(new Vector3(2.5f, 3f, 0f), debris.transform.position);
            Assert.InRange(debris.GetComponent<Rigidbody2D>().velocity.y, 3f, 14f);
            // The piece stays parented under the pool rather than being released into the scene.
            Assert.Equal(stage.blockPool.transform, debris.transform.parent);
            // Only one piece was taken, so slot 1 is still at its idle x of -100.
            Assert.Equal(-100f, stage.blockPool.blockPoolElement[1].transform.position.x);
        }

        [Fact]
        public void HiddenBlockHitFromBelowShowsAsAUsedCubeAndThrowsCoins()
        {
            var cell = new Vector3Int(4, 3, 0);
            var stage = new Stage(null);
            // No collider on the tilemap here; the hidden block's own trigger, centred on cell
            // (4,3), is what the head meets.
            var hide = SceneBuilder.With(stage.scene.Add<HideCubeScript>("HideCube"), "tilemapScript", stage.tilemapScript);
            hide.transform.position = new Vector3(4.5f, 3.5f, 0);
            hide.gameObject.AddComponent<BoxCollider2D>().isTrigger = true;
            var image = stage.scene.Obj("HideCubeImage", hide.transform);
            Host.Set(hide, "imageShow", image);
            stage.Nell(cell);
            stage.scene.Load();
            // One frame after loading, the block's image is hidden and the cell is still empty.
            Host.Frame();
            Assert.False(image.activeSelf);
            Assert.Null(stage.tilemap.GetTile(cell));

            // The test waits for the hidden block's object to be destroyed, which Unity's
            // overloaded bool check reports as false.
            FrameUntil(() => !hide);

            // The emptied cell now holds tiles[0], the used-cube tile.
            Assert.Same(stage.tiles[0], stage.tilemap.GetTile(cell));
            Assert.True(stage.faces[4].activeSelf);
            Assert.False(stage.faces[0].activeSelf);
            Assert.True(stage.brokenSound.isPlaying);
            // Coin clones come from the "Coin" template given to TilemapScript, so they are found
            // by their "(Clone)" name.
            var coins = Object.FindObjectsOfType<Rigidbody2D>().Where(rb => rb.gameObject.name == "Coin(Clone)").ToArray();
            Assert.NotEmpty(coins);
            // Every coin starts at the cell's centre x and bottom y, (4.5,3,0), and is thrown
            // upward at 10 units/s or more.
            Assert.All(coins, rb => Assert.Equal(new Vector3(4.5f, 3f, 0f), rb.transform.position));
            Assert.All(coins, rb => Assert.True(rb.velocity.y >= 10f));
        }

        [Fact]
        public void ItemTileTakenAwayComesBackAfterOneSecond()
        {
            var cell = new Vector3Int(2, 3, 0);
            var stage = new Stage(cell);
            var item = Tile("可以破坏的名字");
            stage.tilemap.SetTile(cell, item);
            // The recover script gets a two-slot array of null tiles and the watched cell.
            SceneBuilder.With(stage.scene.Add<ItemRecoverScript>("ItemRecover"),
                "tilemap", stage.tilemap, "grid", stage.tilemapScript.grid, "tile", new TileBase[2], "vectorInt", cell);
            stage.Nell(cell);
            stage.scene.Load();

            FrameUntil(() => !stage.tilemap.HasTile(cell));
            // At 0.9 s after removal the cell must still be empty; by 1.1 s the same tile object
            // is back, so the return falls in that window.
            Host.Run(0.9f);
            Assert.Null(stage.tilemap.GetTile(cell));
            Host.Run(0.2f);
            Assert.Same(item, stage.tilemap.GetTile(cell));
        }

        // A blast that breaks a cell may take a coin from the pool of five, which is used round again.
        [Fact]
        public void TheCoinPoolHandsOutItsFiveCoinsRoundAgain()
        {
            var stage = new Stage(null);
            var coin = stage.scene.Obj("PoolCoin", stage.prefabs);
            coin.AddComponent<Rigidbody2D>();
            // The pooled coin template carries a CoinScript child with an Animator.
            stage.scene.Add<CoinScript>("coin", coin.transform).gameObject.AddComponent<Animator>();
            Sound(stage.scene, "CoinSound");
            var pool = SceneBuilder.With(stage.scene.Add<CoinPoolScript>("CoinPool"), "coinObj", coin, "coinPoolElement", new GameObject[5]);
            Host.Set(pool, "coinPool", pool.gameObject);
            stage.scene.Load();
            // A short run after loading lets the pool fill its slots before coins are requested.
            Host.Run(0.1f);

            // Six requests into five slots: the sixth, cell (5,2), reuses slot 0, while slot 1
            // still holds cell (1,2).
            for (int i = 0; i < 6; i++) pool.CreatCoin(new Vector3Int(i, 2, 0));
            Assert.Equal(6, PlayerPrefs.GetInt("coin"));
            // Cell (5,2) maps to (5.5,2,0): x is centred, y is kept.
            Assert.Equal(new Vector3(5.5f, 2, 0), pool.coinPoolElement[0].transform.position);
            Assert.Equal(new Vector3(1.5f, 2, 0), pool.coinPoolElement[1].transform.position);
        }

        [Fact]
        public void NellTouchingACoinAddsToCoinsAndToTheArea1CountUnlockingItsAchievement()
        {
            // Scene 2 is loaded first and the counters are seeded after it, so the pickup starts
            // from 5 coins and 19 in the area count.
            SceneManager.LoadScene(2);
            Host.Frame();
            PlayerPrefs.SetInt("coin", 5);
            PlayerPrefs.SetInt("Area1CoinCollect", 19);

            var scene = new SceneBuilder();
            var coinSound = Sound(scene, "CoinSound");
            var face = scene.Add<FaceImageScript>("FaceWindowPanle");
            var faces = Enumerable.Range(0, 6).Select(i => scene.Obj("Face" + i, face.transform)).ToArray();
            SceneBuilder.With(face, "imageGroup", faces, "nell_Script", scene.Add<Nell_Script>("NellState", active: false));
            var achievement = scene.Add<Achievement1_10>("Achievement1_10");
            var badge = scene.Obj("Achievement1_10Badge", active: false);
            Host.Set(achievement, "achievementObj", badge);

            var coin = scene.Obj("coin");
            coin.transform.position = new Vector3(3, 1, 0);
            var coinBody = coin.AddComponent<Rigidbody2D>();
            coinBody.bodyType = RigidbodyType2D.Kinematic;
            var solid = coin.AddComponent<CapsuleCollider2D>();
            // The solid capsule is off, so only the trigger capsule can register Nell.
            solid.enabled = false;
            var pickup = coin.AddComponent<CapsuleCollider2D>();
            pickup.isTrigger = true;
            coin.AddComponent<Animator>();
            var script = SceneBuilder.With(coin.AddComponent<CoinScript>(),
                "capsuleCollider2D", solid, "capsuleCollider2DAnim", pickup, "rigidbody2D", coinBody);

            var nell = scene.Obj("Nell");
            // Nell starts 1.5 units left of the coin and moves right at 4 units/s, covering 2
            // units in the 0.5 s run, enough to reach it.
            nell.transform.position = new Vector3(1.5f, 1, 0);
            var nellBody = nell.AddComponent<Rigidbody2D>();
            nellBody.gravityScale = 0;
            nellBody.velocity = new Vector2(4, 0);
            nell.AddComponent<BoxCollider2D>();
            scene.Load();

            Host.Run(0.5f);

            Assert.Equal(6, PlayerPrefs.GetInt("coin"));
            // The area count goes from 19 to 20, which unlocks achievement 1-10 and shows its
            // badge.
            Assert.Equal(20, PlayerPrefs.GetInt("Area1CoinCollect"));
            Assert.True(faces[2].activeSelf);
            Assert.True(coinSound.isPlaying);
            Assert.True(script.anim.GetCurrentAnimatorStateInfo(0).IsName("CoinEat"));
            // After the pickup the trigger is disabled and the body frozen while the "CoinEat"
            // animation plays.
            Assert.False(pickup.enabled);
            Assert.Equal(RigidbodyConstraints2D.FreezeAll, coinBody.constraints);
            Assert.Equal(1, PlayerPrefs.GetInt("AchievementGet1-10"));
            Assert.True(badge.activeSelf);

            // A further second destroys the coin, and the coin count stays 6, so the pickup is
            // counted once.
            Host.Run(1f);
            Assert.False(coin);
            Assert.Equal(6, PlayerPrefs.GetInt("coin"));
        }

        [Fact]
        public void EnemyKilledByADeadAreaDropsOneOfItsItems()
        {
            var scene = new SceneBuilder();
            var prefabs = scene.Obj("Prefabs", active: false).transform;
            var apple = scene.Obj("Apple", prefabs);
            var cheese = scene.Obj("Cheese", prefabs);

            var mouse = scene.Obj("Mouse");
            mouse.transform.position = new Vector3(7, 2, 0);
            // The mouse's hurt area is a solid 1x1 box from y 1.5 to 2.5; the DeadArea trigger
            // spans y 1 to 2, so they overlap as soon as physics runs.
            mouse.AddComponent<Rigidbody2D>().bodyType = RigidbodyType2D.Kinematic;
            var hurtArea = scene.Obj("HurtArea", mouse.transform);
            hurtArea.AddComponent<BoxCollider2D>();
            var life = hurtArea.AddComponent<IsLifeCheck>();
            var drop = SceneBuilder.With(mouse.AddComponent<DropItemScript>(), "lifeCheck", life, "item", new[] { apple, cheese });

            var deadArea = scene.Obj("DeadArea");
            deadArea.transform.position = new Vector3(7, 1.5f, 0);
            deadArea.AddComponent<BoxCollider2D>().isTrigger = true;
            scene.Load();

            Host.Run(0.1f);

            Assert.False(life.isLife);
            // Exactly one of the two item templates is cloned, at the mouse's own position.
            var dropped = new[] { GameObject.Find("Apple(Clone)"), GameObject.Find("Cheese(Clone)") }.Where(g => g != null).ToArray();
            Assert.Single(dropped);
            Assert.Equal(new Vector3(7, 2, 0), dropped[0].transform.position);

            // After another 1.1 s the mouse is destroyed but its dropped item is still there, and
            // still the only one.
            Host.Run(1.1f);
            Assert.False(mouse);
            Assert.Single(new[] { GameObject.Find("Apple(Clone)"), GameObject.Find("Cheese(Clone)") }, g => g != null);
        }
    }
}
