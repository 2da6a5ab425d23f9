/*
 * ConnectorN reads and writes the fourth element of a serialized four-element bool array, and
 * Update logs while it is set. A second component instantiates Template once at start, then again
 * every frame the right mouse button is held.
 */
using UnityEngine;

public class TestFixedArraySizeSerialization : MonoBehaviour
{
    [ZenritroEditorData("Connector4", "Connector 3")]
    public bool ConnectorN
    {
        // Index 3 relies on the array keeping four elements after deserialization.
        get { return m_connec[3]; }
        set { m_connec[3] = value; }
    }

    [SerializeField]
    protected bool[] m_connec = new bool[4];
    
    void Awake()
    {
    }

	// Use this for initialization
	void Start ()
    {
	    
	}
	
	// Update is called once per frame
	void Update ()
    {
	    if ( ConnectorN )
        {
            Debug.Log("Ok");
        }
	}
}

public class TestFixedArraySizeSerialization_Creator : MonoBehaviour
{
    public GameObject Template;
    
	void Start ()
    {
        Instantiate(Template);
    }
	
	void Update ()
    {
        if ( Input.GetMouseButton(1) )
        {
            Instantiate(Template);
        }
	}
}
