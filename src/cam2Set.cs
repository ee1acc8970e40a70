using UnityEngine;

public class cam2Set : MonoBehaviour {

	public SpriteRenderer spriteToFitTo;

	// Use this for initialization

	
	void Start () {


		
	}
	
	// Update is called once per frame
	void Update () {

		// Extents are half the sprite's width and height in world units.
		Vector3 spriteExtentsWorldSpace = spriteToFitTo.bounds.extents;
		
		// so now we have to find an orthographicSize that would fit that.
		// in World Units, the width is:
		// worldWidth = 2 * orthographicSize * AspectRatio 
		
		// so we need to solve orthographicSize out:
		float orthographicSizeToFitSpriteHorizontal = spriteExtentsWorldSpace.x / camera.aspect;
		
		print (spriteExtentsWorldSpace + "height" + orthographicSizeToFitSpriteHorizontal + "camera aspect" + camera.aspect);
		
		
		// orthographicSize is half the view height and half-width is size times aspect. Extents of
		// 4 by 3 at aspect 2 give 2, raised to 3 so the sprite fits on both axes.
		if (orthographicSizeToFitSpriteHorizontal < spriteExtentsWorldSpace.y) {
			orthographicSizeToFitSpriteHorizontal = spriteExtentsWorldSpace.y;
		}
		
		camera.orthographicSize = orthographicSizeToFitSpriteHorizontal;



	}
}
