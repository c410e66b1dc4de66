/*
 * Starts OneSignal push at Start with the app id from AdsManager. It registers handlers for
 * received and opened notifications and observers for permission and subscription changes, then
 * logs what each of them reports. Both notification handlers read the payload body and optional
 * additionalData and write a status line into the private static extraMessage.
 */
using UnityEngine;
using System.Collections.Generic;
using OneSignalPush.MiniJSON;

public class OneSignalHandler : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Logs everything to the log output but shows no on-screen alert dialogs.
		OneSignal.SetLogLevel(OneSignal.LOG_LEVEL.VERBOSE, OneSignal.LOG_LEVEL.NONE);

		// The received and opened handlers are attached in the builder chain, before EndInit
		// completes initialization.
		OneSignal.StartInit(AdsManager.Instance.onesignalAppId).HandleNotificationReceived(HandleNotificationReceived).HandleNotificationOpened(HandleNotificationOpened).EndInit();

		// Notifications that arrive while the app is in focus are still shown as system
		// notifications.
		OneSignal.inFocusDisplayType = OneSignal.OSInFocusDisplayOption.Notification;

		OneSignal.permissionObserver += OneSignal_permissionObserver;
		OneSignal.subscriptionObserver += OneSignal_subscriptionObserver;

		// This is a snapshot taken at startup; later changes arrive only through the two
		// observers.
		OSPermissionSubscriptionState pushState =  OneSignal.GetPermissionSubscriptionState();

		Debug.Log ("pushState.subscriptionStatus.subscribed : " + pushState.subscriptionStatus.subscribed);
		Debug.Log ("pushState.subscriptionStatus.userId : " + pushState.subscriptionStatus.userId);
	}


	private void OneSignal_subscriptionObserver(OSSubscriptionStateChanges stateChanges)
	{
		Debug.Log("stateChanges: " + stateChanges);
		Debug.Log ("stateChanges.to.userId: " + stateChanges.to.userId);
		Debug.Log ("stateChanges.to.subscribed: " + stateChanges.to.subscribed);
	}

	private void OneSignal_permissionObserver(OSPermissionStateChanges stateChanges)
	{
		Debug.Log("stateChanges.to.status: " + stateChanges.to.status);
	}

	// Called when your app is in focus and a notificaton is recieved.
	private static string extraMessage;
	private static void HandleNotificationReceived(OSNotification notification) {
		OSNotificationPayload payload = notification.payload;
		string message = payload.body;

		print("GameControllerExample:HandleNotificationReceived: " + message);
		print ("displayType: " + notification.displayType);

		// Each received notification replaces the previous status text.
		extraMessage = "Notification received with text: " + message;


		Dictionary<string, object> additionalData = payload.additionalData;
		if (additionalData == null) {
			Debug.Log ("[HandleNotificationReceived] Additional Data == null");
		} else {
			Debug.Log ("[HandleNotificationReceived] message " + message + ", additionalData: " + Json.Serialize (additionalData));
		}
	}

	// Called when a notification is tapped on.
	public static void HandleNotificationOpened(OSNotificationOpenedResult result) {
		OSNotificationPayload payload = result.notification.payload;
		string message = payload.body;
		// A non-null actionID means a notification button was pressed rather than the body.
		string actionID = result.action.actionID;

		print ("GameControllerExample:HandleNotificationOpened: " + message);
		extraMessage = "Notification opened with text: " + message;

		Dictionary<string, object> additionalData = payload.additionalData;
		if (additionalData == null) {
			Debug.Log ("[HandleNotificationOpened] Additional Data == null");
		} else {
			Debug.Log ("[HandleNotificationOpened] message " + message + ", additionalData: " + Json.Serialize (additionalData));

			// Handle incentivized deep linking
			if (additionalData.ContainsKey ("package")) {
				string package = (string)additionalData ["package"];
				Debug.Log ("Package Name :: " + package);
			}

			if (additionalData.ContainsKey ("incentive")) {
				// The value must be a string holding an integer, for example "50" gives 50; any
				// other type or text throws. The reward is only logged.
				int reward = int.Parse((string)additionalData ["incentive"]);
				Debug.Log ("Incentive bonus :: " + reward);
			}
		}

		// A pressed button overwrites the opened-text status set above.
		if (actionID != null) {
			// actionSelected equals the id on the button the user pressed.
			extraMessage = "Pressed ButtonId: " + actionID;
		}
	}
}
