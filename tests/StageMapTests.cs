/*
 * Drives the stage-select map. Build assembles the camera, the grid with its dot tilemap, the
 * stage panel and the side windows, and sets StageTilemapScript's fields by name and directly. It
 * hooks the Yes and Cancel buttons to the script, then loads the scene and runs one frame. Tests
 * click a cell by turning its centre into a screen point for a mouse-down. They then check the
 * title, the information's stage number, which dot cell holds a tile, the pictures, the scroll,
 * the sounds, the fade states and the panel bar's height. PlayerPrefs set before Build decide
 * which stage roads are open.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Tilemaps;
using UnityEngine.UI;
using Xunit;
using P = Game.Tests.StagePieces;

namespace Game.Tests
{
    public class StageMapTests
    {
        public StageMapTests() => Host.Reset();

        // The stage-select map: the main camera over the map's grid, the dot layer that marks the chosen
        // stage, the stage panel (bars, pictures, title, Yes and Cancel) and the other windows, closed.
        class Map
        {
            public StageTilemapScript script;
            public Camera camera;
            public Tilemap dots;
            public Text title;
            public StageInformationTextScript information;
            public GameObject[] pictures;
            public GameObject panelBar, shopWin;
            public ScrollRect scroll;
            public AudioSource click, yes, no;
            public FadeInOutScript fade, fadeXA;
            public Button yesButton, cancelButton;
        }

        /// <summary>
        /// Made directly with new GameObject rather than through the builder, and placed by local
        /// position only.
        /// </summary>
        static GameObject Window(string name, Vector3 at)
        {
            var go = new GameObject(name, typeof(RectTransform));
            go.transform.localPosition = at;
            return go;
        }

        static Map Build()
        {
            var s = new SceneBuilder();
            var m = new Map();
            m.camera = s.Add<Camera>("Main Camera");
            // Tagged so that Camera.main returns this camera.
            m.camera.gameObject.tag = "MainCamera";
            m.camera.transform.position = new Vector3(0, 0, -10);
            var grid = s.Add<Grid>("Grid");
            m.dots = s.Add<Tilemap>("SelectDot", grid.transform, false);
            m.title = s.Add<Text>("StageText");
            m.information = s.Add<StageInformationTextScript>("StageInformation");
            m.pictures = P.Objs(s, "StagePicture", 6);
            m.panelBar = s.Obj("MenuDBar1");
            // The panel bar rests at y -176; opening a stage slides it to -112, and Cancel brings
            // it back to -176.
            m.panelBar.transform.localPosition = new Vector3(0, -176, 0);
            m.shopWin = s.Obj("ShopWin", active: false);
            m.scroll = s.Add<ScrollRect>("Scroll");
            m.click = P.Sound(s, "Click");
            m.yes = P.Sound(s, "Yes");
            m.no = P.Sound(s, "No");
            m.fade = P.Fade(s);
            m.fadeXA = P.Fade(s, "FadeXA");
            var setWin = s.Obj("SetWin");
            setWin.transform.localPosition = new Vector3(-900, 0, 0);
            // Field names such as "yseSound" and "yseButtonObj" are matched against the script's
            // fields exactly as spelled.
            m.script = SceneBuilder.With(s.Add<StageTilemapScript>("StageTilemap"), "content", s.Obj("Content"), "menuDBar1", m.panelBar,
                "menuRBar2", s.Obj("MenuRBar2"), "scrollRect", m.scroll, "yseSound", m.yes, "noSound", m.no, "clickSound", m.click,
                "stageInformation", P.Objs(s, "Information", 1), "shopWin", m.shopWin, "achievementWin", Window("AchievementWin", new Vector3(0, 900, 0)),
                "equipmentWin", Window("EquipmentWin", new Vector3(0, 900, 0)), "setWin", setWin, "stageText", m.title,
                "stageInformationtext", m.information, "stagePicture", m.pictures, "yseButtonObj", s.Obj("YesButton", active: false));
            m.script.selectDotMap = m.dots;
            m.script.dotButton = new TileBase[] { P.Tile("dot") };
            m.script.grid = grid;
            m.script.fade = m.fade;
            m.script.fadeXA = m.fadeXA;
            m.yesButton = s.Add<Button>("Yes");
            // Yes calls EnterStage and Cancel calls CancelButton, as the scene's buttons would.
            m.yesButton.onClick.AddListener(m.script.EnterStage);
            m.cancelButton = s.Add<Button>("Cancel");
            m.cancelButton.onClick.AddListener(m.script.CancelButton);
            s.Load();
            // One frame runs before returning, so the scene has started before the first click.
            Host.Frame();
            return m;
        }

        static void ClickCell(Map m, int x, int y)
        {
            // The centre of cell (x, y) is at (x + 0.5, y + 0.5); for example, cell (-3, 1) is
            // clicked at world point (-2.5, 1.5).
            Host.MouseDown(m.camera.WorldToScreenPoint(new Vector3(x + 0.5f, y + 0.5f, 0)));
            Host.Frame();
        }

        static bool Playing(FadeInOutScript fade, string state)
            => P.FadeAnim(fade).GetCurrentAnimatorStateInfo(0).IsName(state);

        /// <summary>
        /// The seven cells that can hold a selection dot; tests filter them with HasTile to see
        /// which ones show a dot.
        /// </summary>
        static readonly Vector3Int[] DotCells =
            { new Vector3Int(7, -6, 0), new Vector3Int(-5, 1, 0), new Vector3Int(-3, 1, 0), new Vector3Int(-3, 0, 0), new Vector3Int(-1, 0, 0), new Vector3Int(2, 0, 0), new Vector3Int(5, 0, 0) };

        [Fact]
        public void ClickingAnOpenStageCellSelectsItShowsItsTitleAndYesResetsItsKeysAndLoadsIt()
        {
            // Language 1 selects the titles checked below.
            PlayerPrefs.SetInt("Language", 1);
            PlayerPrefs.SetInt("StageClear1-1", 1);                  // a new game with 1-1 and 1-3 cleared: the roads to 1-2 and 1-4 show
            PlayerPrefs.SetInt("StageClear1-3", 1);
            // Each of these keys is set to 3; after Yes they must all read 0, though "1-6" still
            // reads 3 straight after the click.
            var keys = new[] { "BGM_Loop", "1-6", "1-6LeoRead", "1-6TLeoRead", "isStagePlaying" };
            foreach (var key in keys) PlayerPrefs.SetInt(key, 3);
            var m = Build();

            // Cell (7, -6) can be selected with no stage cleared.
            ClickCell(m, 7, -6);
            Assert.Equal("正在施工的试练关卡……", m.title.text);
            ClickCell(m, -3, 1);
            Assert.Equal("云里雾里 狐里狐途", m.title.text);
            // Selecting a new cell leaves a dot only on that cell.
            Assert.Equal(new[] { new Vector3Int(-3, 1, 0) }, DotCells.Where(m.dots.HasTile));   // 1-R's dot went
            ClickCell(m, -3, 0);                                     // 1-2 is not cleared: 1-3 stays closed
            Assert.Equal("1-2", m.information.stageNumber);
            ClickCell(m, -1, 0);
            Assert.True(m.click.isPlaying);
            Assert.Equal("仿生鼠会梦见电子奶酪吗", m.title.text);
            Assert.Equal("1-4", m.information.stageNumber);
            Assert.True(m.dots.gameObject.activeSelf);
            Assert.Equal(new[] { new Vector3Int(-1, 0, 0) }, DotCells.Where(m.dots.HasTile));
            // For 1-4 only picture 3 is shown; the map's scroll is off and the second fade plays
            // its fade-in.
            Assert.Equal(new[] { 3 }, Enumerable.Range(0, 6).Where(i => m.pictures[i].activeSelf));
            Assert.False(m.scroll.enabled);
            Assert.True(Playing(m.fadeXA, "NewFadeIn1"));
            Host.Run(2f);
            // After 2 s the bar has slid to y -112, compared to one decimal place.
            Assert.Equal(-112f, m.panelBar.transform.localPosition.y, 1);

            Host.Click(m.yesButton);
            Host.Frame();
            Assert.True(m.yes.isPlaying && Playing(m.fade, "NewFadeIn1"));
            Assert.Equal(3, PlayerPrefs.GetInt("1-6"));
            Host.Run(1f);
            Assert.All(keys, k => Assert.Equal(0, PlayerPrefs.GetInt(k)));
            // After 1 s every reset key reads 0 and scene 8 is loaded.
            Assert.Equal(8, SceneManager.GetActiveScene().buildIndex);
        }

        [Fact]
        public void CancelClosesTheStagePanelAndGivesTheMapBackItsScroll()
        {
            var m = Build();
            // Cell (-5, 1) is open in a fresh game with nothing cleared.
            ClickCell(m, -5, 1);
            Assert.Equal("Rats!", m.title.text);
            Host.Run(2f);

            Host.Click(m.cancelButton);
            Host.Frame();
            Assert.True(m.no.isPlaying);
            Assert.True(m.scroll.enabled);
            Assert.False(m.dots.gameObject.activeSelf);
            Assert.True(Playing(m.fadeXA, "NewFadeOut1"));
            Host.Run(2f);
            Assert.Equal(-176f, m.panelBar.transform.localPosition.y, 1);

            // The No sound is stopped first, so a second Cancel can be seen to play nothing.
            m.no.Stop();
            Host.Click(m.cancelButton);                           // already closed: nothing
            Assert.False(m.no.isPlaying);
        }

        // A click selects nothing on a cell that is no stage, on a stage whose road is not shown yet,
        // or while another window (the shop) is open over the map.
        [Theory]
        [InlineData(0, 0, false)]
        [InlineData(-3, 1, false)]
        [InlineData(-5, 1, true)]
        public void AClickOffAnOpenStageSelectsNothing(int x, int y, bool shopOpen)
        {
            var m = Build();
            m.shopWin.SetActive(shopOpen);
            // Whatever the case, the panel must stay closed: no click sound, an empty title, no
            // stage number, no dot layer, and the scroll still on.
            ClickCell(m, x, y);

            Assert.False(m.click.isPlaying);
            Assert.Equal("", m.title.text);
            Assert.Null(m.information.stageNumber);
            Assert.False(m.dots.gameObject.activeSelf);
            Assert.True(m.scroll.enabled);
        }
    }
}
