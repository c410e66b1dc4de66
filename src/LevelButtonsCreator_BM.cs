/*
 * Builds the horizontal row of level tiles for the chosen world whenever it is enabled and tears
 * it down when disabled. OnEnable maps each tile to a skin through an order table. CreateTiles
 * then clones the scene tile, spaces the clones, locks those past the stored unlocked count and
 * shifts the slider according to that count. The template tile stays in the list as level 1 and is
 * never destroyed. RefreshTiles shifts the slider again later and unlocks all listed tiles.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class LevelButtonsCreator_BM : MonoBehaviour
{
    public SliderControllerNew sliderScriptRef;
    public GameObject tile;
    public Sprite[] _sprits;
    public Sprite[] themsSkins;
    public Sprite[] themsSkins_W2;
    public static LevelButtonsCreator_BM mee;
    private float currentLevelDistance;
    public float spaceBetween = 5.0f;
    public List<LevelSObject> lvlButtons = new List<LevelSObject>();
    /// <summary>
    /// Only the first total_W1 entries are read; each value picks a themsSkins sprite, so tile 20
    /// uses skin 4.
    /// </summary>
    private int[] spritesOrder_W1 = { 0,1,2,3,4,5,6,7,8,9,10,11,
                                      12,13,14,15,16,17,18,19,
                                       4,5,0,1,2,3,4,5,6,7,8,9,10};

    /// <summary>
    /// Only the first total_W2 entries are read, each one an index into themsSkins_W2.
    /// </summary>
    private int[] spritesOrder_W2 = { 4, 4, 2, 3, 2, 2, 4, 2, 2, 6,
                                      6, 0, 2, 1, 3, 5
                                    };

    int total_W1 = 30;
    int total_W2 = 15;

    /// <summary>
    /// Default unlocked count used when PlayerPrefs holds no value.
    /// </summary>
    int totalLvls = 1;

    void OnEnable()
    {
        mee = this;
        if (SelectWorld_BM.selectedWorld == 1)
        {
            _sprits = new Sprite[total_W1];
            Debug.Log("total_W1" + total_W1);
            for (int i = 0; i < total_W1; i++)
            {
                _sprits[i] = themsSkins[spritesOrder_W1[i]];
            }
            
            CreateTiles(total_W1);
            // Leftmost slider limit: with 30 tiles and spacing 5, Round(29 * -5) gives -145; world
            // 2 gives -70.
            sliderScriptRef.maxLeft = Mathf.Round((total_W1 - 1) * (spaceBetween * -1));
        }
        else if (SelectWorld_BM.selectedWorld == 2)
        {
            _sprits = new Sprite[total_W2];
            for (int i = 0; i < total_W2; i++)
            {
                _sprits[i] = themsSkins_W2[spritesOrder_W2[i]];
            }
            
            CreateTiles(total_W2);
            sliderScriptRef.maxLeft = Mathf.Round((total_W2 - 1) * (spaceBetween * -1));
        }
    }

    public void RefreshTiles()
    {
        int unlockedlevelIndex = 1;
        if (SelectWorld_BM.selectedWorld == 1)
        {
            unlockedlevelIndex = PlayerPrefManager.getIntVal(PlayerPrefManager.levels_Wa_Unlocked, totalLvls);
        }
        else if (SelectWorld_BM.selectedWorld == 2)
        {
            unlockedlevelIndex = PlayerPrefManager.getIntVal(PlayerPrefManager.levels_Wb_Unlocked, totalLvls);
        }
        // Every tile is set unlocked here whatever the stored count; that count only sets the
        // slider position.
        tile.GetComponent<LevelSObject>().isLock = 0;
        for (int i = 1; i <= lvlButtons.Count; i++)
        {
            lvlButtons[i-1].isLock = 0;
        }
        
        sliderScriptRef.isReady = true;
        currentLevelDistance = (-spaceBetween * ((unlockedlevelIndex) - 1));
        Vector3 pos = sliderScriptRef.Slider.transform.position;
        pos.x = currentLevelDistance;
        sliderScriptRef.Slider.transform.position = pos;
    }


    void CreateTiles(int total)
    {
        totalLvls = 1;

        // Read from the shared key first, then replaced by the per-world key for worlds 1 and 2.
        int unlockedlevelIndex = PlayerPrefManager.getIntVal(PlayerPrefManager.levelsUnlocked, totalLvls);
        if (SelectWorld_BM.selectedWorld == 1)
        {
            unlockedlevelIndex = PlayerPrefManager.getIntVal(PlayerPrefManager.levels_Wa_Unlocked, totalLvls);
        }
        else if (SelectWorld_BM.selectedWorld == 2)
        {
            unlockedlevelIndex = PlayerPrefManager.getIntVal(PlayerPrefManager.levels_Wb_Unlocked, totalLvls);
        }
        // The template tile becomes entry 0, level 1, and is always unlocked.
        lvlButtons.Add(tile.GetComponent<LevelSObject>());
        tile.GetComponent<LevelSObject>().isLock = 0;
        for (int i = 1; i < total; i++)
        {
            // create copy of "gameObj i.e prevobjectcallee", and save it into list
            GameObject gameObj = Instantiate(tile);
            gameObj.transform.SetParent(transform);
            Vector3 pos = gameObj.transform.localPosition;
            // Each clone sits i spacings to the right of the template, in this object's local
            // space.
            pos.x += (i * spaceBetween);

            gameObj.transform.localPosition = pos;
            gameObj.GetComponent<LevelSObject>().lvlNumber.text = string.Empty + (i + 1);
            // Clone i shows level i+1; with 3 levels unlocked, clones 1 and 2 are open and clone 3
            // onward is locked.
            if (i < unlockedlevelIndex)
            {
                gameObj.GetComponent<LevelSObject>().isLock = 0;
            }
            else
            {
                gameObj.GetComponent<LevelSObject>().isLock = 1;
            }
            Debug.Log("=== levels lockStatus" + gameObj.GetComponent<LevelSObject>().isLock + " totallvlsUnlocked" + unlockedlevelIndex);
            lvlButtons.Add(gameObj.GetComponent<LevelSObject>());
          
        }
        sliderScriptRef.isReady = true;
        // Shifts the slider left one spacing per unlocked level beyond the first, e.g. to -10 for
        // 3 unlocked levels at spacing 5.
        currentLevelDistance = (-spaceBetween * ((unlockedlevelIndex) - 1));
        Vector3 po = sliderScriptRef.Slider.transform.position;
        po.x = currentLevelDistance;
        sliderScriptRef.Slider.transform.position = po;
        
        lvlButtons[0].UpdateSprite();
    }

    /// <summary>
    /// Keeps entry 0 because it is the scene template that the next OnEnable clones again; this
    /// needs that entry to be present in the list.
    /// </summary>
    public void DestroyLevels()
    {
        iTween.Stop(lvlButtons[0].gameObject);
        for (int i = 1; i < lvlButtons.Count; i++)
        {
            Destroy(lvlButtons[i].gameObject);
        }
        lvlButtons.Clear();
        _sprits = null;
    }

    void OnDisable()
    {
        DestroyLevels();
    }
}
