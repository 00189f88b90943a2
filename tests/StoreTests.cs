using UnityEngine;
using Xunit;

/// <summary>
/// Checks the two store screens: Store slides its page in and out and sends buy taps to billing,
/// while NewStore acts on button names passed to Buttons.
/// </summary>
public class StoreTests
{
	static readonly string[] unpaid = {
		"GoogleIAB: noads not paid", "GoogleIAB: time5 not paid", "GoogleIAB: time10 not paid",
		"GoogleIAB: time30 not paid", "GoogleIAB: time60 not paid", "GoogleIAB: time180 not paid" };

	[Fact]
	public void StoreSlidesInBuysAskBillingAndBackSlidesOut()
	{
		Host.Reset();
		foreach (string name in new[] { "storelist", "boardstore", "StoreBlack" }) Scenes.Texture(name, 0, 0, 800, 480);
		for (int i = 1; i <= 6; i++) Scenes.Texture("buy" + i, 0.15f * i, 0.3f, 64, 64);
		Scenes.Texture("Back", 0.02f, 0.85f, 64, 64);
		var page = new GameObject("StorePage");
		page.transform.position = new Vector3(3, 0, 0);
		new GameObject("StoreController").AddComponent<Store>();
		Engine.Run(1);
		// One second after start, the page has slid from x 3 to 0.
		Assert.Equal(0f, page.transform.position.x);

		for (int i = 1; i <= 6; i++)
		{
			Host.Tap("buy" + i);
			// Each buy button, in order, ends the log with its own product: noads, then time5
			// through time180.
			Assert.EndsWith(unpaid[i - 1], Host.Log.TrimEnd());
		}
		Store.mee.isStore = true;
		Host.Tap("Back");
		Assert.Equal(3f, page.transform.position.x);
		Assert.False(Store.mee.isStore);
	}

	[Fact]
	public void NewStoreButtonsBuyCloseOrDoNothing()
	{
		Host.Reset();
		var store = new GameObject("NewStore").AddComponent<NewStore>();
		store.StoreObj = new GameObject("StoreObj");
		for (int i = 1; i <= 6; i++)
		{
			store.Buttons("Buy" + i);
			Assert.EndsWith(unpaid[i - 1], Host.Log.TrimEnd());
		}
		string log = Host.Log;
		// Names are case-sensitive: buy1 matches nothing, so neither the log nor StoreObj changes.
		store.Buttons("buy1");
		Assert.Equal(log, Host.Log);
		Assert.True(store.StoreObj.activeSelf);
		store.Buttons("close");
		Assert.False(store.StoreObj.activeSelf);
	}
}
