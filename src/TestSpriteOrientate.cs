/*
 * Creates a red one-by-one sprite under this object at start. While Left Control and the left
 * mouse button are held, it passes the mouse position, converted to world space by the first
 * camera, to Orientate along with zeros.
 */
using UnityEngine;

public class TestSpriteOrientate : MonoBehaviour
{
    private ZenritroSprite m_testSprite;

	// Use this for initialization
	void Start ()
    {
        m_testSprite = ZenritroSprite.CreateZenritroSprite("SpriteTest", gameObject, null);
        m_testSprite.LoadGraphics(1.0f, 1.0f, Color.red);
	}
	
	// Update is called once per frame
	void Update ()
    {
        if ( Input.GetKey(KeyCode.LeftControl) && Input.GetMouseButton(0) )
        {
            Vector3 mPos = Camera.allCameras[0].ScreenToWorldPoint( Input.mousePosition );
            m_testSprite.Orientate(0.0f, 0.0f, mPos.x, mPos.y, 0.0f);
        }
	}
}
