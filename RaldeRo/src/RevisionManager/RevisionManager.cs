/*
 * Declares the part of the Revision Manager automation interface this tool uses. It is a document
 * object reached through IDispatch that exposes its full name, its path and its linked documents,
 * can redirect a link to another file, saves all links and closes. The enum values those calls
 * take are declared alongside it. Calls are bound by DispId, so each DispId must match the
 * server's numbering.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;

namespace RevisionManager
{
    [Guid("5CAC1972-0CD0-11D1-BC6F-0800360E1E02")]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IDocAuto
    {
        /// <summary>
        /// Reserves ten slots so the declared members that follow keep their positions in the
        /// interface layout.
        /// </summary>
        [SpecialName]
        void _VtblGap1_10();

        /// <summary>
        /// DispId 0 makes this the object's default value.
        /// </summary>
        [DispId(0)]
        string _FullName 
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [DispId(0)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [DispId(0)]
            set;
        }

        [SpecialName]
        void _VtblGap2_4();

        [DispId(52)]
        string AbsolutePath 
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [DispId(52)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [DispId(52)]
            set;
        }

        /// <summary>
        /// This indexed property is exposed under the name LinkedDocuments. The optional argument
        /// picks a LinkTypeConstants kind, and the result comes back as a raw IDispatch object.
        /// </summary>
        [IndexerName("LinkedDocuments")]
        [DispId(9)]
        object this[
            [In][Optional][MarshalAs(UnmanagedType.Struct)] object LinkTypeOption
        ]
        {
            [DispId(9)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// PreserveSig hands back the server's status as an int instead of throwing, so callers
        /// must test it.
        /// </summary>
        [DispId(6)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        int Replace(
        [MarshalAs(UnmanagedType.BStr)] string NewFileName,
        [In][Optional][MarshalAs(UnmanagedType.Struct)] object Options);

        [SpecialName]
        void _VtblGap3_5();

        [DispId(33)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        int SaveAllLinks();

        [SpecialName]
        void _VtblGap4_4();

        [DispId(17)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void Close();
    }

    /// <summary>
    /// The values count from zero, so seLinkTypeAll is 0 and seLinkTypeInterpart is 2.
    /// </summary>
    public enum LinkTypeConstants
    {
        seLinkTypeAll,
        seLinkTypeNormal,
        seLinkTypeInterpart
    }

    public enum RevisionRuleType
    {
        LastSavedType,
        LatestReleasedRevision,
        LatestRevision,
        ExternalBOM
    }
}
