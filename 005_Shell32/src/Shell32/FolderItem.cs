/*
 * Declares a COM interop view of a shell item: its display name, which can be read and set through
 * dispatch id 0, and a flag telling whether the item is a link.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Shell32
{
    [ComImport]
    [DefaultMember("Name")]
    [Guid("FAC32C80-CBE4-11CE-8350-444553540000")]
    [TypeIdentifier]
    public interface FolderItem
    {
        [DispId(0)]
        string Name
        {
            [DispId(0)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(0)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Read-only; MiveniaShell.IsSymbolicLink uses this flag as its answer.
        /// </summary>
        [DispId(0x60020007)]
        bool IsLink { [DispId(0x60020007)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

}
