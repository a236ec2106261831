/// <summary>
/// Callback that receives the IItemSource raising it and returns nothing.
/// </summary>
public delegate void ItemHandler(IItemSource source);
