/*
 * Links the game to OneSignal push messages. Start registers HandleNotification as the receive
 * callback and subscribes imtester to a tester event, which sends a tag back through setPushTag. A
 * message handled with isActive false can grant coins or unlock a train in PlayerPrefs through its
 * extra data.
 */
using UnityEngine;
using System.Collections.Generic;

public class PushNotificator : MonoBehaviour
{

	public static string PushTag = string.Empty;

	string notificationText = "Pushwoosh is not initialized";

	static int wklyNotificationID;

	static OneSignal.NotificationReceived bc;


	void Start()
	{

		OneSignal.Init("YOUR_ONESIGNAL_APP_ID", "YOUR_GOOGLE_PROJECT_NUMBER", HandleNotification);
        OneSignal.EnableVibrate(false);
        OneSignal.EnableInAppAlertNotification(false);

		// The event's bool becomes the tag value "1" or "0" under one key.
		GameConfigs2015.TesterEventIm += imtester;
	}

	void imtester(bool isTester)
	{

		if (isTester == true)
		{
			Debug.Log("I'm tester..");
			setPushTag("testertimuz", "1");
		}
		else
		{
			Debug.Log("I'm Not tester..");

			setPushTag("testertimuz", "0");
		}

	}

	static void HandleNotification(string message, Dictionary<string, object> additionalData, bool isActive)
	{

		print("GameControllerExample:HandleNotification:message" + message);

		if (additionalData != null)
		{
			if (additionalData.ContainsKey("discount"))
			{
			}
			else if (additionalData.ContainsKey("actionSelected"))
			{
			}
		}


		// Rewards apply only when isActive is false; null data or an active message falls to the
		// log line below.
		if (additionalData != null && isActive == false)
		{

			if (additionalData.ContainsKey("coins"))
			{

				int coins;

				if (int.TryParse(additionalData["coins"].ToString(), out coins) && coins > 0)
				{
					int totalCoins = PlayerPrefs.GetInt(GlobalVariables.sTotalCoinsAvaliable);

					// A negative stored total counts as 0, then the sum is capped: int.MaxValue -
					// 5 plus 10 coins gives int.MaxValue instead of wrapping negative.
					if (totalCoins < 0)
						totalCoins = 0;

					if (totalCoins > int.MaxValue - coins)
						totalCoins = int.MaxValue;
					else
						totalCoins += coins;

					PlayerPrefs.SetInt(GlobalVariables.sTotalCoinsAvaliable, totalCoins);

					gameConfigs.mee.jarToast(coins.ToString() + " Coins added successfully..");
				}
			}

			if (additionalData.ContainsKey("train"))
			{

				int trainno;

				// Each character marks one train by index; the pushed index overwrites its
				// character with "1", so train 3 on the default gives "1001000000", and indices
				// past the string's end are ignored.
				string trainsUnlocked = PlayerPrefs.GetString(GlobalVariables.sTrainsUnlockedString, "1000000000");

				if (int.TryParse(additionalData["train"].ToString(), out trainno) && trainno >= 0 && trainno < trainsUnlocked.Length)
				{
					PlayerPrefs.SetString(GlobalVariables.sTrainsUnlockedString, trainsUnlocked.Remove(trainno, 1).Insert(trainno, "1"));

					Debug.Log("trains push data " + PlayerPrefs.GetString(GlobalVariables.sTrainsUnlockedString));
				}
			}

		}
		else
			Debug.Log("Push Opened=" + "additiondataw=" + additionalData + " isActive=" + isActive);
	}


	public static void setPushTag(string key, string value)
	{


		OneSignal.SendTag(key, value);

	}

	static string localNotifText = "Lives full - Come back to Pastry Mania..!";

	static string[] localNotifList = new string[]{"Yummy, Tasty, Delicious Pastries awaits you!",
		"Come back to Pastry Mania and play the next level!","We miss you @ Pastry Mania",
		"Get ready to conquer Pastry World! Play Now!"};

	public static void ShowLocalNotification(int seconds)
	{
		ClearLocalNotifications();
		// Five reminders at i × 3 days: 259200 seconds for i = 1 up to 1296000 for i = 5.
		for (int i = 1; i < 6; i++)
		{
			ShowwklylNotification(i * 3 * 24 * 60 * 60);
		}
	}
	public static void ClearLocalNotifications()
	{
	}
	public static void ShowwklylNotification(int seconds)
	{

		int notifrand = UnityEngine.Random.Range(0, localNotifList.Length);

		Debug.Log("----wklyNotification rnd::" + notifrand);

		// A stored ID replaces the static one; without it the static value stays.
		if (PlayerPrefs.HasKey("wklyNotificationID"))
			wklyNotificationID = PlayerPrefs.GetInt("wklyNotificationID");

		PlayerPrefs.GetInt("wklyNotificationID", wklyNotificationID);
	}
}
