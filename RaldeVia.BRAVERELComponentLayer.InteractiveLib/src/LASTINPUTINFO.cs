using System;
using System.Runtime.InteropServices;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    /// <summary>
    /// The structure that user32's GetLastInputInfo fills in (frmMDI.AutoLock): cbSize must hold
    /// the structure size before the call; dwTime is the tick count of the last user input.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct LASTINPUTINFO
    {
        public uint cbSize;
        public uint dwTime;
    }
}
