/*
 * Shows a saved character's outfit in UI Images once, at start. Start calls FileCheck, which picks
 * one of three save files from dataNumber and stores its path in JsonPath; DataRead must run after
 * that because it reads from JsonPath. DataRead loads the save into the Group/Number fields, then
 * for each clothing slot takes the sprite from PaperDollScript's matching group array and sizes
 * its Image. When a slot's indices are negative, it hides that slot's Image instead. If the save
 * file is missing, the whole object is switched off and nothing is shown.
 */
using MIAS.Common.Foundation.Utility;
using UnityEngine;
using UnityEngine.UI;

public class NellUIShowScript : MonoBehaviour
{
    /// <summary>
    /// Save slot selector: 0, 1 and 2 each map to one file. Any other value matches no branch in
    /// FileCheck, so nothing is loaded and the object stays active with its scene defaults.
    /// </summary>
    [SerializeField]
    private int dataNumber;

    /// <summary>
    /// Each Group/Number pair is overwritten by DataRead when a save exists. Group indexes a
    /// PaperDollScript array, and Number indexes the paperDoll list of that entry's
    /// PaperObjectScript. In DataRead, a value of -1 marks an empty slot.
    /// </summary>
    [SerializeField]
    private int tailGroup;
    [SerializeField]
    private int tailNumber;
    [SerializeField]
    private int capeGroup;
    [SerializeField]
    private int capeNumber;
    [SerializeField]
    private int faceShapeGroup;
    [SerializeField]
    private int faceShapeNumber;
    [SerializeField]
    private int hatGroup;
    [SerializeField]
    private int hatNumber;
    [SerializeField]
    private int trousersGroup;
    [SerializeField]
    private int trousersNumber;
    [SerializeField]
    private int shoesGroup;
    [SerializeField]
    private int shoesNumber;
    [SerializeField]
    private int clotherGroup;
    [SerializeField]
    private int clotherNumber;
    [SerializeField]
    private int pendantsGroup;
    [SerializeField]
    private int pendantsNumber;
    [SerializeField]
    private int capeAheadGroup;
    [SerializeField]
    private int capeAheadNumber;
    [SerializeField]
    private int faceOrnamentGroup;
    [SerializeField]
    private int faceOrnamentNumber;
    /// <summary>
    /// Source of every sprite that DataRead places into the Images below.
    /// </summary>
    [SerializeField]
    private PaperDollScript paperDollScript;
    [SerializeField]
    private Image tail;
    [SerializeField]
    private Image cape;
    [SerializeField]
    private Image normalNell;
    [SerializeField]
    private Image nudeNell;
    [SerializeField]
    private Image faceShape;
    [SerializeField]
    private Image hat;
    [SerializeField]
    private Image trousers;
    [SerializeField]
    private Image shoes;
    [SerializeField]
    private Image clother;
    [SerializeField]
    private Image pendants;
    [SerializeField]
    private Image capeAhead;
    [SerializeField]
    private Image faceOrnament;
    /// <summary>
    /// Set by FileCheck before DataRead reads it; stays null if dataNumber matches no slot.
    /// </summary>
    private string JsonPath;
    void Start()
    {
        FileCheck(dataNumber);
    }
    void FileCheck(int number)
    {
        //初始化Json
        if (number == 0)
        {
            JsonPath = Application.persistentDataPath + "/DataX.json";
            // With no file for this slot, both the component and its GameObject are switched off,
            // so no preview appears for an empty slot.
            if (System.IO.File.Exists(JsonPath) == false)
            {
                this.enabled = false;
                this.gameObject.active = false;
            }
            else
            {
                DataRead();
            }
        }
        if (number == 1)
        {
            JsonPath = Application.persistentDataPath + "/DataY.json";
            if (System.IO.File.Exists(JsonPath) == false)
            {
                this.enabled = false;
                this.gameObject.active = false;
            }
            else
            {
                DataRead();
            }
        }
        if (number == 2)
        {
            JsonPath = Application.persistentDataPath + "/DataZ.json";
            if (System.IO.File.Exists(JsonPath) == false)
            {
                this.enabled = false;
                this.gameObject.active = false;
            }
            else
            {
                DataRead();
            }
        }        
    }
    void DataRead()
    {
        // The file text has its newlines removed before it is passed to General.Decrypt with a
        // fixed key. The result is parsed into GameSaveData by JsonUtility.
        GameSaveData gameSaveData = JsonUtility.FromJson<GameSaveData>(General.Decrypt(System.IO.File.ReadAllText(JsonPath).Replace("\n", ""), "SAVE_KEY_PLACEHOLDER"));
        clotherGroup = gameSaveData.nellClotherGroup;
        clotherNumber = gameSaveData.nellClotherNumber;
        faceShapeGroup = gameSaveData.nellFaceGroup;
        faceShapeNumber = gameSaveData.nellFaceNumber;
        hatGroup = gameSaveData.nellHatGroup;
        hatNumber = gameSaveData.nellHatNumber;
        pendantsGroup = gameSaveData.nellPendantsGroup;
        pendantsNumber = gameSaveData.nellPendantsNumber;
        faceOrnamentGroup = gameSaveData.nellFaceOrnamentGroup;
        faceOrnamentNumber = gameSaveData.nellFaceOrnamentNumber;
        capeGroup = gameSaveData.nellCapeGroup;
        capeNumber = gameSaveData.nellCapeNumber;
        // The front cape layer has no indices of its own in the save; it reuses the cape's group
        // and number.
        capeAheadGroup = capeGroup;
        capeAheadNumber = capeNumber;
        trousersGroup = gameSaveData.nellTrousersGroup;
        trousersNumber = gameSaveData.nellTrousersNumber;
        shoesGroup = gameSaveData.nellShoesGroup;
        shoesNumber = gameSaveData.nellShoesNumber;
        tailGroup = gameSaveData.nellTailGroup;
        tailNumber = gameSaveData.nellTailNumber;
        // Logs one story flag to the console; it has no effect on the display.
        print(gameSaveData.storyComplete1_1);
        // Unlike the other slots, the tail has no -1 check, so the save must hold valid indices
        // into tailGroup and its paperDoll list.
        tail.sprite = paperDollScript.tailGroup[tailGroup].GetComponent<PaperObjectScript>().paperDoll[tailNumber].GetComponent<SpriteRenderer>().sprite;
        // Texture width is an int, so this is integer division. A 470×100 texture gives a
        // sizeDelta of (20, 100), the same as a 460-wide one would.
        tail.GetComponent<RectTransform>().sizeDelta = new Vector2(tail.sprite.texture.width / 23, tail.sprite.texture.height);
        // Both indices must be non-negative; a -1 in either hides both cape layers.
        if (capeGroup > -1 && capeNumber > -1)
        {
            // Divisor for the cape heights; it stays 1 for every group except group 0.
            int capePoint = 1;
            if (capeGroup == 0)
            {
                // Group 0 alone shows the front cape layer, and both layers get half height: a
                // 200-pixel-tall texture gives a height of 100.
                capePoint = 2;
                capeAhead.sprite = paperDollScript.capeGroupAhead[capeAheadGroup].GetComponent<PaperObjectScript>().paperDoll[capeAheadNumber].GetComponent<SpriteRenderer>().sprite;
                capeAhead.GetComponent<RectTransform>().sizeDelta = new Vector2(capeAhead.sprite.texture.width / 23, capeAhead.sprite.texture.height / capePoint);
            }
            else
            {
                // Other cape groups draw only the back layer.
                capeAhead.gameObject.active = false;
            }
            cape.sprite = paperDollScript.capeGroup[capeGroup].GetComponent<PaperObjectScript>().paperDoll[capeNumber].GetComponent<SpriteRenderer>().sprite;
            cape.GetComponent<RectTransform>().sizeDelta = new Vector2(cape.sprite.texture.width / 23, cape.sprite.texture.height / capePoint);
        }
        else
        {
            cape.gameObject.active = false;
            capeAhead.gameObject.active = false;
        }
        // A clotherGroup of exactly -1 shows normalNell. Any other value, even -2, shows nudeNell
        // underneath the clothing Image.
        if (clotherGroup == -1)
        {
            normalNell.gameObject.active = true;
            nudeNell.gameObject.active = false;
        }
        else
        {
            normalNell.gameObject.active = false;
            nudeNell.gameObject.active = true;
        }
        // Every remaining slot follows the same rule. A valid pair sets the sprite and a size of
        // (width / 23, height); otherwise the Image is hidden.
        if (faceShapeGroup > -1 && faceShapeNumber > -1)
        {
            faceShape.sprite = paperDollScript.faceShapeGroup[faceShapeGroup].GetComponent<PaperObjectScript>().paperDoll[faceShapeNumber].GetComponent<SpriteRenderer>().sprite;
            faceShape.GetComponent<RectTransform>().sizeDelta = new Vector2(faceShape.sprite.texture.width / 23, faceShape.sprite.texture.height);
        }
        else
        {
            faceShape.gameObject.active = false;
        }
        if (hatGroup > -1 && hatNumber > -1)
        {
            hat.sprite = paperDollScript.hatGroup[hatGroup].GetComponent<PaperObjectScript>().paperDoll[hatNumber].GetComponent<SpriteRenderer>().sprite;
            hat.GetComponent<RectTransform>().sizeDelta = new Vector2(hat.sprite.texture.width / 23, hat.sprite.texture.height);
        }
        else
        {
            hat.gameObject.active = false;
        }
        if (trousersGroup > -1 && trousersNumber > -1)
        {
            trousers.sprite = paperDollScript.trousersGroup[trousersGroup].GetComponent<PaperObjectScript>().paperDoll[trousersNumber].GetComponent<SpriteRenderer>().sprite;
            trousers.GetComponent<RectTransform>().sizeDelta = new Vector2(trousers.sprite.texture.width / 23, trousers.sprite.texture.height);
        }
        else
        {
            trousers.gameObject.active = false;
        }
        if (shoesGroup > -1 && shoesNumber > -1)
        {
            shoes.sprite = paperDollScript.shoesGroup[shoesGroup].GetComponent<PaperObjectScript>().paperDoll[shoesNumber].GetComponent<SpriteRenderer>().sprite;
            shoes.GetComponent<RectTransform>().sizeDelta = new Vector2(shoes.sprite.texture.width / 23, shoes.sprite.texture.height);
        }
        else
        {
            shoes.gameObject.active = false;
        }
        if (clotherGroup > -1 && clotherNumber > -1)
        {
            // The field here is clotherGroup, but the array on PaperDollScript is clothesGroup.
            clother.sprite = paperDollScript.clothesGroup[clotherGroup].GetComponent<PaperObjectScript>().paperDoll[clotherNumber].GetComponent<SpriteRenderer>().sprite;
            clother.GetComponent<RectTransform>().sizeDelta = new Vector2(clother.sprite.texture.width / 23, clother.sprite.texture.height);
        }
        else
        {
            clother.gameObject.active = false;
        }
        if (pendantsGroup > -1 && pendantsNumber > -1)
        {
            pendants.sprite = paperDollScript.pendantsGroup[pendantsGroup].GetComponent<PaperObjectScript>().paperDoll[pendantsNumber].GetComponent<SpriteRenderer>().sprite;
            pendants.GetComponent<RectTransform>().sizeDelta = new Vector2(pendants.sprite.texture.width / 23, pendants.sprite.texture.height);
        }
        else
        {
            pendants.gameObject.active = false;
        }
        if (faceOrnamentGroup > -1 && faceOrnamentNumber > -1)
        {
            faceOrnament.sprite = paperDollScript.faceOrnamentGroup[faceOrnamentGroup].GetComponent<PaperObjectScript>().paperDoll[faceOrnamentNumber].GetComponent<SpriteRenderer>().sprite;
            faceOrnament.GetComponent<RectTransform>().sizeDelta = new Vector2(faceOrnament.sprite.texture.width / 23, faceOrnament.sprite.texture.height);
        }
        else
        {
            faceOrnament.gameObject.active = false;
        }
    }
    /// <summary>
    /// Empty: all display work happens once, in Start.
    /// </summary>
    void Update()
    {

    }
}
