/*
 * Declares the Solid Edge assembly automation types needed to walk an assembly. AssemblyDocument
 * gives the path, properties, the Occurrences collection, and control over pathfinder and
 * inter-document updates. Occurrences can be counted, indexed or enumerated with foreach to reach
 * each Occurrence. Each Occurrence reports its file names and document objects, and whether it is
 * a subassembly, a pattern item or part of the BOM. Calls go through IDispatch by the DispIds
 * declared here.
 */
using System;
using System.Collections;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.CustomMarshalers;
using System.Runtime.Versioning;
using SolidEdgeFramework;

namespace SolidEdgeAssembly
{
    /// <summary>
    /// Inheriting IEnumerable lets foreach run over the collection, with the enumerator supplied by
    /// the DispId -4 member.
    /// </summary>
    [ComImport]
    [DefaultMember("Item")]
    [Guid("7AD88CC9-E2F4-11D2-BED3-080036B4D502")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface Occurrences : IEnumerable
    {
        [SpecialName]
        void _VtblGap1_1();

        [DispId(3)]
        int Count 
        {
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [DispId(3)]
            get;
        }

        [SpecialName]
        void _VtblGap2_1();

        /// <summary>
        /// Index is marshaled as a VARIANT, so a boxed integer or any other key type the server
        /// accepts can be passed.
        /// </summary>
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        Occurrence Item([In][MarshalAs(UnmanagedType.Struct)] object Index);

        /// <summary>
        /// DispId -4 is the standard enumerator id. The custom marshaler wraps the returned
        /// IEnumVARIANT as a .NET IEnumerator for foreach.
        /// </summary>
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(EnumeratorToEnumVariantMarshaler))]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        new IEnumerator GetEnumerator();
    }

    /// <summary>
    /// Members are reached by their DispIds, and the gap members keep later members at their
    /// positions in the layout.
    /// </summary>
    [ComImport]
    [Guid("00C6BF00-483B-11CE-951A-08003601BE52")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface AssemblyDocument
    {
        [DispId(1)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void Activate();

        [SpecialName]
        void _VtblGap1_1();

        /// <summary>
        /// All three arguments are optional VARIANTs, and any that are omitted are sent as missing
        /// values.
        /// </summary>
        [DispId(6)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void Close(
        [In][Optional][MarshalAs(UnmanagedType.Struct)] object SaveChanges,
        [In][Optional][MarshalAs(UnmanagedType.Struct)] object FileName,
        [In][Optional][MarshalAs(UnmanagedType.Struct)] object RouteWorkbook);

        [DispId(9)]
        string FullName
        {
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [DispId(9)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [SpecialName]
        void _VtblGap2_16();

        /// <summary>
        /// Returned as a raw IDispatch, so property sets are used late-bound or cast to a framework
        /// type.
        /// </summary>
        [DispId(52)]
        dynamic Properties
        {
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [DispId(52)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        [SpecialName]
        void _VtblGap3_45();

        /// <summary>
        /// The property shares its name with the Occurrences interface, which is its return type.
        /// </summary>
        [DispId(16390)]
        Occurrences Occurrences
        {
            [DispId(16390)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
        }

        [SpecialName]
        void _VtblGap4_86();

        /// <summary>
        /// Takes one AssemblyPathfinderUpdateConstants value, for example seRebuild (2) or
        /// seSuspend (3).
        /// </summary>
        [DispId(24654)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void UpdatePathfinder(AssemblyPathfinderUpdateConstants UpdateType);

        [SpecialName]
        void _VtblGap5_32();

        [DispId(24697)]
        InterDocumentUpdate InterDocumentUpdate
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [DispId(24697)]
            get;
        }
    }

    /// <summary>
    /// Numbering starts at 1, so seUpdate is 1 and each later value is one higher, up to seCollapse
    /// at 6.
    /// </summary>
    public enum AssemblyPathfinderUpdateConstants
    {
        seUpdate = 1,
        seRebuild,
        seSuspend,
        seResume,
        seExpandAll,
        seCollapse
    }

    /// <summary>
    /// igRelation3dStatusUnsolved is 0 and igRelation3dStatusSolved is 1.
    /// </summary>
    public enum Relation3dStatusConstants
    {
        igRelation3dStatusUnsolved,
        igRelation3dStatusSolved
    }

    [ComImport]
    [Guid("600251C5-E2F4-11D2-BED3-080036B4D502")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface Occurrence
    {
        [SpecialName]
        void _VtblGap1_6();

        /// <summary>
        /// The BSTR result is converted to a .NET string.
        /// </summary>
        [DispId(6)]
        string PartFileName
        {
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [DispId(6)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// Returned as IDispatch, so the caller casts it to the document interface that matches the
        /// file.
        /// </summary>
        [DispId(7)]
        object PartDocument 
        {
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [DispId(7)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        [SpecialName]
        void _VtblGap2_2();

        /// <summary>
        /// Read-only flag, commonly the test for whether to descend into the occurrence's own
        /// document.
        /// </summary>
        [DispId(10)]
        bool Subassembly 
        {
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [DispId(10)]
            get;
        }

        [SpecialName]
        void _VtblGap3_5();

        [DispId(19)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void Select([In] bool Replace);

        [SpecialName]
        void _VtblGap4_12();

        /// <summary>
        /// Read-write, and setting it changes whether the occurrence is counted in the bill of
        /// materials.
        /// </summary>
        [DispId(29)]
        bool IncludeInBom
        {
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [DispId(29)]
            get;
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [DispId(29)]
            set;
        }

        [SpecialName]
        void _VtblGap5_16();

        [DispId(39)]
        string OccurrenceFileName
        {
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [DispId(39)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// Bound to DispId 38, separate from PartDocument's DispId 7. Swapping the ids would return
        /// the other document object.
        /// </summary>
        [DispId(38)]
        object OccurrenceDocument
        {
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [DispId(38)]
            get;
        }

        [SpecialName]
        void _VtblGap6_47();

        /// <summary>
        /// Read-only flag bound to DispId 77.
        /// </summary>
        [DispId(77)]
        bool IsPatternItem
        {
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [DispId(77)]
            get;
        }
    }
}
