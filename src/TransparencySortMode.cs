/*
 * Exposes the camera's transparency sort mode as a property for the live debug view. The camera is
 * written only when the value actually changes.
 */
using UnityEngine;

public class TransparencySortMode : MonoBehaviour
{

    /// <summary>
    /// Fully qualified because this class has the same name as the UnityEngine type.
    /// </summary>
    private UnityEngine.TransparencySortMode sortMode;

    [ZenritroEditorLiveDebugViewData("SortMode", null)]
    public UnityEngine.TransparencySortMode SortMode
    {
        get
        {
            return sortMode;
        }
        set
        {
            if ( sortMode != value )
            {
                sortMode = value;
                camera.transparencySortMode = sortMode;
            }
        }
    }
    
	// Update is called once per frame
	void Update ()
    {
	    
	}
}
