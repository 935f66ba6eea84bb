/*
 * Turns NGUI's OnClick into a btnClick call that subclasses can override.
 */
using UnityEngine;

public class ButtonManuel : MonoBehaviour {
	
	private void OnClick(){
		
		btnClick();
	}

	public virtual void btnClick(){

	}

}
