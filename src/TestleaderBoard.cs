/*
 * Each button hands one fixed product index to StoreManagerScript.buyProduct, which grants the
 * product only when the purchase comes back paid; nothing here checks what is already owned, so
 * each press requests a new purchase.
 */
using UnityEngine;

/// <summary>
/// The purchase buttons, on "Engine": each asks the store for its product (see
/// StoreManagerScript for the indices).
/// </summary>
public class TestleaderBoard : MonoBehaviour {

	public void inAppCoinBuy1() { StoreManagerScript.buyProduct(0); }
	public void inAppCoinBuy2() { StoreManagerScript.buyProduct(1); }
	public void inAppCoinBuy3() { StoreManagerScript.buyProduct(2); }
	public void inAppCoinBuy4() { StoreManagerScript.buyProduct(3); }
	public void inAppCoinBuy5() { StoreManagerScript.buyProduct(4); }
	public void inAppCoinBuy6() { StoreManagerScript.buyProduct(5); }

	public void add_30sec() { StoreManagerScript.buyProduct(6); }
	public void add_60sec() { StoreManagerScript.buyProduct(7); }
	public void add_90sec() { StoreManagerScript.buyProduct(8); }
	/// <summary>
	/// 120 seconds is index 13, not 9, because the product table lists it after the multipliers, so
	/// the extra-time indices are not contiguous.
	/// </summary>
	public void add_120sec() { StoreManagerScript.buyProduct(13); }

	public void x2_btn() { StoreManagerScript.buyProduct(9); }
	public void x3_btn() { StoreManagerScript.buyProduct(10); }
	public void x5_btn() { StoreManagerScript.buyProduct(11); }
	public void x10_btn() { StoreManagerScript.buyProduct(12); }

	public void removeAdds_btn() { StoreManagerScript.buyProduct(14); }

	/// <summary>
	/// Indices 15 to 20 are the salad bar packs, then the seafood packs, in order; each purchase
	/// raises only its own pack flag.
	/// </summary>
	public void inAppPackBuy1_saladBar() { StoreManagerScript.buyProduct(15); }
	public void inAppPackBuy2_saladBar() { StoreManagerScript.buyProduct(16); }
	public void inAppPackBuy3_saladBar() { StoreManagerScript.buyProduct(17); }
	public void inAppPackBuy1_seaFood() { StoreManagerScript.buyProduct(18); }
	public void inAppPackBuy2_seaFood() { StoreManagerScript.buyProduct(19); }
	public void inAppPackBuy3_seaFood() { StoreManagerScript.buyProduct(20); }
	/// <summary>
	/// Index 21 is the last product; like the other packs it raises its flag and isOnceUpdateValue
	/// for the screens to apply.
	/// </summary>
	public void inAppPackBuy4() { StoreManagerScript.buyProduct(21); }
}
