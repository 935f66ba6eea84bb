/*
 * Row component that copies a HelpItemData's headline and description into its two labels. The
 * help menu calls it right after cloning a row.
 */
using UnityEngine;

public class UI_HelpItem_Template : MonoBehaviour 
{
	public UILabel lblHeadline;
	public UILabel lblDescription;

	public UI_HelpItem_Template()
	{
	}

	public void setValuesUI(HelpItemData dataObject)
	{
		lblHeadline.text 	= dataObject.headline;
		lblDescription.text	= dataObject.description;
	}
}
