/// <summary>
/// Rectangle edges as NativeDrawing.DrawText takes them.
/// </summary>
internal struct Rect
{
    public int Left;
    public int Top;
    public int Right;
    public int Bottom;
}
