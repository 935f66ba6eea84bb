/*
 * Fills a development panel with the app's name, company, packages, version, store, state, Apple
 * id, screen resolution and platform each time updateUI is called.
 */
using UnityEngine;

public class UI_Development : UI_Component 
{
	public UILabel lblName;
	public UILabel lblCompany;
	public UILabel lblUnityPackage;
	public UILabel lblPackage;
	public UILabel lblVersion;
	public UILabel lblStore;
	public UILabel lblPlatform;
	public UILabel lblState;
	public UILabel lblAppleId;
	
	public UILabel lblResolution;
	
	public UILabel lblTotalMoney;
	
	public override void updateUI()
	{		
		lblName.text = AppInfo.Instance.NAME.ToString();
		lblCompany.text = AppInfo.Instance.COMPANY.ToString();
		lblUnityPackage.text = AppInfo.Instance.UNITY_PACKAGE.ToString();
		lblPackage.text = AppInfo.Instance.PACKAGE.ToString();
		lblVersion.text = AppInfo.Instance.VERSION.ToString();
		lblStore.text = AppInfo.Instance.store.ToString();
		lblState.text = AppInfo.Instance.state.ToString();
		// appleID is read from the type itself, not from the Instance like the fields above.
		lblAppleId.text = AppInfo.appleID.ToString();
		
		// For a 1920 by 1080 screen this reads "1920x1080 (Ratio: " followed by the device scale
		// with two decimals and ")".
		lblResolution.text = Screen.width.ToString() + "x" + Screen.height.ToString() + " (Ratio: " + Device.getResolutionScale().ToString("0.00") + ")";
		
		// The device checks come first; on any other platform, the label shows Unity's
		// RuntimePlatform name.
		if(Device.isDeviceIos()) lblPlatform.text = "IOS";
        else if(Device.isDeviceAndroid()) lblPlatform.text = "ANDROID";
		else lblPlatform.text = Application.platform.ToString();
	}
}
