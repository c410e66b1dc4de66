// Stand-in for the OneSignal push-notification SDK (outside code; push notifications are a service not
// rebuilt here): OneSignal accepts the init chain, log level, display option and observers the game sets
// and prints what it was asked. Nothing arrives from outside: a start or test posts a notification with
// OneSignal.PostNotification(title, body, data, actionID), which is handed to the received handler and
// then to the opened handler registered with StartInit(..)..EndInit(). The OS* types carry the fields the
// game reads.
using System.Collections.Generic;
using UnityEngine;

public class OneSignal
{
	public enum LOG_LEVEL
	{
		NONE,
		VERBOSE
	}

	public enum OSInFocusDisplayOption
	{
		None,
		Notification
	}

	public delegate void NotificationReceived(OSNotification notification);
	public delegate void NotificationOpened(OSNotificationOpenedResult result);
	public delegate void PermissionObservable(OSPermissionStateChanges stateChanges);
	public delegate void SubscriptionObservable(OSSubscriptionStateChanges stateChanges);

	public class UnityBuilder
	{
		public string appID;
		public NotificationReceived notificationReceivedDelegate;
		public NotificationOpened notificationOpenedDelegate;

		public UnityBuilder HandleNotificationReceived(NotificationReceived inNotificationReceivedDelegate)
		{
			notificationReceivedDelegate = inNotificationReceivedDelegate;
			return this;
		}

		public UnityBuilder HandleNotificationOpened(NotificationOpened inNotificationOpenedDelegate)
		{
			notificationOpenedDelegate = inNotificationOpenedDelegate;
			return this;
		}

		public void EndInit()
		{
			Debug.Log("OneSignal.EndInit: " + appID);
			builder = this;
		}
	}

	// the builder of the last EndInit (its handlers get the posted notifications)
	public static UnityBuilder builder;
	public static OSInFocusDisplayOption inFocusDisplayType = OSInFocusDisplayOption.Notification;
	public static event PermissionObservable permissionObserver;
	public static event SubscriptionObservable subscriptionObserver;

	public static void SetLogLevel(LOG_LEVEL inLogLevel, LOG_LEVEL inVisualLevel)
	{
		Debug.Log("OneSignal.SetLogLevel: " + inLogLevel + ", " + inVisualLevel);
	}

	public static UnityBuilder StartInit(string appID)
	{
		Debug.Log("OneSignal.StartInit: " + appID);
		UnityBuilder started = new UnityBuilder();
		started.appID = appID;
		return started;
	}

	// no device here: not subscribed, no user id
	public static OSPermissionSubscriptionState GetPermissionSubscriptionState()
	{
		Debug.Log("OneSignal.GetPermissionSubscriptionState");
		OSPermissionSubscriptionState state = new OSPermissionSubscriptionState();
		state.subscriptionStatus = new OSSubscriptionState();
		return state;
	}

	// test/start hook: a notification arrives and is tapped
	public static void PostNotification(string title, string body, Dictionary<string, object> data, string actionID = null)
	{
		Debug.Log("OneSignal.PostNotification: " + title + ": " + body);
		OSNotification notification = new OSNotification();
		notification.displayType = inFocusDisplayType;
		notification.payload = new OSNotificationPayload();
		notification.payload.title = title;
		notification.payload.body = body;
		notification.payload.additionalData = data;
		if (builder == null)
		{
			Debug.Log("OneSignal: not initialised, notification dropped.");
			return;
		}
		if (builder.notificationReceivedDelegate != null)
		{
			builder.notificationReceivedDelegate(notification);
		}
		if (builder.notificationOpenedDelegate != null)
		{
			OSNotificationOpenedResult result = new OSNotificationOpenedResult();
			result.notification = notification;
			result.action = new OSNotificationAction();
			result.action.actionID = actionID;
			builder.notificationOpenedDelegate(result);
		}
	}
}

public class OSNotification
{
	public OneSignal.OSInFocusDisplayOption displayType;
	public OSNotificationPayload payload;
}

public class OSNotificationPayload
{
	public string title;
	public string body;
	public Dictionary<string, object> additionalData;
}

public class OSNotificationAction
{
	public string actionID;
}

public class OSNotificationOpenedResult
{
	public OSNotificationAction action;
	public OSNotification notification;
}

public class OSSubscriptionState
{
	public bool subscribed;
	public string userId;
}

public class OSPermissionState
{
	public OSNotificationPermission status;
}

public class OSPermissionSubscriptionState
{
	public OSSubscriptionState subscriptionStatus;
}

public class OSSubscriptionStateChanges
{
	public OSSubscriptionState to;
}

public class OSPermissionStateChanges
{
	public OSPermissionState to;
}
