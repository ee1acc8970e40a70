// Stand-in for the 2DxFX clipping effect: the clip amount only, as drinkFill reads and writes it.
using UnityEngine;

public class _2dxFX_Clipping : MonoBehaviour
{
	public float _ClipUp = 1f;
}
