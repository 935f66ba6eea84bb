/*
 * Holds the headline and description text of one help entry, which help rows display.
 */
using UnityEngine;

public class HelpItemData  {

	public string headline;
	public string description;

	public HelpItemData()
	{
	}

	public void setValuesData(string headline, string description)
	{
		this.headline 		= headline;
		this.description 	= description;
	}

}
