/*
 * Holds the game's achievement definitions as one serializable record per achievement, each stored
 * in its own named field of a ScriptableObject asset. When the asset is enabled, it gathers those
 * fields into a runtime-only array so callers can enumerate them. It then passes that array and
 * the joinTheSteamGroup record to ArrayExtensions.remove. Each record can carry an optional
 * constraint, and the constraint's kind decides which extra inspector fields are shown.
 */
using UnityEngine;
using System;
using Array = System.Array;

[Serializable]
public class AchievementData {
	/// <summary>
	/// None makes hasConstraint false; Inventory makes both hasConstraint and
	/// hasInventoryConstraint true; Special makes only hasConstraint true.
	/// </summary>
	public enum Constraint {
		None,
		Inventory,
		Special,
	}
	
	//hide in inspector
	bool hasConstraint { get { return constraint != Constraint.None; } }
	//hide in inspector
	bool hasInventoryConstraint { get { return constraint == Constraint.Inventory; } }
	public string id;
	public string name;
	public string description;
	public bool hidden;
	public Texture2D iconLocked;
	public Texture2D iconUnlocked;

	public AchievementData.Constraint constraint;
	/// <summary>
	/// The string names the private hasConstraint property, so renaming that property means
	/// updating this argument and the matching ones below.
	/// </summary>
	[VisibleOnAttribute("hasConstraint", false)]
	public TextAsset levelConstraint;
	[VisibleOnAttribute("hasInventoryConstraint", false)]
	public ZenritroBlockPalette.PaletteSlot itemType;
	[VisibleOnAttribute("hasInventoryConstraint", false)]
	public int itemCount;
}

/// <summary>
/// Each achievement is edited as its own field, while the enumerable list exists only at runtime.
/// </summary>
public class AchievementTable : BaseScriptableObject {
	
	//allows us to easily enumerate all achievements
	[NonSerialized]
	public AchievementData [] achievements;

	public AchievementData collect1MemoryBar;
	public AchievementData collect1Key;
	public AchievementData wakeAnyBigMama;
	public AchievementData collect8Keys;
	public AchievementData unlockAllFaceblocks;
	public AchievementData unlockAllMayaPictures;
	public AchievementData collect120MemoryBlocks;
	public AchievementData collect40MemoryBars;
	public AchievementData completion100Percent;
	public AchievementData repairRobot1;
	public AchievementData repairRobot2;
	public AchievementData repairRobot3;
	public AchievementData repairRobot4;
	public AchievementData repairRobot5;
	public AchievementData repairRobot6;
	public AchievementData repairRobot7;
	public AchievementData repairRobot8;
	public AchievementData useRewind25Times;
	public AchievementData unlockAllMusicTracks;
	public AchievementData watchTheCredits;
	public AchievementData joinTheSteamGroup;

	public AchievementData constraintInventoryLevel1_2;
	public AchievementData constraintInventoryLevel1_4;
	public AchievementData constraintInventoryLevel3_3;
	public AchievementData constraintInventoryLevel4_1;
	public AchievementData constraintDontKillLastSlimeLevel5_4;
	public AchievementData constraintDontUseRewindLevel6_4;
	public AchievementData constraintDontKillSlimesLevel6_5;
	public AchievementData constraintKillBigMamarinaLevelB_2;
	public AchievementData constraintInventoryLevel4_2;
	
	/// <summary>
	/// Order follows field declaration order, and a newly added field is not enumerated unless it
	/// is also listed here.
	/// </summary>
	void initList() {
		achievements = new AchievementData[] {
			collect1MemoryBar,
			collect1Key,
			wakeAnyBigMama,
			collect8Keys,
			unlockAllFaceblocks,
			unlockAllMayaPictures,
			collect120MemoryBlocks,
			collect40MemoryBars,
			completion100Percent,
			repairRobot1,
			repairRobot2,
			repairRobot3,
			repairRobot4,
			repairRobot5,
			repairRobot6,
			repairRobot7,
			repairRobot8,
			useRewind25Times,
			unlockAllMusicTracks,
			watchTheCredits,
			joinTheSteamGroup,
			constraintInventoryLevel1_2,
			constraintInventoryLevel1_4,
			constraintInventoryLevel3_3,
			constraintInventoryLevel4_1,
			constraintDontKillLastSlimeLevel5_4,
			constraintDontUseRewindLevel6_4,
			constraintDontKillSlimesLevel6_5,
			constraintKillBigMamarinaLevelB_2,
			constraintInventoryLevel4_2
		};
	}
	
	/// <summary>
	/// The array is NonSerialized, so it is rebuilt on every enable, and initList must run before
	/// the removal that reads it.
	/// </summary>
	protected override void OnEnable() {
		base.OnEnable();
		initList();
		// The array is passed by ref, so the helper may replace the array reference itself.
		ArrayExtensions.remove(ref achievements, joinTheSteamGroup);
	}
}
