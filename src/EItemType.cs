/// <summary>
/// Names five item kinds; Prop comes first, so it is the zero default.
/// </summary>
public enum EItemType {
	Prop,
	Obstacle,
	Monster,
	BattleSpace,
	Gift
}
