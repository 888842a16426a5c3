/*
 * Declares the shell32, user32 and winmm entry points that the message window uses: the stock icon
 * lookup with its structure and flags, the system beep and the playing of a user wave file.
 */
using System;
using System.Runtime.InteropServices;

namespace MsgFormSelect
{
  /// <summary>
  /// Class containing p/invoke definitions.
  /// </summary>
  internal static class NativeMethods
  {
    /// <summary>
    /// Flags of SHGetStockIconInfo; SHGSI_ICON asks for an icon handle in hIcon.
    /// </summary>
    [Flags]
    internal enum SHGSI : uint
    {
      SHGSI_ICONLOCATION = 0,
      SHGSI_ICON = 0x100,
      SHGSI_SYSICONINDEX = 0x4000,
      SHGSI_LINKOVERLAY = 0x8000,
      SHGSI_SELECTED = 0x10000,
      SHGSI_LARGEICON = 0x0,
      SHGSI_SMALLICON = 0x1,
      SHGSI_SHELLICONSIZE = 0x4
    }

    /// <summary>
    /// cbSize must hold the structure size before the call; hIcon receives the icon handle.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    internal struct SHSTOCKICONINFO
    {
      public uint cbSize;
      public IntPtr hIcon;
      public int iSysIconIndex;
      public int iIcon;
      [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
      public string szPath;
    }

    [DllImport("shell32.dll", CharSet = CharSet.Unicode)]
    internal static extern int SHGetStockIconInfo(IconeSistemFlat.SHSTOCKICONID siid, SHGSI uFlags, ref SHSTOCKICONINFO psii);

    [DllImport("user32.dll")]
    internal static extern bool MessageBeep(int uType);

    [DllImport("winmm.dll", EntryPoint = "sndPlaySoundW", CharSet = CharSet.Unicode)]
    internal static extern bool SndPlaySound(string file, int flags);
  }
}
