/// <summary>
/// The store's product ids, in the order of the buy buttons: no ads, then 5, 10, 30, 60 and 180
/// seconds of extra time.
/// </summary>
public class InAppPurchaseManager {
	public static string[] allSkus = { "noads", "time5", "time10", "time30", "time60", "time180" };
}
