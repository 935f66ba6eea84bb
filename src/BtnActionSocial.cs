/*
 * On click, the RATE item gives its reward straight through the social manager without opening
 * anything. Every other social item opens its URL through AppInfo.
 */
using UnityEngine;

public class BtnActionSocial : MonoBehaviour {
	
	// references ////////////////////////////////////////////////////////
	
	// stuff /////////////////////////////////////////////////////////////
	
	public SocialData.SocialItems social;
	
	// mono methods ////////////////////////////////////////////////////
	
	private void OnClick(){

		if ( social == SocialData.SocialItems.RATE ) {
			Management.Instance.game.socialManager.getSocialItem(SocialData.SocialItems.RATE).giveReward(); // if rate, just give reward
		} else {
			AppInfo.Instance.openSocialUrl ( social );		
		}
	}
	
	// methods ////////////////////////////////////////////////////

	
}
