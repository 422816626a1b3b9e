/*
 * Runs the main window of an I/O trace monitor that hosts an IOMonitorControl and drives it from
 * menus, toolbar buttons and modal dialogs. Main refuses to start when the control's event server
 * does not load, brings forward an existing window found by its title, and otherwise runs a new
 * form. Trace settings live in parallel arrays and scalar fields. They are filled from the
 * control's defaults when the control loads, overridden from an XML file in the user's application
 * data folder, and written back there whenever closing goes ahead. SetUiToStopState keeps commands
 * enabled or disabled to match whether tracing runs.
 */
namespace Agilent.TMFramework.DevApps {
    using System;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Runtime.InteropServices;
    using System.IO;
    using System.Diagnostics;
    using System.Reflection;
    using System.Resources;
    using System.Threading;
    using Microsoft.Win32;
    using Agilent.TMFramework.InstrumentIO.Tracing;
    using Agilent.TMFramework.InternalUtils.WinForms;
    using System.Text;   
    using System.Xml;

    /// <summary>
    /// The form owns the settings state and passes it to the hosted control through
    /// InitializeState, TraceOptionsChanged, ViewEnabledFlagChanged and SaveLogToFile. The control
    /// hands back defaults through GetIoMonitorDefault and the list view layout through its width
    /// and height properties.
    /// </summary>
    public class IOMonitor : System.Windows.Forms.Form {
        private System.Windows.Forms.MainMenu m_mainMenu;
        private System.Windows.Forms.MenuItem m_fileMenuItem;
        private System.Windows.Forms.MenuItem m_viewMenuItem;
        private System.Windows.Forms.MenuItem m_monitorMenuItem;
        private System.Windows.Forms.MenuItem m_helpMenuItem;
        private System.Windows.Forms.MenuItem m_openMenuItem;
        private System.Windows.Forms.MenuItem m_saveMenuItem;
        private System.Windows.Forms.MenuItem m_saveAsMenuItem;
        private System.Windows.Forms.MenuItem menuItem1;
        private System.Windows.Forms.MenuItem m_logToFileMenuItem;
        private System.Windows.Forms.MenuItem m_logToFileAsMenuItem;
        private System.Windows.Forms.MenuItem menuItem2;
        private System.Windows.Forms.MenuItem m_printMenuItem;
        private System.Windows.Forms.MenuItem menuItem3;
        private System.Windows.Forms.MenuItem m_exitMenuItem;
        private System.Windows.Forms.MenuItem m_viewByLayersMenuItem;
        private System.Windows.Forms.MenuItem m_startMenuItem;
        private System.Windows.Forms.MenuItem m_stopMenuItem;
        private System.Windows.Forms.MenuItem m_clearDisplayMenuItem;
        private System.Windows.Forms.MenuItem menuItem5;
        private System.Windows.Forms.MenuItem menuItem4;
        private System.Windows.Forms.MenuItem m_optionsMenuItem;
        private System.Windows.Forms.ImageList m_toolBarImageList;
        private System.Windows.Forms.ToolBar m_mainToolBar;
        private System.Windows.Forms.ToolBarButton m_openToolBarButton;
        private System.Windows.Forms.ToolBarButton m_saveToolBarButton;
        private System.Windows.Forms.ToolBarButton m_printToolBarButton;
        private System.Windows.Forms.ToolBarButton toolBarButton1;
        private System.Windows.Forms.ToolBarButton m_startToolBarButton;
        private System.Windows.Forms.ToolBarButton m_stopToolBarButton;
        private System.Windows.Forms.ToolBarButton toolBarButton2;
        private System.Windows.Forms.ToolBarButton m_optionsToolBarButton;
        /// <summary>
        /// The control does the tracing, loading, saving and printing; this form only gathers user
        /// choices and passes them on, so nearly every handler ends in a call on this field.
        /// </summary>
        private Agilent.TMFramework.InstrumentIO.Tracing.IOMonitorControl
            m_ioMonitorControl;

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Created in CustomInitialize from the TextStrings resource of this namespace; messages,
        /// titles and dialog filters are looked up here by key.
        /// </summary>
        private ResourceManager m_rm;
        /// <summary>
        /// Becomes true the first time a save dialog is confirmed; after that a plain Save writes
        /// straight to m_saveFilePath without asking.
        /// </summary>
        private bool m_haveSaveFile;
        string m_defaultSaveFilePath;
        /// <summary>
        /// Starts as m_defaultSaveFilePath, may be replaced from the config file, and pre-fills the
        /// save dialog, so the dialog opens on the last chosen file.
        /// </summary>
        string m_saveFilePath;
        /// <summary>
        /// Set once a log file dialog is confirmed; from then on Log To File toggles logging on the
        /// same path instead of asking again.
        /// </summary>
        private bool m_haveLogFile;
        /// <summary>
        /// Goes to the control together with m_logFilePath each time logging is changed, and the
        /// Log To File check mark is set from it.
        /// </summary>
        private bool m_logToFileEnabled;
        string m_defaultLogFilePath;
        private System.Windows.Forms.StatusBar m_ioMonitorStatusBar;
        /// <summary>
        /// The default of 100 lasts only until the control loads: GetIoMonitorDefault, then the
        /// config file, then the Options dialog replace it in that order.
        /// </summary>
        private int m_maxlistViewItems = 100;
        /// <summary>
        /// Has the same life cycle as m_maxlistViewItems; the config file reads it back with
        /// int.Parse, so a stored value outside the int range throws and ends the restore at that
        /// point.
        /// </summary>
        private long m_maxLogFileSize = 1024;
        private bool m_continueAfterEventBufferFull = true;
        /// <summary>
        /// Indexed in step with m_traceLayerNames, so entry i enables tracing of layer i. The
        /// arrays start empty and get their real length from GetIoMonitorDefault, so SetFlags and
        /// SaveConfigToXmlFile depend on that call having run first.
        /// </summary>
        private bool[] m_traceEnabledFlags = new bool[] {};
        /// <summary>
        /// Uses the same indexing as m_traceEnabledFlags; StartTrace copies the trace flags over
        /// it, and the View By Layers dialog edits it.
        /// </summary>
        private bool[] m_viewEnabledFlags = new bool[] {};
        /// <summary>
        /// FindEntry matches these names case-insensitively against names read from the config
        /// file, and SaveConfigToXmlFile writes each one back as a TraceLayer element's Name
        /// attribute.
        /// </summary>
        private string[] m_traceLayerNames = new string[] {};
        private string[] m_viewLayerNames = new string[] {};
        private int[] m_traceLayerIDs = new int[] {};
        private int[] m_viewLayerIDs = new int[] {};
        private int m_parameterBufferSize = 64;
        private string m_logFilePath;
        /// <summary>
        /// Starts false and is not written to the config file, so each run clears the display
        /// without asking until the Options dialog turns this on.
        /// </summary>
        private bool m_confirmClearActionChecked;
        /// <summary>
        /// Kept for the session only, so the Options dialog reopens where the user last left it;
        /// m_haveOptionsDialogLocation says whether a position has been recorded yet.
        /// </summary>
        private System.Drawing.Point m_optionsDialogLocation;
        private bool m_haveOptionsDialogLocation = false;
        /// <summary>
        /// Works like the options location, for the View By Layers dialog.
        /// </summary>
        private System.Drawing.Point m_viewByLayersDialogLocation;
        private bool m_haveViewByLayersDialogLocation = false;
        /// <summary>
        /// Holds the full path of IOMonitorConfig.xml in the per-user application data folder;
        /// CustomInitialize computes it, and both the XML restore and the XML save use it.
        /// </summary>
        private string m_configFileName;
        private System.Windows.Forms.MenuItem m_helpTopicsMenuItem;
        private System.Windows.Forms.ToolBarButton m_clearDisplayToolBarButton;
        private System.Windows.Forms.MenuItem m_helpVISAMenuItem;
        private System.Windows.Forms.MenuItem m_helpSICLMenuItem;
        private System.Windows.Forms.MenuItem m_helpAboutMenuItem;


        //==========================================================
        //                 IOMonitor entry point
        [STAThread]
        static void Main()

        {
            // Gives the UI thread the name GUI, which shows up in debuggers and in thread-aware
            // diagnostics.
            Thread.CurrentThread.Name = "GUI";

            // Called once, before the event server check and before any window exists.
            FPUExceptionDisabler.Disable();

            // Detect if the event servers are connected.  If not, do
            // not let the UI load.
            if ( ! IOMonitorControl.DoesEventServerLoad() )
            {
                // No message loop runs yet, so the return is what ends Main and the process
                // without showing any window.
                Application.Exit();
                return;
            }

            // One handler object serves both exception routes below: the AppDomain event sees
            // unhandled exceptions from any thread, and Application.ThreadException sees those
            // thrown inside Windows Forms message handling on the UI thread.
            IOMonitorExceptionHandler exh =
                new IOMonitorExceptionHandler();

            AppDomain ad = AppDomain.CurrentDomain;
            ad.UnhandledException += 
                new UnhandledExceptionEventHandler(
                exh.UnhandledExceptionHandler);

            Application.ThreadException += 
                new ThreadExceptionEventHandler( 
                exh.ThreadExceptionHandler);

            // Look to see if the window is already open - if so, bring
            // it to the front.  Otherwise, create a new one.

            int Handle = FindWindow(null, "Agilent IO Monitor");
            // A nonzero handle means a top-level window with that title already exists, so this
            // process only brings it forward and returns without running a second form. The match
            // is on window text, and OpenFile changes this form's title while a file loads.
            if (Handle != 0)
            {
                // IsIconic returns nonzero for a minimized window; such a window is restored with
                // ShowWindow and OpenIcon, and any other window is only raised.
                int IsIcon = IsIconic(Handle);
                if (IsIcon != 0)
                {
                    ShowWindow(Handle, 5);
                    OpenIcon(Handle);
                }
                else
                {
                    BringWindowToTop(Handle);
                }

                // Runs in both cases so the found window also takes the foreground, then Main
                // returns and this process ends.
                SetForegroundWindow(Handle);
                return;
            }

            // Blocks until the form closes. The constructor builds the controls, and the settings
            // from the config file are applied later, when the hosted control raises Load.
            Application.Run(new IOMonitor());
        }

        //===========================================================
        //           ConnectionFailedHandler Implementation

        private void ConnectionFailedHandler()
        {
            // OK lets the session carry on without event sources, and Cancel quits the
            // application.
            MessageBoxButtons	msgButtons = MessageBoxButtons.OKCancel;
            // The second button, Cancel, is the default, so pressing Enter quits.
            MessageBoxDefaultButton	msgDefaultButton = MessageBoxDefaultButton.Button2;
            MessageBoxIcon	msgIcon = MessageBoxIcon.Exclamation;

            string msgEnding =
                "\n\n* Press OK to continue" +
                "\n* Press Cancel to terminate"  ;

            string msgText =
                m_rm.GetString("EventServerConnectFailed") +
                msgEnding;

                DialogResult msgResult= MessageBox.Show(this,
                    msgText, m_rm.GetString("IOMonitorTitle"),
                    msgButtons, msgIcon, msgDefaultButton);

            // Closing the box counts as Cancel, so every answer other than OK leads to Exit.
            if( msgResult == DialogResult.OK )
            {
                return;   // if ok to continue
            }
            else  // If 'cancel' or 'yes' or 'no'
            {
                // Exit asks the message loop to end; the caller, EventObjectNotConnectedUiUpdate,
                // still runs its remaining lines afterwards.
                Application.Exit();
            }
        }

        /// <summary>
        /// Signature used to carry the not-connected notification onto the UI thread.
        /// </summary>
        public delegate void EventNotConnectedDelegate(bool enableStartTrace);

        /// <summary>
        /// Handed to the control as its EventNotConnectedHandler. Invoke runs the update on the
        /// form's own thread whichever thread calls this, and blocks the caller until the message
        /// box has been answered.
        /// </summary>
        public void EventObjectNotConnected(bool enableStartTrace)
        {
            // Invoke takes its arguments as an object array, so the bool is boxed into its one
            // slot.
            object[] argsObject = new object[1];
            argsObject[0] = enableStartTrace;
           
            EventNotConnectedDelegate enc =
                new EventNotConnectedDelegate(
                    EventObjectNotConnectedUiUpdate);

            Invoke(enc, argsObject);
        }

        /// <summary>
        /// Runs on the UI thread, either through Invoke or directly from StartTrace; it shows the
        /// failure prompt first and then sets both start commands from enableStartTrace.
        /// </summary>
        public void EventObjectNotConnectedUiUpdate(bool enableStartTrace)
        {
            ConnectionFailedHandler();

            m_startMenuItem.Enabled = enableStartTrace;
            m_startToolBarButton.Enabled = enableStartTrace;
        }

        //=================================================================
        //                    Member Functions

        public IOMonitor() {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Needs the controls built by InitializeComponent, because it loads the string
            // resources and switches the menus and buttons to the stopped state.
            CustomInitialize();
        }
        //=================================================================
        //=================================================================
        //=================================================================

