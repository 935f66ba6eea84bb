/*
 * Resets the linked scroll view to its start position every time this component is enabled.
 */
using UnityEngine;

public class UIGrid_Fix : MonoBehaviour {

    public UIScrollView scroolView;

    private void OnEnable(){

        scroolView.ResetPosition();
    }
}
