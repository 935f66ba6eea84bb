/*
 * Supplies a random vehicle color from a fixed palette of twelve colors, which is built on first
 * use and kept for later calls.
 */
using UnityEngine;
using System.Collections.Generic;

public static class VehicleColors
{
	static List<Color> colorsList;
	
	public static Color getRandomColor()
	{
		// The palette is built on the first call only; later calls reuse the same list.
		if(colorsList == null)
		{
			setUpColors();	
		}
		
		
		// The int overload of Random.Range excludes its maximum, so with 12 colors the index runs
		// from 0 to 11.
		return colorsList[Random.Range(0, colorsList.Count)];
	}
	
	private static void setUpColors()
	{
		colorsList = new List<Color>();
		
		// TURC
		colorsList.Add(getColorFrom255(74f,	101f, 8f));		// Zeytin Yesili
		colorsList.Add(getColorFrom255(191f,88f, 1f));		// Mandalina
		colorsList.Add(getColorFrom255(174f, 174f, 174f));	// Gri
		colorsList.Add(getColorFrom255(158f, 28f, 28f));	// Kirmizi
		colorsList.Add(getColorFrom255(75f, 63f, 42f));		// Kum Kazisi
		colorsList.Add(getColorFrom255(112f, 150f, 169f));	// Buz Mavisi
		
		// POLICE
		colorsList.Add(getColorFrom255(169f, 169f, 169f));	// Silver
		colorsList.Add(getColorFrom255(61f, 83f, 146f));	// Blue
		
		// FIREFIGHTER
		colorsList.Add(getColorFrom255(137f, 28f, 28f));	// Red
		
		// MEDIC
		colorsList.Add(getColorFrom255(66f, 0f, 0f));		// Dark Red
		colorsList.Add(getColorFrom255(39f, 39f, 39f));		// Black
		colorsList.Add(getColorFrom255(156f, 138f, 0f));	// Yellow
	}
	
	/// <summary>
	/// Converts 0–255 channel values to Unity's 0–1 range with full alpha; for example, 158, 28, 28
	/// becomes about 0.62, 0.11, 0.11.
	/// </summary>
	private static Color getColorFrom255(float r, float g, float b)
	{ return new Color(r/255.0f, g/255.0f, b/255.0f, 1f); }		
}
