using UnityEngine;

/// <summary>
/// The finish-line blast. While isfinished is set the pause and edit buttons stay hidden; the next
/// ride clears it (MainView.gotoTestScene).
/// </summary>
public class Finishblast : MonoBehaviour {

	public static bool isfinished = false;
}
