/*
 * Animates a tea drink filling over a number of seconds stored in PlayerPrefs, with the mode
 * chosen in Start from the parent's name. A parent named exactly "hotTea" lowers the clip value of
 * a _2dxFX_Clipping component, and any other parent whose name contains "tea" grows the object's
 * scale.
 */
using UnityEngine;
using System.Collections;

public class drinkFill : MonoBehaviour {
   
    private float maxValue = 100;
    private float redx;
    public float currentValue;
    private string reqKey;

    void OnEnable() {
       
    }

    void Start () {
        // The exact "hotTea" match is checked first. A parent matching neither test leaves reqKey
        // null, so Update does nothing.
        if (transform.parent.name == "hotTea") {
            reqKey = "hotTeaMakingTime_saladBar";
        }
        else if (transform.parent.name.Contains("tea")) {
            reqKey = "teaMakingTime_saladBar";
        }
	}

    void Update() {
        if (reqKey == "hotTeaMakingTime_saladBar") {
            if (GetComponent<_2dxFX_Clipping>()._ClipUp > 0) {
                // Lowers the clip by 1 over the stored number of seconds. At 5 s that is 0.2 per
                // second.
                GetComponent<_2dxFX_Clipping>()._ClipUp -= 1 * Time.deltaTime / PlayerPrefs.GetInt(reqKey);
            }
        }
        else if (reqKey == "teaMakingTime_saladBar") {
            if (currentValue < 100f) {
                // Adds 100 over the stored number of seconds, whatever the frame rate. At 10 s,
                // a 0.02 s frame adds 0.2.
                currentValue += 100f * Time.deltaTime / PlayerPrefs.GetInt(reqKey);
                redx = currentValue / maxValue;
                // Width grows from 0.6 to 1.1 as height grows from 0 to 1.
                transform.localScale = new Vector3(0.6f+(redx/2), redx, 1);
            }
        }
    }

    IEnumerator drinkValue() {
        yield return new WaitForSeconds(0.001f);
        if (currentValue < 100) {
            if (!loadLevels_saladBar.isStoreOpenInGamePlay) {
                currentValue += (1.5f / PlayerPrefs.GetInt("teaMakingTime_saladBar"));
            }
            StartCoroutine("drinkValue");
        }
        else {
            StopCoroutine("drinkValue");
        }
    }
}
