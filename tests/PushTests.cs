/*
 * Starts the push handler next to a gameConfigs object, delivers OneSignal payloads and checks how
 * rewards reach PlayerPrefs. Push wraps one key and value into a delivery titled reward, and
 * isActive defaults to false. Only deliveries with isActive false pay out; active ones and a
 * delivery with no payload leave coins and trains untouched.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class PushTests
{
	static void StartPush()
	{
		Host.Reset();
		new GameObject("GameConfigs").AddComponent<gameConfigs>();
		new GameObject("PushNotificator").AddComponent<PushNotificator>();
		Engine.Frame();
	}

	static void Push(string key, object value, bool isActive = false)
	{
		OneSignal.Deliver("reward", new Dictionary<string, object> { { key, value } }, isActive);
	}

	[Fact]
	public void StartRegistersTurnsAlertsOffAndTagsTesterStatus()
	{
		StartPush();
		Assert.Contains("OneSignal: registered", Host.Log);
		Assert.Contains("OneSignal: vibrate False", Host.Log);
		Assert.Contains("OneSignal: in-app alerts False", Host.Log);
		GameConfigs2015.TesterEventIm(true);
		Assert.Contains("OneSignal: tag testertimuz=1", Host.Log);
		GameConfigs2015.TesterEventIm(false);
		Assert.Contains("OneSignal: tag testertimuz=0", Host.Log);
	}

	[Fact]
	public void OpenedPushAddsCoinsAndUnlocksTrains()
	{
		StartPush();
		PlayerPrefs.SetInt(GlobalVariables.sTotalCoinsAvaliable, 40);
		Push("coins", "60");
		Assert.Equal(100, PlayerPrefs.GetInt(GlobalVariables.sTotalCoinsAvaliable));
		Assert.Contains("toast: 60 Coins added successfully..", Host.Log);
		Push("train", 3);
		// A train value of 3 turns on the character at index 3 of the unlocked-trains string,
		// giving 1001000000.
		Assert.Equal("1001000000", PlayerPrefs.GetString(GlobalVariables.sTrainsUnlockedString));

		Push("coins", "5", true);
		Push("train", "5", true);
		OneSignal.Deliver("news", null, false);
		Assert.Equal(100, PlayerPrefs.GetInt(GlobalVariables.sTotalCoinsAvaliable));
		Assert.Equal("1001000000", PlayerPrefs.GetString(GlobalVariables.sTrainsUnlockedString));
		Assert.Contains("Push Opened=additiondataw= isActive=False", Host.Log);
	}

	[Fact]
	public void RewardRulesSaturateClampAndIgnoreBadValues()
	{
		StartPush();
		PlayerPrefs.SetInt(GlobalVariables.sTotalCoinsAvaliable, int.MaxValue - 50);
		Push("coins", "100");
		// Coins saturate: int.MaxValue - 50 plus 100 stops at int.MaxValue, and a stored -30 plus
		// 10 ends at 10, as if the balance were zero.
		Assert.Equal(int.MaxValue, PlayerPrefs.GetInt(GlobalVariables.sTotalCoinsAvaliable));
		PlayerPrefs.SetInt(GlobalVariables.sTotalCoinsAvaliable, -30);
		Push("coins", "10");
		Assert.Equal(10, PlayerPrefs.GetInt(GlobalVariables.sTotalCoinsAvaliable));
		// Zero, negative, non-numeric and beyond-int amounts add nothing.
		foreach (string bad in new[] { "0", "-5", "ten", "99999999999" }) Push("coins", bad);
		Assert.Equal(10, PlayerPrefs.GetInt(GlobalVariables.sTotalCoinsAvaliable));

		PlayerPrefs.SetString(GlobalVariables.sTrainsUnlockedString, "10");
		// With the string 10, index -1, index 2 past its end and a non-number are all ignored,
		// while 1 sets the second character.
		foreach (string bad in new[] { "-1", "2", "one" }) Push("train", bad);
		Assert.Equal("10", PlayerPrefs.GetString(GlobalVariables.sTrainsUnlockedString));
		Push("train", "1");
		Assert.Equal("11", PlayerPrefs.GetString(GlobalVariables.sTrainsUnlockedString));
	}
}
