/*
 * Drives one button on a scrolling level-select strip: it grows and becomes the selected level
 * when it is near a reference point, and shrinks back otherwise. Start caches full and faded
 * copies of the skin colour, picks the sprite by level number, and schedules the star display
 * after 0.2 seconds and focus checking after 0.5 seconds. The level number is read from the text
 * mesh, so that text must hold an integer from 1 upward.
 */
using UnityEngine;
using UnityEngine.UI;
public class LevelSObject : MonoBehaviour {

    public Transform objToCheck;
    public Transform selected;
    public TextMesh lvlNumber;
    public SpriteRenderer skin;
    public SliderControllerNew sliderControlerRef;
    public LevelButtonsCreator_BM levelsBtnCreatorRef;
    public GameObject Lockimage;
    public GameObject[] star_image;
    public int isLock=0;
    Vector3 orgPos;

    bool canCheck;
    bool runOnce;
    Color unlockedColor, lockedColor;
    void Start () {
        orgPos = transform.localPosition;
        Invoke("ActiveChecking", 0.5f);
        UpdateSprite();
        unlockedColor = skin.color;
        unlockedColor.a = 1;
        lockedColor = skin.color;
        lockedColor.a = 0.3f;
        PlayerPrefs.GetString(PlayerPrefManager.LevelStars, "03000000000000000000");
        Invoke("checkstars", 0.2f);
    }

    void checkstars() {
        string starValue = string.Empty;
		// Stars are stored under zero-based level indexes, so label 4 reads LevelStars3; a missing
		// key gives 0, which shows no stars.
		starValue = string.Empty + PlayerPrefs.GetInt ("LevelStars" + (int.Parse(lvlNumber.text) - 1), 0);
        int parseVal = int.Parse(lvlNumber.text);
        star_image[0].SetActive(false);
        star_image[1].SetActive(false);
        star_image[2].SetActive(false);
        // Locked buttons show no stars, whatever is stored.
        if (isLock == 0)
        {
            if (starValue == "3")
            {
                star_image[0].SetActive(true);
                star_image[1].SetActive(true);
                star_image[2].SetActive(true);
            }
            else if (starValue == "2")
            {
                print("aab");
                star_image[0].SetActive(true);
                star_image[1].SetActive(true);
            }
            else if (starValue == "1")
            {
                star_image[0].SetActive(true);
            }
        }
    }

    public void UpdateSprite()
    {
        // The sprite table is zero-based, so label 1 uses entry 0.
        skin.sprite = levelsBtnCreatorRef._sprits[int.Parse(lvlNumber.text)-1];
    }

    void ActiveChecking()
    {
        canCheck = true;
    }
    

    void LateUpdate()
    {
        if (!canCheck)
            return;

        // A button whose rounded distance to objToCheck is under 4 counts as focused; 3.4 rounds
        // to 3 and focuses, while 3.6 rounds to 4 and does not.
        if (checkFocusedBtn() < 4)
        {
            // The object's name records its current state, so the scale tween and the selection
            // run only when the state changes, not on every frame.
            if (gameObject.name != "Big")
            {
                gameObject.name = "Big";

                iTween.ScaleTo(gameObject, iTween.Hash("Scale", Vector3.one * 1.5f, "time", 0.5));
           
				LevelSelection_BikeMaster.SelectedLevel = int.Parse (lvlNumber.text);
            }
        }
        else
        {
            if (gameObject.name != "small")
            {
                gameObject.name = "small";
                iTween.ScaleTo(gameObject, iTween.Hash("Scale", Vector3.one, "time", 0.5));
            }
        }
        // Lock state is applied every frame, so a change to isLock shows without any refresh call.
        if (isLock == 1) {
            skin.color = lockedColor;
            Lockimage.SetActive(true);
        }else{
            skin.color = unlockedColor;
            Lockimage.SetActive(false);
        }
           
    }
    int checkFocusedBtn()
    {
        return Mathf.RoundToInt(Vector3.Distance(transform.position, objToCheck.position));
    }
}
