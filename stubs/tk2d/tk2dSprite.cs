// Stand-in for 2D Toolkit's tk2dSprite: a small working replacement holding a quad's four vertices
// (0 bottom left, 1 bottom right, 2 top left, 3 top right) and the sprite id. Nothing is drawn.
using UnityEngine;

public class tk2dSprite : MonoBehaviour
{
    public int spriteId;

    [SerializeField]
    Vector3[] m_vertices = new Vector3[] {
        new Vector3(-0.5f, -0.5f, 0f),
        new Vector3(0.5f, -0.5f, 0f),
        new Vector3(-0.5f, 0.5f, 0f),
        new Vector3(0.5f, 0.5f, 0f),
    };

    public int GetVertexNum()
    {
        return m_vertices.Length;
    }

    public Vector3 GetVertex(int _index)
    {
        return m_vertices[_index];
    }

    public void SetVertex(int _index, Vector3 _vertex)
    {
        m_vertices[_index] = _vertex;
    }
}
