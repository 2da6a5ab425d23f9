/*
 * Abstract base for blocks notified by a ZenritroBlockSwitch; subclasses supply a world-space link
 * anchor and switch icon ID.
 */
using UnityEngine;

public abstract class BlockSwitchObserver : ZenritroBlockBase, Observer<ZenritroBlockSwitch> {

    public abstract void Notify(ZenritroBlockSwitch _concreteObserver);
    public abstract Vector3 GetLinkAnchor();
    public abstract ZenritroBlockSwitch.SwitchIconID GetSwitchID();
}
