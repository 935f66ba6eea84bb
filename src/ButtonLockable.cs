/*
 * Button that sends a click to btnClickSuccessful or btnClickNotSuccessful depending on isLocked,
 * which starts as true. setLockCondition stores the new state, shows the lock sprite if one is
 * assigned, and passes the state on to a subclass hook.
 */
using UnityEngine;

public class ButtonLockable : ButtonManuel {
    
    // references ///////////////////////////////////////////////////////////////

    public UISprite spriceLock;

	// stuff /////////////////////////////////////////////////////////////////////

	public bool isLocked = true;

	// methods ///////////////////////////////////////////////////////////////////

	public void setLockCondition ( bool locked ) {

		isLocked = locked;

		if ( spriceLock != null ) {
			NGUITools.SetActive(spriceLock.gameObject, locked);
		}

		setOtherLockConditionSettings ( locked );
	}

	public override void btnClick (){

		if ( ! isLocked ) {

			btnClickSuccessful ();

		} else {

			btnClickNotSuccessful ();

		}
	}
	
	public virtual void btnClickSuccessful (){

	}

	public virtual void btnClickNotSuccessful (){
		
	}

	public virtual void setOtherLockConditionSettings (bool locked) {

	}


}
