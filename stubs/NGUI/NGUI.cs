// Stand-in for the NGUI widgets that src uses (UILabel, UI2DSprite, UISlider, UIPanel, UIWidget,
// UIButton, NGUITools): only the members it calls. Nothing is drawn; the values are kept.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public Color color = new Color(1, 1, 1, 1);
}

public class UILabel : UIWidget
{
	public string text = "";
}

public class UI2DSprite : UIWidget
{
	float fill = 1f;
	public Sprite sprite2D;
	/// <summary>Kept within 0..1, as NGUI does.</summary>
	public float fillAmount { get { return fill; } set { fill = Mathf.Clamp01(value); } }
}

public class UISlider : MonoBehaviour
{
	public float value;
}

public class UIPanel : MonoBehaviour
{
	public Vector2 clipOffset;
}

public class UIButton : MonoBehaviour
{
	public bool isEnabled = true;
}

public static class NGUITools
{
	public static void SetActive(GameObject go, bool state) { if (go != null) go.SetActive(state); }
}
