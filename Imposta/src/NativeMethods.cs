/*
 * Declares the user32 entry points for enumerating child windows, reading a window's screen
 * rectangle and polling a key's state, together with the callback delegate, rectangle struct, COM
 * error codes and message-filter enums.
 */
using System;
using System.Runtime.InteropServices;

namespace Imposta
{
  /// <summary>
  /// Class containing p/invoke definitions.
  /// </summary>
  internal static class NativeMethods
  {
    #region Internal Delegates 

    /// <summary>
    /// EnumChildWindows calls this once for each child window, passing along the lParam it was
    /// given; returning false stops the enumeration early.
    /// </summary>
    internal delegate bool EnumWinCallBack( nint hwnd, nint lParam );

    #endregion //Internal Delegates 

    #region Internal Structs 

    /// <summary>
    /// The field order matches the Win32 RECT layout so GetWindowRect can fill it directly;
    /// coordinates are in screen pixels, and width is Right minus Left.
    /// </summary>
    internal struct RECT
    {
      public int Left;
      public int Top;
      public int Right;
      public int Bottom;
    }

    #endregion //Internal Structs 

    #region Internal Constants 

    //COM Errors
    internal const int MK_E_UNAVAILABLE = unchecked( ( int )0x800401E3 );
    internal const int CO_E_NOT_SUPPORTED = unchecked( ( int )0x80004021 );

    #endregion //Internal Constants 

    #region Internal Enums 

    /// <summary>
    /// The return values that can be return
    /// from IMessageFilter.RetryRejectedCall
    /// </summary>
    internal enum SERVERCALL
    {
      SERVERCALL_ISHANDLED = 0,
      SERVERCALL_REJECTED = 1,
      SERVERCALL_RETRYLATER = 2
    }

    /// <summary>
    /// Used by IMessageFilter to indicate the return value
    /// if a message arrives while waiting for an
    /// outgoing call to complete.
    /// </summary>
    internal enum PENDINGMSG
    {
      PENDINGMSG_CANCELCALL = 0,
      PENDINGMSG_WAITNOPROCESS = 1,
      PENDINGMSG_WAITDEFPROCESS = 2
    }

    #endregion //Internal Enums 

    #region DLL Imports 

    /// <summary>
    /// Enumerates the child windows
    /// </summary>
    [DllImport( "user32.Dll", EntryPoint = "EnumChildWindows" )]
    internal static extern Int32 EnumChildWindows( nint hWndParent,
                                                   EnumWinCallBack callBackFunc,
                                                   nint lParam );

    [DllImport( "user32.dll", EntryPoint = "GetWindowRect" )]
    internal static extern bool GetWindowRect( nint hWnd, out RECT lpRect );

    /// <summary>
    /// The most significant bit of the result is set while the key is down, so a negative value
    /// means pressed.
    /// </summary>
    [DllImport( "user32.dll", EntryPoint = "GetAsyncKeyState" )]
    public static extern short GetAsyncKeyState( int key );

    #endregion //DLL Imports 
  }
}
