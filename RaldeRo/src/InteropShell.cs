/*
 * Declares the Windows shell, OLE and Win32 entry points this tool calls directly. It covers COM
 * interfaces for walking shell folders and pulling thumbnail bitmaps, a message-filter interface
 * for cross-process COM calls that are busy or rejected, and P/Invoke signatures for window
 * geometry, GDI cleanup, key state and filter registration. Every interface method uses
 * PreserveSig, so failures come back as HRESULT ints rather than exceptions, and callers must
 * check them. The pieces chain together: SHGetDesktopFolder gives the root folder,
 * ParseDisplayName turns a path into a PIDL, GetUIObjectOf yields IExtractImage, and Extract
 * returns an HBITMAP that DeleteObject must free.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;

namespace RaldeRo
{
    /// <summary>
    /// Each value is a distinct power of two, so several can be OR-ed into pdwFlags.
    /// </summary>
    [Flags]
    enum IEIFLAG
    {
        IEIFLAG_ASYNC = 0x0001,
        IEIFLAG_CACHE = 0x0002,
        IEIFLAG_ASPECT = 0x0004,
        IEIFLAG_OFFLINE = 0x0008,
        IEIFLAG_GLEAM = 0x0010,
        IEIFLAG_SCREEN = 0x0020,
        IEIFLAG_ORIGSIZE = 0x0040,
        IEIFLAG_NOSTAMP = 0x0080,
        IEIFLAG_NOBORDER = 0x0100,
        IEIFLAG_QUALITY = 0x0200
    }

    /// <summary>
    /// InterfaceIsIUnknown means declaration order fixes the vtable slot each call uses, so these
    /// two methods must stay in this order.
    /// </summary>
    [ComImport]
    [Guid("BB2E617C-0920-11d1-9A0B-00C04FC2D6C1")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    interface IExtractImage
    {
        /// <summary>
        /// cch must not exceed the StringBuilder's capacity. The ref parameters are in/out and may
        /// be updated by the shell.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig)]
        int GetLocation([Out][MarshalAs(UnmanagedType.LPWStr)] StringBuilder pszPathBuffer, int cch, ref int pdwPriority, ref Size prgSize, int dwRecClrDepth, ref int pdwFlags);

        /// <summary>
        /// On success the handle is a GDI bitmap owned by the caller, which must release it with
        /// NativeMethods.DeleteObject or leak a GDI handle.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig)]
        int Extract(out IntPtr phBmpThumbnail);
    }

    /// <summary>
    /// Once registered through CoRegisterMessageFilter, the filter is consulted for the calling
    /// thread when an outgoing call is rejected or a message arrives while waiting.
    /// </summary>
    [ComImport()]
    [Guid("00000016-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    interface IMessageFilter
    {
        /// <summary>
        /// Returns one of the SERVERCALL values, where zero means the incoming call is handled.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig)]
        int HandleInComingCall(int dwCallType, IntPtr hTaskCaller, int dwTickCount, IntPtr lpInterfaceInfo);

        /// <summary>
        /// Returns a PENDINGMSG value that decides whether a message arriving during an outgoing
        /// call is cancelled, held or dispatched.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig)]
        int MessagePending(IntPtr hTaskCallee, int dwTickCount, int dwPendingType);

        //Note: "dwRejectType" should be a member of SERVERCALL
        [MethodImpl(MethodImplOptions.PreserveSig)]
        int RetryRejectedCall(IntPtr hTaskCallee, int dwTickCount, int dwRejectType);
    }

    /// <summary>
    /// The ten methods mirror the native vtable in order, so inserting or moving one routes calls
    /// to the wrong native method.
    /// </summary>
    [ComImport]
    [Guid("000214E6-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    interface IShellFolder
    {
        /// <summary>
        /// Writes a caller-owned PIDL to ppidl. pchEaten and pdwAttributes are in/out.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig)]
        int ParseDisplayName(IntPtr hwndOwner, IntPtr pbcReserved, [MarshalAs(UnmanagedType.LPWStr)] string lpszDisplayName, ref int pchEaten, ref IntPtr ppidl, ref int pdwAttributes);

        [MethodImpl(MethodImplOptions.PreserveSig)]
        int EnumObjects(int hwndOwner, [MarshalAs(UnmanagedType.U4)] int grfFlags, ref IntPtr ppenumIDList);

        [MethodImpl(MethodImplOptions.PreserveSig)]
        int BindToObject(IntPtr pidl, IntPtr pbcReserved, ref Guid riid, ref IShellFolder ppvOut);

        [MethodImpl(MethodImplOptions.PreserveSig)]
        int BindToStorage(IntPtr pidl, IntPtr pbcReserved, ref Guid riid, IntPtr ppvObj);

        [MethodImpl(MethodImplOptions.PreserveSig)]
        int CompareIDs(IntPtr lParam, IntPtr pidl1, IntPtr pidl2);

        [MethodImpl(MethodImplOptions.PreserveSig)]
        int CreateViewObject(IntPtr hwndOwner, ref Guid riid, ref IntPtr ppvOut);

        [MethodImpl(MethodImplOptions.PreserveSig)]
        int GetAttributesOf(int cidl, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] IntPtr[] apidl, ref int rgfInOut);

        /// <summary>
        /// Asks for the interface named by riid on the given child PIDLs, which is how an
        /// IExtractImage for an item is obtained.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig)]
        int GetUIObjectOf(int hwndOwner, int cidl, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] IntPtr[] apidl, ref Guid riid, out int prgfInOut, [MarshalAs(UnmanagedType.IUnknown)] out object ppvOut);

        [MethodImpl(MethodImplOptions.PreserveSig)]
        int GetDisplayNameOf(IntPtr pidl, [MarshalAs(UnmanagedType.U4)] int uFlags, IntPtr lpName);

        [MethodImpl(MethodImplOptions.PreserveSig)]
        int SetNameOf(int hwndOwner, IntPtr pidl, [MarshalAs(UnmanagedType.LPWStr)] string lpszName, [MarshalAs(UnmanagedType.U4)] int uFlags, ref IntPtr ppidlOut);
    }
    
    static class NativeMethods
    {
        /// <summary>
        /// This is the signed int form of the HRESULT, so it compares directly with int codes such
        /// as COMException.HResult.
        /// </summary>
        internal const int MK_E_UNAVAILABLE = -2147221021;
      
        /// <summary>
        /// The implicit numbering from zero must match the OLE values.
        /// </summary>
        internal enum PENDINGMSG
        {
            PENDINGMSG_CANCELCALL,
            PENDINGMSG_WAITNOPROCESS,
            PENDINGMSG_WAITDEFPROCESS
        }

        internal enum SERVERCALL
        {
            SERVERCALL_ISHANDLED,
            SERVERCALL_REJECTED,
            SERVERCALL_RETRYLATER
        }

        internal const int CO_E_NOT_SUPPORTED = -2147467231;

        /// <summary>
        /// Returning true continues the enumeration and returning false stops it.
        /// </summary>
        internal delegate bool EnumWinCallBack(IntPtr hwnd, IntPtr lParam);

        /// <summary>
        /// Fields are in Win32 RECT order, which GetWindowRect fills with screen coordinates.
        /// </summary>
        internal struct RECT
        {
            public int Left;
            public int Top;
            public int Right;
            public int Bottom;
        }

        /// <summary>
        /// The previous filter comes back in oldFilter and must be re-registered to restore it.
        /// </summary>
        [DllImport("Ole32.dll")]
        internal static extern int CoRegisterMessageFilter(IMessageFilter newFilter, out IMessageFilter oldFilter);

        [DllImport("user32.Dll")]
        internal static extern int EnumChildWindows(IntPtr hWndParent, EnumWinCallBack callBackFunc, IntPtr lParam);

        [DllImport("user32.dll")]
        internal static extern bool GetWindowRect(IntPtr hWnd, out RECT lpRect);

        [DllImport("gdi32", CharSet = CharSet.Auto)]
        internal static extern int DeleteObject(IntPtr hObject);

        [DllImport("shell32", CharSet = CharSet.Auto, SetLastError = true)]
        internal static extern int SHGetDesktopFolder(ref IShellFolder ppshf);
        
        /// <summary>
        /// A negative result, with the high bit set, means the key is down.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern short GetAsyncKeyState(int key);
    }
}
