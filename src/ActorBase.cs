using System.Collections.Generic;
using UnityEngine;

public class ActorBase : BaseMonoBehaviour
{
    /// <summary>
    /// The x,y step of each eDirection: North (0,1), East (1,0), South (0,-1), West (-1,0).
    /// </summary>
    public static int[,] Neighbour = new int[,] {
        { 0, 1 },
        { 1, 0 },
        { 0, -1 },
        { -1, 0 },
    };

    /// <summary>
    /// The animation of each direction, keyed by its bit, 1 << direction.
    /// </summary>
    public static Dictionary<int, string> AnimLinkDictionnary = new Dictionary<int, string>() {
        { 1 << (int)eDirection.North, "North" },
        { 1 << (int)eDirection.East, "East" },
        { 1 << (int)eDirection.South, "South" },
        { 1 << (int)eDirection.West, "West" },
    };

    protected ActorBase m_prefab;
    protected string m_playingAnimation;

    /// <summary>
    /// What the actor was made from.
    /// </summary>
    public ActorBase Prefab
    {
        get { return m_prefab; }
        set { m_prefab = value; }
    }

    public string PlayingAnimation
    {
        get { return m_playingAnimation; }
    }

    public void Play(string _animation, bool _bLoop)
    {
        m_playingAnimation = _animation;
    }
}
