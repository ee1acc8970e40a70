/*
 * Scales the object's first child vertically to health over maxHealth, starting at 100 of 100.
 */
using UnityEngine;

public class HealthScript : MonoBehaviour 
{
	
	public float health ;
	public float maxHealth ;
	public bool start_show;
	private GameObject HealthBar;	
 	private float redx=1;
	   
    void Start() 
	{
		health = 100;
		maxHealth = 100;
		
	}

    void Update()
    {
	
		// At zero or below, the scale keeps its last ratio.
		if(health > 0)
		{	
			redx=health/maxHealth;
		}
		
	GetComponentInChildren<Transform>().GetChild(0).localScale = new Vector3(1,redx,1);//set scale
	
	}
}
