using UnityEngine;

[RequireComponent(typeof(tk2dSprite))]
public class tk2dSpriteTweakTest : MonoBehaviour
{
    private tk2dSprite m_sprite;
    
	// Use this for initialization
	void Start ()
    {
	    m_sprite = GetComponent<tk2dSprite>();
        
	}
	
	// Update is called once per frame
	void Update ()
    {
	    if (Input.GetKeyDown(KeyCode.UpArrow))
        {
            // Both ids must exist in the sprite's collection.
            m_sprite.spriteId = 0;
        }
        else if (Input.GetKeyDown(KeyCode.DownArrow))
        {
            m_sprite.spriteId = 1;
        }
	}
}
