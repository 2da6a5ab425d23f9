/*
 * CustomOneshot subclass that only holds a reference to a block collector effect prefab.
 */
using UnityEngine;

public class BlockCollectorFxOneshot : CustomOneshot
{
	public ZenritroBlockCollectorFX prefab;
}
