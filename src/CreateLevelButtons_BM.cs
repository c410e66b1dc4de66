/*
 * Builds the level-select strip: it spawns tile copies spaceBetween apart under this object, sets
 * the slider's left limit from the level count, and scrolls the slider to the selected level.
 */
using UnityEngine;

public class CreateLevelButtons_BM : MonoBehaviour {

    public SliderControllerNew sliderScriptRef;
    public GameObject tile;
    public static int totalLevelsInGame = 30;
    public static int totalLevelsInGameW1 = 30;
    public static int totalLevelsInGameW2 = 30;
    public Sprite[] _sprits;
    
    public float spaceBetween = 5f;
    private float currentLevelDistance;

    
	void Start () {

        CreateTiles(totalLevelsInGameW1);

        // With 30 levels and a spacing of 5, this is (30 - 1) × -5 = -145.
        sliderScriptRef.maxLeft = Mathf.Round((totalLevelsInGameW1 - 1) * (spaceBetween * -1f));
        
	}

    void CreateTiles(int total)
    {
        // The loop starts at 1, so 30 levels give 29 new tiles labelled 2 to 30, and tile i is
        // shifted i × spaceBetween along x.
        for (int i = 1; i < total; i++)
        {
			
            GameObject obj = Instantiate(tile);
            obj.transform.SetParent(transform);
            Vector3 position = obj.transform.position;
            position.x += i * spaceBetween;
            obj.transform.localPosition = position;          

            obj.GetComponent<LevelSObject>().lvlNumber.text = string.Empty + (i+1);
        }

        sliderScriptRef.isReady = true;

        //set slider position to the active level btn
        currentLevelDistance = (-spaceBetween * LevelSelection_BikeMaster.SelectedLevel);
        Vector3 pos = sliderScriptRef.Slider.transform.position;
        pos.x = currentLevelDistance;
        sliderScriptRef.Slider.transform.position = pos;
    }


}
