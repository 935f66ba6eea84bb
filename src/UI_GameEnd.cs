/*
 * Game-end UI part that shows or hides its single main container.
 */
using UnityEngine;

public class UI_GameEnd : UI_Part {

    public GameObject mainContainer;

    public override void setActivePart(bool active)
    {
        mainContainer.SetActive(active);
    }
}
