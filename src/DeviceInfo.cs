/*
 * Plain value struct holding four short fields and three int fields, Kind through Offset.
 */
using System;
using System.Runtime.CompilerServices;

public struct DeviceInfo
{
    public short Kind;
    public short Flags;
    public short Status;
    public short Mode;
    public int Size;
    public int Count;
    public int Offset;
}
