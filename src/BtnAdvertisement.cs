/*
 * Forwards a click to the advertisement manager with the company, ad type and show flag set in the
 * Inspector; the show flag defaults to true.
 */
using UnityEngine;

public class BtnAdvertisement : MonoBehaviour  {

	// references //////////////////////////////////////////////
	
	// stuff /////////////////////////////////////////////////////
	
    public Advertisements.Company company;

	public Advertisements.Type type;

    public bool isShow = true;
    
    private void OnClick(){
        
        AdvertisementManager.Instance.showAd(company, type, isShow);
    }
}