        // dll imports  

        [DllImport("user32.dll", CharSet=CharSet.Auto)]
        internal extern static int FindWindow(string lpClassName, 
            string lpWindowName);

        [DllImport("user32.dll", CharSet=CharSet.Auto)]
        internal extern static int GetLastActivePopup(int hwndOwnder);

        [DllImport("user32.dll", CharSet=CharSet.Auto)]
        internal extern static int BringWindowToTop(int hwnd);

        /// <summary>
        /// These user32 imports serve the single-instance check in Main, and window handles are
        /// passed to them as int.
        /// </summary>
        [DllImport("user32.dll", CharSet=CharSet.Auto)]
        internal extern static int OpenIcon(int hwnd);

        [DllImport("user32.dll", CharSet=CharSet.Auto)]
        internal extern static int IsIconic(int hwnd);

        [DllImport("user32.dll", CharSet=CharSet.Auto)]
        internal extern static int ShowWindow(int hwnd, int nCmdShow);

        [DllImport("user32.dll", CharSet=CharSet.Auto)]
        internal extern static int SetForegroundWindow(int hwnd);
        //=================================================================
        //              Menu & Toolbar Output Command Events
        private void OpenMenuItemClick(System.Object sender, 
            System.EventArgs e) 
        {
            // Every command handler except Stop clears this flag first, so the control's start
            // information display is dropped as soon as the user takes an action.
            if (m_ioMonitorControl.StartInfoDisplayed)
            {
                m_ioMonitorControl.StartInfoDisplayed = false;
            }

            // Open clears the display before loading, which may prompt to save the current trace.
            OpenFile();
        }
        //=================================================================
        private void SaveMenuItemClick(System.Object sender, 
            System.EventArgs e) 
        {
            if (m_ioMonitorControl.StartInfoDisplayed)
            {
                m_ioMonitorControl.StartInfoDisplayed = false;
            }

            // Passing false writes to the remembered file if one was chosen before, and asks for a
            // file otherwise.
            SaveListViewToFile(false);
        }
        //=================================================================
        private void SaveAsMenuItemClick(System.Object sender, 
            System.EventArgs e) 
        {
            if (m_ioMonitorControl.StartInfoDisplayed)
            {
                m_ioMonitorControl.StartInfoDisplayed = false;
            }

            // Passing true always shows the save dialog, even if a file was chosen before.
            SaveListViewToFile(true);
        }
        //=================================================================
        private void LogToFileMenuItemClick(System.Object sender, 
            System.EventArgs e) 
        {
            if (m_ioMonitorControl.StartInfoDisplayed)
            {
                m_ioMonitorControl.StartInfoDisplayed = false;
            }

            // Passing false toggles logging on the known log file, so the dialog appears only the
            // first time.
            SaveLogToFile(false);
        }
        //=================================================================
        private void LogToFileAsMenuItemClick(System.Object sender, 
            System.EventArgs e) 
        {
            if (m_ioMonitorControl.StartInfoDisplayed)
            {
                m_ioMonitorControl.StartInfoDisplayed = false;
            }

            // Passing true asks for a new log file unless logging is already on; in that case
            // SaveLogToFile turns logging off instead.
            SaveLogToFile(true);
        }
        //=================================================================
        private void PrintMenuItemClick(System.Object sender, 
            System.EventArgs e) 
        {
            if (m_ioMonitorControl.StartInfoDisplayed)
            {
                m_ioMonitorControl.StartInfoDisplayed = false;
            }

            // Shows the print dialog; the control does the actual printing.
            DoPrint();
        }
        //=================================================================
        private void ExitMenuItemClick(System.Object sender, 
            System.EventArgs e) 
        {
            if (m_ioMonitorControl.StartInfoDisplayed)
            {
                m_ioMonitorControl.StartInfoDisplayed = false;
            }

            // Close raises Closing, so IoMonitorClosing decides about saving and may still cancel
            // the exit.
            Close();
        }
        private bool CheckSaveBeforeExit()
        {
            bool shouldClose = true;

            if (m_ioMonitorControl.ListViewChanged)
            {
                string text = m_rm.GetString("DlgMsg_SaveBeforeExit");
                string caption = m_rm.GetString("IOMonitorTitle");
                DialogResult formResult = MessageBox.Show(text, caption,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);

                if (formResult == DialogResult.No)
                {
                    shouldClose = false;
                }
            }

            return shouldClose;
        }

        //=================================================================
        private void ViewByIOLayersMenuItemClick(System.Object sender, 
            System.EventArgs e) 
        {
            // The dialog gets the form's view and trace layer arrays, this form and the resource
            // manager; on OK the edited view flags are read back through ViewEnabledFlags.
            ViewByLayersDialog viewByLayersDialog =
                new ViewByLayersDialog(
                m_viewLayerNames, m_viewEnabledFlags,
                m_traceLayerNames, m_traceEnabledFlags,
                this, m_rm);

            // Reuses the position saved after the last showing; the first showing uses the
            // dialog's own start position.
            if ( m_haveViewByLayersDialogLocation )
            {
                viewByLayersDialog.StartPosition = FormStartPosition.Manual;
                viewByLayersDialog.Location = m_viewByLayersDialogLocation;
            }

            DialogResult formResult = viewByLayersDialog.ShowDialog();

            // Stored after every showing, Cancel included, so the next showing starts at this
            // spot.
            m_haveViewByLayersDialogLocation = true;
            m_viewByLayersDialogLocation = viewByLayersDialog.Location;

            if ( formResult == DialogResult.OK )
            {
                // The control is told about the new view flags first, then the form's own array is
                // updated in place; CopyTo throws if the dialog's array is longer than
                // m_viewEnabledFlags.
                m_ioMonitorControl.ViewEnabledFlagChanged(
                    viewByLayersDialog.ViewEnabledFlags);
                
                viewByLayersDialog.ViewEnabledFlags.CopyTo(
                    m_viewEnabledFlags,0);
            }

        }
        //=================================================================
        private void StartMenuItemClick(System.Object sender,
            System.EventArgs e) 
        {
            if (m_ioMonitorControl.StartInfoDisplayed)
            {
                m_ioMonitorControl.StartInfoDisplayed = false;
            }

            // StartTrace switches the UI to running and then starts the control.
            StartTrace();
            
        }
        //=================================================================
        private void StopMenuItemClick(System.Object sender, 
            System.EventArgs e) 
        {
            // Stop leaves StartInfoDisplayed alone, unlike the other commands.
            StopTrace();
        }
        //=================================================================
        private void ClearDisplayMenuItemClick(System.Object sender, 
            System.EventArgs e) 
        {
            if (m_ioMonitorControl.StartInfoDisplayed)
            {
                m_ioMonitorControl.StartInfoDisplayed = false;
            }

            // The result of ClearDisplay is ignored here; only OpenFile acts on it.
            ClearDisplay();
        }
        //=================================================================
        private void OptionsMenuItemClick(System.Object sender, 
            System.EventArgs e) 
        {
            if (m_ioMonitorControl.StartInfoDisplayed)
            {
                m_ioMonitorControl.StartInfoDisplayed = false;
            }

            // DoOptionsDialog applies all accepted options to the form and the control itself.
            DoOptionsDialog();
        }
        //=================================================================
        //                  About Command Implementation

        private void AboutHelpTopicsMenuItemClick(System.Object sender, 
            System.EventArgs e) 
        {
            if (m_ioMonitorControl.StartInfoDisplayed)
            {
                m_ioMonitorControl.StartInfoDisplayed = false;
            }
            
            try 
            { 
                // The help file sits beside the assembly under the same name, so a path ending in
                // IOMonitor.exe becomes one ending in IOMonitor.chm.
                string HelpPath = this.GetType().Module.Assembly.Location;
                HelpPath = Path.ChangeExtension(HelpPath,  ".chm");
                // Help.ShowHelp opens that compiled help file with this window as its parent.
                Help.ShowHelp(this, HelpPath); 
            } 
            catch 
            { 
                // Any exception while finding or opening the help file shows this fixed text; only
                // the caption comes from the resources.
                MessageBox.Show( 
                    "IOMonitor help file cannot be found.",
                    m_rm.GetString("HelpTitle"),
                    MessageBoxButtons.OK); 
            } 
        }

        //=================================================================

        private void AboutMenuItemClick(System.Object sender, 
            System.EventArgs e) 
        {
            if (m_ioMonitorControl.StartInfoDisplayed)
            {
                m_ioMonitorControl.StartInfoDisplayed = false;
            }

            // The using block disposes the about box and its controls once the dialog closes or
            // its setup fails.
            using (AboutBoxForm abf = new AboutBoxForm())
            {               
                // The empty catch below swallows any failure in setting up or showing the box, so
                // the user then simply sees no about box.
                try 
                {
                    // set up the strings in the abf to match the labels in
                    // this window

                    abf.Icon = this.Icon;
                    // AboutBox_Title is a format string, and the product title goes into its first
                    // placeholder.
                    abf.Text = 
                        string.Format(m_rm.GetString("AboutBox_Title"),
                        m_rm.GetString("IOMonitorTitle"));


                    abf.AboutText = m_rm.GetString("AboutBox_Desc");


                    // set up the version info.

                    abf.VersionInfo = Assembly.GetExecutingAssembly().
                        GetName().Version.ToString();

                    // Load the picture from the embedded resource
                    string imageFileName =
                        this.GetType().Namespace + ".AboutBox.bmp";
                    // The bitmap is an embedded resource named after this type's namespace plus
                    // .AboutBox.bmp. If no such resource exists the stream is null, the Bitmap
                    // constructor throws, and the catch skips the about box entirely.
                    System.IO.Stream stream =
                        this.GetType().Module.Assembly.GetManifestResourceStream(
                        imageFileName);
                    // A copy, so the image does not need the stream closed below.
                    Bitmap b = new Bitmap(new Bitmap(stream));
                    stream.Close();
                    abf.PictureBox.Image = b;


                    // Shown modally with this form as owner, so the main window stays blocked
                    // until the box closes.
                    abf.ShowDialog(this);
                } 
                catch(Exception) 
                {
                }


            
            }
        }

        //=================================================================

        private void MainToolBarButtonClick(System.Object sender, 
            System.Windows.Forms.ToolBarButtonClickEventArgs e) 
        {
            // Toolbar clicks run the same helpers as the matching menu items.
            if (m_ioMonitorControl.StartInfoDisplayed)
            {
                m_ioMonitorControl.StartInfoDisplayed = false;
            }

            // Buttons are matched by reference; separators and any other button fall through and
            // do nothing.
            if (e.Button == m_openToolBarButton)
            {
                OpenFile();
            }
            else if (e.Button == m_saveToolBarButton)
            {
                SaveListViewToFile(false);
            }
            else if (e.Button == m_printToolBarButton)
            {
                DoPrint();
            }
            else if (e.Button == m_startToolBarButton)
            {
                StartTrace();
            }
            else if (e.Button == m_stopToolBarButton)
            {
                StopTrace();
            }
            else if (e.Button == m_optionsToolBarButton)
            {
                DoOptionsDialog();
            }
            else if (e.Button == m_clearDisplayToolBarButton)
            {
                // ClearDisplay's result is ignored here as well.
                ClearDisplay();
            }

        }
        //=================================================================

        private void IoMonitorControlLoad(object sender, System.EventArgs e)
        {

            // Get the default trace layer names, IDs, trace enabled flags,
            // view layer names, IDs, view enabled flags, max list item view,
            // and the continue after event buffer full value
            m_ioMonitorControl.GetIoMonitorDefault(
                ref m_traceLayerNames, ref m_traceLayerIDs,
                ref m_viewLayerNames, ref m_viewLayerIDs,
                ref m_traceEnabledFlags, ref m_viewEnabledFlags,
                ref m_maxlistViewItems, ref m_maxLogFileSize,
                ref m_continueAfterEventBufferFull,
                ref m_parameterBufferSize, ref m_logToFileEnabled );


            // Restore the configuration from the xml file.
            if (RestoreConfigFromXmlFile())
            {
                // Runs only when the config file was found and parsed. The sizes go by ref, which
                // lets the control write back different values that the form then keeps and later
                // saves.
                m_ioMonitorControl.InitializeState(
                    m_traceEnabledFlags,
                    m_viewEnabledFlags,
                    ref m_maxlistViewItems,
                    ref m_maxLogFileSize,
                    m_continueAfterEventBufferFull,
                    ref m_parameterBufferSize );
            }

            // Tell the control the correct event not connected delegate
            // so it can tell us when we nned to update the UI.

            EventNotConnectedHandler enc = new
                EventNotConnectedHandler(EventObjectNotConnected);

            // The handler is set before MainFormLoaded is called, so the control already has it
            // when it finishes its own set-up.
            m_ioMonitorControl.SetEventNotConnectedHandler(enc);

            // Tell the control that we are now done with our load
            // and that it can do any additional initialization 
            // since the Main form is up.

            m_ioMonitorControl.MainFormLoaded();
        }
        //=================================================================

