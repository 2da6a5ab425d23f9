using UnityEngine;

/// <summary>
/// The colour that the slave colours below it multiply through.
/// </summary>
public class MasterColor : BaseSlaveColor
{
}
