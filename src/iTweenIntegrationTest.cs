/*
 * Replays an iTween scale animation whenever one of its live-tweak properties is set. Each setter
 * stores its value and raises m_bDo. The next Update clears the flag, resets the local scale to
 * one, and scales from Scale back to one over Speed seconds with the chosen ease. The Up arrow
 * separately starts a ping-pong scale from a stretched x and a looping move from a fixed position.
 */
using UnityEngine;

public class iTweenIntegrationTest : MonoBehaviour
{
    protected bool m_bDo;

    public float _Scale = 1.5f;
    public iTween.EaseType _EaseType = iTween.EaseType.linear;
    public float _Speed = 1.0f;

    [ZenritroEditorLiveTweakData("Speed")]
    public float Speed
    {
        get { return _Speed; }
        set 
        { 
            _Speed = value;
            m_bDo = true;
        }
    }

    [ZenritroEditorLiveTweakData("Scale")]
    public float Scale
    {
        get { return _Scale; }
        set
        {
            _Scale = value;
            m_bDo = true;
        }
    }

    [ZenritroEditorLiveTweakData("EaseType")]
    public iTween.EaseType EaseType
    {
        get { return _EaseType; }
        set 
        { 
            _EaseType = value;
            m_bDo = true;
        }
    }

    /// <summary>
    /// Do always reads false and ignores the written value; any write just triggers a replay.
    /// </summary>
    [ZenritroEditorLiveTweakData("DoTween")]
    public bool Do
    {
        get { return false; }
        set { m_bDo = true; }
    }
    
	// Use this for initialization
	void Start ()
    {
	
	}

	// Update is called once per frame
	void Update ()
    {
	    if ( m_bDo )
        {
            m_bDo = false;

            // Resetting first makes each replay end at scale one rather than wherever an earlier
            // tween left the object.
            gameObject.transform.localScale = Vector3.one;
            iTween.ScaleFrom(gameObject, iTween.Hash("scale", new Vector3(Scale,Scale,Scale), "easetype", EaseType, "time", Speed));
        }

        if ( Input.GetKeyDown(KeyCode.UpArrow) )
        {
            iTween.ScaleFrom(gameObject, 
                iTween.Hash(
                    "scale", new Vector3(Scale * 5.0f,Scale,Scale), 
                    "easetype", EaseType, 
                    "time", Speed, 
                    "looptype", iTween.LoopType.pingPong
                ));

            iTween.MoveFrom(gameObject,
                iTween.Hash("position", new Vector3(5.0f, 5.0f, 5.0f),
                    "easetype", EaseType,
                    "time", Speed,
                    "looptype", iTween.LoopType.loop));
        }
	}
}
