/*
 * Moves a CharacterController from keyboard input. Update builds a downward move vector, adds a
 * half-unit sideways step from the arrow keys, and records crouch requests from Right Control.
 * FixedUpdate then applies any pending crouch before calling Move. Crouching swaps the
 * controller's height and center between the standing values read in Start and crouched values
 * derived from CrouchHeightFactor.
 */
using UnityEngine;

public class TestCrouchCharCtrl : MonoBehaviour 
{

private CharacterController m_controller;

private bool m_bCrouch;

private float m_height;
private float m_heightCrouch;

private float m_offset;
private float m_offsetCrouch;

public float CrouchHeightFactor = 0.5f;
private Vector3 m_move = Vector3.zero;

private bool m_bNeedCrouch;
private bool m_bNeedCrouchValue;
	
	void Start()
    {
		m_controller = GetComponent<CharacterController>();

        m_height = m_controller.height;
        m_offset = m_controller.center.y;

        // With the default factor of 0.5 and a height of 2, the crouched height is 1.
        m_heightCrouch = CrouchHeightFactor * m_height;
        // The center drops by half the removed height, so a center of 1 becomes 0.5.
        m_offsetCrouch = m_offset - (m_height - m_heightCrouch) * 0.5f;
	}
	
	void Update()
    {
        m_move = Vector3.zero;
        // Move receives this vector unscaled by time, so each physics step moves one unit down.
        m_move += Vector3.down;

        // Move
        if ( Input.GetKey(KeyCode.LeftArrow) )
        {
            m_move += Vector3.left * 0.5f;
        }
        else if ( Input.GetKey(KeyCode.RightArrow) )
        {
            m_move -= Vector3.left * 0.5f;
        }

        // Crouch
        if ( Input.GetKeyDown(KeyCode.RightControl) )
        {
            // GetKeyDown and GetKeyUp are true only in the frame the event happens, and that frame
            // may have no FixedUpdate. The request is therefore latched here until the next
            // physics step.
            m_bNeedCrouch = true;
            m_bNeedCrouchValue = true;
        }
        else if ( Input.GetKeyUp(KeyCode.RightControl) )
        {
            m_bNeedCrouch = true;
            m_bNeedCrouchValue = false;
        }
    }

    void FixedUpdate()
    {
        if ( m_bNeedCrouch )
        {
            m_bNeedCrouch = false;
            _crouch( m_bNeedCrouchValue );
        }

        m_controller.Move(m_move);
    }

    void _crouch( bool _bCrouch )
    {
        if ( m_bCrouch != _bCrouch )
        {
            // center is a struct copy, so it only takes effect when it is assigned back below.
            Vector3 center = m_controller.center;
		    m_bCrouch = _bCrouch;
		    if (m_bCrouch)
            {
				center.y = m_offsetCrouch; 
                m_controller.height = m_heightCrouch;
		    }
            else
            {
				center.y = m_offset;  
                m_controller.height = m_height;
            }
            m_controller.center = center;
	    }
    }
}
