/*
 * Logs the names and instance IDs of its own GameObject and of two linked objects at start and on
 * each right click. A left click destroys m_links1.
 */
using UnityEngine;

public class TestLinks : MonoBehaviour
{
    public GameObject m_links1;
    public Transform m_links2;
    
	// Use this for initialization
	void Start ()
    {
	    Debug.Log( (name) + "ID " + gameObject.GetInstanceID() );
        Debug.Log( (m_links1.name) + "ID " +m_links1.GetInstanceID() );
        Debug.Log( (m_links2.name) + "ID " + m_links2.GetInstanceID() );
	}
	
	// Update is called once per frame
	void Update ()
    {
	    if ( Input.GetMouseButtonDown(0) )
        {
            Debug.Log("Destroy");
            // Unity's == reports a destroyed object as null, so once m_links1 has been destroyed
            // these guards skip it.
            if ( m_links1 != null )
            {
                Destroy( m_links1 );
            }
            
        }
        else if ( Input.GetMouseButtonDown(1) )
        {
            Debug.Log( (name) + "ID " + gameObject.GetInstanceID() );
            if ( m_links1 != null )
            {
                Debug.Log( (m_links1.name) + "ID " +m_links1.GetInstanceID() );
            }
            Debug.Log( (m_links2.name) + "ID " + m_links2.GetInstanceID() );
            
            if ( m_links1 != null )
            {
                Debug.Log( (m_links1.name) );
            }
        }
	}
}