        private void IoMonitorClosing(object sender, 
            System.ComponentModel.CancelEventArgs e)
        {
            // The prompt appears only when the display has unsaved changes and is not blank.
            // Cancel, or a save that fails, keeps the window open.
            e.Cancel = false;

            // If some changes have been made to the listview and it has
            // changes that need to be saved then prompt the user to ask
            // if they want to save the changes
            if ( m_ioMonitorControl.ListViewChanged && 
                ! m_ioMonitorControl.MainListViewBlank )
            {
                string text = m_rm.GetString("DlgMsg_SaveBeforeExit");
                string caption = m_rm.GetString("IOMonitorTitle");
                DialogResult formResult = MessageBox.Show(text, caption,
                    MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation);

                // No drops the trace, tells the control the application exits and writes the
                // settings file.
                if (formResult == DialogResult.No)
                {
                    // tell control to close 
                    m_ioMonitorControl.ExitMenuItemClicked();
                    SaveConfigToXmlFile();
                }
                else if ( formResult == DialogResult.Yes )
                {
                    // Save As always shows a file dialog. If that dialog is cancelled, the window
                    // still closes without saving; if the save fails, the window stays open.
                    if ( ! SaveListViewToFile(true) )
                    {
                        // SaveListViewToFile returns false only when writing failed, and its own
                        // message box has already told the user why.
                        e.Cancel = true;
                        return;
                    }

                    // tell control to close
                    m_ioMonitorControl.ExitMenuItemClicked();
                    // The configuration is written only on paths where the close goes ahead, each
                    // time after the control has been told of the exit.
                    SaveConfigToXmlFile();
                }
                else  // Cancel
                {
                    e.Cancel = true;
                    return;
                }
            }

            else // If listview has not changed or is blank - just
            // tell control to close
            {
                // This branch is also taken when the list view is blank, so an empty trace never
                // prompts.
                m_ioMonitorControl.ExitMenuItemClicked();
                SaveConfigToXmlFile();
            }
        }
        //=================================================================
        private void IoMonitorHelpRequested(object sender, 
            System.Windows.Forms.HelpEventArgs hlpevent)
        {
            // Let the IO Monitor control class handle the help request
            // as it will apply to most GUI's that use it.

            m_ioMonitorControl.IOMonitorHelpRequested(sender,
                hlpevent);
        }
        //=================================================================
        //                     CustomInitialize Implementation
        private void CustomInitialize()
        {
            // Build name of resource to load.
            string rscName = this.GetType().Namespace + ".TextStrings";

            //  Load strings from resource
            m_rm = new
                ResourceManager(rscName, this.GetType().Assembly);

            // Make sure TMToolkit folder exists in application data folder
            string appDataFolder = 
                Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                "Agilent TMToolkit");

            // Created here so SaveConfigToXmlFile can later write the config file into the folder.
            if (!Directory.Exists(appDataFolder))
            {
                Directory.CreateDirectory(appDataFolder);
            }

            // Compute the full path to the config file
            m_configFileName = Path.Combine(appDataFolder,
                "IOMonitorConfig.xml");

            // Get the temp environment variable
            string tempDir = Environment.GetEnvironmentVariable("TEMP");

            // If the temp environment variable doesn't exist then
            // use the root directory of the current drive
            if (tempDir == null)
            {
                // Without TEMP the default files go to the root of the current drive, for example
                // \IoMonDump.xml.
                tempDir = "\\";
            }

            // Compute the default save and log file paths
            m_defaultSaveFilePath = Path.Combine(tempDir, "IoMonDump.xml");
            // Both defaults are only initial dialog file names; the config file may replace them
            // before any dialog opens.
            m_defaultLogFilePath = Path.Combine(tempDir, "tracelog.xml");

            // Initialize the current input and output file paths to
            // the default paths.
            m_saveFilePath = m_defaultSaveFilePath;
            m_logFilePath = m_defaultLogFilePath;

            // The form starts in the stopped state: open, save, start and the other commands are
            // on, and only stop is off.
            SetUiToStopState(true);

            RestoreSettings();
        }
        //=================================================================

        private void RestoreSettings()
        {
        }
        //=================================================================
        private void StartTrace()
        {
            // Copy the the starting trace layer enabled flags to the
            // view layer enabled flags
            m_traceEnabledFlags.CopyTo( m_viewEnabledFlags, 0);

            // The trace flags were copied into the view flags just above, so a new session shows
            // every layer it traces; that CopyTo throws if the view array is shorter than the
            // trace array.
            SetUiToStopState(false);

            Text = m_rm.GetString("IOMonitorTitle");
            m_ioMonitorStatusBar.Text = m_rm.GetString("StartTracing");

            // Starting may find no event sources, and the check below then reports that.
            m_ioMonitorControl.RunButtonClicked();

            // Without a connected event source the user sees the failure prompt and both start
            // commands are disabled, while stop stays enabled from the running state set above.
            if ( ! m_ioMonitorControl.EventSourcesConnected )
            {
                EventObjectNotConnectedUiUpdate(false);
            }
        }
        //=================================================================
        private void StopTrace()
        {
            Text = m_rm.GetString("IOMonitorTitle");
            m_ioMonitorStatusBar.Text = "";

            // The UI goes back to stopped before the control is told to stop, and the status text,
            // including any logging text, is cleared.
            SetUiToStopState(true);

            m_ioMonitorControl.StopButtonClicked();
        }
        //=================================================================

        /// <summary>
        /// Returns false when the user cancels at the save prompt and the display is kept.
        /// </summary>
        private bool ClearDisplay()
        {

            // If the contents of the listview have changed and contain
            // data then ask the user if they want to save the changes
            // before clearing the screen.
            if ( m_ioMonitorControl.ListViewChanged &&
                 ! m_ioMonitorControl.MainListViewBlank &&
                 m_confirmClearActionChecked )
            {
                // The prompt appears only when the data is unsaved and not empty and the user has
                // turned on clear confirmation in the Options dialog; in every other case the
                // display is cleared right away.
                string text = m_rm.GetString("DlgMsg_SaveBeforeClear");
                string caption = m_rm.GetString("IOMonitorTitle");
                DialogResult formResult = MessageBox.Show(text, caption,
                    MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation);

                // Yes saves through the Save As dialog first; if that dialog is cancelled,
                // SaveListViewToFile still returns true, so the display is cleared without saving.
                if (formResult == DialogResult.Yes)
                {
                    // A failed save keeps the display, as Cancel does.
                    if ( ! SaveListViewToFile(true) )
                    {
                        return false;
                    }
                    // tell control to close the layers
                    // and data in the views.
                    m_ioMonitorControl.ClearDisplayMenuItemClicked();
                    
                }
                else if ( formResult == DialogResult.No )
                {
                    // tell control to close the layers
                    // and data in the views.
                    m_ioMonitorControl.ClearDisplayMenuItemClicked();
                    
                }

                else  // Cancel
                {
                    // Cancel keeps the data, and OpenFile then abandons its load.
                    return false;
                }
            }

            else
            {
                // tell control to close the layers
                // and data in the views.
                m_ioMonitorControl.ClearDisplayMenuItemClicked();
            }
            // True means the control has been told to clear.
            return true;
        }
       
