/// <summary>
/// Marks a sub-item as either a clip or a nested item.
/// </summary>
public enum AudioSubItemType
{
	Clip,
	Item
}
