/*
 * Implements a COM add-in for Office hosts. It adds a temporary button to the Standard command
 * bar, and when the button is clicked it asks for one .cax file and embeds an OLE control for that
 * file in the active sheet, slide or document. The host drives the lifecycle: OnConnection stores
 * the host object, OnStartupComplete creates the button and OnBeginShutdown removes it. Every call
 * on the host is late-bound by member name, so one code path serves Excel, PowerPoint and Word and
 * branches on the host's Name.
 */
using System;
using Extensibility;
using System.Runtime.InteropServices;
using Microsoft.Office.Core;

namespace BelneLia
{
   [GuidAttribute("8A654770-204E-4618-94E5-8E775ADA70C2"), ProgId("BelneLia.Connect")]
public partial class Connect : IDTExtensibility2
{
    /// <summary>
    /// Host Application object from OnConnection, held as a plain object so each call on it is
    /// resolved by name at run time; OnDisconnection clears it.
    /// </summary>
    private object hostApp;
    /// <summary>
    /// The host's object for this add-in instance, kept from OnConnection.
    /// </summary>
    private object addInInstance;

    public void OnConnection(object application, ext_ConnectMode connectMode, object addInInst, ref Array custom) {
        this.hostApp = application;
        this.addInInstance = addInInst;

        // A host that loads the add-in at its own startup calls OnStartupComplete itself once that
        // startup is complete. Any later load runs the startup work right away.
        if (connectMode != ext_ConnectMode.ext_cm_Startup) {
            this.OnStartupComplete(ref custom);
        }
    }

    public void OnDisconnection(ext_DisconnectMode RemoveMode, ref Array custom) {
        // At host shutdown the host calls OnBeginShutdown itself before disconnecting. The button
        // is removed here only for other removal modes, such as the user unloading the add-in.
        if (RemoveMode != ext_DisconnectMode.ext_dm_HostShutdown) {
            this.OnBeginShutdown(ref custom);
        }
        this.hostApp = null;
    }

    /// <summary>
    /// Nothing needs doing when the host's add-in list changes.
    /// </summary>
    public void OnAddInsUpdate(ref Array custom) {
    }