        //=================================================================
        private void OpenFile()
        {
            // The file is chosen before anything is cleared, so cancelling this dialog leaves the
            // display as it was.
            OpenFileDialog ofDialog = new OpenFileDialog();
            ofDialog.Filter = m_rm.GetString("DlgMsg_OpenFileFilter");
            // The dialog refuses names of files that do not exist.
            ofDialog.CheckFileExists=true;
            ofDialog.Title = m_rm.GetString("DlgMsg_OpenLogFile");
            ofDialog.RestoreDirectory=true;
            ofDialog.ValidateNames=true;

            // if the user opens a log file then clear the current dispaly

            if (ofDialog.ShowDialog() == DialogResult.OK )
            {
                // Clearing may prompt to save, and a Cancel there or a failed save stops the load.
                if ( ! ClearDisplay() )
                {
                    return;
                }

                // tell control to clear layers and all data in the views.
                m_ioMonitorControl.ClearDisplayMenuItemClicked();

                try
                {
                    // Set all view layers enabled 

                    string[] viewLayerFileNames = new string[0];
                    bool[] viewLayerFileEnableFlags = new bool[0];
                    // Fills the empty arrays declared above with the control's view layer names
                    // and flags, passed by ref.
                    m_ioMonitorControl.ViewLayerState(
                        ref viewLayerFileNames,
                        ref viewLayerFileEnableFlags);

                    // Sets every entry to true, both in the arrays returned from the control and
                    // in the form's own m_viewEnabledFlags.
                    BinaryArrayAllSet(
                        viewLayerFileEnableFlags, true);
                    BinaryArrayAllSet(m_viewEnabledFlags, true);

                    // tell control to open an input file
                         m_ioMonitorStatusBar.Text =
                        m_rm.GetString("FileLoad") + ofDialog.FileName;
                    // While LoadFromFile runs, the title and status bar show the loading text with
                    // the file name; both go back to plain text afterwards, whether the load works
                    // or throws.
                    this.Text = m_rm.GetString("IOMonitorTitle") +
                        "     " +
                        m_rm.GetString("FileLoad") + ofDialog.FileName;

                    // Exceptions from the load are caught below and shown in a message box.
                    m_ioMonitorControl.LoadFromFile(ofDialog.FileName);
   
                    Text = m_rm.GetString("IOMonitorTitle");
                    m_ioMonitorStatusBar.Text = "";
                }
                catch(Exception ex)
                {
                    // A failed load drops the loading text and tells the user why.
                    Trace.WriteLine(ex.Message);
                    Text = m_rm.GetString("IOMonitorTitle");
                    m_ioMonitorStatusBar.Text = "";
                    MessageBox.Show(ex.Message, m_rm.GetString("IOMonitorTitle"),
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }
                
        }

        /// <summary>
        /// Sets each element in place, and an empty array is left as it is.
        /// </summary>
        private void BinaryArrayAllSet(bool[] binArray, bool bval)

        {
            for (int i = 0; i < binArray.Length; ++i )
            {
                binArray[i] = bval;
            }
        }
       
        /// <summary>
        /// Returns false only when writing the file failed; the user is told why.
        /// </summary>
        private bool SaveListViewToFile(bool saveAs)
        {
            // Stays false when the dialog is cancelled, so nothing is written and the method still
            // returns true.
            bool continueSave = false;

            // A dialog is shown the first time or for Save As, and later plain saves reuse
            // m_saveFilePath.
            if ( ( ! m_haveSaveFile )  ||  (  saveAs  ) )
            {
                // set up save file dialog to ask user for a file name
                SaveFileDialog saveDialog = new SaveFileDialog();
                
                saveDialog.Filter =     m_rm.GetString(
                    "DlgMsg_OpenFileFilter");
                // FilterIndex is one-based, so this selects the first filter in the resource
                // string.
                saveDialog.FilterIndex = 1;
                // Pre-fills the dialog with the last used path or the default one.
                saveDialog.FileName = m_saveFilePath;

                if ( saveAs )
                {
                    saveDialog.Title= m_rm.GetString("DlgMsg_SaveAs");
                }
                else
                {
                    saveDialog.Title= m_rm.GetString("DlgMsg_Save");
                }

                saveDialog.RestoreDirectory=true;
                saveDialog.ValidateNames=true;
                // Asks before replacing an existing file.
                saveDialog.OverwritePrompt =true;
                
                // show the save file dialog box
                if ( saveDialog.ShowDialog() == DialogResult.OK )
                {
                    // The chosen path is remembered for later plain saves, even if writing it then
                    // fails.
                    m_saveFilePath = saveDialog.FileName;
                    m_haveSaveFile = true;
                    continueSave = true;
                }
            }
            else
            {
                continueSave = true;
            }

            if ( continueSave )
            {
                try 
                {
                    // Any exception is shown to the user and becomes a false result, which
                    // IoMonitorClosing and ClearDisplay use to stay open or to keep the data.
                    m_ioMonitorControl.SaveToFile(m_saveFilePath);
                }
                catch(Exception ex)
                {
                    Trace.WriteLine(ex.Message);
                    MessageBox.Show(ex.Message, m_rm.GetString("IOMonitorTitle"),
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            // Reached after a successful write and also after a cancelled dialog.
            return true;
        }
        //=================================================================

        private void SaveLogToFile(bool logAs)
        {
            // controlling logging to file is different than with
            // the GPIB Monitor which has its own log window.  For IO
            // Monitor, we need to log in the background.  We will
            // provide a method to toggle the state (like a checkbutton)
            // in addition to starting a session from the menu.

            if ( m_logToFileMenuItem.Checked )
            {
                // User is logging to file and wants to stop.
                m_logToFileEnabled = false;
                // This first branch wins whenever the menu item is checked, so Log To File As also
                // turns logging off at that point rather than asking for a new file.
                m_logToFileMenuItem.Checked = false;
                // Clears the status text that showed the logging path.
                m_ioMonitorStatusBar.Text = "";
            }
            else if ( ( ! m_haveLogFile ) || ( logAs ) )
            {
                   // Logging to file not enabled and no log file already 
                   // exists or the user wants to log to a new file
                   // specify new filename
                SaveFileDialog saveDialog = new SaveFileDialog();
                // Pre-fills the dialog with the current log path, at first tracelog.xml in the
                // temp folder.
                saveDialog.FileName = m_logFilePath;
                
                saveDialog.Filter =     m_rm.GetString(
                    "DlgMsg_OpenFileFilter");
                saveDialog.OverwritePrompt =true;

                if ( logAs )
                {
                    saveDialog.Title=
                        m_rm.GetString("DlgMsg_LogToFileAs");
                }
                else
                {
                    saveDialog.Title=
                        m_rm.GetString("DlgMsg_LogToFile");
                }
                saveDialog.RestoreDirectory=true;
                saveDialog.ValidateNames=true;
                
                // show the save file dialog box
                if ( saveDialog.ShowDialog() == DialogResult.OK )
                {
                    // Confirming the dialog both picks the file and turns logging on; a cancelled
                    // dialog changes nothing before the call to the control below.
                    m_logFilePath = saveDialog.FileName;
                    m_haveLogFile = true;
                    m_logToFileEnabled = true;
                    m_logToFileMenuItem.Checked = true;
                    m_ioMonitorStatusBar.Text =
                        string.Format(m_rm.GetString("StatusBar_Logging"),
                        m_logFilePath);
                }
            }
            else
            {
                // Either enable or disable logging
                m_logToFileEnabled = ! m_logToFileEnabled;
                // Reached when the menu item is unchecked, a log file is already known and this is
                // not Log To File As; the enabled flag is flipped and the check mark follows it.
                m_logToFileMenuItem.Checked = m_logToFileEnabled;
                if (m_logToFileEnabled)
                {
                    m_ioMonitorStatusBar.Text =
                        string.Format(m_rm.GetString("StatusBar_Logging"),
                        m_logFilePath);
                }
                else
                {
                    m_ioMonitorStatusBar.Text = "";
                }
            }

            try 
            {
                // Called on every path, a cancelled dialog included, so the control always gets
                // the current enabled flag and path; failures are only written to trace output.
                m_ioMonitorControl.SaveLogToFile(m_logToFileEnabled, m_logFilePath);
            }
            catch(Exception ex)
            {
                Trace.WriteLine(ex.Message);
            }


        }
        //=================================================================
        private void DoOptionsDialog()
        {
            // The dialog starts from the form's current values, and nothing changes unless it
            // returns OK.
            OptionsDialog od = new OptionsDialog(
                m_traceLayerNames,
                m_traceEnabledFlags,
                m_maxlistViewItems,
                m_parameterBufferSize,
                m_maxLogFileSize,
                m_logToFileEnabled,
                m_confirmClearActionChecked,
                m_continueAfterEventBufferFull,
                m_rm);

            // The current log path goes in through a property rather than the constructor, and on
            // OK it is read back the same way.
            od.LoggingFilePath = m_logFilePath;

            // The dialog reopens where the user last left it; its location is kept whether it
            // returns OK or Cancel.
            if ( m_haveOptionsDialogLocation )
            {
                od.StartPosition = FormStartPosition.Manual;
                od.Location = m_optionsDialogLocation;
            }
            DialogResult formResult = od.ShowDialog();

            m_haveOptionsDialogLocation = true;
            m_optionsDialogLocation = od.Location;

            if ( formResult == DialogResult.OK )
            {

                // The dialog's array replaces the form's reference. The form's view flags are not
                // changed here; they are brought in line at the next StartTrace.
                m_traceEnabledFlags = od.TraceEnabledFlags;
                m_confirmClearActionChecked = od.ConfirmClearAction;
                m_maxlistViewItems = od.HistoryBufferSize;
                m_parameterBufferSize = od.ParameterBufferSize;

                // set up logging path and properties
                m_logToFileEnabled = od.LoggingToFileEnabled;
                m_logFilePath = od.LoggingFilePath;
                // Logging changes take effect at once, before TraceOptionsChanged passes the rest
                // of the options.
                m_ioMonitorControl.SaveLogToFile(m_logToFileEnabled, m_logFilePath);
                // The menu check mark and the status bar follow the chosen logging state, as they
                // do in SaveLogToFile.
                m_logToFileMenuItem.Checked = m_logToFileEnabled;
                if (m_logToFileEnabled)
                {
                    m_ioMonitorStatusBar.Text =
                        string.Format(m_rm.GetString("StatusBar_Logging"),
                        m_logFilePath);
                }
                else
                {
                    m_ioMonitorStatusBar.Text = "";
                }

                m_continueAfterEventBufferFull = od.ContinueAfterEventBufferFull;
                m_maxLogFileSize = od.MaxLogFileSize;

                // All trace options go to the control in one call, including the confirm-clear
                // flag that otherwise lives only in this form.
                m_ioMonitorControl.TraceOptionsChanged(
                    m_traceEnabledFlags, m_traceLayerNames, m_maxlistViewItems,
                    m_maxLogFileSize,m_confirmClearActionChecked,
                    m_continueAfterEventBufferFull,m_parameterBufferSize);

            }

            

            
        }



        //=================================================================
        private void SetUiToStopState(bool stoppedState)
        {
            // True means stopped: every file, view and monitor command is on and only Stop is off,
            // and false inverts each of them, so Exit is also off while tracing runs.
            m_openMenuItem.Enabled = stoppedState;
            m_saveMenuItem.Enabled = stoppedState;
            m_saveAsMenuItem.Enabled = stoppedState; 
            m_logToFileMenuItem.Enabled = stoppedState; 
            m_logToFileAsMenuItem.Enabled = stoppedState; 
            m_printMenuItem.Enabled = stoppedState; 
            m_exitMenuItem.Enabled = stoppedState; 
           m_viewByLayersMenuItem.Enabled = stoppedState; 
            m_startMenuItem.Enabled = stoppedState; 
            // Stop always has the opposite state from Start.
            m_stopMenuItem.Enabled = ! stoppedState; 
            m_optionsMenuItem.Enabled = stoppedState; 
            // Help items stay enabled in both states. Clear Display and its toolbar button are not
            // set here and keep whatever state they had.
            m_helpTopicsMenuItem.Enabled = true;
            m_helpAboutMenuItem.Enabled = true;
            m_openToolBarButton.Enabled = stoppedState;
            m_saveToolBarButton.Enabled = stoppedState;
            m_printToolBarButton.Enabled = stoppedState;
            m_startToolBarButton.Enabled = stoppedState;
            m_stopToolBarButton.Enabled = ! stoppedState;
            m_optionsToolBarButton.Enabled = stoppedState;
        }

        //=================================================================
        private void DoPrint()
        {
            // The same document goes to the dialog and then to the control, so the printer
            // settings chosen in the dialog travel with it.
            PrintDocument printDocument = new PrintDocument();

            PrintDialog printDialog = new PrintDialog();
            printDialog.Document = printDocument;
            // Printing to a file and choosing page ranges are not offered, but printing a
            // selection is.
            printDialog.AllowPrintToFile = false;
            printDialog.AllowSelection = true;
            printDialog.AllowSomePages = false;

            // Display the dialog
            DialogResult formResult = printDialog.ShowDialog();

            // Any result other than OK prints nothing.
            if (formResult != DialogResult.OK)
            {
                return;
            }

            // Do the printing
            try
            {
                // Exceptions are only written to trace output, so the user sees no error for a
                // failed print.
                m_ioMonitorControl.PrintMenuItemClicked(printDocument);
            }
            catch(Exception ex)
            {
                Trace.WriteLine(ex.Message);
            }
       
        }

        /// <summary>
        /// Reads the config file back into the form's fields, the window size and the control's
        /// list view layout. It returns true only when the file exists and no exception escapes the
        /// outer try; values set before an exception stay applied even when it returns false.
        /// </summary>
        private bool RestoreConfigFromXmlFile()
        {
            bool configFound = false;

            if( File.Exists(m_configFileName))
            {
                try
                {
                    // Create the XML Document
                    XmlDocument doc = new XmlDocument();
                    // With a null resolver the loader fetches no external DTDs or entities that
                    // the file refers to.
                    doc.XmlResolver = null;

                    // Load the configuration
                    doc.Load(m_configFileName);

                    // Get window size
                    XmlNodeList nodeList = doc.GetElementsByTagName("WindowSize");

                    // GetElementsByTagName searches the whole document, so matching elements are
                    // applied in document order and a later one overrides an earlier one.
                    foreach(XmlElement node in nodeList)
                    {
                        XmlAttributeCollection attrs = node.Attributes;

                        foreach(XmlAttribute attr in attrs)
                        {
                            // Attribute names are compared in lower case, so Width, WIDTH and
                            // width all match.
                            switch(attr.Name.ToLower())
                            {
                                case "width":
                                    // The stored width is clamped to between half and one and a
                                    // half times the current width: with Width 800, a stored 300
                                    // becomes 400 and a stored 1500 becomes 1200. int.Parse throws
                                    // on text that is not a number, which ends the whole restore.
                                    int newWidth = int.Parse(attr.Value);
                                    if (newWidth < Width / 2 )
                                    {
                                        newWidth = Width / 2;
                                    }
                                    else if ( newWidth > Width * 1.5 )
                                    { 
                                        newWidth = (int) (Width * 1.5);
                                    }
                                    Width = newWidth;
                                    break;
                                case "height":
                                    int newHeight = int.Parse(attr.Value);
                                    // The same clamp applies to height: with Height 600, a stored
                                    // 200 becomes 300 and a stored 1000 becomes 900.
                                    if ( newHeight < Height / 2 )
                                    {
                                        newHeight = Height / 2;
                                    }
                                    else if ( newHeight > Height * 1.5 )
                                    {
                                        newHeight = (int) (Height * 1.5);
                                    }
                                    Height = newHeight;
                                    break;
                            }
                        }
                    }


                    // Get trace settings
                    nodeList = doc.GetElementsByTagName("TraceSettings");
                    foreach(XmlElement node in nodeList)
                    {
                        XmlAttributeCollection attrs = node.Attributes;

                        foreach(XmlAttribute attr in attrs)
                        {
                            switch(attr.Name.ToLower())
                            {
                                case "maxlistviewitems":
                                    // These values replace the control defaults held in the
                                    // fields, and InitializeState passes them on to the control
                                    // after this returns true.
                                    m_maxlistViewItems = int.Parse(attr.Value);
                                    break;
                                case "parambuffersize":
                                    m_parameterBufferSize = int.Parse(attr.Value);
                                    break;
                                case "maxlogfilesize":
                                    m_maxLogFileSize = int.Parse(attr.Value);
                                    break;
                                case "continueaftereventbufferfull":
                                    m_continueAfterEventBufferFull =
                                        bool.Parse(attr.Value);
                                    break;
                                // Path attributes, when present, become the start paths for the
                                // save and log dialogs.
                                case "savefilepath":
                                    m_saveFilePath = attr.Value;
                                    break;
                                case "logfilepath":
                                    m_logFilePath = attr.Value;
                                    break;
                            }
                        }
                    }

                    // Get trace/view layer settings
                    nodeList = doc.GetElementsByTagName("TraceLayer");

                    foreach(XmlElement node in nodeList)
                    {
                        // A missing attribute leaves that flag on.
                        bool traceEnabled = true, viewEnabled = true; 
                        string name = String.Empty;
                        
                        XmlAttributeCollection attrs = node.Attributes;

                        foreach(XmlAttribute attr in attrs)
                        {
                            switch (attr.Name.ToLower())
                            {
                                case "traceenabled":
                                    traceEnabled = bool.Parse(attr.Value);
                                    break;
                                case "viewenabled":
                                    viewEnabled = bool.Parse(attr.Value);
                                    break;
                                // Any other attribute, such as the Name written by
                                // SaveConfigToXmlFile, is taken as the layer name; with several
                                // such attributes the last one wins.
                                default:
                                    name = attr.Value;
                                    break;
                            }
                        }

                        // SetFlags ignores names that are not among the current trace layers, so
                        // layers the control no longer reports are dropped.
                        SetFlags(name, traceEnabled, viewEnabled);
                    }


                    // Get list view columns setting
                    try
                    {
                        // Errors in this section are caught by its own try, so a bad column list
                        // neither stops the rest of the restore nor clears the true result.
                        nodeList = doc.GetElementsByTagName("MainListView");
                       
                        foreach( XmlElement node in nodeList)
                        {
                            XmlAttributeCollection attrs = node.Attributes;

                            // The column count comes from the Columns attribute; zero or a missing
                            // attribute means no widths are applied.
                            int i = 0;

                            foreach( XmlAttribute attr in attrs )
                            {
                                switch (attr.Name.ToLower())
                                {
                                    case "columns":
                                        i = int.Parse(attr.Value);
                                        break;
                                    case "height":
                                        // The height is applied straight to the control as soon as
                                        // it is read.
                                        m_ioMonitorControl.
                                            MainListViewHeight =
                                            int.Parse(attr.Value);
                                        break;
                                    default:
                                        break;
                                }
                            }

                            if ( i > 0 )
                            {
                                int[] colWidths = new int[i];
                                // Position carries over between Column children, so a child
                                // without one overwrites the previous slot. A position outside 0
                                // to count minus one throws, and the inner catch then drops all
                                // the widths.
                                int pos = 0;

                                foreach ( XmlNode child in node.ChildNodes)
                                {
                                    attrs = child.Attributes;

                                    foreach( XmlAttribute attr in attrs )
                                    {
                                        switch( attr.Name.ToLower() )
                                        {
                                            case "position":
                                                pos =
                                                    int.Parse(attr.Value);
                                                break;
                                            case "width":
                                                colWidths[pos] =
                                                    int.Parse(attr.Value);
                                                break;
                                            default:
                                                break;
                                        }
                                    }
                                }

                                // The widths are handed over only after every child has been read,
                                // and slots that no child filled stay 0.
                                m_ioMonitorControl.MainListViewColumnWidths =
                                    colWidths;
                            }

                        }
                    }
                    catch {}

                    // Get parameter list view settings
                    try
                    {
                        // Uses the same layout as MainListView, with Width in place of Height.
                        nodeList = doc.GetElementsByTagName("ParameterListView");
                       
                        foreach( XmlElement node in nodeList)
                        {
                            XmlAttributeCollection attrs = node.Attributes;

                            int i = 0;

                            foreach( XmlAttribute attr in attrs )
                            {
                                switch (attr.Name.ToLower())
                                {
                                    case "columns":
                                        i = int.Parse(attr.Value);
                                        break;
                                    case "width":
                                        // Applied as read; SaveConfigToXmlFile limits this width
                                        // to the window width minus 30 when storing it.
                                        m_ioMonitorControl.
                                            ParamDetailListViewWidth =
                                            int.Parse(attr.Value);
                                        break;
                                    default:
                                        break;
                                }
                            }

                            if ( i > 0 )
                            {
                                int[] colWidths = new int[i];
                                int pos = 0;

                                foreach ( XmlNode child in node.ChildNodes)
                                {
                                    attrs = child.Attributes;

                                    foreach( XmlAttribute attr in attrs )
                                    {
                                        switch( attr.Name.ToLower() )
                                        {
                                            case "position":
                                                pos =
                                                    int.Parse(attr.Value);
                                                break;
                                            case "width":
                                                colWidths[pos] =
                                                    int.Parse(attr.Value);
                                                break;
                                            default:
                                                break;
                                        }
                                    }
                                }

                                m_ioMonitorControl.
                                    ParamDetailListViewColumnWidths =
                                    colWidths;
                            }

                        }
                    }
                    catch {}

                    // Reached even if either list view section failed, since those sections have
                    // their own catches.
                    configFound = true;

                }
                catch (Exception)
                {
                }
            }

            return configFound;

        }

        /// <summary>
        /// Builds a new document each time and overwrites the config file. Any exception, from
        /// building or from saving, is swallowed, so closing never stops on it.
        /// </summary>
        private void SaveConfigToXmlFile()
        {
            try
            {
                // Create the xml document
                XmlDocument doc = new XmlDocument();

                // Load a minimum document
                doc.LoadXml("<?xml version='1.0' ?>" +
                    "<IOMonitorSettings></IOMonitorSettings>");

                // Get root node
                XmlNode root = doc.DocumentElement;

                // Create Xml with window size
                // Create the window size element node
                XmlNode winSizeNode =
                    doc.CreateNode(XmlNodeType.Element,
                    "WindowSize", "");

                // Create and set attributes
                XmlAttribute attr = doc.CreateAttribute("Height");
                // Stores the form's Height and Width, the same values the restore clamps and
                // applies.
                attr.Value = Height.ToString();
                winSizeNode.Attributes.Append(attr);
                attr = doc.CreateAttribute("Width");
                attr.Value = Width.ToString();
                winSizeNode.Attributes.Append(attr);

                // Add element to root
                root.AppendChild(winSizeNode);


                // Create Xml with trace settings ------------------------
                // Create the trace settings element node
                XmlNode traceSetNode =
                    doc.CreateNode(XmlNodeType.Element,
                    "TraceSettings", "");

                // Create and set attributes
                attr = doc.CreateAttribute("MaxListViewItems");
                // Values are written with ToString in the form that int.Parse and bool.Parse read
                // back, True or False for the bool.
                attr.Value = m_maxlistViewItems.ToString();
                traceSetNode.Attributes.Append(attr);                

                attr = doc.CreateAttribute("ParamBufferSize");
                attr.Value = m_parameterBufferSize.ToString();
                traceSetNode.Attributes.Append(attr);                

                attr = doc.CreateAttribute("MaxLogFileSize");
                attr.Value = m_maxLogFileSize.ToString();
                traceSetNode.Attributes.Append(attr);

                attr =
                    doc.CreateAttribute("ContinueAfterEventBufferFull");
                attr.Value = m_continueAfterEventBufferFull.ToString();
                traceSetNode.Attributes.Append(attr);

                // Add element to the root
                root.AppendChild(traceSetNode);

                // Create Xml with Trace/View layers ---------------------

                XmlNode traceLayersNode =
                    doc.CreateNode(XmlNodeType.Element,
                    "TraceLayers", "");
            
                // TraceLayers only wraps the layers; the restore finds TraceLayer elements
                // anywhere in the document.
                root.AppendChild(traceLayersNode);

                // Indexes all three arrays by the same i, so each flag array must be at least as
                // long as the names array.
                for (int i = 0; i < m_traceLayerNames.Length; ++i)
                {
                    // Create the trace layer element node
                    XmlNode traceNode =
                        doc.CreateNode(XmlNodeType.Element,
                        "TraceLayer", "");

                    // Create and set attributes
                    attr = doc.CreateAttribute("Name");
                    // Written as Name, which the restore's default case picks up as the layer
                    // name.
                    attr.Value = m_traceLayerNames[i];
                    traceNode.Attributes.Append(attr);                

                    attr =
                        doc.CreateAttribute("TraceEnabled");
                    attr.Value = m_traceEnabledFlags[i].ToString();
                    traceNode.Attributes.Append(attr);

                    attr = doc.CreateAttribute("ViewEnabled");
                    attr.Value = m_viewEnabledFlags[i].ToString();
                    traceNode.Attributes.Append(attr);

                    // Add trace layer node to the trace layers node node
                    traceLayersNode.AppendChild(traceNode);
                }
  
                // Create Xml ListView Columns

                int[] widths =
                    m_ioMonitorControl.MainListViewColumnWidths;

                // Create the listview element node
                XmlNode listViewNode =
                    doc.CreateNode(XmlNodeType.Element,
                    "MainListView", "");

                // Create and set attributes
                attr = doc.CreateAttribute("Columns");
                // The count lets the restore size its array before it reads the Column children.
                attr.Value = widths.Length.ToString();
                listViewNode.Attributes.Append(attr);                

                attr =
                    doc.CreateAttribute("Height");
                attr.Value = m_ioMonitorControl.
                    MainListViewHeight.ToString();
                listViewNode.Attributes.Append(attr);                

                // Add element to the root
                root.AppendChild(listViewNode);

                // Positions are written as 0, 1, 2 and so on, so each one matches a slot in the
                // restore's array.
                for (int i = 0; i < widths.Length; ++i)
                {
                    // Create the column element node
                    XmlNode colNode =
                        doc.CreateNode(XmlNodeType.Element,
                        "Column", "");

                    // Create and set attributes
                    attr = doc.CreateAttribute("Position");
                    attr.Value = i.ToString();
                    colNode.Attributes.Append(attr);                

                    attr =
                        doc.CreateAttribute("Width");
                    attr.Value = widths[i].ToString();
                    colNode.Attributes.Append(attr);

                    // Add column node to the list view node node
                    listViewNode.AppendChild(colNode);

                }

                // Create Xml ListView Columns

                widths =
                    m_ioMonitorControl.ParamDetailListViewColumnWidths;


                // Create the listview element node
                XmlNode paramListViewNode =
                    doc.CreateNode(XmlNodeType.Element,
                    "ParameterListView", "");

                // Create and set attributes
                attr = doc.CreateAttribute("Columns");
                attr.Value = widths.Length.ToString();
                paramListViewNode.Attributes.Append(attr);                

                attr =
                    doc.CreateAttribute("Width");

                // Constrain the width so that it does not exceed
                // the space on the left the splitter has moved
                int paramListViewWidth = Math.Min(Width - 30,
                    m_ioMonitorControl.
                    ParamDetailListViewWidth);
                // With Width 400 and a parameter list width of 480 the stored value is 370; when
                // the window is wide enough, the control's width is stored as it is.
                attr.Value = paramListViewWidth.ToString();

                paramListViewNode.Attributes.Append(attr);                

                // Add element to the root
                root.AppendChild(paramListViewNode);

                // Uses the same Column layout as the main list view.
                for (int i = 0; i < widths.Length; ++i)
                {
                    // Create the column element node
                    XmlNode colNode =
                        doc.CreateNode(XmlNodeType.Element,
                        "Column", "");

                    // Create and set attributes
                    attr = doc.CreateAttribute("Position");
                    attr.Value = i.ToString();
                    colNode.Attributes.Append(attr);                

                    attr =
                        doc.CreateAttribute("Width");
                    attr.Value = widths[i].ToString();
                    colNode.Attributes.Append(attr);

                    // Add column node to the list view node node
                    paramListViewNode.AppendChild(colNode);

                }

                // Save configuration
                doc.Save(m_configFileName);
            }
            catch(Exception)
            {
            }

        }

        /// <summary>
        /// Sets one layer's trace and view flags by name, and unknown names change nothing.
        /// </summary>
        private void SetFlags(string layerName, bool traceEnabled,
            bool viewEnabled)
        {
            // The index into the trace names also serves for the view flags.
            int i = FindEntry(m_traceLayerNames, layerName);

            if (i >= 0)
            {
                m_traceEnabledFlags[i] = traceEnabled;
                m_viewEnabledFlags[i] = viewEnabled;
            }
        }

        /// <summary>
        /// Linear search that returns the index of the first entry equal to searchString ignoring
        /// case, or -1 when nothing matches or the array is empty.
        /// </summary>
        private int FindEntry(string[] strArray, string searchString)
        {
            int foundPosition = -1;

            for(int i = 0; i < strArray.Length; ++i)
            {
                // The ignore-case comparison follows the current culture's rules.
                if( String.Compare(strArray[i], searchString, true) == 0 )
                {
                    foundPosition = i;
                    break;
                }
            }

            return foundPosition;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // The components container, which holds the image list, is disposed only on explicit
            // disposal; the base class then releases the form.
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(IOMonitor));
			this.m_optionsMenuItem = new System.Windows.Forms.MenuItem();
			this.m_printToolBarButton = new System.Windows.Forms.ToolBarButton();
			this.m_stopToolBarButton = new System.Windows.Forms.ToolBarButton();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.m_toolBarImageList = new System.Windows.Forms.ImageList(this.components);
			this.m_viewByLayersMenuItem = new System.Windows.Forms.MenuItem();
			this.m_stopMenuItem = new System.Windows.Forms.MenuItem();
			this.m_mainMenu = new System.Windows.Forms.MainMenu();
			this.m_fileMenuItem = new System.Windows.Forms.MenuItem();
			this.m_openMenuItem = new System.Windows.Forms.MenuItem();
			this.m_saveMenuItem = new System.Windows.Forms.MenuItem();
			this.m_saveAsMenuItem = new System.Windows.Forms.MenuItem();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.m_logToFileMenuItem = new System.Windows.Forms.MenuItem();
			this.m_logToFileAsMenuItem = new System.Windows.Forms.MenuItem();
			this.m_printMenuItem = new System.Windows.Forms.MenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.m_exitMenuItem = new System.Windows.Forms.MenuItem();
			this.m_viewMenuItem = new System.Windows.Forms.MenuItem();
			this.m_monitorMenuItem = new System.Windows.Forms.MenuItem();
			this.m_startMenuItem = new System.Windows.Forms.MenuItem();
			this.menuItem5 = new System.Windows.Forms.MenuItem();
			this.m_clearDisplayMenuItem = new System.Windows.Forms.MenuItem();
			this.menuItem4 = new System.Windows.Forms.MenuItem();
			this.m_helpMenuItem = new System.Windows.Forms.MenuItem();
			this.m_helpTopicsMenuItem = new System.Windows.Forms.MenuItem();
			this.m_helpVISAMenuItem = new System.Windows.Forms.MenuItem();
			this.m_helpSICLMenuItem = new System.Windows.Forms.MenuItem();
			this.m_helpAboutMenuItem = new System.Windows.Forms.MenuItem();
			this.m_openToolBarButton = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton1 = new System.Windows.Forms.ToolBarButton();
			this.m_mainToolBar = new System.Windows.Forms.ToolBar();
			this.m_saveToolBarButton = new System.Windows.Forms.ToolBarButton();
			this.m_startToolBarButton = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton2 = new System.Windows.Forms.ToolBarButton();
			this.m_clearDisplayToolBarButton = new System.Windows.Forms.ToolBarButton();
			this.m_optionsToolBarButton = new System.Windows.Forms.ToolBarButton();
			this.m_ioMonitorStatusBar = new System.Windows.Forms.StatusBar();
			this.m_ioMonitorControl = new Agilent.TMFramework.InstrumentIO.Tracing.IOMonitorControl();
			this.SuspendLayout();
			// 
			// m_optionsMenuItem
			// 
			this.m_optionsMenuItem.Enabled = ((bool)(resources.GetObject("m_optionsMenuItem.Enabled")));
			this.m_optionsMenuItem.Index = 5;
			this.m_optionsMenuItem.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("m_optionsMenuItem.Shortcut")));
			this.m_optionsMenuItem.ShowShortcut = ((bool)(resources.GetObject("m_optionsMenuItem.ShowShortcut")));
			this.m_optionsMenuItem.Text = resources.GetString("m_optionsMenuItem.Text");
			this.m_optionsMenuItem.Visible = ((bool)(resources.GetObject("m_optionsMenuItem.Visible")));
			this.m_optionsMenuItem.Click += new System.EventHandler(this.OptionsMenuItemClick);
			// 
			// m_printToolBarButton
			// 
			this.m_printToolBarButton.Enabled = ((bool)(resources.GetObject("m_printToolBarButton.Enabled")));
			this.m_printToolBarButton.ImageIndex = ((int)(resources.GetObject("m_printToolBarButton.ImageIndex")));
			this.m_printToolBarButton.Text = resources.GetString("m_printToolBarButton.Text");
			this.m_printToolBarButton.ToolTipText = resources.GetString("m_printToolBarButton.ToolTipText");
			this.m_printToolBarButton.Visible = ((bool)(resources.GetObject("m_printToolBarButton.Visible")));
			// 
			// m_stopToolBarButton
			// 
			this.m_stopToolBarButton.Enabled = ((bool)(resources.GetObject("m_stopToolBarButton.Enabled")));
			this.m_stopToolBarButton.ImageIndex = ((int)(resources.GetObject("m_stopToolBarButton.ImageIndex")));
			this.m_stopToolBarButton.Text = resources.GetString("m_stopToolBarButton.Text");
			this.m_stopToolBarButton.ToolTipText = resources.GetString("m_stopToolBarButton.ToolTipText");
			this.m_stopToolBarButton.Visible = ((bool)(resources.GetObject("m_stopToolBarButton.Visible")));
			// 
			// menuItem2
			// 
			this.menuItem2.Enabled = ((bool)(resources.GetObject("menuItem2.Enabled")));
			this.menuItem2.Index = 6;
			this.menuItem2.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItem2.Shortcut")));
			this.menuItem2.ShowShortcut = ((bool)(resources.GetObject("menuItem2.ShowShortcut")));
			this.menuItem2.Text = resources.GetString("menuItem2.Text");
			this.menuItem2.Visible = ((bool)(resources.GetObject("menuItem2.Visible")));
			// 
			// m_toolBarImageList
			// 
			this.m_toolBarImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
			this.m_toolBarImageList.ImageSize = ((System.Drawing.Size)(resources.GetObject("m_toolBarImageList.ImageSize")));
			this.m_toolBarImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_toolBarImageList.ImageStream")));
			this.m_toolBarImageList.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// m_viewByLayersMenuItem
			// 
			this.m_viewByLayersMenuItem.Enabled = ((bool)(resources.GetObject("m_viewByLayersMenuItem.Enabled")));
			this.m_viewByLayersMenuItem.Index = 0;
			this.m_viewByLayersMenuItem.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("m_viewByLayersMenuItem.Shortcut")));
			this.m_viewByLayersMenuItem.ShowShortcut = ((bool)(resources.GetObject("m_viewByLayersMenuItem.ShowShortcut")));
			this.m_viewByLayersMenuItem.Text = resources.GetString("m_viewByLayersMenuItem.Text");
			this.m_viewByLayersMenuItem.Visible = ((bool)(resources.GetObject("m_viewByLayersMenuItem.Visible")));
			this.m_viewByLayersMenuItem.Click += new System.EventHandler(this.ViewByIOLayersMenuItemClick);
			// 
			// m_stopMenuItem
			// 
			this.m_stopMenuItem.Enabled = ((bool)(resources.GetObject("m_stopMenuItem.Enabled")));
			this.m_stopMenuItem.Index = 1;
			this.m_stopMenuItem.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("m_stopMenuItem.Shortcut")));
			this.m_stopMenuItem.ShowShortcut = ((bool)(resources.GetObject("m_stopMenuItem.ShowShortcut")));
			this.m_stopMenuItem.Text = resources.GetString("m_stopMenuItem.Text");
			this.m_stopMenuItem.Visible = ((bool)(resources.GetObject("m_stopMenuItem.Visible")));
			this.m_stopMenuItem.Click += new System.EventHandler(this.StopMenuItemClick);
			// 
			// m_mainMenu
			// 
			this.m_mainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					   this.m_fileMenuItem,
																					   this.m_viewMenuItem,
																					   this.m_monitorMenuItem,
																					   this.m_helpMenuItem});
			this.m_mainMenu.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_mainMenu.RightToLeft")));
			// 
			// m_fileMenuItem
			// 
			this.m_fileMenuItem.Enabled = ((bool)(resources.GetObject("m_fileMenuItem.Enabled")));
			this.m_fileMenuItem.Index = 0;
			this.m_fileMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						   this.m_openMenuItem,
																						   this.m_saveMenuItem,
																						   this.m_saveAsMenuItem,
																						   this.menuItem1,
																						   this.m_logToFileMenuItem,
																						   this.m_logToFileAsMenuItem,
																						   this.menuItem2,
																						   this.m_printMenuItem,
																						   this.menuItem3,
																						   this.m_exitMenuItem});
			this.m_fileMenuItem.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("m_fileMenuItem.Shortcut")));
			this.m_fileMenuItem.ShowShortcut = ((bool)(resources.GetObject("m_fileMenuItem.ShowShortcut")));
			this.m_fileMenuItem.Text = resources.GetString("m_fileMenuItem.Text");
			this.m_fileMenuItem.Visible = ((bool)(resources.GetObject("m_fileMenuItem.Visible")));
			// 
			// m_openMenuItem
			// 
			this.m_openMenuItem.Enabled = ((bool)(resources.GetObject("m_openMenuItem.Enabled")));
			this.m_openMenuItem.Index = 0;
			this.m_openMenuItem.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("m_openMenuItem.Shortcut")));
			this.m_openMenuItem.ShowShortcut = ((bool)(resources.GetObject("m_openMenuItem.ShowShortcut")));
			this.m_openMenuItem.Text = resources.GetString("m_openMenuItem.Text");
			this.m_openMenuItem.Visible = ((bool)(resources.GetObject("m_openMenuItem.Visible")));
			this.m_openMenuItem.Click += new System.EventHandler(this.OpenMenuItemClick);
			// 
			// m_saveMenuItem
			// 
			this.m_saveMenuItem.Enabled = ((bool)(resources.GetObject("m_saveMenuItem.Enabled")));
			this.m_saveMenuItem.Index = 1;
			this.m_saveMenuItem.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("m_saveMenuItem.Shortcut")));
			this.m_saveMenuItem.ShowShortcut = ((bool)(resources.GetObject("m_saveMenuItem.ShowShortcut")));
			this.m_saveMenuItem.Text = resources.GetString("m_saveMenuItem.Text");
			this.m_saveMenuItem.Visible = ((bool)(resources.GetObject("m_saveMenuItem.Visible")));
			this.m_saveMenuItem.Click += new System.EventHandler(this.SaveMenuItemClick);
			// 
			// m_saveAsMenuItem
			// 
			this.m_saveAsMenuItem.Enabled = ((bool)(resources.GetObject("m_saveAsMenuItem.Enabled")));
			this.m_saveAsMenuItem.Index = 2;
			this.m_saveAsMenuItem.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("m_saveAsMenuItem.Shortcut")));
			this.m_saveAsMenuItem.ShowShortcut = ((bool)(resources.GetObject("m_saveAsMenuItem.ShowShortcut")));
			this.m_saveAsMenuItem.Text = resources.GetString("m_saveAsMenuItem.Text");
			this.m_saveAsMenuItem.Visible = ((bool)(resources.GetObject("m_saveAsMenuItem.Visible")));
			this.m_saveAsMenuItem.Click += new System.EventHandler(this.SaveAsMenuItemClick);
			// 
			// menuItem1
			// 
			this.menuItem1.Enabled = ((bool)(resources.GetObject("menuItem1.Enabled")));
			this.menuItem1.Index = 3;
			this.menuItem1.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItem1.Shortcut")));
			this.menuItem1.ShowShortcut = ((bool)(resources.GetObject("menuItem1.ShowShortcut")));
			this.menuItem1.Text = resources.GetString("menuItem1.Text");
			this.menuItem1.Visible = ((bool)(resources.GetObject("menuItem1.Visible")));
			// 
			// m_logToFileMenuItem
			// 
			this.m_logToFileMenuItem.Enabled = ((bool)(resources.GetObject("m_logToFileMenuItem.Enabled")));
			this.m_logToFileMenuItem.Index = 4;
			this.m_logToFileMenuItem.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("m_logToFileMenuItem.Shortcut")));
			this.m_logToFileMenuItem.ShowShortcut = ((bool)(resources.GetObject("m_logToFileMenuItem.ShowShortcut")));
			this.m_logToFileMenuItem.Text = resources.GetString("m_logToFileMenuItem.Text");
			this.m_logToFileMenuItem.Visible = ((bool)(resources.GetObject("m_logToFileMenuItem.Visible")));
			this.m_logToFileMenuItem.Click += new System.EventHandler(this.LogToFileMenuItemClick);
			// 
			// m_logToFileAsMenuItem
			// 
			this.m_logToFileAsMenuItem.Enabled = ((bool)(resources.GetObject("m_logToFileAsMenuItem.Enabled")));
			this.m_logToFileAsMenuItem.Index = 5;
			this.m_logToFileAsMenuItem.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("m_logToFileAsMenuItem.Shortcut")));
			this.m_logToFileAsMenuItem.ShowShortcut = ((bool)(resources.GetObject("m_logToFileAsMenuItem.ShowShortcut")));
			this.m_logToFileAsMenuItem.Text = resources.GetString("m_logToFileAsMenuItem.Text");
			this.m_logToFileAsMenuItem.Visible = ((bool)(resources.GetObject("m_logToFileAsMenuItem.Visible")));
			this.m_logToFileAsMenuItem.Click += new System.EventHandler(this.LogToFileAsMenuItemClick);
			// 
			// m_printMenuItem
			// 
			this.m_printMenuItem.Enabled = ((bool)(resources.GetObject("m_printMenuItem.Enabled")));
			this.m_printMenuItem.Index = 7;
			this.m_printMenuItem.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("m_printMenuItem.Shortcut")));
			this.m_printMenuItem.ShowShortcut = ((bool)(resources.GetObject("m_printMenuItem.ShowShortcut")));
			this.m_printMenuItem.Text = resources.GetString("m_printMenuItem.Text");
			this.m_printMenuItem.Visible = ((bool)(resources.GetObject("m_printMenuItem.Visible")));
			this.m_printMenuItem.Click += new System.EventHandler(this.PrintMenuItemClick);
			// 
			// menuItem3
			// 
			this.menuItem3.Enabled = ((bool)(resources.GetObject("menuItem3.Enabled")));
			this.menuItem3.Index = 8;
			this.menuItem3.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItem3.Shortcut")));
			this.menuItem3.ShowShortcut = ((bool)(resources.GetObject("menuItem3.ShowShortcut")));
			this.menuItem3.Text = resources.GetString("menuItem3.Text");
			this.menuItem3.Visible = ((bool)(resources.GetObject("menuItem3.Visible")));
			// 
			// m_exitMenuItem
			// 
			this.m_exitMenuItem.Enabled = ((bool)(resources.GetObject("m_exitMenuItem.Enabled")));
			this.m_exitMenuItem.Index = 9;
			this.m_exitMenuItem.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("m_exitMenuItem.Shortcut")));
			this.m_exitMenuItem.ShowShortcut = ((bool)(resources.GetObject("m_exitMenuItem.ShowShortcut")));
			this.m_exitMenuItem.Text = resources.GetString("m_exitMenuItem.Text");
			this.m_exitMenuItem.Visible = ((bool)(resources.GetObject("m_exitMenuItem.Visible")));
			this.m_exitMenuItem.Click += new System.EventHandler(this.ExitMenuItemClick);
			// 
			// m_viewMenuItem
			// 
			this.m_viewMenuItem.Enabled = ((bool)(resources.GetObject("m_viewMenuItem.Enabled")));
			this.m_viewMenuItem.Index = 1;
			this.m_viewMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						   this.m_viewByLayersMenuItem});
			this.m_viewMenuItem.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("m_viewMenuItem.Shortcut")));
			this.m_viewMenuItem.ShowShortcut = ((bool)(resources.GetObject("m_viewMenuItem.ShowShortcut")));
			this.m_viewMenuItem.Text = resources.GetString("m_viewMenuItem.Text");
			this.m_viewMenuItem.Visible = ((bool)(resources.GetObject("m_viewMenuItem.Visible")));
			// 
			// m_monitorMenuItem
			// 
			this.m_monitorMenuItem.Enabled = ((bool)(resources.GetObject("m_monitorMenuItem.Enabled")));
			this.m_monitorMenuItem.Index = 2;
			this.m_monitorMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																							  this.m_startMenuItem,
																							  this.m_stopMenuItem,
																							  this.menuItem5,
																							  this.m_clearDisplayMenuItem,
																							  this.menuItem4,
																							  this.m_optionsMenuItem});
			this.m_monitorMenuItem.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("m_monitorMenuItem.Shortcut")));
			this.m_monitorMenuItem.ShowShortcut = ((bool)(resources.GetObject("m_monitorMenuItem.ShowShortcut")));
			this.m_monitorMenuItem.Text = resources.GetString("m_monitorMenuItem.Text");
			this.m_monitorMenuItem.Visible = ((bool)(resources.GetObject("m_monitorMenuItem.Visible")));
			// 
			// m_startMenuItem
			// 
			this.m_startMenuItem.Enabled = ((bool)(resources.GetObject("m_startMenuItem.Enabled")));
			this.m_startMenuItem.Index = 0;
			this.m_startMenuItem.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("m_startMenuItem.Shortcut")));
			this.m_startMenuItem.ShowShortcut = ((bool)(resources.GetObject("m_startMenuItem.ShowShortcut")));
			this.m_startMenuItem.Text = resources.GetString("m_startMenuItem.Text");
			this.m_startMenuItem.Visible = ((bool)(resources.GetObject("m_startMenuItem.Visible")));
			this.m_startMenuItem.Click += new System.EventHandler(this.StartMenuItemClick);
			// 
			// menuItem5
			// 
			this.menuItem5.Enabled = ((bool)(resources.GetObject("menuItem5.Enabled")));
			this.menuItem5.Index = 2;
			this.menuItem5.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItem5.Shortcut")));
			this.menuItem5.ShowShortcut = ((bool)(resources.GetObject("menuItem5.ShowShortcut")));
			this.menuItem5.Text = resources.GetString("menuItem5.Text");
			this.menuItem5.Visible = ((bool)(resources.GetObject("menuItem5.Visible")));
			// 
			// m_clearDisplayMenuItem
			// 
			this.m_clearDisplayMenuItem.Enabled = ((bool)(resources.GetObject("m_clearDisplayMenuItem.Enabled")));
			this.m_clearDisplayMenuItem.Index = 3;
			this.m_clearDisplayMenuItem.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("m_clearDisplayMenuItem.Shortcut")));
			this.m_clearDisplayMenuItem.ShowShortcut = ((bool)(resources.GetObject("m_clearDisplayMenuItem.ShowShortcut")));
			this.m_clearDisplayMenuItem.Text = resources.GetString("m_clearDisplayMenuItem.Text");
			this.m_clearDisplayMenuItem.Visible = ((bool)(resources.GetObject("m_clearDisplayMenuItem.Visible")));
			this.m_clearDisplayMenuItem.Click += new System.EventHandler(this.ClearDisplayMenuItemClick);
			// 
			// menuItem4
			// 
			this.menuItem4.Enabled = ((bool)(resources.GetObject("menuItem4.Enabled")));
			this.menuItem4.Index = 4;
			this.menuItem4.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItem4.Shortcut")));
			this.menuItem4.ShowShortcut = ((bool)(resources.GetObject("menuItem4.ShowShortcut")));
			this.menuItem4.Text = resources.GetString("menuItem4.Text");
			this.menuItem4.Visible = ((bool)(resources.GetObject("menuItem4.Visible")));
			// 
			// m_helpMenuItem
			// 
			this.m_helpMenuItem.Enabled = ((bool)(resources.GetObject("m_helpMenuItem.Enabled")));
			this.m_helpMenuItem.Index = 3;
			this.m_helpMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						   this.m_helpTopicsMenuItem,
																						   this.m_helpVISAMenuItem,
																						   this.m_helpSICLMenuItem,
																						   this.m_helpAboutMenuItem});
			this.m_helpMenuItem.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("m_helpMenuItem.Shortcut")));
			this.m_helpMenuItem.ShowShortcut = ((bool)(resources.GetObject("m_helpMenuItem.ShowShortcut")));
			this.m_helpMenuItem.Text = resources.GetString("m_helpMenuItem.Text");
			this.m_helpMenuItem.Visible = ((bool)(resources.GetObject("m_helpMenuItem.Visible")));
			// 
			// m_helpTopicsMenuItem
			// 
			this.m_helpTopicsMenuItem.Enabled = ((bool)(resources.GetObject("m_helpTopicsMenuItem.Enabled")));
			this.m_helpTopicsMenuItem.Index = 0;
			this.m_helpTopicsMenuItem.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("m_helpTopicsMenuItem.Shortcut")));
			this.m_helpTopicsMenuItem.ShowShortcut = ((bool)(resources.GetObject("m_helpTopicsMenuItem.ShowShortcut")));
			this.m_helpTopicsMenuItem.Text = resources.GetString("m_helpTopicsMenuItem.Text");
			this.m_helpTopicsMenuItem.Visible = ((bool)(resources.GetObject("m_helpTopicsMenuItem.Visible")));
			this.m_helpTopicsMenuItem.Click += new System.EventHandler(this.AboutHelpTopicsMenuItemClick);
			// 
			// m_helpVISAMenuItem
			// 
			this.m_helpVISAMenuItem.Enabled = ((bool)(resources.GetObject("m_helpVISAMenuItem.Enabled")));
			this.m_helpVISAMenuItem.Index = 1;
			this.m_helpVISAMenuItem.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("m_helpVISAMenuItem.Shortcut")));
			this.m_helpVISAMenuItem.ShowShortcut = ((bool)(resources.GetObject("m_helpVISAMenuItem.ShowShortcut")));
			this.m_helpVISAMenuItem.Text = resources.GetString("m_helpVISAMenuItem.Text");
			this.m_helpVISAMenuItem.Visible = ((bool)(resources.GetObject("m_helpVISAMenuItem.Visible")));
			this.m_helpVISAMenuItem.Click += new System.EventHandler(this.m_helpVISAMenuItem_Click);
			// 
			// m_helpSICLMenuItem
			// 
			this.m_helpSICLMenuItem.Enabled = ((bool)(resources.GetObject("m_helpSICLMenuItem.Enabled")));
			this.m_helpSICLMenuItem.Index = 2;
			this.m_helpSICLMenuItem.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("m_helpSICLMenuItem.Shortcut")));
			this.m_helpSICLMenuItem.ShowShortcut = ((bool)(resources.GetObject("m_helpSICLMenuItem.ShowShortcut")));
			this.m_helpSICLMenuItem.Text = resources.GetString("m_helpSICLMenuItem.Text");
			this.m_helpSICLMenuItem.Visible = ((bool)(resources.GetObject("m_helpSICLMenuItem.Visible")));
			this.m_helpSICLMenuItem.Click += new System.EventHandler(this.m_helpSICLMenuItem_Click);
			// 
			// m_helpAboutMenuItem
			// 
			this.m_helpAboutMenuItem.Enabled = ((bool)(resources.GetObject("m_helpAboutMenuItem.Enabled")));
			this.m_helpAboutMenuItem.Index = 3;
			this.m_helpAboutMenuItem.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("m_helpAboutMenuItem.Shortcut")));
			this.m_helpAboutMenuItem.ShowShortcut = ((bool)(resources.GetObject("m_helpAboutMenuItem.ShowShortcut")));
			this.m_helpAboutMenuItem.Text = resources.GetString("m_helpAboutMenuItem.Text");
			this.m_helpAboutMenuItem.Visible = ((bool)(resources.GetObject("m_helpAboutMenuItem.Visible")));
			this.m_helpAboutMenuItem.Click += new System.EventHandler(this.AboutMenuItemClick);
			// 
			// m_openToolBarButton
			// 
			this.m_openToolBarButton.Enabled = ((bool)(resources.GetObject("m_openToolBarButton.Enabled")));
			this.m_openToolBarButton.ImageIndex = ((int)(resources.GetObject("m_openToolBarButton.ImageIndex")));
			this.m_openToolBarButton.Text = resources.GetString("m_openToolBarButton.Text");
			this.m_openToolBarButton.ToolTipText = resources.GetString("m_openToolBarButton.ToolTipText");
			this.m_openToolBarButton.Visible = ((bool)(resources.GetObject("m_openToolBarButton.Visible")));
			// 
			// toolBarButton1
			// 
			this.toolBarButton1.Enabled = ((bool)(resources.GetObject("toolBarButton1.Enabled")));
			this.toolBarButton1.ImageIndex = ((int)(resources.GetObject("toolBarButton1.ImageIndex")));
			this.toolBarButton1.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			this.toolBarButton1.Text = resources.GetString("toolBarButton1.Text");
			this.toolBarButton1.ToolTipText = resources.GetString("toolBarButton1.ToolTipText");
			this.toolBarButton1.Visible = ((bool)(resources.GetObject("toolBarButton1.Visible")));
			// 
			// m_mainToolBar
			// 
			this.m_mainToolBar.AccessibleDescription = ((string)(resources.GetObject("m_mainToolBar.AccessibleDescription")));
			this.m_mainToolBar.AccessibleName = ((string)(resources.GetObject("m_mainToolBar.AccessibleName")));
			this.m_mainToolBar.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_mainToolBar.Anchor")));
			this.m_mainToolBar.Appearance = ((System.Windows.Forms.ToolBarAppearance)(resources.GetObject("m_mainToolBar.Appearance")));
			this.m_mainToolBar.AutoSize = ((bool)(resources.GetObject("m_mainToolBar.AutoSize")));
			this.m_mainToolBar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_mainToolBar.BackgroundImage")));
			this.m_mainToolBar.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																							  this.m_openToolBarButton,
																							  this.m_saveToolBarButton,
																							  this.m_printToolBarButton,
																							  this.toolBarButton1,
																							  this.m_startToolBarButton,
																							  this.m_stopToolBarButton,
																							  this.toolBarButton2,
																							  this.m_clearDisplayToolBarButton,
																							  this.m_optionsToolBarButton});
			this.m_mainToolBar.ButtonSize = ((System.Drawing.Size)(resources.GetObject("m_mainToolBar.ButtonSize")));
			this.m_mainToolBar.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_mainToolBar.Dock")));
			this.m_mainToolBar.DropDownArrows = ((bool)(resources.GetObject("m_mainToolBar.DropDownArrows")));
			this.m_mainToolBar.Enabled = ((bool)(resources.GetObject("m_mainToolBar.Enabled")));
			this.m_mainToolBar.Font = ((System.Drawing.Font)(resources.GetObject("m_mainToolBar.Font")));
			this.m_mainToolBar.ImageList = this.m_toolBarImageList;
			this.m_mainToolBar.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_mainToolBar.ImeMode")));
			this.m_mainToolBar.Location = ((System.Drawing.Point)(resources.GetObject("m_mainToolBar.Location")));
			this.m_mainToolBar.Name = "m_mainToolBar";
			this.m_mainToolBar.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_mainToolBar.RightToLeft")));
			this.m_mainToolBar.ShowToolTips = ((bool)(resources.GetObject("m_mainToolBar.ShowToolTips")));
			this.m_mainToolBar.Size = ((System.Drawing.Size)(resources.GetObject("m_mainToolBar.Size")));
			this.m_mainToolBar.TabIndex = ((int)(resources.GetObject("m_mainToolBar.TabIndex")));
			this.m_mainToolBar.TextAlign = ((System.Windows.Forms.ToolBarTextAlign)(resources.GetObject("m_mainToolBar.TextAlign")));
			this.m_mainToolBar.Visible = ((bool)(resources.GetObject("m_mainToolBar.Visible")));
			this.m_mainToolBar.Wrappable = ((bool)(resources.GetObject("m_mainToolBar.Wrappable")));
			this.m_mainToolBar.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.MainToolBarButtonClick);
			// 
			// m_saveToolBarButton
			// 
			this.m_saveToolBarButton.Enabled = ((bool)(resources.GetObject("m_saveToolBarButton.Enabled")));
			this.m_saveToolBarButton.ImageIndex = ((int)(resources.GetObject("m_saveToolBarButton.ImageIndex")));
			this.m_saveToolBarButton.Text = resources.GetString("m_saveToolBarButton.Text");
			this.m_saveToolBarButton.ToolTipText = resources.GetString("m_saveToolBarButton.ToolTipText");
			this.m_saveToolBarButton.Visible = ((bool)(resources.GetObject("m_saveToolBarButton.Visible")));
			// 
			// m_startToolBarButton
			// 
			this.m_startToolBarButton.Enabled = ((bool)(resources.GetObject("m_startToolBarButton.Enabled")));
			this.m_startToolBarButton.ImageIndex = ((int)(resources.GetObject("m_startToolBarButton.ImageIndex")));
			this.m_startToolBarButton.Text = resources.GetString("m_startToolBarButton.Text");
			this.m_startToolBarButton.ToolTipText = resources.GetString("m_startToolBarButton.ToolTipText");
			this.m_startToolBarButton.Visible = ((bool)(resources.GetObject("m_startToolBarButton.Visible")));
			// 
			// toolBarButton2
			// 
			this.toolBarButton2.Enabled = ((bool)(resources.GetObject("toolBarButton2.Enabled")));
			this.toolBarButton2.ImageIndex = ((int)(resources.GetObject("toolBarButton2.ImageIndex")));
			this.toolBarButton2.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			this.toolBarButton2.Text = resources.GetString("toolBarButton2.Text");
			this.toolBarButton2.ToolTipText = resources.GetString("toolBarButton2.ToolTipText");
			this.toolBarButton2.Visible = ((bool)(resources.GetObject("toolBarButton2.Visible")));
			// 
			// m_clearDisplayToolBarButton
			// 
			this.m_clearDisplayToolBarButton.Enabled = ((bool)(resources.GetObject("m_clearDisplayToolBarButton.Enabled")));
			this.m_clearDisplayToolBarButton.ImageIndex = ((int)(resources.GetObject("m_clearDisplayToolBarButton.ImageIndex")));
			this.m_clearDisplayToolBarButton.Text = resources.GetString("m_clearDisplayToolBarButton.Text");
			this.m_clearDisplayToolBarButton.ToolTipText = resources.GetString("m_clearDisplayToolBarButton.ToolTipText");
			this.m_clearDisplayToolBarButton.Visible = ((bool)(resources.GetObject("m_clearDisplayToolBarButton.Visible")));
			// 
			// m_optionsToolBarButton
			// 
			this.m_optionsToolBarButton.Enabled = ((bool)(resources.GetObject("m_optionsToolBarButton.Enabled")));
			this.m_optionsToolBarButton.ImageIndex = ((int)(resources.GetObject("m_optionsToolBarButton.ImageIndex")));
			this.m_optionsToolBarButton.Text = resources.GetString("m_optionsToolBarButton.Text");
			this.m_optionsToolBarButton.ToolTipText = resources.GetString("m_optionsToolBarButton.ToolTipText");
			this.m_optionsToolBarButton.Visible = ((bool)(resources.GetObject("m_optionsToolBarButton.Visible")));
			// 
			// m_ioMonitorStatusBar
			// 
			this.m_ioMonitorStatusBar.AccessibleDescription = ((string)(resources.GetObject("m_ioMonitorStatusBar.AccessibleDescription")));
			this.m_ioMonitorStatusBar.AccessibleName = ((string)(resources.GetObject("m_ioMonitorStatusBar.AccessibleName")));
			this.m_ioMonitorStatusBar.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_ioMonitorStatusBar.Anchor")));
			this.m_ioMonitorStatusBar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_ioMonitorStatusBar.BackgroundImage")));
			this.m_ioMonitorStatusBar.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_ioMonitorStatusBar.Dock")));
			this.m_ioMonitorStatusBar.Enabled = ((bool)(resources.GetObject("m_ioMonitorStatusBar.Enabled")));
			this.m_ioMonitorStatusBar.Font = ((System.Drawing.Font)(resources.GetObject("m_ioMonitorStatusBar.Font")));
			this.m_ioMonitorStatusBar.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_ioMonitorStatusBar.ImeMode")));
			this.m_ioMonitorStatusBar.Location = ((System.Drawing.Point)(resources.GetObject("m_ioMonitorStatusBar.Location")));
			this.m_ioMonitorStatusBar.Name = "m_ioMonitorStatusBar";
			this.m_ioMonitorStatusBar.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_ioMonitorStatusBar.RightToLeft")));
			this.m_ioMonitorStatusBar.Size = ((System.Drawing.Size)(resources.GetObject("m_ioMonitorStatusBar.Size")));
			this.m_ioMonitorStatusBar.TabIndex = ((int)(resources.GetObject("m_ioMonitorStatusBar.TabIndex")));
			this.m_ioMonitorStatusBar.Text = resources.GetString("m_ioMonitorStatusBar.Text");
			this.m_ioMonitorStatusBar.Visible = ((bool)(resources.GetObject("m_ioMonitorStatusBar.Visible")));
			this.m_ioMonitorStatusBar.PanelClick += new System.Windows.Forms.StatusBarPanelClickEventHandler(this.m_ioMonitorStatusBar_PanelClick);
			// 
			// m_ioMonitorControl
			// 
			this.m_ioMonitorControl.AccessibleDescription = ((string)(resources.GetObject("m_ioMonitorControl.AccessibleDescription")));
			this.m_ioMonitorControl.AccessibleName = ((string)(resources.GetObject("m_ioMonitorControl.AccessibleName")));
			this.m_ioMonitorControl.AllowAnyValue = false;
			this.m_ioMonitorControl.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_ioMonitorControl.Anchor")));
			this.m_ioMonitorControl.AutoScroll = ((bool)(resources.GetObject("m_ioMonitorControl.AutoScroll")));
			this.m_ioMonitorControl.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("m_ioMonitorControl.AutoScrollMargin")));
			this.m_ioMonitorControl.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("m_ioMonitorControl.AutoScrollMinSize")));
			this.m_ioMonitorControl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_ioMonitorControl.BackgroundImage")));
			this.m_ioMonitorControl.BufferDetailListViewColumnWidths = new int[] {
																					 70,
																					 140,
																					 80};
			this.m_ioMonitorControl.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_ioMonitorControl.Dock")));
			this.m_ioMonitorControl.Enabled = ((bool)(resources.GetObject("m_ioMonitorControl.Enabled")));
			this.m_ioMonitorControl.Font = ((System.Drawing.Font)(resources.GetObject("m_ioMonitorControl.Font")));
			this.m_ioMonitorControl.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_ioMonitorControl.ImeMode")));
			this.m_ioMonitorControl.Location = ((System.Drawing.Point)(resources.GetObject("m_ioMonitorControl.Location")));
			this.m_ioMonitorControl.MainListViewColumnWidths = new int[] {
																			 100,
																			 86,
																			 80,
																			 80,
																			 90,
																			 100,
																			 50,
																			 80};
			this.m_ioMonitorControl.MainListViewHeight = 347;
			this.m_ioMonitorControl.Name = "m_ioMonitorControl";
			this.m_ioMonitorControl.ParamDetailListViewColumnWidths = new int[] {
																					80,
																					80,
																					120};
			this.m_ioMonitorControl.ParamDetailListViewWidth = 480;
			this.m_ioMonitorControl.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_ioMonitorControl.RightToLeft")));
			this.m_ioMonitorControl.Size = ((System.Drawing.Size)(resources.GetObject("m_ioMonitorControl.Size")));
			this.m_ioMonitorControl.StartInfoDisplayed = true;
			this.m_ioMonitorControl.TabIndex = ((int)(resources.GetObject("m_ioMonitorControl.TabIndex")));
			this.m_ioMonitorControl.Visible = ((bool)(resources.GetObject("m_ioMonitorControl.Visible")));
			this.m_ioMonitorControl.Load += new System.EventHandler(this.IoMonitorControlLoad);
			// 
			// IOMonitor
			// 
			this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
			this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
			this.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("$this.Anchor")));
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.m_ioMonitorStatusBar,
																		  this.m_ioMonitorControl,
																		  this.m_mainToolBar});
			this.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("$this.Dock")));
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.Menu = this.m_mainMenu;
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "IOMonitor";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.Visible = ((bool)(resources.GetObject("$this.Visible")));
			this.Closing += new System.ComponentModel.CancelEventHandler(this.IoMonitorClosing);
			this.Load += new System.EventHandler(this.IoMonitorLoad);
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.IoMonitorHelpRequested);
			this.ResumeLayout(false);

        }
        #endregion

        private void m_ioMonitorStatusBar_PanelClick(object sender, 
            System.Windows.Forms.StatusBarPanelClickEventArgs e)
        {
        }
        //=================================================================

        private void IoMonitorLoad(object sender, System.EventArgs e)
        {
        }

        //=================================================================

        private void m_helpVISAMenuItem_Click(object sender,
            System.EventArgs e)
        {
            if (m_ioMonitorControl.StartInfoDisplayed)
            {
                m_ioMonitorControl.StartInfoDisplayed = false;
            }

            // Walks HKLM SOFTWARE, VXIPNP_Alliance, VXIPNP and CurrentVersion to read
            // FrameworkPath. OpenSubKey returns null for a missing key, and the next call on that
            // null throws, which lands in the catch below.
            try 
            { 
                // Find the VISA framework install directory in the
                // registry.

                RegistryKey local_machine =
                    Registry.LocalMachine;

                // Get Software key for local machine
                RegistryKey software_key =
                    local_machine.OpenSubKey("SOFTWARE");

                // Get VXIPNP_Alliance key
                RegistryKey vxipnp_alliance_key =
                    software_key.OpenSubKey("VXIPNP_Alliance");

                // Get VXIPNP key
                RegistryKey vxipnp_key =
                    vxipnp_alliance_key.OpenSubKey("VXIPNP");

                // Get CurrentVersion key
                RegistryKey current_version_key =
                    vxipnp_key.OpenSubKey("CurrentVersion");

                // Get FrameworkPath value
                string frameworkInstallDir =
                    (string)current_version_key.GetValue("FrameworkPath");
                current_version_key.Close();
                vxipnp_key.Close();
                vxipnp_alliance_key.Close();
                software_key.Close();

                // Now go fetch the visa.hlp file

                frameworkInstallDir = Path.Combine(frameworkInstallDir,
                    "agvisa");

                // The help is looked for in an agvisa subfolder of that path, first as visa.hlp.
                string helpPath = Path.Combine(frameworkInstallDir,
                    "visa.hlp");

                // Without the .hlp file the .chm name is used, and its existence is not checked.
                if( !File.Exists(helpPath))
                {
                    // try finding the file with a chm extension instead
                    helpPath = Path.Combine(frameworkInstallDir, 
                        "visa.chm");
                }

                // Exceptions from ShowHelp also land in the catch.
                Help.ShowHelp(this, helpPath); 
            } 
            catch 
            { 
                // The message text is fixed, and only the caption comes from the resources.
                MessageBox.Show( 
                    "Agilent VISA help file cannot be found.",
                    m_rm.GetString("HelpTitle"),
                    MessageBoxButtons.OK); 
            } 
        }

        //=================================================================

        private void m_helpSICLMenuItem_Click(object sender,
            System.EventArgs e)
        {
            if (m_ioMonitorControl.StartInfoDisplayed)
            {
                m_ioMonitorControl.StartInfoDisplayed = false;
            }

            // Reads BaseDir from the key path named in the comment below; any missing key gives a
            // null that throws on the next call and ends in the catch.
            try 
            { 
                // Use this key
                // HKEY_LOCAL_MACHINE\SOFTWARE\Agilent\IO Libraries\
                // CurrentVersion "BaseDir"

                RegistryKey local_machine =
                    Registry.LocalMachine;

                // Get Software key for local machine
                RegistryKey software_key =
                    local_machine.OpenSubKey("SOFTWARE");

                // Get Agilent key
                RegistryKey agilent_key =
                    software_key.OpenSubKey("Agilent");

                // Get IO Libraries key
                RegistryKey io_libraries_key =
                    agilent_key.OpenSubKey(
                    "IO Libraries");

                // Get CurrentVersion key
                RegistryKey current_version_key =
                    io_libraries_key.OpenSubKey("CurrentVersion");

                // Get BaseDir value
                string ioLibrariesInstallDir =
                    (string)current_version_key.GetValue("BaseDir");
                current_version_key.Close();
                io_libraries_key.Close();
                agilent_key.Close();
                software_key.Close();
                

                // Unlike the VISA handler, this one looks for the help file directly in the base
                // directory, sicl.hlp first and then sicl.chm.
                string helpPath = Path.Combine(ioLibrariesInstallDir,
                    "sicl.hlp");

                if( !File.Exists(helpPath))
                {
                    // try finding the file with a chm extension instead
                    helpPath = Path.Combine(ioLibrariesInstallDir, 
                        "sicl.chm");
                }

                Help.ShowHelp(this, helpPath); 
            } 
            catch 
            { 
                MessageBox.Show( 
                    "Agilent SICL help file cannot be found.",
                    m_rm.GetString("HelpTitle"),
                    MessageBoxButtons.OK); 
            } 
        }
    }

}
