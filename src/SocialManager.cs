/*
 * Gathers every SocialItem child, inactive ones too, once at Awake.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The social items under it.
/// </summary>
public class SocialManager : Manager {

	public List<SocialItem> socialItemsList;

	private void Awake()
	{
		socialItemsList = new List<SocialItem>(GetComponentsInChildren<SocialItem>(true));
	}

	public SocialItem getSocialItem(SocialData.SocialItems socialItemType)
	{
		for (int i = 0; i < socialItemsList.Count; i++)
		{
			// Linear search: the first item of a type wins, and none gives null.
			if (socialItemsList[i].socialItemType == socialItemType) return socialItemsList[i];
		}
		return null;
	}
}
