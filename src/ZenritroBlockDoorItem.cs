/*
 * A door piece linked to an owner door and an item ID, which records the direction it extends in;
 * setting that direction stores a unit step and plays the matching animation, and the piece is
 * never saved or archived.
 */
using UnityEngine;

public class ZenritroBlockDoorItem : ZenritroBlockBase
{
	protected ZenritroBlockDoorBase m_baseOwner;
	protected int m_itemId;
	protected eDirection m_expandDir;	
	protected int m_expandDirx;
	/// <summary>
	/// The step starts as (0,1) until a direction is set.
	/// </summary>
	protected int m_expandDiry = 1;

	public ZenritroBlockDoorItem()
	{
	}

	public int ExpandDirX { get{ return m_expandDirx; } }
	public int ExpandDirY { get{ return m_expandDiry; } }
	
	public int ItemID{ get{ return m_itemId; } set{ m_itemId = value; } }
	public ZenritroBlockDoorBase BaseOwner{ get{ return m_baseOwner; } set{ m_baseOwner = value; } }

	public void SetExpandDir( int _dirx, int _diry)
	{
		// X wins over y: (1,-1) gives East, and (0,0) gives North.
		if( _dirx > 0 )SetExpandDir( eDirection.East );
		else if( _dirx < 0 )SetExpandDir( eDirection.West );
		else if( _diry < 0 )SetExpandDir( eDirection.South );
		else SetExpandDir( eDirection.North );
	}
	public void SetExpandDir( eDirection _expandDir )
	{
		// Setting the current direction again does nothing, so the animation is not restarted.
		if( m_expandDir != _expandDir ){
			m_expandDir = _expandDir;
			int dire = (int)_expandDir;
			m_expandDirx = ActorBase.Neighbour[dire,0];
			m_expandDiry = ActorBase.Neighbour[dire,1];
			// The animation is looked up by a bit flag, so direction 2 uses key 4.
			Play( ActorBase.AnimLinkDictionnary[1<<(int)_expandDir], false );
		}
	}
	
	public override bool CanBeSaved ()
	{
		return false;
	}

	public override bool useArchive {
		get {
			return false;
		}
	}

}
