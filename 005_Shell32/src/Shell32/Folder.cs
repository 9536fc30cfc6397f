/*
 * Declares a COM interop view of a shell folder with three members, each called through its
 * dispatch id: the folder title, the lookup of a child item by name, and the text of one detail
 * column for an item.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Shell32
{
    [ComImport]
    [DefaultMember("Title")]
    [Guid("BBCBDE60-C3FF-11CE-8350-444553540000")]
    [TypeIdentifier]
    public interface Folder
    {
        [DispId(0)]
        string Title
        {
            [DispId(0)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        [DispId(0x60020005)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        FolderItem ParseName([In, MarshalAs(UnmanagedType.BStr)] string bName);
        /// <summary>
        /// The item is passed as a VARIANT, and the column is picked by an integer index.
        /// </summary>
        [DispId(0x60020009)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetDetailsOf([MarshalAs(UnmanagedType.Struct), In] object vItem, [In] int iColumn);
    }

}
