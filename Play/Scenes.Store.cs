/*
 * Builds the salad bar's store and the parts both stores share. StorePanels makes the cash and
 * star labels, the three panels with scroll views, the upgrade cards page by page, the item cards,
 * six bank prices and the combo prompts. WireStore then fills the store script's fields by name
 * through reflection. It reads UIWidget components that StorePanels adds, so it must run second.
 */
using System.Linq;
using UnityEngine;

public static partial class Scenes
{
	/// <summary>store_saladBar: the salad bar's upgrades, items and bank.</summary>
	static void StoreSaladBar()
	{
		Engine();
		SoundAndCamera();
		Store_Manager_saladBar store = Node("UI Root/store").Add<Store_Manager_saladBar>();
		// The upgrade pages hold 4, 4, 4 and 2 cards, fourteen in all, beside eleven item cards.
		StorePanels(new[] { 4, 4, 4, 2 },
			new[] { "Page_1/buy toster", "Page_1/buy honey tea", "Page_1/buy lemon tea", "Page_1/buy coldDrink", "Page_1/buy cupcake",
				"Page_1/buy yellow", "Page_1/buy red", "Page_1/buy salad", "Page_2/buy gugiya", "Page_2/buy corn", "Page_2/buy_plate" });
		WireStore(store);
	}

	/// <summary>The inspector fields both stores share, by their names.</summary>
	static void WireStore(MonoBehaviour store)
	{
		// Fields are found by name, so if a store class lacks one of these names GetField returns
		// null and SetValue throws.
		foreach (string f in new[] { "Panel_Upgrades", "Panel_items", "Panel_Bank", "nocoin_prompt", "comboPrompts" })
			store.GetType().GetField(f).SetValue(store, Node("UI Root/" + f));
		store.GetType().GetField("tabs").SetValue(store, Tabs());
		store.GetType().GetField("widgets").SetValue(store, new[] { "Panel_Upgrades", "Panel_items", "Panel_Bank" }.Select(p => Node("UI Root/" + p).GetComponent<UIWidget>()).ToArray());
		store.GetType().GetField("fontColor").SetValue(store, new Color32(255, 255, 255, 255));
		store.GetType().GetField("fontHighlightColor").SetValue(store, new Color32(255, 200, 0, 255));
	}

	static UIButton[] Tabs()
	{
		// Tab labels drop the "tab_" prefix, so tab_items reads "items".
		return new[] { "tab_upgrades", "tab_items", "tab_bank" }.Select(t => {
			Label("UI Root/tabs/" + t + "/Label", t.Substring(4));
			return Node("UI Root/tabs/" + t).Add<UIButton>();
		}).ToArray();
	}

	/// <summary>The three store panels with their cards, the labels found by name and the prompts.</summary>
	static void StorePanels(int[] upgradePages, string[] itemCards)
	{
		Label("UI Root/Total_cash");
		Label("UI Root/Total_stars");
		foreach (string panel in new[] { "Panel_Upgrades", "Panel_items", "Panel_Bank" })
		{
			Node("UI Root/" + panel).Add<UIWidget>();
			Node("UI Root/" + panel + "/Scroll View").Add<UIPanel>();
		}
		foreach (string arrow in new[] { "right_btn_upgrade", "left_btn_upgrade" }) Node("UI Root/Panel_Upgrades/" + arrow);
		foreach (string arrow in new[] { "right_btn_items", "left_btn_items" }) Node("UI Root/Panel_items/" + arrow);
		for (int page = 1; page <= upgradePages.Length; page++)
			for (int s = 1; s <= upgradePages[page - 1]; s++)
			{
				// Card paths run from Page_p/Sprite1 up to the page's count: with {4, 4, 4, 2},
				// Page_4 holds Sprite1 and Sprite2.
				string card = "UI Root/Panel_Upgrades/Scroll View/Container/Page_" + page + "/Sprite" + s;
				Label(card + "/PriceTag/Price");
				Node(card + "/Progress Bar").Add<UISlider>();
				Node(card + "/upgraded", false);
				Node(card + "/Bar", false);
			}
		foreach (string c in itemCards)
		{
			string card = "UI Root/Panel_items/Scroll View/Container/" + c;
			Label(card + "/PriceTag/Price");
			Label(card + "/Badge/BadgeLabel");
			Node(card + "/upgraded", false);
			Node(card + "/Bar", false);
		}
		for (int i = 1; i <= 6; i++) Label("UI Root/Panel_Bank/Scroll View/Container/Page_1/inApp_coinbuy" + i + "/PriceTag/Price");
		Node("UI Root/nocoin_prompt");
		// The four packs and prompt_trans are made with false, while the four combo buttons are
		// not.
		foreach (string p in new[] { "pack1", "pack2", "pack3", "pack4", "prompt_trans" }) Node("UI Root/comboPrompts/" + p, false);
		foreach (string p in new[] { "pack1", "pack2", "pack3", "pack4" }) Node("UI Root/combo_buttons/" + p);
	}
}
