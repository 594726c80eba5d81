/*
 * Sequential, 4-byte-packed layout of the Windows power-setting notification: GUID, data length,
 * then the first data byte.
 */
using System;
using System.Runtime.InteropServices;

namespace MemoriesWallPaperChanger
{
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct POWERBROADCAST_SETTING
    {
        public Guid PowerSetting;
        public uint DataLength;
        public byte Data;
    }
}
