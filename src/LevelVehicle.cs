/*
 * Paints a vehicle body with a random palette color from VehicleColors, after checking that the
 * body object and its renderer's material exist. Reading Renderer.material gives this renderer its
 * own material copy, so other vehicles keep their colors.
 */
using UnityEngine;

public class LevelVehicle : MonoBehaviour 
{
	public GameObject bodyMaterial;

	public void randomizeColors()
	{
		MasterDebug.log("3");
		if(bodyMaterial != null)
		{
			MasterDebug.log("2");
			if(bodyMaterial.GetComponent<Renderer>().material != null)
			{
				MasterDebug.log("1");
				bodyMaterial.GetComponent<Renderer>().material.color = VehicleColors.getRandomColor();
			}
		}
	}
}
