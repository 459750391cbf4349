/*
 * Moves a bar up and down between heights V1 and V2 by adding velocity every frame, and replaces
 * the bar with a Vbar copy when a "ball" collider hits it.
 */
using UnityEngine;

public class UpDownMove : MonoBehaviour {
	public Rigidbody rb;
	public float UpDownForce = -1000;
	public float changedir;
	public float V1;
	public float V2;
	public GameObject Vbar;
	public GameObject Holders;

	/// <summary>
	/// When changedir is 0, UpDownForce is applied (downward at the default -1000) until y reaches
	/// V1; then the opposite force applies until y reaches V2. VelocityChange adds to the velocity
	/// every frame, so speed builds up rather than staying constant.
	/// </summary>
	void Update () 
	{
		if (changedir ==0)
		{
			rb.AddForce( 0, UpDownForce * Time.deltaTime , 0 , ForceMode.VelocityChange );
		}
		
		if (transform.position.y <= V1)
		{
			
			changedir =1;
		}
		
		
		if (changedir ==1)
		{
			
			rb.AddForce( 0, -UpDownForce * Time.deltaTime  ,0 , ForceMode.VelocityChange );
		}
		
		if (transform.position.y >= V2)
		{
			
			changedir =0;
		}
		
	}

	/// <summary>
	/// Leaves a Vbar copy at the same pose under Holders, removes this bar and counts it in
	/// ShootBall.Objectbroken.
	/// </summary>
	void OnCollisionEnter(Collision collisionInfo)
	{
		if (collisionInfo.collider.tag == "ball")
		{
			GameObject Vbarholder =  Instantiate(Vbar , transform.position , transform.rotation) as GameObject ;
			Vbarholder.transform.parent = Holders.transform;
			Destroy(gameObject , 0f);
			ShootBall.Objectbroken ++;
		}
	}
}
