/*
 * Moves this ball forward each frame only while it is moving, its turn is set and the game is
 * single-player, and switches its Rigidbody between kinematic and physics-driven as it enters
 * triggers named Collider_Left, Ball_Fall or Stripe1/Stripe2.
 */
using UnityEngine;


public class EnemyBallController : MonoBehaviour {
	
	public bool Is_Turn;
	public bool Is_PlayerMove;
	public int Player_Speed;
	
	void Awake()
	{
		
		
		
	}
	
	// Use this for initialization
	void Start () {
		
		// This replaces any Inspector value, so movement runs at 3 units per second, about 0.05
		// units in a 1/60 s frame.
		Player_Speed = 3;
		Is_PlayerMove = true;
		
	}
	
	
	void OnTriggerEnter(Collider Obj)
	{


		if(Obj.gameObject.name == "Collider_Left")
		{
			
			Destroy(this.gameObject);
			
		}
		
		if(Obj.gameObject.name == "Ball_Fall" && Menu.IsSinglePlayer)
		{

			GetComponent<Rigidbody>().isKinematic = false; 
		}

		if(Obj.gameObject.name == "Stripe2" || Obj.gameObject.name == "Stripe1")
		{
			
			GetComponent<Rigidbody>().isKinematic = true;
		}


		
	}
	
	
	
	
	
	
	
	// Update is called once per frame
	void Update () {
		
		
		if(Is_PlayerMove == true && Is_Turn == true && Menu.IsSinglePlayer == true)
		{
			
			
			transform.Translate(Vector3.forward * Time.deltaTime * Player_Speed);
			
		}
		
		
	}
	
	
	
	
	
}
