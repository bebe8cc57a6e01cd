/*
 * Declares the part of the Office core COM types that the add-in uses: the file dialog with its
 * filter and selected-item collections, the command bar button with its Click event, and the enums
 * whose numbers cross COM. Each interface carries a Guid together with TypeIdentifier, so the
 * runtime treats it as equivalent to the Office library's type, and calls go out by the listed
 * DispIds. Enum values must match the Office numbers exactly, since they are sent as plain
 * integers.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Core
{
    [TypeIdentifier("2df8d04c-5bfa-101b-bde5-00aa0044de52", "Microsoft.Office.Core.MsoFileDialogType")]
    public enum MsoFileDialogType
    {
        msoFileDialogOpen = 1,
        msoFileDialogSaveAs = 2,
        msoFileDialogFilePicker = 3,
        msoFileDialogFolderPicker = 4
    }

    /// <summary>
    /// DefaultMember names Item, the DispId 0 property, as the dialog's default member.
    /// </summary>
    [ComImport(), Guid("000C0362-0000-0000-C000-000000000046"), DefaultMember("Item")]
    [TypeIdentifier()]
    public interface FileDialog : _IMsoDispObj
    {

        /// <summary>
        /// Connect reads this collection to add its .cax filter before showing the dialog.
        /// </summary>
        [DispId(1610809345)]
        FileDialogFilters Filters
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1610809345)]
            get;
        }

        [DispId(1610809348)]
        string Title
        {
            [DispId(1610809348)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;

            [DispId(1610809348)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(1610809350)]
        string ButtonName
        {
            [DispId(1610809350)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;

            [DispId(1610809350)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(1610809352)]
        bool AllowMultiSelect
        {
            [DispId(1610809352)]
            get;

            [DispId(1610809352)]
            [param: In]
            set;
        }

        /// <summary>
        /// Holds the chosen paths as strings; Connect enumerates it after Show returns.
        /// </summary>
        [DispId(1610809358)]
        FileDialogSelectedItems SelectedItems
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1610809358)]
            get;
        }

        [DispId(0)]
        string Item
        {
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// Returns -1 when the user confirms the dialog.
        /// </summary>
        [DispId(1610809361)]
        int Show();
    }

    [Guid("000C0363-0000-0000-C000-000000000046"), TypeIdentifier(), DefaultMember("Item")]
    [ComImport()]
    public interface FileDialogSelectedItems : _IMsoDispObj, IEnumerable
    {

        /// <summary>
        /// DispId -4 is the standard COM enumerator id. The custom marshaler wraps the returned COM
        /// enumerator as an IEnumerator, which is what lets Connect's foreach walk the selected
        /// items.
        /// </summary>
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();

        [DispId(0)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Item([In] int Index);
    }

    [ComImport(), Guid("000C0365-0000-0000-C000-000000000046"), DefaultMember("Item")]
    [TypeIdentifier()]
    public interface FileDialogFilters : _IMsoDispObj, IEnumerable
    {

        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        FileDialogFilter Item([In] int Index);

        /// <summary>
        /// Position is optional and marshaled as a VARIANT, so it may be left out; Connect passes
        /// 1.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(1610809350)]
        FileDialogFilter Add([In, MarshalAs(UnmanagedType.BStr)] string Description, [In, MarshalAs(UnmanagedType.BStr)] string Extensions, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Position);
    }

    /// <summary>
    /// msoTrue is -1, matching the COM boolean true. Connect passes msoFalse as Link, so inserted
    /// objects are embedded.
    /// </summary>
    [TypeIdentifier("2df8d04c-5bfa-101b-bde5-00aa0044de52", "Microsoft.Office.Core.MsoTriState")]
    public enum MsoTriState
    {
        msoTrue = -1,
        msoFalse = 0,
        msoCTrue = 1,
        msoTriStateToggle = -3,
        msoTriStateMixed = -2,
    }

    /// <summary>
    /// CancelDefault is passed by reference so a handler can suppress the button's default action;
    /// Connect's handler leaves it alone.
    /// </summary>
    [TypeIdentifier("2df8d04c-5bfa-101b-bde5-00aa0044de52", "Microsoft.Office.Core._CommandBarButtonEvents_ClickEventHandler")]
    public delegate void _CommandBarButtonEvents_ClickEventHandler([In, MarshalAs(UnmanagedType.Interface)] CommandBarButton Ctrl, [In, Out] ref bool CancelDefault);

    /// <summary>
    /// Base interface of the dialog types; it declares no members, so nothing can be called through
    /// it directly.
    /// </summary>
    [ComImport(), Guid("000C0300-0000-0000-C000-000000000046")]
    [TypeIdentifier()]
    public interface _IMsoDispObj
    {
    }

    [ComImport(), Guid("000C0364-0000-0000-C000-000000000046")]
    [TypeIdentifier()]
    public interface FileDialogFilter : _IMsoDispObj
    {
    }

    [TypeIdentifier("2df8d04c-5bfa-101b-bde5-00aa0044de52", "Microsoft.Office.Core.MsoControlType")]
    public enum MsoControlType
    {
        /// <summary>
        /// Passed by Connect as Type to Controls.Add to create a plain button.
        /// </summary>
        msoControlButton = 1,
    }

    [TypeIdentifier("2df8d04c-5bfa-101b-bde5-00aa0044de52", "Microsoft.Office.Core.MsoButtonStyle")]
    public enum MsoButtonStyle
    {
        /// <summary>
        /// Connect sets this style so the button shows its caption text.
        /// </summary>
        msoButtonCaption = 2,
    }

    /// <summary>
    /// The command bar button with the members the add-in calls and its Click event.
    /// </summary>
    [ComImport(), Guid("000C030E-0000-0000-C000-000000000046")]
    [TypeIdentifier()]
    public interface CommandBarButton
    {

        [DispId(1610874884)]
        string Caption
        {
            [DispId(1610874884)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;

            [DispId(1610874884)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Connect calls this with no argument; for a COM import C# then passes Type.Missing for
        /// the optional Temporary value.
        /// </summary>
        [DispId(1610874888)]
        void Delete([In, Optional, MarshalAs(UnmanagedType.Struct)] object Temporary);

        [DispId(1610940431)]
        MsoButtonStyle Style
        {
            [DispId(1610940431)]
            get;

            [DispId(1610940431)]
            [param: In]
            set;
        }

        /// <summary>
        /// Subscribed and unsubscribed only through Connect's InsertCAXButton setter.
        /// </summary>
        event _CommandBarButtonEvents_ClickEventHandler Click;
    }
}
