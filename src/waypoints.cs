/*
 * Steers the object toward target[waypoint] each frame, turning gradually and moving forward at
 * speed, but halts when a forward ray within 3 units hits something tagged Collider or traffic.
 * setsmooth advances the index, which wraps from 4 to 0; the object tags itself traffic so other
 * such objects also halt for it.
 */
using UnityEngine;

public class waypoints : MonoBehaviour
{
	public int waypoint;
	public Transform[] target;
	public Quaternion rotation;
	public Transform temp;
	private RaycastHit hit;
	public Vector3 fwd;

	public float speed = 2;

	public bool smooth = true;


	void Start () 
	{
	}

	public void setsmooth()
	{
		waypoint = waypoint +1;
	}



	void Update () 
	{
		
		// Reset each frame so only this frame's ray hits can stop movement.
		if(smooth != true)
		{
			smooth = true;
		}
		
		if(waypoint == 4)
		{
			waypoint = 0;
		}
		
		transform.tag = "traffic";
		fwd = transform.TransformDirection (Vector3.forward);
		
		temp = target[waypoint];

		// Only the first ray that hits anything is tag-checked; a hit with another tag skips the
		// remaining rays.
		if (Physics.Raycast (transform.position + new Vector3(.3f,0,0), fwd, out hit, 3)) 
		{
			
			if(hit.collider.tag == "Collider" || hit.collider.tag == "traffic")
			{
				Debug.DrawLine(transform.position + new Vector3(.3f,0,0), hit.point, Color.red);
				smooth = false;
			}
			
		}
		else if (Physics.Raycast (transform.position + new Vector3(0,0,0), fwd, out hit, 3)) 
		{
			
			if(hit.collider.tag == "Collider" || hit.collider.tag == "traffic")
			{
				Debug.DrawLine(transform.position + new Vector3(0,0,0), hit.point, Color.red);
				smooth = false;
			}
			
		}
		else if (Physics.Raycast (transform.position + new Vector3(-.3f,0,0), fwd, out hit, 3)) 
		{
			
			if(hit.collider.tag == "Collider" || hit.collider.tag == "traffic")
			{
				Debug.DrawLine(transform.position + new Vector3(-.3f,0,0), hit.point, Color.red);
				smooth = false;
			}
			
		}
		
		
		if(smooth == true)
		{
		    rotation =  Quaternion.LookRotation(temp.position - transform.position);
		    transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * 2);
		    transform.Translate(0,0,speed * Time.deltaTime);
		}
	}
}
