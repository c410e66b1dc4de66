// Stand-in for the multiplayer server front end and its network game client (service not rebuilt): a
// plain in-process server with NO other players. ConnectToServer searches for searchSeconds, finds no
// one and hands the race to the game's own AI opponent (Menu_BikeMaster.Is_Ai = true, then
// ConnectingPlayers.CollectCoins). The client's sends are printed and kept; no opponent ever answers.
// It holds no game logic.
using UnityEngine;
using System.Collections.Generic;

public class DemoGUI : MonoBehaviour {

	public static DemoGUI Instance;

	// Avatars by prefs "PlayerIndex"/"OpponentIndex" (0..4, as ConnectingPlayers picks them).
	public Sprite[] Profiles = new Sprite[5];
	public Sprite OpponentProfileImg;
	public string OpponentName;
	public bool IsDisconnectShown;
	public bool gotLevelInfo;
	public System.DateTime MessageGotAt;

	public float searchSeconds = 3f;
	public MultiplayerGameClient GameInstance = new MultiplayerGameClient ();

	void Awake() {
		// One service object for the whole run; a copy in a later scene removes itself.
		if (Instance != null && Instance != this) {
			Destroy (this);
			return;
		}
		Instance = this;
		DontDestroyOnLoad (gameObject);
	}

	public void ConnectToServer(int world) {
		print ("DemoGUI.ConnectToServer: world=" + world);
		Menu_BikeMaster.Is_Ai = false;
		GameInstance.Connect (world);
		CancelInvoke ("NoOpponentFound");
		Invoke ("NoOpponentFound", searchSeconds);
	}

	// The search ends with no other player on the server: the game races its AI opponent.
	void NoOpponentFound() {
		print ("DemoGUI: no other player found; racing the AI opponent");
		GameInstance.Disconnect ();
		Menu_BikeMaster.Is_Ai = true;
		if (ConnectingPlayers.Instance != null) {
			ConnectingPlayers.Instance.M_Aplayersconected = true;
			ConnectingPlayers.Instance.CollectCoins ();
		}
	}

	public void ResetValues() {
		print ("DemoGUI.ResetValues");
		OpponentName = null;
		OpponentProfileImg = null;
		IsDisconnectShown = false;
		gotLevelInfo = false;
	}
}

// The network game client of DemoGUI.GameInstance.
public class MultiplayerGameClient {

	public bool connected;
	public int world;
	// No opponent ever sends anything.
	public bool GotMessageFromOpponent;
	// What the client sent, in order.
	public List<string> sent = new List<string> ();

	public void Connect(int _world) {
		world = _world;
		connected = true;
		Debug.Log ("GameInstance.Connect: world=" + _world + ", searching");
	}

	public void Disconnect() {
		connected = false;
		// A disconnect during the search stops it.
		if (DemoGUI.Instance != null)
			DemoGUI.Instance.CancelInvoke ("NoOpponentFound");
		Debug.Log ("GameInstance.Disconnect");
	}

	public bool CheckConnection() {
		return connected;
	}

	public void OpLeaveRoom(bool willComeBack) {
		Send ("OpLeaveRoom: " + willComeBack);
	}

	public void SendRematchRequest() {
		Send ("RematchRequest");
	}

	public void AcceptedRematchRequest() {
		Send ("AcceptedRematchRequest");
	}

	public void DeclinedRematchRequest() {
		Send ("DeclinedRematchRequest");
	}

	public void SendPlayerStatus(bool won) {
		Send ("PlayerStatus: won=" + won);
	}

	public void SendOpponentPosition() {
		Send ("OpponentPosition");
	}

	public void StartGameOnOpponentLoad() {
		Send ("StartGameOnOpponentLoad");
	}

	void Send(string what) {
		sent.Add (what);
		Debug.Log ("GameInstance.Send: " + what + (connected ? "" : " (not connected)"));
	}
}
