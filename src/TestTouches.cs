/*
 * Creates one coloured copy of DebugCube per tracked mouse button. Each frame, a cube is shown at
 * the mouse position while its button is held and hidden otherwise.
 */
using UnityEngine;

public class TestTouches : MonoBehaviour
{
    public GameObject DebugCube;
    
    GameObject[] m_debugCubeInstances;

	// Use this for initialization
	void Start ()
    {
        // Two slots mean buttons 0 and 1 are tracked and only the first two colours, red and
        // green, are used. ColorArray holds eight entries, which caps this count.
        m_debugCubeInstances = new GameObject[2];
        
        for( int i = 0; i < m_debugCubeInstances.Length; ++i )
        {
            m_debugCubeInstances[i] = (GameObject)Instantiate( DebugCube );
            m_debugCubeInstances[i].renderer.material.color = ColorArray[i];
        }
	}


    static Color[] ColorArray = new Color[]
    {
        Color.red,
        Color.green,
        Color.blue,
        Color.white,
        Color.yellow,
        Color.magenta,
        Color.grey,
        Color.black,
    }; 

	// Update is called once per frame
	void Update ()
    {
        for( int i = 0; i < m_debugCubeInstances.Length; ++i )
        {
            // The loop index doubles as the mouse button number.
            if ( Input.GetMouseButton(i) )
            {
                Vector3 mousePos = Camera.main.ScreenToWorldPoint( Input.mousePosition );
                // Shifts the cube 2 units along z from the point ScreenToWorldPoint returns.
                mousePos.z += 2.0f;
                
                m_debugCubeInstances[i].transform.position = mousePos;
                m_debugCubeInstances[i].SetActive(true);
            }
            else
            {
                m_debugCubeInstances[i].SetActive(false);
            }
        }
	}
}
