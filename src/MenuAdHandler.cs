/*
 * Shows a menu ad texture as a UI sprite, at 70% scale unless it is full screen. Closing it or
 * clicking it hides the panel and asks AdsManager to load the next scene after its
 * nextSceneLoadingDelay.
 */
using UnityEngine;
using UnityEngine.UI;

public class MenuAdHandler : MonoBehaviour {

	private static MenuAdHandler _instance;

	public static MenuAdHandler Instance {
		get {
			if (_instance == null)
				_instance = FindObjectOfType<MenuAdHandler>();
			return _instance;
		}
	}

	[Header("Menu Ad Components")]
	public Image menuAdBg;

	void Awake() {
		// _instance is set before the object deactivates itself, because FindObjectOfType in
		// Instance skips inactive objects.
		_instance = this;
		Disable ();
	}

	public void Enable(Texture2D tex, bool isFullScreen) {
		if (!isFullScreen)
			transform.localScale = Vector3.one*0.7f;
		else
			transform.localScale = Vector3.one;
		
		// The rect spans the whole texture, and a zero pivot puts the sprite's origin at its
		// bottom-left corner.
		menuAdBg.sprite = Sprite.Create (tex, new Rect (0, 0, tex.width, tex.height), Vector2.zero);
		gameObject.SetActive (true);
	}

	public void Disable() {
		gameObject.SetActive (false);
	}

	public void Close() {
		Disable ();
		AdsManager.Instance.StartCoroutine(AdsManager.Instance.LoadNextLevel(AdsManager.Instance.nextSceneLoadingDelay));
	}

	public void ClickOnAd() {
		Application.OpenURL (AdsManager.Instance.menuAdMarketUrl);
		// Close runs after the URL opens, so clicking also hides the ad and starts the next-scene
		// load.
		Close ();
	}



}
