/*
 * Finds the tk2dSprite on the block's VisualBase at start. After that, the Up and Down arrows
 * switch its spriteId between 1 and 0.
 */
using UnityEngine;

[RequireComponent(typeof(ZenritroBlockBase))]
public class TestTk2dSpriteChangeCollection : MonoBehaviour
{
    private ZenritroBlockBase m_block;
    private tk2dSprite m_visual;
    
	// Use this for initialization
	void Start ()
    {
        m_block = GetComponent<ZenritroBlockBase>();

        if ( m_block.VisualBase != null )
        {
            m_visual = m_block.VisualBase.GetComponent<tk2dSprite>();
        }
        
	}
	
	// Update is called once per frame
	void Update ()
    {
	    // m_visual stays null when VisualBase is null or carries no tk2dSprite; input is then
	    // ignored.
	    if ( m_visual != null)
        {
            if (Input.GetKeyDown(KeyCode.UpArrow))
            {
                m_visual.spriteId = 1;
            }
            else if (Input.GetKeyDown(KeyCode.DownArrow))
            {
                m_visual.spriteId = 0;
            }
        }
	}
}
