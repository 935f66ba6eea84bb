/*
 * Persists one flag for whether advertisements are active, loading it under a single key with a
 * default of true and writing it back on save.
 */
using UnityEngine;

public class AdvertisementData : DataObject {

	public const string endPrefix="_AdvertisementsData"; 
	public const string KEY_BOOL_ADS_ACTIVE="KeyAdsActive_AdvertisementsData";

	public bool isAdvertisementActive=true;

	public AdvertisementData() {
		
	}

	protected override void loadData()
	{
		isAdvertisementActive=DB.loadDataBool(KEY_BOOL_ADS_ACTIVE, true,true);
		
	}
	
	protected override void saveData()
	{
		DB.saveDataBool(KEY_BOOL_ADS_ACTIVE, isAdvertisementActive);
		
	}
}