    /// <summary>
    /// Puts a temporary "Insert TorveTix Model" button on the host's Standard command bar.
    /// </summary>
    public void OnStartupComplete(ref Array custom) {
        // Walks from the host down to CommandBars, then Item("Standard"), then its Controls
        // collection, all by name.
        object controls = Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(this.hostApp, null, "CommandBars", new object[] { }, null, null, null), null, "Item", new object[] { "Standard" }, null, null, null), null, "Controls", new object[] { }, null, null, null);
        // Type and Temporary are passed as named arguments. A temporary control is not kept in the
        // host's saved command bar layout, so it has to be added again at each startup.
        Microsoft.Office.Core.CommandBarButton button = (Microsoft.Office.Core.CommandBarButton)Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(controls, null, "Add", new object[] { Microsoft.Office.Core.MsoControlType.msoControlButton, true }, new string[] { "Type", "Temporary" }, null, null);
        button.Caption = "Insert TorveTix Model";
        button.Style = Microsoft.Office.Core.MsoButtonStyle.msoButtonCaption;
        // Assigning through the property rather than the field is what hooks
        // InsertCAXButton_Click.
        this.InsertCAXButton = button;
    }

    /// <summary>
    /// Takes the button off the command bar and lets go of its Click handler.
    /// </summary>
    public void OnBeginShutdown(ref Array custom) {
        // Requires that OnStartupComplete has already set the button; Delete is called with its
        // Temporary argument left out.
        this.InsertCAXButton.Delete();
        this.InsertCAXButton = null;
    }

    private Microsoft.Office.Core.CommandBarButton _InsertCAXButton;

    /// <summary>
    /// Every assignment moves the Click subscription: the old button is unhooked before the new
    /// value is hooked. Reassigning the same button therefore leaves exactly one handler, and
    /// assigning null leaves none.
    /// </summary>
    private Microsoft.Office.Core.CommandBarButton InsertCAXButton {
        get { return _InsertCAXButton; }
        set {
            if (_InsertCAXButton != null) {
                _InsertCAXButton.Click -= InsertCAXButton_Click;
            }
            _InsertCAXButton = value;
            if (_InsertCAXButton != null) {
                _InsertCAXButton.Click += InsertCAXButton_Click;
            }
        }
    }

    /// <summary>
    /// Lets the user pick one .cax file, then inserts the control into the place chosen by the
    /// host's Name and sets the control's FilePath to the picked path. CancelDefault is never
    /// changed.
    /// </summary>
    private void InsertCAXButton_Click(Microsoft.Office.Core.CommandBarButton Ctrl, ref bool CancelDefault) {

        Microsoft.Office.Core.FileDialog dialog;
        dialog = (Microsoft.Office.Core.FileDialog)Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(this.hostApp, null, "FileDialog", new object[] { Microsoft.Office.Core.MsoFileDialogType.msoFileDialogOpen }, null, null, null);

        // Position 1 puts this filter at the head of the dialog's filter list.
        dialog.Filters.Add("TorveTix Files(.cax)", "*.cax", 1);
        dialog.AllowMultiSelect = false;
        dialog.Title = "Insert TorveTix Model";
        dialog.ButtonName = "Open";

        int nRetVal;
        string FilePath = null; //full file path with name

        // Show returns -1 when the user confirms the dialog; cancelling returns another value, and
        // then nothing is inserted.
        nRetVal = dialog.Show();
        if (nRetVal == -1) {
            // if files were selected, then
            foreach (var fileChoice in dialog.SelectedItems) {
                // With multi-select off there is at most one item, so the loop leaves that path in
                // FilePath. If there is none, FilePath stays null and is still passed to the
                // control.
                FilePath = Microsoft.VisualBasic.CompilerServices.Conversions.ToString(fileChoice);
            }

            // Compares the host Name by binary, case-sensitive text. The three checks are
            // separate, but at most one can match; any other host gets no control.
            if (Microsoft.VisualBasic.CompilerServices.Operators.ConditionalCompareObjectEqual(Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(this.hostApp, null, "Name", new object[] { }, null, null, null), "Microsoft Excel", false)) {

                Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateCall(Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(this.hostApp, null, "ActiveWorkbook", new object[] { }, null, null, null), null, "ToggleFormsDesign", new object[] { }, null, null, null, true);
                // Adds the control by its ProgID to the active sheet's OLEObjects with Left 72,
                // Top 42, Height 318 and Width 400. Link msoFalse embeds it instead of linking it,
                // and FilePath is then set on the new object's Object.
                Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateSetComplex(Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(this.hostApp, null, "ActiveWorkbook", new object[] { }, null, null, null), null, "ActiveSheet", new object[] { }, null, null, null), null, "OLEObjects", new object[] { }, null, null, null), null, "Add", new object[] { "TORVETIX.TorveTixCtrl.1", 72, 42, 318, 400, Microsoft.Office.Core.MsoTriState.msoFalse }, new string[] { "ClassType", "Left", "Top", "Height", "Width", "Link" }, null, null), null, "Object", new object[] { }, null, null, null), null, "FilePath", new object[] { FilePath }, null, null, false, true);

            }

            if (Microsoft.VisualBasic.CompilerServices.Operators.ConditionalCompareObjectEqual(Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(this.hostApp, null, "Name", new object[] { }, null, null, null), "Microsoft PowerPoint", false)) {

                // In PowerPoint the control goes onto the slide range of the window's current
                // selection at Left 42, Top 30, Width 630 and Height 485, embedded. FilePath is
                // set through OLEFormat.Object.
                Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateSetComplex(Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(this.hostApp, null, "ActiveWindow", new object[] { }, null, null, null), null, "Selection", new object[] { }, null, null, null), null, "SlideRange", new object[] { }, null, null, null), null, "Shapes", new object[] { }, null, null, null), null, "AddOLEObject", new object[] { 42, 30, 630, 485, "TORVETIX.TorveTixCtrl.1", Microsoft.Office.Core.MsoTriState.msoFalse }, new string[] { "Left", "Top", "Width", "Height", "ClassName", "Link" }, null, null), null, "OLEFormat", new object[] { }, null, null, null), null, "Object", new object[] { }, null, null, null), null, "FilePath", new object[] { FilePath }, null, null, false, true);

            }

            if (Microsoft.VisualBasic.CompilerServices.Operators.ConditionalCompareObjectEqual(Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(this.hostApp, null, "Name", new object[] { }, null, null, null), "Microsoft Word", false)) {

                // In Word the control is added inline at the current selection with only its class
                // given, so the host picks its position and size. FilePath is set through
                // OLEFormat.Object as for PowerPoint.
                Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateSetComplex(Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(this.hostApp, null, "ActiveWindow", new object[] { }, null, null, null), null, "Selection", new object[] { }, null, null, null), null, "InlineShapes", new object[] { }, null, null, null), null, "AddOLEObject", new object[] { "TORVETIX.TorveTixCtrl.1" }, new string[] { "ClassType" }, null, null), null, "OLEFormat", new object[] { }, null, null, null), null, "Object", new object[] { }, null, null, null), null, "FilePath", new object[] { FilePath }, null, null, false, true);
            }
        }

        // Releases this method's reference to the dialog object.
        dialog = null;
    }
}
}
