/*
 * Sways a sprite sideways. Start finds a tk2dSprite under this object's parent and copies its
 * vertices. Update offsets the x of vertices 0 and 2 by a sine wave and leaves the other vertices
 * at their base positions. The phase combines accumulated time with each vertex's height, so
 * vertices at different y move out of step.
 */
using UnityEngine;

public class VertexModifier : MonoBehaviour
{
    protected tk2dSprite Sprite;

    protected Vector3[] m_vertexBase;
    protected Vector3[] m_vertex;
    protected float m_time;
    protected Vector3 m_pos;


    /// <summary>
    /// These statics are shared by every instance and keep the last value set on any of them.
    /// </summary>
    private static float _Amplitude = 0.1f;
    private static float _Speed = 1.0f;
    private static float _Wave = 1.0f;

    /// <summary>
    /// Each field is initialised from its static, so a new instance starts with the last value set
    /// on any instance unless serialized data replaces it.
    /// </summary>
    [SerializeField, HideInInspector]
    protected float m_amplitude = _Amplitude;
    [SerializeField, HideInInspector]
    protected float m_wave = _Wave;
    [SerializeField, HideInInspector]
    protected float m_speed = _Speed;

    [ZenritroEditorData("Amplitude")]
    public float Amplitude
    {
        get { return m_amplitude; }
        set
        {
            m_amplitude = value;
            _Amplitude = value;
        }
    }

    [ZenritroEditorData("Wave")]
    public float Wave
    {
        get { return m_wave; }
        set 
        { 
            m_wave = value;
            _Wave = value;
        }
    }

    [ZenritroEditorData("Speed")]
    public float Speed
    {
        get { return m_speed; }
        set 
        { 
            m_speed = value;
            _Speed = value;
        }
    }

    void Start()
    {
        Sprite = transform.parent.gameObject.transform.GetComponentInChildren<tk2dSprite>();

        int vertexNum = Sprite.GetVertexNum();
        m_vertexBase = new Vector3[vertexNum];
        m_vertex = new Vector3[vertexNum];

        for (int i = 0; i < vertexNum; i++)
        {
            m_vertexBase[i] = Sprite.GetVertex(i);
        }

        // The position is captured only once, so moving the object later does not change the
        // phase.
        m_pos = transform.position;

        System.Array.Copy(m_vertexBase, m_vertex, m_vertex.Length);
    }

    void Update()
    {
        // With amplitude 0.1, wave 1, m_pos.y of 2 and a base y of 0.5, vertex 0 moves by 0.1 ×
        // sin(m_time + 2.5), staying within ±0.1 of its base x.
        m_vertex[0].x = m_vertexBase[0].x + Mathf.Sin(m_time + (m_pos.y + m_vertexBase[0].y) * m_wave) * m_amplitude;
        m_vertex[2].x = m_vertexBase[2].x + Mathf.Sin(m_time + (m_pos.y + m_vertexBase[2].y) * m_wave) * m_amplitude;

        Sprite.SetVertex(0, m_vertex[0]); 
        Sprite.SetVertex(2, m_vertex[2]); 
        
        m_time += Time.deltaTime * m_speed;
    }
}
