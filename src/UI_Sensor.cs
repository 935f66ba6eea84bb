/*
 * One parking-sensor icon with a colliding sprite and a not-colliding sprite. reset hides both
 * sprites, and useSensor shows the not-colliding one. setColliding swaps the sprites only when the
 * state differs from lastTimeCollided.
 */
using UnityEngine;

public class UI_Sensor : MonoBehaviour {

    public ParkSensor.Sensor parkSensor;
    public UISprite spriteNotColliding;

    public UISprite spriteColliding;
    public bool lastTimeCollided;
    
    public void useSensor()
    {
        NGUITools.SetActive(spriteColliding.gameObject, false);
        NGUITools.SetActive(spriteNotColliding.gameObject, true);
		lastTimeCollided = false;
    }

    public void setColliding(bool colliding)
    {
        if ( colliding ) {
            // For example, the calls true, true, false switch sprites only on the first and third
            // call.
            if ( ! lastTimeCollided ){
                NGUITools.SetActive(spriteColliding.gameObject, true);

                NGUITools.SetActive(spriteNotColliding.gameObject, false);
                lastTimeCollided = true;
            }
        } else {
            // After reset, lastTimeCollided is false, so calls with false keep both sprites hidden
            // until useSensor or a call with true.
            if ( lastTimeCollided ){
                NGUITools.SetActive(spriteColliding.gameObject, false);
                NGUITools.SetActive(spriteNotColliding.gameObject, true);
                lastTimeCollided = false;
            }
        }
    }

    public void reset()
    {
        NGUITools.SetActive(spriteColliding.gameObject, false);

        NGUITools.SetActive(spriteNotColliding.gameObject, false);
	    lastTimeCollided = false;
    }
}
