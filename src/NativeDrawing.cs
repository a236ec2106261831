/*
 * Win32 graphics calls imported from coredll.dll, the Windows CE core library: drawing text into a
 * rectangle, creating a memory device context and bit-block transfers between contexts.
 */
using System;
using System.Runtime.InteropServices;

internal sealed class NativeDrawing
{

    [DllImport("coredll.dll", EntryPoint = "DrawText")]
    public static extern Int32 DrawText(IntPtr hdc,
        String lpString, Int32 nCount,
        ref Rect lpRect,
        UInt32 uFormat);

    [DllImport("coredll.dll", EntryPoint = "CreateCompatibleDC")]
    public static extern IntPtr CreateCompatibleDC(IntPtr hdc);

    /// <summary>
    /// dwRop selects the raster operation that combines source and destination pixels.
    /// </summary>
    [DllImport("coredll.dll", EntryPoint = "BitBlt")]
    public static extern int BitBlt(IntPtr hdcDest, int xDest, int yDest, int w, int h, IntPtr hdcSource, int xSrc, int ySrc, UInt32 dwRop);
}
