// Stand-in for the OneSignal push service, which is not here: it keeps the handler that Init is given
// and logs what it is asked to set; Deliver plays the service handing a push to that handler.
using System.Collections.Generic;
using UnityEngine;

public class OneSignal : MonoBehaviour
{
	public delegate void NotificationReceived(string message, Dictionary<string, object> additionalData, bool isActive);

	static NotificationReceived handler;

	public static void Init(string appId, string senderId, NotificationReceived received)
	{
		handler = received;
		Debug.Log("OneSignal: registered " + appId);
	}

	public static void EnableVibrate(bool enable) { Debug.Log("OneSignal: vibrate " + enable); }
	public static void EnableInAppAlertNotification(bool enable) { Debug.Log("OneSignal: in-app alerts " + enable); }
	public static void SendTag(string key, string value) { Debug.Log("OneSignal: tag " + key + "=" + value); }

	public static void Deliver(string message, Dictionary<string, object> additionalData, bool isActive)
	{
		handler(message, additionalData, isActive);
	}
}
