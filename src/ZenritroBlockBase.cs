using UnityEngine;

public class ZenritroBlockBase : ActorBase
{
    [SerializeField]
    protected GameObject m_visualBase;

    /// <summary>
    /// The child that holds the block's visual.
    /// </summary>
    public GameObject VisualBase
    {
        get { return m_visualBase; }
        set { m_visualBase = value; }
    }

    public virtual bool CanBeSaved()
    {
        return true;
    }

    public virtual bool useArchive
    {
        get { return true; }
    }
}
