/*
 * Subscription contract for ItemHandler callbacks; both methods carry
 * MethodImplOptions.Synchronized.
 */
using System.Runtime.CompilerServices;

public interface IItemSource
{
    [MethodImpl(MethodImplOptions.Synchronized) ]
    void AddHandler(ItemHandler value);
    [MethodImpl(MethodImplOptions.Synchronized)]
    void RemoveHandler(ItemHandler value);
}
