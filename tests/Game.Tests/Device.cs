using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>A fresh install started on main_home, driven through Play's commands.</summary>
public abstract class Device : IDisposable
{
	protected readonly StringWriter output = new StringWriter();
	protected readonly Session play;
	readonly string dir = Path.Combine(Path.GetTempPath(), "saladbar-test-" + Guid.NewGuid().ToString("N"));

	protected Device()
	{
		UnityEngine.Random.InitState(7);
		Debug.messages.Clear();
		com.games.apps.main.MainPanelActivity.ctx = new com.games.apps.main.MainPanelActivity();
		GoogleMobileAds.Api.BannerView.onScreen = null;
		Billing.BillingService.purchases.Clear();
		play = new Session(dir, output);
	}

	public void Dispose()
	{
		Assert.DoesNotContain(Debug.messages, m => m.StartsWith("error:"));
		if (Directory.Exists(dir)) Directory.Delete(dir, true);
	}

	protected static com.games.apps.main.MainPanelActivity GooglePlay { get { return com.games.apps.main.MainPanelActivity.ctx; } }
	protected static string DataFile(string name) { return Path.Combine(Application.persistentDataPath, name); }

	/// <summary>Opens a salad bar level and starts it from the level screen.</summary>
	protected void StartLevel(int level, bool tutorial = false)
	{
		PlayerPrefsX.SetBool("isTutorialActive", tutorial);
		int[] open = PlayerPrefsX.GetIntArray("Level_no_arraySaladBar");
		open[level - 1] = 1;
		PlayerPrefsX.SetIntArray("Level_no_arraySaladBar", open);
		Run("scene levelScreen_saladbar", "send levels level_btn level_" + level, "wait 0.1");
		Assert.Equal("saladBar_gameplay", Application.loadedLevelName);
	}

	/// <summary>Waits until the first customer sits with an order shown.</summary>
	protected GameObject FirstCustomer()
	{
		for (int i = 0; i < 300 && (Obj("customer_1") == null || !On("customer_1/order")); i++) Run("wait 0.1");
		Run("wait 0.1");
		return Obj("customer_1");
	}

	/// <summary>Marks everything a customer ordered as served and returns the coin it leaves.</summary>
	protected int ServeAll(GameObject customer)
	{
		foreach (Transform item in customer.transform.Find("order")) if (item.tag == "order") item.tag = "ordered";
		Run("wait 0.1");
		return int.Parse(Obj("1").GetComponent<GUIText>().text);
	}

	protected void Run(params string[] lines) { foreach (string l in lines) play.Run(l); }
	protected static GameObject Obj(string path) { return Host.Find(path, false); }
	protected static string Text(string path) { return Obj(path).GetComponent<UILabel>().text; }
	protected static bool On(string path) { return Obj(path).activeInHierarchy; }
	protected static T Script<T>(string path) where T : Component { return Obj(path).GetComponent<T>(); }
	/// <summary>Moves a saved DateTime.ToBinary date back by some days, as if they had passed.</summary>
	protected static void DaysPass(string key, int days)
	{
		DateTime d = DateTime.FromBinary(Convert.ToInt64(PlayerPrefs.GetString(key)));
		PlayerPrefs.SetString(key, d.AddDays(-days).ToBinary().ToString());
	}
}
