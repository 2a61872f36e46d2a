/*
 * Makes the attached light pulse: each frame its intensity rises by 0.1 until reaching 2.2, then
 * falls until dropping below 0.1.
 */
using UnityEngine;

public class spotlight : MonoBehaviour
{
	public bool check = true;

	void Start () 
	{
		light.intensity = 0.3f;
	}

	void Update () 
	{

	    if(light.intensity < 2.2 &&  check == true)
	    {
	    light.intensity = light.intensity + .1f;
	    }
	  else
	  {
	    check = false;
	  light.intensity = light.intensity - 0.1f;
	  
	 
	   if(light.intensity < .1f)
	   {
	   check = true;
	  }
	  }

	}
}
