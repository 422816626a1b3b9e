/*
 * A modal Windows Forms dialog for editing monitor settings: which I/O layers to trace, the
 * parameter buffer size, the history buffer size, what happens when the event buffer is full,
 * whether clearing needs confirmation, and logging to a file with its path and maximum size. The
 * caller passes the current values to the long constructor, whose property setters store each
 * value and also push it into the matching controls. On OK, OkButtonClick copies the controls back
 * into the private fields, and the caller reads them through the same properties. Trace layer
 * flags are handled differently: they are not captured on OK, and TraceEnabledFlags rebuilds them
 * from the checked list each time it is read. Layout and control text come from the form's
 * resource file, while message strings come from the ResourceManager the caller supplies.
 */
namespace Agilent.TMFramework.DevApps
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
    
	/// <summary>
	/// OptionsDialog is for the IOMonitor program.
	/// </summary>
	public class OptionsDialog : System.Windows.Forms.Form
	{
		private System.ComponentModel.Container			components;
		/// <summary>
		/// Private copy of the caller's flags; the TraceEnabledFlags getter overwrites it in place,
		/// so it must hold at least as many entries as the checked list has items, or one more when
		/// that count isn't 4.
		/// </summary>
		private bool[]									m_traceEnabledFlags;
		private string[]								m_traceLayerNames;
		/// <summary>
		/// Supplies dialog titles, filters and messages; only the full constructor sets it, so the
		/// browse, help and layer-check handlers rely on that constructor having been used.
		/// </summary>
		private System.Resources.ResourceManager		m_rm;
		public	bool									m_traceDirectIo;
		public	bool									m_traceVisaCom;
		public	bool									m_traceVisa;
		public	bool									m_traceSicl;
		public	OptionsDialog							m_optionDlg;
		private System.Windows.Forms.GroupBox			m_loggingToFileGroupBox;
		private System.Windows.Forms.CheckBox			m_enableLoggingToFileCheckBox;
		private System.Windows.Forms.Label				m_logFilePathLabel;
		private System.Windows.Forms.TextBox			m_loggingFilePathTextBox;
		private System.Windows.Forms.Button				m_logFilePathBrowseButton;
		private System.Windows.Forms.Label				m_maxLogFileSizeLabel;
		private System.Windows.Forms.Button				m_okButton;
		private System.Windows.Forms.Button				m_cancelButton;
		private System.Windows.Forms.Label				m_logFileFullLabel;
		private System.Windows.Forms.NumericUpDown		m_maxLogFileSizeNumericUpDown;
		private int										m_historyBufferSize;
		/// <summary>
		/// Kept in step with the numeric control, which the designer limits to 128 through 32768 in
		/// steps of 128 and starts at 1024.
		/// </summary>
		private long									m_maxFileSize;
		private int										m_paramBufferSize;
		private bool									m_loggingToFileEnabled;
		private bool									m_confirmClearEnabled;
		private string									m_loggingFilePath;
        private bool                                    m_continueLoggingAfterEventBufferFull;
		/// <summary>
		/// Its item count decides how TraceEnabledFlags maps check states onto the flag array.
		/// </summary>
		private System.Windows.Forms.CheckedListBox		m_IoLayersToTraceCheckedListBox;
		private System.Windows.Forms.RadioButton		m_64kbytesRadioButton;
		private System.Windows.Forms.RadioButton		m_1kbytesRadioButton;
		private System.Windows.Forms.RadioButton		m_256bytesRadioButton;
		private System.Windows.Forms.RadioButton		m_64bytesRadioButton;
		private System.Windows.Forms.GroupBox			m_MaxHistoryGroupBox;
		private System.Windows.Forms.RadioButton		m_10kRadioButton;
		private System.Windows.Forms.RadioButton		m_1kRadioButton;
		private System.Windows.Forms.RadioButton		m_500RadioButton;
		private System.Windows.Forms.RadioButton		m_100RadioButton;
		private System.Windows.Forms.GroupBox			m_whatToDoWhenLogFullGroupBox;
		private System.Windows.Forms.RadioButton		m_stopLoggingRadioButton;
		private System.Windows.Forms.RadioButton		m_throwAwayOldRadioButton;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage m_dataCollectionOption;
        private System.Windows.Forms.TabPage m_dataViewOption;
        private System.Windows.Forms.TabPage m_dataLogOption;
        private System.Windows.Forms.GroupBox m_layersGroupBox;
        private System.Windows.Forms.GroupBox m_paramBufSizeGroupBox;
        private System.Windows.Forms.Button m_helpButton;
        private System.Windows.Forms.CheckBox m_stopLoggingCheckBox;
        private System.Windows.Forms.CheckBox m_confirmClearActionCheckBox;

		/// <summary>
		/// Designer defaults only; m_rm, m_traceEnabledFlags and m_traceLayerNames stay null here.
		/// </summary>
		public OptionsDialog()
		{
			// Required for Win Form Designer support
			InitializeComponent();

			customInitialize();
		}

		/// <summary>
		/// Initalize Options Dialog with the current settings.
		/// </summary>
		public OptionsDialog(string[] traceLayerNames, 
			bool[]			 traceEnabledFlags,
			int				 numListItems,
			int				 bufsize,
			long			 filesize,
			bool			 logToFileEnabled,
			bool			 confirmClearActionChecked,
			bool			 keepLoggingAfterMaxEvents,
			System.Resources.ResourceManager rm)
		{
			// Required for Win Form Designer support
			InitializeComponent();

			customInitialize();

			// Copy trace enabled Flags
			m_traceEnabledFlags  = new bool[traceEnabledFlags.Length];
			// Copying means the getter's writes into m_traceEnabledFlags never touch the caller's
			// array.
			traceEnabledFlags.CopyTo(m_traceEnabledFlags, 0);

			// Copy Trace Layer Names
			m_traceLayerNames = new string[traceLayerNames.Length];
			traceLayerNames.CopyTo(m_traceLayerNames, 0);

			m_rm = rm;

			// The setters write into controls, so they must run after InitializeComponent; each
			// setter stores the value and checks or fills the matching control.
			HistoryBufferSize = numListItems;
			ParameterBufferSize = bufsize;
			MaxLogFileSize = filesize;
			ContinueAfterEventBufferFull = keepLoggingAfterMaxEvents;
			// Setting the checkbox here raises its CheckedChanged handler, which calls
			// SetLoggingToFileState again with the same value, so the result is the same.
			LoggingToFileEnabled = logToFileEnabled;
			ConfirmClearAction = confirmClearActionChecked;
			m_confirmClearEnabled = confirmClearActionChecked;

			// Replaces the five items the designer loaded from resources with the labels built in
			// InitializeCheckedList.
			InitializeCheckedList(traceLayerNames, traceEnabledFlags);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(OptionsDialog));
			this.m_loggingToFileGroupBox = new System.Windows.Forms.GroupBox();
			this.m_stopLoggingCheckBox = new System.Windows.Forms.CheckBox();
			this.m_maxLogFileSizeNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.m_logFileFullLabel = new System.Windows.Forms.Label();
			this.m_maxLogFileSizeLabel = new System.Windows.Forms.Label();
			this.m_logFilePathBrowseButton = new System.Windows.Forms.Button();
			this.m_loggingFilePathTextBox = new System.Windows.Forms.TextBox();
			this.m_logFilePathLabel = new System.Windows.Forms.Label();
			this.m_enableLoggingToFileCheckBox = new System.Windows.Forms.CheckBox();
			this.m_1kbytesRadioButton = new System.Windows.Forms.RadioButton();
			this.m_MaxHistoryGroupBox = new System.Windows.Forms.GroupBox();
			this.m_10kRadioButton = new System.Windows.Forms.RadioButton();
			this.m_1kRadioButton = new System.Windows.Forms.RadioButton();
			this.m_500RadioButton = new System.Windows.Forms.RadioButton();
			this.m_100RadioButton = new System.Windows.Forms.RadioButton();
			this.m_whatToDoWhenLogFullGroupBox = new System.Windows.Forms.GroupBox();
			this.m_stopLoggingRadioButton = new System.Windows.Forms.RadioButton();
			this.m_throwAwayOldRadioButton = new System.Windows.Forms.RadioButton();
			this.m_64bytesRadioButton = new System.Windows.Forms.RadioButton();
			this.m_IoLayersToTraceCheckedListBox = new System.Windows.Forms.CheckedListBox();
			this.m_64kbytesRadioButton = new System.Windows.Forms.RadioButton();
			this.m_256bytesRadioButton = new System.Windows.Forms.RadioButton();
			this.m_okButton = new System.Windows.Forms.Button();
			this.m_cancelButton = new System.Windows.Forms.Button();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.m_dataCollectionOption = new System.Windows.Forms.TabPage();
			this.m_paramBufSizeGroupBox = new System.Windows.Forms.GroupBox();
			this.m_layersGroupBox = new System.Windows.Forms.GroupBox();
			this.m_dataViewOption = new System.Windows.Forms.TabPage();
			this.m_confirmClearActionCheckBox = new System.Windows.Forms.CheckBox();
			this.m_dataLogOption = new System.Windows.Forms.TabPage();
			this.m_helpButton = new System.Windows.Forms.Button();
			this.m_loggingToFileGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_maxLogFileSizeNumericUpDown)).BeginInit();
			this.m_MaxHistoryGroupBox.SuspendLayout();
			this.m_whatToDoWhenLogFullGroupBox.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.m_dataCollectionOption.SuspendLayout();
			this.m_paramBufSizeGroupBox.SuspendLayout();
			this.m_layersGroupBox.SuspendLayout();
			this.m_dataViewOption.SuspendLayout();
			this.m_dataLogOption.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_loggingToFileGroupBox
			// 
			this.m_loggingToFileGroupBox.AccessibleDescription = ((string)(resources.GetObject("m_loggingToFileGroupBox.AccessibleDescription")));
			this.m_loggingToFileGroupBox.AccessibleName = ((string)(resources.GetObject("m_loggingToFileGroupBox.AccessibleName")));
			this.m_loggingToFileGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_loggingToFileGroupBox.Anchor")));
			this.m_loggingToFileGroupBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_loggingToFileGroupBox.BackgroundImage")));
			this.m_loggingToFileGroupBox.Controls.AddRange(new System.Windows.Forms.Control[] {
																								  this.m_stopLoggingCheckBox,
																								  this.m_maxLogFileSizeNumericUpDown,
																								  this.m_logFileFullLabel,
																								  this.m_maxLogFileSizeLabel,
																								  this.m_logFilePathBrowseButton,
																								  this.m_loggingFilePathTextBox,
																								  this.m_logFilePathLabel,
																								  this.m_enableLoggingToFileCheckBox});
			this.m_loggingToFileGroupBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_loggingToFileGroupBox.Dock")));
			this.m_loggingToFileGroupBox.Enabled = ((bool)(resources.GetObject("m_loggingToFileGroupBox.Enabled")));
			this.m_loggingToFileGroupBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.m_loggingToFileGroupBox.Font = ((System.Drawing.Font)(resources.GetObject("m_loggingToFileGroupBox.Font")));
			this.m_loggingToFileGroupBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_loggingToFileGroupBox.ImeMode")));
			this.m_loggingToFileGroupBox.Location = ((System.Drawing.Point)(resources.GetObject("m_loggingToFileGroupBox.Location")));
			this.m_loggingToFileGroupBox.Name = "m_loggingToFileGroupBox";
			this.m_loggingToFileGroupBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_loggingToFileGroupBox.RightToLeft")));
			this.m_loggingToFileGroupBox.Size = ((System.Drawing.Size)(resources.GetObject("m_loggingToFileGroupBox.Size")));
			this.m_loggingToFileGroupBox.TabIndex = ((int)(resources.GetObject("m_loggingToFileGroupBox.TabIndex")));
			this.m_loggingToFileGroupBox.TabStop = false;
			this.m_loggingToFileGroupBox.Text = resources.GetString("m_loggingToFileGroupBox.Text");
			this.m_loggingToFileGroupBox.Visible = ((bool)(resources.GetObject("m_loggingToFileGroupBox.Visible")));
			// 
			// m_stopLoggingCheckBox
			// 
			this.m_stopLoggingCheckBox.AccessibleDescription = ((string)(resources.GetObject("m_stopLoggingCheckBox.AccessibleDescription")));
			this.m_stopLoggingCheckBox.AccessibleName = ((string)(resources.GetObject("m_stopLoggingCheckBox.AccessibleName")));
			this.m_stopLoggingCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_stopLoggingCheckBox.Anchor")));
			this.m_stopLoggingCheckBox.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("m_stopLoggingCheckBox.Appearance")));
			this.m_stopLoggingCheckBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_stopLoggingCheckBox.BackgroundImage")));
			this.m_stopLoggingCheckBox.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_stopLoggingCheckBox.CheckAlign")));
			this.m_stopLoggingCheckBox.Checked = true;
			this.m_stopLoggingCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.m_stopLoggingCheckBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_stopLoggingCheckBox.Dock")));
			this.m_stopLoggingCheckBox.Enabled = ((bool)(resources.GetObject("m_stopLoggingCheckBox.Enabled")));
			this.m_stopLoggingCheckBox.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_stopLoggingCheckBox.FlatStyle")));
			this.m_stopLoggingCheckBox.Font = ((System.Drawing.Font)(resources.GetObject("m_stopLoggingCheckBox.Font")));
			this.m_stopLoggingCheckBox.Image = ((System.Drawing.Image)(resources.GetObject("m_stopLoggingCheckBox.Image")));
			this.m_stopLoggingCheckBox.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_stopLoggingCheckBox.ImageAlign")));
			this.m_stopLoggingCheckBox.ImageIndex = ((int)(resources.GetObject("m_stopLoggingCheckBox.ImageIndex")));
			this.m_stopLoggingCheckBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_stopLoggingCheckBox.ImeMode")));
			this.m_stopLoggingCheckBox.Location = ((System.Drawing.Point)(resources.GetObject("m_stopLoggingCheckBox.Location")));
			this.m_stopLoggingCheckBox.Name = "m_stopLoggingCheckBox";
			this.m_stopLoggingCheckBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_stopLoggingCheckBox.RightToLeft")));
			this.m_stopLoggingCheckBox.Size = ((System.Drawing.Size)(resources.GetObject("m_stopLoggingCheckBox.Size")));
			this.m_stopLoggingCheckBox.TabIndex = ((int)(resources.GetObject("m_stopLoggingCheckBox.TabIndex")));
			this.m_stopLoggingCheckBox.Text = resources.GetString("m_stopLoggingCheckBox.Text");
			this.m_stopLoggingCheckBox.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_stopLoggingCheckBox.TextAlign")));
			this.m_stopLoggingCheckBox.Visible = ((bool)(resources.GetObject("m_stopLoggingCheckBox.Visible")));
			// 
			// m_maxLogFileSizeNumericUpDown
			// 
			this.m_maxLogFileSizeNumericUpDown.AccessibleDescription = ((string)(resources.GetObject("m_maxLogFileSizeNumericUpDown.AccessibleDescription")));
			this.m_maxLogFileSizeNumericUpDown.AccessibleName = ((string)(resources.GetObject("m_maxLogFileSizeNumericUpDown.AccessibleName")));
			this.m_maxLogFileSizeNumericUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_maxLogFileSizeNumericUpDown.Anchor")));
			this.m_maxLogFileSizeNumericUpDown.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_maxLogFileSizeNumericUpDown.Dock")));
			this.m_maxLogFileSizeNumericUpDown.Enabled = ((bool)(resources.GetObject("m_maxLogFileSizeNumericUpDown.Enabled")));
			this.m_maxLogFileSizeNumericUpDown.Font = ((System.Drawing.Font)(resources.GetObject("m_maxLogFileSizeNumericUpDown.Font")));
			this.m_maxLogFileSizeNumericUpDown.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_maxLogFileSizeNumericUpDown.ImeMode")));
			this.m_maxLogFileSizeNumericUpDown.Increment = new System.Decimal(new int[] {
																							128,
																							0,
																							0,
																							0});
			this.m_maxLogFileSizeNumericUpDown.Location = ((System.Drawing.Point)(resources.GetObject("m_maxLogFileSizeNumericUpDown.Location")));
			this.m_maxLogFileSizeNumericUpDown.Maximum = new System.Decimal(new int[] {
																						   32768,
																						   0,
																						   0,
																						   0});
			this.m_maxLogFileSizeNumericUpDown.Minimum = new System.Decimal(new int[] {
																						   128,
																						   0,
																						   0,
																						   0});
			this.m_maxLogFileSizeNumericUpDown.Name = "m_maxLogFileSizeNumericUpDown";
			this.m_maxLogFileSizeNumericUpDown.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_maxLogFileSizeNumericUpDown.RightToLeft")));
			this.m_maxLogFileSizeNumericUpDown.Size = ((System.Drawing.Size)(resources.GetObject("m_maxLogFileSizeNumericUpDown.Size")));
			this.m_maxLogFileSizeNumericUpDown.TabIndex = ((int)(resources.GetObject("m_maxLogFileSizeNumericUpDown.TabIndex")));
			this.m_maxLogFileSizeNumericUpDown.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_maxLogFileSizeNumericUpDown.TextAlign")));
			this.m_maxLogFileSizeNumericUpDown.ThousandsSeparator = ((bool)(resources.GetObject("m_maxLogFileSizeNumericUpDown.ThousandsSeparator")));
			this.m_maxLogFileSizeNumericUpDown.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("m_maxLogFileSizeNumericUpDown.UpDownAlign")));
			this.m_maxLogFileSizeNumericUpDown.Value = new System.Decimal(new int[] {
																						1024,
																						0,
																						0,
																						0});
			this.m_maxLogFileSizeNumericUpDown.Visible = ((bool)(resources.GetObject("m_maxLogFileSizeNumericUpDown.Visible")));
			// 
			// m_logFileFullLabel
			// 
			this.m_logFileFullLabel.AccessibleDescription = ((string)(resources.GetObject("m_logFileFullLabel.AccessibleDescription")));
			this.m_logFileFullLabel.AccessibleName = ((string)(resources.GetObject("m_logFileFullLabel.AccessibleName")));
			this.m_logFileFullLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_logFileFullLabel.Anchor")));
			this.m_logFileFullLabel.AutoSize = ((bool)(resources.GetObject("m_logFileFullLabel.AutoSize")));
			this.m_logFileFullLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_logFileFullLabel.Dock")));
			this.m_logFileFullLabel.Enabled = ((bool)(resources.GetObject("m_logFileFullLabel.Enabled")));
			this.m_logFileFullLabel.Font = ((System.Drawing.Font)(resources.GetObject("m_logFileFullLabel.Font")));
			this.m_logFileFullLabel.Image = ((System.Drawing.Image)(resources.GetObject("m_logFileFullLabel.Image")));
			this.m_logFileFullLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_logFileFullLabel.ImageAlign")));
			this.m_logFileFullLabel.ImageIndex = ((int)(resources.GetObject("m_logFileFullLabel.ImageIndex")));
			this.m_logFileFullLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_logFileFullLabel.ImeMode")));
			this.m_logFileFullLabel.Location = ((System.Drawing.Point)(resources.GetObject("m_logFileFullLabel.Location")));
			this.m_logFileFullLabel.Name = "m_logFileFullLabel";
			this.m_logFileFullLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_logFileFullLabel.RightToLeft")));
			this.m_logFileFullLabel.Size = ((System.Drawing.Size)(resources.GetObject("m_logFileFullLabel.Size")));
			this.m_logFileFullLabel.TabIndex = ((int)(resources.GetObject("m_logFileFullLabel.TabIndex")));
			this.m_logFileFullLabel.Text = resources.GetString("m_logFileFullLabel.Text");
			this.m_logFileFullLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_logFileFullLabel.TextAlign")));
			this.m_logFileFullLabel.Visible = ((bool)(resources.GetObject("m_logFileFullLabel.Visible")));
			// 
			// m_maxLogFileSizeLabel
			// 
			this.m_maxLogFileSizeLabel.AccessibleDescription = ((string)(resources.GetObject("m_maxLogFileSizeLabel.AccessibleDescription")));
			this.m_maxLogFileSizeLabel.AccessibleName = ((string)(resources.GetObject("m_maxLogFileSizeLabel.AccessibleName")));
			this.m_maxLogFileSizeLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_maxLogFileSizeLabel.Anchor")));
			this.m_maxLogFileSizeLabel.AutoSize = ((bool)(resources.GetObject("m_maxLogFileSizeLabel.AutoSize")));
			this.m_maxLogFileSizeLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_maxLogFileSizeLabel.Dock")));
			this.m_maxLogFileSizeLabel.Enabled = ((bool)(resources.GetObject("m_maxLogFileSizeLabel.Enabled")));
			this.m_maxLogFileSizeLabel.Font = ((System.Drawing.Font)(resources.GetObject("m_maxLogFileSizeLabel.Font")));
			this.m_maxLogFileSizeLabel.Image = ((System.Drawing.Image)(resources.GetObject("m_maxLogFileSizeLabel.Image")));
			this.m_maxLogFileSizeLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_maxLogFileSizeLabel.ImageAlign")));
			this.m_maxLogFileSizeLabel.ImageIndex = ((int)(resources.GetObject("m_maxLogFileSizeLabel.ImageIndex")));
			this.m_maxLogFileSizeLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_maxLogFileSizeLabel.ImeMode")));
			this.m_maxLogFileSizeLabel.Location = ((System.Drawing.Point)(resources.GetObject("m_maxLogFileSizeLabel.Location")));
			this.m_maxLogFileSizeLabel.Name = "m_maxLogFileSizeLabel";
			this.m_maxLogFileSizeLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_maxLogFileSizeLabel.RightToLeft")));
			this.m_maxLogFileSizeLabel.Size = ((System.Drawing.Size)(resources.GetObject("m_maxLogFileSizeLabel.Size")));
			this.m_maxLogFileSizeLabel.TabIndex = ((int)(resources.GetObject("m_maxLogFileSizeLabel.TabIndex")));
			this.m_maxLogFileSizeLabel.Text = resources.GetString("m_maxLogFileSizeLabel.Text");
			this.m_maxLogFileSizeLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_maxLogFileSizeLabel.TextAlign")));
			this.m_maxLogFileSizeLabel.Visible = ((bool)(resources.GetObject("m_maxLogFileSizeLabel.Visible")));
			// 
			// m_logFilePathBrowseButton
			// 
			this.m_logFilePathBrowseButton.AccessibleDescription = ((string)(resources.GetObject("m_logFilePathBrowseButton.AccessibleDescription")));
			this.m_logFilePathBrowseButton.AccessibleName = ((string)(resources.GetObject("m_logFilePathBrowseButton.AccessibleName")));
			this.m_logFilePathBrowseButton.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_logFilePathBrowseButton.Anchor")));
			this.m_logFilePathBrowseButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_logFilePathBrowseButton.BackgroundImage")));
			this.m_logFilePathBrowseButton.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_logFilePathBrowseButton.Dock")));
			this.m_logFilePathBrowseButton.Enabled = ((bool)(resources.GetObject("m_logFilePathBrowseButton.Enabled")));
			this.m_logFilePathBrowseButton.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_logFilePathBrowseButton.FlatStyle")));
			this.m_logFilePathBrowseButton.Font = ((System.Drawing.Font)(resources.GetObject("m_logFilePathBrowseButton.Font")));
			this.m_logFilePathBrowseButton.Image = ((System.Drawing.Image)(resources.GetObject("m_logFilePathBrowseButton.Image")));
			this.m_logFilePathBrowseButton.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_logFilePathBrowseButton.ImageAlign")));
			this.m_logFilePathBrowseButton.ImageIndex = ((int)(resources.GetObject("m_logFilePathBrowseButton.ImageIndex")));
			this.m_logFilePathBrowseButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_logFilePathBrowseButton.ImeMode")));
			this.m_logFilePathBrowseButton.Location = ((System.Drawing.Point)(resources.GetObject("m_logFilePathBrowseButton.Location")));
			this.m_logFilePathBrowseButton.Name = "m_logFilePathBrowseButton";
			this.m_logFilePathBrowseButton.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_logFilePathBrowseButton.RightToLeft")));
			this.m_logFilePathBrowseButton.Size = ((System.Drawing.Size)(resources.GetObject("m_logFilePathBrowseButton.Size")));
			this.m_logFilePathBrowseButton.TabIndex = ((int)(resources.GetObject("m_logFilePathBrowseButton.TabIndex")));
			this.m_logFilePathBrowseButton.Text = resources.GetString("m_logFilePathBrowseButton.Text");
			this.m_logFilePathBrowseButton.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_logFilePathBrowseButton.TextAlign")));
			this.m_logFilePathBrowseButton.Visible = ((bool)(resources.GetObject("m_logFilePathBrowseButton.Visible")));
			this.m_logFilePathBrowseButton.Click += new System.EventHandler(this.LogFilePathBrowseButtonClick);
			// 
			// m_loggingFilePathTextBox
			// 
			this.m_loggingFilePathTextBox.AccessibleDescription = ((string)(resources.GetObject("m_loggingFilePathTextBox.AccessibleDescription")));
			this.m_loggingFilePathTextBox.AccessibleName = ((string)(resources.GetObject("m_loggingFilePathTextBox.AccessibleName")));
			this.m_loggingFilePathTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_loggingFilePathTextBox.Anchor")));
			this.m_loggingFilePathTextBox.AutoSize = ((bool)(resources.GetObject("m_loggingFilePathTextBox.AutoSize")));
			this.m_loggingFilePathTextBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_loggingFilePathTextBox.BackgroundImage")));
			this.m_loggingFilePathTextBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_loggingFilePathTextBox.Dock")));
			this.m_loggingFilePathTextBox.Enabled = ((bool)(resources.GetObject("m_loggingFilePathTextBox.Enabled")));
			this.m_loggingFilePathTextBox.Font = ((System.Drawing.Font)(resources.GetObject("m_loggingFilePathTextBox.Font")));
			this.m_loggingFilePathTextBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_loggingFilePathTextBox.ImeMode")));
			this.m_loggingFilePathTextBox.Location = ((System.Drawing.Point)(resources.GetObject("m_loggingFilePathTextBox.Location")));
			this.m_loggingFilePathTextBox.MaxLength = ((int)(resources.GetObject("m_loggingFilePathTextBox.MaxLength")));
			this.m_loggingFilePathTextBox.Multiline = ((bool)(resources.GetObject("m_loggingFilePathTextBox.Multiline")));
			this.m_loggingFilePathTextBox.Name = "m_loggingFilePathTextBox";
			this.m_loggingFilePathTextBox.PasswordChar = ((char)(resources.GetObject("m_loggingFilePathTextBox.PasswordChar")));
			this.m_loggingFilePathTextBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_loggingFilePathTextBox.RightToLeft")));
			this.m_loggingFilePathTextBox.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_loggingFilePathTextBox.ScrollBars")));
			this.m_loggingFilePathTextBox.Size = ((System.Drawing.Size)(resources.GetObject("m_loggingFilePathTextBox.Size")));
			this.m_loggingFilePathTextBox.TabIndex = ((int)(resources.GetObject("m_loggingFilePathTextBox.TabIndex")));
			this.m_loggingFilePathTextBox.Text = resources.GetString("m_loggingFilePathTextBox.Text");
			this.m_loggingFilePathTextBox.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_loggingFilePathTextBox.TextAlign")));
			this.m_loggingFilePathTextBox.Visible = ((bool)(resources.GetObject("m_loggingFilePathTextBox.Visible")));
			this.m_loggingFilePathTextBox.WordWrap = ((bool)(resources.GetObject("m_loggingFilePathTextBox.WordWrap")));
			// 
			// m_logFilePathLabel
			// 
			this.m_logFilePathLabel.AccessibleDescription = ((string)(resources.GetObject("m_logFilePathLabel.AccessibleDescription")));
			this.m_logFilePathLabel.AccessibleName = ((string)(resources.GetObject("m_logFilePathLabel.AccessibleName")));
			this.m_logFilePathLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_logFilePathLabel.Anchor")));
			this.m_logFilePathLabel.AutoSize = ((bool)(resources.GetObject("m_logFilePathLabel.AutoSize")));
			this.m_logFilePathLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_logFilePathLabel.Dock")));
			this.m_logFilePathLabel.Enabled = ((bool)(resources.GetObject("m_logFilePathLabel.Enabled")));
			this.m_logFilePathLabel.Font = ((System.Drawing.Font)(resources.GetObject("m_logFilePathLabel.Font")));
			this.m_logFilePathLabel.Image = ((System.Drawing.Image)(resources.GetObject("m_logFilePathLabel.Image")));
			this.m_logFilePathLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_logFilePathLabel.ImageAlign")));
			this.m_logFilePathLabel.ImageIndex = ((int)(resources.GetObject("m_logFilePathLabel.ImageIndex")));
			this.m_logFilePathLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_logFilePathLabel.ImeMode")));
			this.m_logFilePathLabel.Location = ((System.Drawing.Point)(resources.GetObject("m_logFilePathLabel.Location")));
			this.m_logFilePathLabel.Name = "m_logFilePathLabel";
			this.m_logFilePathLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_logFilePathLabel.RightToLeft")));
			this.m_logFilePathLabel.Size = ((System.Drawing.Size)(resources.GetObject("m_logFilePathLabel.Size")));
			this.m_logFilePathLabel.TabIndex = ((int)(resources.GetObject("m_logFilePathLabel.TabIndex")));
			this.m_logFilePathLabel.Text = resources.GetString("m_logFilePathLabel.Text");
			this.m_logFilePathLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_logFilePathLabel.TextAlign")));
			this.m_logFilePathLabel.Visible = ((bool)(resources.GetObject("m_logFilePathLabel.Visible")));
			// 
			// m_enableLoggingToFileCheckBox
			// 
			this.m_enableLoggingToFileCheckBox.AccessibleDescription = ((string)(resources.GetObject("m_enableLoggingToFileCheckBox.AccessibleDescription")));
			this.m_enableLoggingToFileCheckBox.AccessibleName = ((string)(resources.GetObject("m_enableLoggingToFileCheckBox.AccessibleName")));
			this.m_enableLoggingToFileCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_enableLoggingToFileCheckBox.Anchor")));
			this.m_enableLoggingToFileCheckBox.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("m_enableLoggingToFileCheckBox.Appearance")));
			this.m_enableLoggingToFileCheckBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_enableLoggingToFileCheckBox.BackgroundImage")));
			this.m_enableLoggingToFileCheckBox.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_enableLoggingToFileCheckBox.CheckAlign")));
			this.m_enableLoggingToFileCheckBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_enableLoggingToFileCheckBox.Dock")));
			this.m_enableLoggingToFileCheckBox.Enabled = ((bool)(resources.GetObject("m_enableLoggingToFileCheckBox.Enabled")));
			this.m_enableLoggingToFileCheckBox.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_enableLoggingToFileCheckBox.FlatStyle")));
			this.m_enableLoggingToFileCheckBox.Font = ((System.Drawing.Font)(resources.GetObject("m_enableLoggingToFileCheckBox.Font")));
			this.m_enableLoggingToFileCheckBox.Image = ((System.Drawing.Image)(resources.GetObject("m_enableLoggingToFileCheckBox.Image")));
			this.m_enableLoggingToFileCheckBox.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_enableLoggingToFileCheckBox.ImageAlign")));
			this.m_enableLoggingToFileCheckBox.ImageIndex = ((int)(resources.GetObject("m_enableLoggingToFileCheckBox.ImageIndex")));
			this.m_enableLoggingToFileCheckBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_enableLoggingToFileCheckBox.ImeMode")));
			this.m_enableLoggingToFileCheckBox.Location = ((System.Drawing.Point)(resources.GetObject("m_enableLoggingToFileCheckBox.Location")));
			this.m_enableLoggingToFileCheckBox.Name = "m_enableLoggingToFileCheckBox";
			this.m_enableLoggingToFileCheckBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_enableLoggingToFileCheckBox.RightToLeft")));
			this.m_enableLoggingToFileCheckBox.Size = ((System.Drawing.Size)(resources.GetObject("m_enableLoggingToFileCheckBox.Size")));
			this.m_enableLoggingToFileCheckBox.TabIndex = ((int)(resources.GetObject("m_enableLoggingToFileCheckBox.TabIndex")));
			this.m_enableLoggingToFileCheckBox.Text = resources.GetString("m_enableLoggingToFileCheckBox.Text");
			this.m_enableLoggingToFileCheckBox.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_enableLoggingToFileCheckBox.TextAlign")));
			this.m_enableLoggingToFileCheckBox.Visible = ((bool)(resources.GetObject("m_enableLoggingToFileCheckBox.Visible")));
			this.m_enableLoggingToFileCheckBox.CheckedChanged += new System.EventHandler(this.EnableLoggingToFileCheckBoxCheckedChanged);
			// 
			// m_1kbytesRadioButton
			// 
			this.m_1kbytesRadioButton.AccessibleDescription = ((string)(resources.GetObject("m_1kbytesRadioButton.AccessibleDescription")));
			this.m_1kbytesRadioButton.AccessibleName = ((string)(resources.GetObject("m_1kbytesRadioButton.AccessibleName")));
			this.m_1kbytesRadioButton.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_1kbytesRadioButton.Anchor")));
			this.m_1kbytesRadioButton.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("m_1kbytesRadioButton.Appearance")));
			this.m_1kbytesRadioButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_1kbytesRadioButton.BackgroundImage")));
			this.m_1kbytesRadioButton.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_1kbytesRadioButton.CheckAlign")));
			this.m_1kbytesRadioButton.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_1kbytesRadioButton.Dock")));
			this.m_1kbytesRadioButton.Enabled = ((bool)(resources.GetObject("m_1kbytesRadioButton.Enabled")));
			this.m_1kbytesRadioButton.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_1kbytesRadioButton.FlatStyle")));
			this.m_1kbytesRadioButton.Font = ((System.Drawing.Font)(resources.GetObject("m_1kbytesRadioButton.Font")));
			this.m_1kbytesRadioButton.Image = ((System.Drawing.Image)(resources.GetObject("m_1kbytesRadioButton.Image")));
			this.m_1kbytesRadioButton.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_1kbytesRadioButton.ImageAlign")));
			this.m_1kbytesRadioButton.ImageIndex = ((int)(resources.GetObject("m_1kbytesRadioButton.ImageIndex")));
			this.m_1kbytesRadioButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_1kbytesRadioButton.ImeMode")));
			this.m_1kbytesRadioButton.Location = ((System.Drawing.Point)(resources.GetObject("m_1kbytesRadioButton.Location")));
			this.m_1kbytesRadioButton.Name = "m_1kbytesRadioButton";
			this.m_1kbytesRadioButton.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_1kbytesRadioButton.RightToLeft")));
			this.m_1kbytesRadioButton.Size = ((System.Drawing.Size)(resources.GetObject("m_1kbytesRadioButton.Size")));
			this.m_1kbytesRadioButton.TabIndex = ((int)(resources.GetObject("m_1kbytesRadioButton.TabIndex")));
			this.m_1kbytesRadioButton.Text = resources.GetString("m_1kbytesRadioButton.Text");
			this.m_1kbytesRadioButton.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_1kbytesRadioButton.TextAlign")));
			this.m_1kbytesRadioButton.Visible = ((bool)(resources.GetObject("m_1kbytesRadioButton.Visible")));
			// 
			// m_MaxHistoryGroupBox
			// 
			this.m_MaxHistoryGroupBox.AccessibleDescription = ((string)(resources.GetObject("m_MaxHistoryGroupBox.AccessibleDescription")));
			this.m_MaxHistoryGroupBox.AccessibleName = ((string)(resources.GetObject("m_MaxHistoryGroupBox.AccessibleName")));
			this.m_MaxHistoryGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_MaxHistoryGroupBox.Anchor")));
			this.m_MaxHistoryGroupBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_MaxHistoryGroupBox.BackgroundImage")));
			this.m_MaxHistoryGroupBox.Controls.AddRange(new System.Windows.Forms.Control[] {
																							   this.m_10kRadioButton,
																							   this.m_1kRadioButton,
																							   this.m_500RadioButton,
																							   this.m_100RadioButton});
			this.m_MaxHistoryGroupBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_MaxHistoryGroupBox.Dock")));
			this.m_MaxHistoryGroupBox.Enabled = ((bool)(resources.GetObject("m_MaxHistoryGroupBox.Enabled")));
			this.m_MaxHistoryGroupBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.m_MaxHistoryGroupBox.Font = ((System.Drawing.Font)(resources.GetObject("m_MaxHistoryGroupBox.Font")));
			this.m_MaxHistoryGroupBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_MaxHistoryGroupBox.ImeMode")));
			this.m_MaxHistoryGroupBox.Location = ((System.Drawing.Point)(resources.GetObject("m_MaxHistoryGroupBox.Location")));
			this.m_MaxHistoryGroupBox.Name = "m_MaxHistoryGroupBox";
			this.m_MaxHistoryGroupBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_MaxHistoryGroupBox.RightToLeft")));
			this.m_MaxHistoryGroupBox.Size = ((System.Drawing.Size)(resources.GetObject("m_MaxHistoryGroupBox.Size")));
			this.m_MaxHistoryGroupBox.TabIndex = ((int)(resources.GetObject("m_MaxHistoryGroupBox.TabIndex")));
			this.m_MaxHistoryGroupBox.TabStop = false;
			this.m_MaxHistoryGroupBox.Text = resources.GetString("m_MaxHistoryGroupBox.Text");
			this.m_MaxHistoryGroupBox.Visible = ((bool)(resources.GetObject("m_MaxHistoryGroupBox.Visible")));
			// 
			// m_10kRadioButton
			// 
			this.m_10kRadioButton.AccessibleDescription = ((string)(resources.GetObject("m_10kRadioButton.AccessibleDescription")));
			this.m_10kRadioButton.AccessibleName = ((string)(resources.GetObject("m_10kRadioButton.AccessibleName")));
			this.m_10kRadioButton.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_10kRadioButton.Anchor")));
			this.m_10kRadioButton.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("m_10kRadioButton.Appearance")));
			this.m_10kRadioButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_10kRadioButton.BackgroundImage")));
			this.m_10kRadioButton.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_10kRadioButton.CheckAlign")));
			this.m_10kRadioButton.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_10kRadioButton.Dock")));
			this.m_10kRadioButton.Enabled = ((bool)(resources.GetObject("m_10kRadioButton.Enabled")));
			this.m_10kRadioButton.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_10kRadioButton.FlatStyle")));
			this.m_10kRadioButton.Font = ((System.Drawing.Font)(resources.GetObject("m_10kRadioButton.Font")));
			this.m_10kRadioButton.Image = ((System.Drawing.Image)(resources.GetObject("m_10kRadioButton.Image")));
			this.m_10kRadioButton.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_10kRadioButton.ImageAlign")));
			this.m_10kRadioButton.ImageIndex = ((int)(resources.GetObject("m_10kRadioButton.ImageIndex")));
			this.m_10kRadioButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_10kRadioButton.ImeMode")));
			this.m_10kRadioButton.Location = ((System.Drawing.Point)(resources.GetObject("m_10kRadioButton.Location")));
			this.m_10kRadioButton.Name = "m_10kRadioButton";
			this.m_10kRadioButton.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_10kRadioButton.RightToLeft")));
			this.m_10kRadioButton.Size = ((System.Drawing.Size)(resources.GetObject("m_10kRadioButton.Size")));
			this.m_10kRadioButton.TabIndex = ((int)(resources.GetObject("m_10kRadioButton.TabIndex")));
			this.m_10kRadioButton.Text = resources.GetString("m_10kRadioButton.Text");
			this.m_10kRadioButton.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_10kRadioButton.TextAlign")));
			this.m_10kRadioButton.Visible = ((bool)(resources.GetObject("m_10kRadioButton.Visible")));
			// 
			// m_1kRadioButton
			// 
			this.m_1kRadioButton.AccessibleDescription = ((string)(resources.GetObject("m_1kRadioButton.AccessibleDescription")));
			this.m_1kRadioButton.AccessibleName = ((string)(resources.GetObject("m_1kRadioButton.AccessibleName")));
			this.m_1kRadioButton.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_1kRadioButton.Anchor")));
			this.m_1kRadioButton.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("m_1kRadioButton.Appearance")));
			this.m_1kRadioButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_1kRadioButton.BackgroundImage")));
			this.m_1kRadioButton.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_1kRadioButton.CheckAlign")));
			this.m_1kRadioButton.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_1kRadioButton.Dock")));
			this.m_1kRadioButton.Enabled = ((bool)(resources.GetObject("m_1kRadioButton.Enabled")));
			this.m_1kRadioButton.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_1kRadioButton.FlatStyle")));
			this.m_1kRadioButton.Font = ((System.Drawing.Font)(resources.GetObject("m_1kRadioButton.Font")));
			this.m_1kRadioButton.Image = ((System.Drawing.Image)(resources.GetObject("m_1kRadioButton.Image")));
			this.m_1kRadioButton.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_1kRadioButton.ImageAlign")));
			this.m_1kRadioButton.ImageIndex = ((int)(resources.GetObject("m_1kRadioButton.ImageIndex")));
			this.m_1kRadioButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_1kRadioButton.ImeMode")));
			this.m_1kRadioButton.Location = ((System.Drawing.Point)(resources.GetObject("m_1kRadioButton.Location")));
			this.m_1kRadioButton.Name = "m_1kRadioButton";
			this.m_1kRadioButton.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_1kRadioButton.RightToLeft")));
			this.m_1kRadioButton.Size = ((System.Drawing.Size)(resources.GetObject("m_1kRadioButton.Size")));
			this.m_1kRadioButton.TabIndex = ((int)(resources.GetObject("m_1kRadioButton.TabIndex")));
			this.m_1kRadioButton.Text = resources.GetString("m_1kRadioButton.Text");
			this.m_1kRadioButton.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_1kRadioButton.TextAlign")));
			this.m_1kRadioButton.Visible = ((bool)(resources.GetObject("m_1kRadioButton.Visible")));
			// 
			// m_500RadioButton
			// 
			this.m_500RadioButton.AccessibleDescription = ((string)(resources.GetObject("m_500RadioButton.AccessibleDescription")));
			this.m_500RadioButton.AccessibleName = ((string)(resources.GetObject("m_500RadioButton.AccessibleName")));
			this.m_500RadioButton.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_500RadioButton.Anchor")));
			this.m_500RadioButton.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("m_500RadioButton.Appearance")));
			this.m_500RadioButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_500RadioButton.BackgroundImage")));
			this.m_500RadioButton.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_500RadioButton.CheckAlign")));
			this.m_500RadioButton.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_500RadioButton.Dock")));
			this.m_500RadioButton.Enabled = ((bool)(resources.GetObject("m_500RadioButton.Enabled")));
			this.m_500RadioButton.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_500RadioButton.FlatStyle")));
			this.m_500RadioButton.Font = ((System.Drawing.Font)(resources.GetObject("m_500RadioButton.Font")));
			this.m_500RadioButton.Image = ((System.Drawing.Image)(resources.GetObject("m_500RadioButton.Image")));
			this.m_500RadioButton.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_500RadioButton.ImageAlign")));
			this.m_500RadioButton.ImageIndex = ((int)(resources.GetObject("m_500RadioButton.ImageIndex")));
			this.m_500RadioButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_500RadioButton.ImeMode")));
			this.m_500RadioButton.Location = ((System.Drawing.Point)(resources.GetObject("m_500RadioButton.Location")));
			this.m_500RadioButton.Name = "m_500RadioButton";
			this.m_500RadioButton.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_500RadioButton.RightToLeft")));
			this.m_500RadioButton.Size = ((System.Drawing.Size)(resources.GetObject("m_500RadioButton.Size")));
			this.m_500RadioButton.TabIndex = ((int)(resources.GetObject("m_500RadioButton.TabIndex")));
			this.m_500RadioButton.Text = resources.GetString("m_500RadioButton.Text");
			this.m_500RadioButton.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_500RadioButton.TextAlign")));
			this.m_500RadioButton.Visible = ((bool)(resources.GetObject("m_500RadioButton.Visible")));
			// 
			// m_100RadioButton
			// 
			this.m_100RadioButton.AccessibleDescription = ((string)(resources.GetObject("m_100RadioButton.AccessibleDescription")));
			this.m_100RadioButton.AccessibleName = ((string)(resources.GetObject("m_100RadioButton.AccessibleName")));
			this.m_100RadioButton.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_100RadioButton.Anchor")));
			this.m_100RadioButton.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("m_100RadioButton.Appearance")));
			this.m_100RadioButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_100RadioButton.BackgroundImage")));
			this.m_100RadioButton.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_100RadioButton.CheckAlign")));
			this.m_100RadioButton.Checked = true;
			this.m_100RadioButton.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_100RadioButton.Dock")));
			this.m_100RadioButton.Enabled = ((bool)(resources.GetObject("m_100RadioButton.Enabled")));
			this.m_100RadioButton.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_100RadioButton.FlatStyle")));
			this.m_100RadioButton.Font = ((System.Drawing.Font)(resources.GetObject("m_100RadioButton.Font")));
			this.m_100RadioButton.Image = ((System.Drawing.Image)(resources.GetObject("m_100RadioButton.Image")));
			this.m_100RadioButton.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_100RadioButton.ImageAlign")));
			this.m_100RadioButton.ImageIndex = ((int)(resources.GetObject("m_100RadioButton.ImageIndex")));
			this.m_100RadioButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_100RadioButton.ImeMode")));
			this.m_100RadioButton.Location = ((System.Drawing.Point)(resources.GetObject("m_100RadioButton.Location")));
			this.m_100RadioButton.Name = "m_100RadioButton";
			this.m_100RadioButton.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_100RadioButton.RightToLeft")));
			this.m_100RadioButton.Size = ((System.Drawing.Size)(resources.GetObject("m_100RadioButton.Size")));
			this.m_100RadioButton.TabIndex = ((int)(resources.GetObject("m_100RadioButton.TabIndex")));
			this.m_100RadioButton.TabStop = true;
			this.m_100RadioButton.Text = resources.GetString("m_100RadioButton.Text");
			this.m_100RadioButton.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_100RadioButton.TextAlign")));
			this.m_100RadioButton.Visible = ((bool)(resources.GetObject("m_100RadioButton.Visible")));
			// 
			// m_whatToDoWhenLogFullGroupBox
			// 
			this.m_whatToDoWhenLogFullGroupBox.AccessibleDescription = ((string)(resources.GetObject("m_whatToDoWhenLogFullGroupBox.AccessibleDescription")));
			this.m_whatToDoWhenLogFullGroupBox.AccessibleName = ((string)(resources.GetObject("m_whatToDoWhenLogFullGroupBox.AccessibleName")));
			this.m_whatToDoWhenLogFullGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_whatToDoWhenLogFullGroupBox.Anchor")));
			this.m_whatToDoWhenLogFullGroupBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_whatToDoWhenLogFullGroupBox.BackgroundImage")));
			this.m_whatToDoWhenLogFullGroupBox.Controls.AddRange(new System.Windows.Forms.Control[] {
																										this.m_stopLoggingRadioButton,
																										this.m_throwAwayOldRadioButton});
			this.m_whatToDoWhenLogFullGroupBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_whatToDoWhenLogFullGroupBox.Dock")));
			this.m_whatToDoWhenLogFullGroupBox.Enabled = ((bool)(resources.GetObject("m_whatToDoWhenLogFullGroupBox.Enabled")));
			this.m_whatToDoWhenLogFullGroupBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.m_whatToDoWhenLogFullGroupBox.Font = ((System.Drawing.Font)(resources.GetObject("m_whatToDoWhenLogFullGroupBox.Font")));
			this.m_whatToDoWhenLogFullGroupBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_whatToDoWhenLogFullGroupBox.ImeMode")));
			this.m_whatToDoWhenLogFullGroupBox.Location = ((System.Drawing.Point)(resources.GetObject("m_whatToDoWhenLogFullGroupBox.Location")));
			this.m_whatToDoWhenLogFullGroupBox.Name = "m_whatToDoWhenLogFullGroupBox";
			this.m_whatToDoWhenLogFullGroupBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_whatToDoWhenLogFullGroupBox.RightToLeft")));
			this.m_whatToDoWhenLogFullGroupBox.Size = ((System.Drawing.Size)(resources.GetObject("m_whatToDoWhenLogFullGroupBox.Size")));
			this.m_whatToDoWhenLogFullGroupBox.TabIndex = ((int)(resources.GetObject("m_whatToDoWhenLogFullGroupBox.TabIndex")));
			this.m_whatToDoWhenLogFullGroupBox.TabStop = false;
			this.m_whatToDoWhenLogFullGroupBox.Text = resources.GetString("m_whatToDoWhenLogFullGroupBox.Text");
			this.m_whatToDoWhenLogFullGroupBox.Visible = ((bool)(resources.GetObject("m_whatToDoWhenLogFullGroupBox.Visible")));
			// 
			// m_stopLoggingRadioButton
			// 
			this.m_stopLoggingRadioButton.AccessibleDescription = ((string)(resources.GetObject("m_stopLoggingRadioButton.AccessibleDescription")));
			this.m_stopLoggingRadioButton.AccessibleName = ((string)(resources.GetObject("m_stopLoggingRadioButton.AccessibleName")));
			this.m_stopLoggingRadioButton.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_stopLoggingRadioButton.Anchor")));
			this.m_stopLoggingRadioButton.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("m_stopLoggingRadioButton.Appearance")));
			this.m_stopLoggingRadioButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_stopLoggingRadioButton.BackgroundImage")));
			this.m_stopLoggingRadioButton.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_stopLoggingRadioButton.CheckAlign")));
			this.m_stopLoggingRadioButton.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_stopLoggingRadioButton.Dock")));
			this.m_stopLoggingRadioButton.Enabled = ((bool)(resources.GetObject("m_stopLoggingRadioButton.Enabled")));
			this.m_stopLoggingRadioButton.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_stopLoggingRadioButton.FlatStyle")));
			this.m_stopLoggingRadioButton.Font = ((System.Drawing.Font)(resources.GetObject("m_stopLoggingRadioButton.Font")));
			this.m_stopLoggingRadioButton.Image = ((System.Drawing.Image)(resources.GetObject("m_stopLoggingRadioButton.Image")));
			this.m_stopLoggingRadioButton.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_stopLoggingRadioButton.ImageAlign")));
			this.m_stopLoggingRadioButton.ImageIndex = ((int)(resources.GetObject("m_stopLoggingRadioButton.ImageIndex")));
			this.m_stopLoggingRadioButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_stopLoggingRadioButton.ImeMode")));
			this.m_stopLoggingRadioButton.Location = ((System.Drawing.Point)(resources.GetObject("m_stopLoggingRadioButton.Location")));
			this.m_stopLoggingRadioButton.Name = "m_stopLoggingRadioButton";
			this.m_stopLoggingRadioButton.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_stopLoggingRadioButton.RightToLeft")));
			this.m_stopLoggingRadioButton.Size = ((System.Drawing.Size)(resources.GetObject("m_stopLoggingRadioButton.Size")));
			this.m_stopLoggingRadioButton.TabIndex = ((int)(resources.GetObject("m_stopLoggingRadioButton.TabIndex")));
			this.m_stopLoggingRadioButton.Text = resources.GetString("m_stopLoggingRadioButton.Text");
			this.m_stopLoggingRadioButton.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_stopLoggingRadioButton.TextAlign")));
			this.m_stopLoggingRadioButton.Visible = ((bool)(resources.GetObject("m_stopLoggingRadioButton.Visible")));
			// 
			// m_throwAwayOldRadioButton
			// 
			this.m_throwAwayOldRadioButton.AccessibleDescription = ((string)(resources.GetObject("m_throwAwayOldRadioButton.AccessibleDescription")));
			this.m_throwAwayOldRadioButton.AccessibleName = ((string)(resources.GetObject("m_throwAwayOldRadioButton.AccessibleName")));
			this.m_throwAwayOldRadioButton.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_throwAwayOldRadioButton.Anchor")));
			this.m_throwAwayOldRadioButton.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("m_throwAwayOldRadioButton.Appearance")));
			this.m_throwAwayOldRadioButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_throwAwayOldRadioButton.BackgroundImage")));
			this.m_throwAwayOldRadioButton.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_throwAwayOldRadioButton.CheckAlign")));
			this.m_throwAwayOldRadioButton.Checked = true;
			this.m_throwAwayOldRadioButton.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_throwAwayOldRadioButton.Dock")));
			this.m_throwAwayOldRadioButton.Enabled = ((bool)(resources.GetObject("m_throwAwayOldRadioButton.Enabled")));
			this.m_throwAwayOldRadioButton.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_throwAwayOldRadioButton.FlatStyle")));
			this.m_throwAwayOldRadioButton.Font = ((System.Drawing.Font)(resources.GetObject("m_throwAwayOldRadioButton.Font")));
			this.m_throwAwayOldRadioButton.Image = ((System.Drawing.Image)(resources.GetObject("m_throwAwayOldRadioButton.Image")));
			this.m_throwAwayOldRadioButton.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_throwAwayOldRadioButton.ImageAlign")));
			this.m_throwAwayOldRadioButton.ImageIndex = ((int)(resources.GetObject("m_throwAwayOldRadioButton.ImageIndex")));
			this.m_throwAwayOldRadioButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_throwAwayOldRadioButton.ImeMode")));
			this.m_throwAwayOldRadioButton.Location = ((System.Drawing.Point)(resources.GetObject("m_throwAwayOldRadioButton.Location")));
			this.m_throwAwayOldRadioButton.Name = "m_throwAwayOldRadioButton";
			this.m_throwAwayOldRadioButton.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_throwAwayOldRadioButton.RightToLeft")));
			this.m_throwAwayOldRadioButton.Size = ((System.Drawing.Size)(resources.GetObject("m_throwAwayOldRadioButton.Size")));
			this.m_throwAwayOldRadioButton.TabIndex = ((int)(resources.GetObject("m_throwAwayOldRadioButton.TabIndex")));
			this.m_throwAwayOldRadioButton.TabStop = true;
			this.m_throwAwayOldRadioButton.Text = resources.GetString("m_throwAwayOldRadioButton.Text");
			this.m_throwAwayOldRadioButton.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_throwAwayOldRadioButton.TextAlign")));
			this.m_throwAwayOldRadioButton.Visible = ((bool)(resources.GetObject("m_throwAwayOldRadioButton.Visible")));
			// 
			// m_64bytesRadioButton
			// 
			this.m_64bytesRadioButton.AccessibleDescription = ((string)(resources.GetObject("m_64bytesRadioButton.AccessibleDescription")));
			this.m_64bytesRadioButton.AccessibleName = ((string)(resources.GetObject("m_64bytesRadioButton.AccessibleName")));
			this.m_64bytesRadioButton.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_64bytesRadioButton.Anchor")));
			this.m_64bytesRadioButton.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("m_64bytesRadioButton.Appearance")));
			this.m_64bytesRadioButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_64bytesRadioButton.BackgroundImage")));
			this.m_64bytesRadioButton.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_64bytesRadioButton.CheckAlign")));
			this.m_64bytesRadioButton.Checked = true;
			this.m_64bytesRadioButton.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_64bytesRadioButton.Dock")));
			this.m_64bytesRadioButton.Enabled = ((bool)(resources.GetObject("m_64bytesRadioButton.Enabled")));
			this.m_64bytesRadioButton.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_64bytesRadioButton.FlatStyle")));
			this.m_64bytesRadioButton.Font = ((System.Drawing.Font)(resources.GetObject("m_64bytesRadioButton.Font")));
			this.m_64bytesRadioButton.Image = ((System.Drawing.Image)(resources.GetObject("m_64bytesRadioButton.Image")));
			this.m_64bytesRadioButton.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_64bytesRadioButton.ImageAlign")));
			this.m_64bytesRadioButton.ImageIndex = ((int)(resources.GetObject("m_64bytesRadioButton.ImageIndex")));
			this.m_64bytesRadioButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_64bytesRadioButton.ImeMode")));
			this.m_64bytesRadioButton.Location = ((System.Drawing.Point)(resources.GetObject("m_64bytesRadioButton.Location")));
			this.m_64bytesRadioButton.Name = "m_64bytesRadioButton";
			this.m_64bytesRadioButton.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_64bytesRadioButton.RightToLeft")));
			this.m_64bytesRadioButton.Size = ((System.Drawing.Size)(resources.GetObject("m_64bytesRadioButton.Size")));
			this.m_64bytesRadioButton.TabIndex = ((int)(resources.GetObject("m_64bytesRadioButton.TabIndex")));
			this.m_64bytesRadioButton.TabStop = true;
			this.m_64bytesRadioButton.Text = resources.GetString("m_64bytesRadioButton.Text");
			this.m_64bytesRadioButton.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_64bytesRadioButton.TextAlign")));
			this.m_64bytesRadioButton.Visible = ((bool)(resources.GetObject("m_64bytesRadioButton.Visible")));
			this.m_64bytesRadioButton.CheckedChanged += new System.EventHandler(this.m_64bytesRadioButton_CheckedChanged);
			// 
			// m_IoLayersToTraceCheckedListBox
			// 
			this.m_IoLayersToTraceCheckedListBox.AccessibleDescription = ((string)(resources.GetObject("m_IoLayersToTraceCheckedListBox.AccessibleDescription")));
			this.m_IoLayersToTraceCheckedListBox.AccessibleName = ((string)(resources.GetObject("m_IoLayersToTraceCheckedListBox.AccessibleName")));
			this.m_IoLayersToTraceCheckedListBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_IoLayersToTraceCheckedListBox.Anchor")));
			this.m_IoLayersToTraceCheckedListBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_IoLayersToTraceCheckedListBox.BackgroundImage")));
			this.m_IoLayersToTraceCheckedListBox.CheckOnClick = true;
			this.m_IoLayersToTraceCheckedListBox.ColumnWidth = ((int)(resources.GetObject("m_IoLayersToTraceCheckedListBox.ColumnWidth")));
			this.m_IoLayersToTraceCheckedListBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_IoLayersToTraceCheckedListBox.Dock")));
			this.m_IoLayersToTraceCheckedListBox.Enabled = ((bool)(resources.GetObject("m_IoLayersToTraceCheckedListBox.Enabled")));
			this.m_IoLayersToTraceCheckedListBox.Font = ((System.Drawing.Font)(resources.GetObject("m_IoLayersToTraceCheckedListBox.Font")));
			this.m_IoLayersToTraceCheckedListBox.HorizontalExtent = ((int)(resources.GetObject("m_IoLayersToTraceCheckedListBox.HorizontalExtent")));
			this.m_IoLayersToTraceCheckedListBox.HorizontalScrollbar = ((bool)(resources.GetObject("m_IoLayersToTraceCheckedListBox.HorizontalScrollbar")));
			this.m_IoLayersToTraceCheckedListBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_IoLayersToTraceCheckedListBox.ImeMode")));
			this.m_IoLayersToTraceCheckedListBox.IntegralHeight = ((bool)(resources.GetObject("m_IoLayersToTraceCheckedListBox.IntegralHeight")));
			this.m_IoLayersToTraceCheckedListBox.Items.AddRange(new object[] {
																				 resources.GetString("m_IoLayersToTraceCheckedListBox.Items.Items"),
																				 resources.GetString("m_IoLayersToTraceCheckedListBox.Items.Items1"),
																				 resources.GetString("m_IoLayersToTraceCheckedListBox.Items.Items2"),
																				 resources.GetString("m_IoLayersToTraceCheckedListBox.Items.Items3"),
																				 resources.GetString("m_IoLayersToTraceCheckedListBox.Items.Items4")});
			this.m_IoLayersToTraceCheckedListBox.Location = ((System.Drawing.Point)(resources.GetObject("m_IoLayersToTraceCheckedListBox.Location")));
			this.m_IoLayersToTraceCheckedListBox.Name = "m_IoLayersToTraceCheckedListBox";
			this.m_IoLayersToTraceCheckedListBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_IoLayersToTraceCheckedListBox.RightToLeft")));
			this.m_IoLayersToTraceCheckedListBox.ScrollAlwaysVisible = ((bool)(resources.GetObject("m_IoLayersToTraceCheckedListBox.ScrollAlwaysVisible")));
			this.m_IoLayersToTraceCheckedListBox.Size = ((System.Drawing.Size)(resources.GetObject("m_IoLayersToTraceCheckedListBox.Size")));
			this.m_IoLayersToTraceCheckedListBox.TabIndex = ((int)(resources.GetObject("m_IoLayersToTraceCheckedListBox.TabIndex")));
			this.m_IoLayersToTraceCheckedListBox.Visible = ((bool)(resources.GetObject("m_IoLayersToTraceCheckedListBox.Visible")));
			this.m_IoLayersToTraceCheckedListBox.SelectedIndexChanged += new System.EventHandler(this.IoLayersToTraceCheckedListBoxSelectedIndexChanged);
			// 
			// m_64kbytesRadioButton
			// 
			this.m_64kbytesRadioButton.AccessibleDescription = ((string)(resources.GetObject("m_64kbytesRadioButton.AccessibleDescription")));
			this.m_64kbytesRadioButton.AccessibleName = ((string)(resources.GetObject("m_64kbytesRadioButton.AccessibleName")));
			this.m_64kbytesRadioButton.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_64kbytesRadioButton.Anchor")));
			this.m_64kbytesRadioButton.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("m_64kbytesRadioButton.Appearance")));
			this.m_64kbytesRadioButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_64kbytesRadioButton.BackgroundImage")));
			this.m_64kbytesRadioButton.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_64kbytesRadioButton.CheckAlign")));
			this.m_64kbytesRadioButton.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_64kbytesRadioButton.Dock")));
			this.m_64kbytesRadioButton.Enabled = ((bool)(resources.GetObject("m_64kbytesRadioButton.Enabled")));
			this.m_64kbytesRadioButton.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_64kbytesRadioButton.FlatStyle")));
			this.m_64kbytesRadioButton.Font = ((System.Drawing.Font)(resources.GetObject("m_64kbytesRadioButton.Font")));
			this.m_64kbytesRadioButton.Image = ((System.Drawing.Image)(resources.GetObject("m_64kbytesRadioButton.Image")));
			this.m_64kbytesRadioButton.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_64kbytesRadioButton.ImageAlign")));
			this.m_64kbytesRadioButton.ImageIndex = ((int)(resources.GetObject("m_64kbytesRadioButton.ImageIndex")));
			this.m_64kbytesRadioButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_64kbytesRadioButton.ImeMode")));
			this.m_64kbytesRadioButton.Location = ((System.Drawing.Point)(resources.GetObject("m_64kbytesRadioButton.Location")));
			this.m_64kbytesRadioButton.Name = "m_64kbytesRadioButton";
			this.m_64kbytesRadioButton.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_64kbytesRadioButton.RightToLeft")));
			this.m_64kbytesRadioButton.Size = ((System.Drawing.Size)(resources.GetObject("m_64kbytesRadioButton.Size")));
			this.m_64kbytesRadioButton.TabIndex = ((int)(resources.GetObject("m_64kbytesRadioButton.TabIndex")));
			this.m_64kbytesRadioButton.Text = resources.GetString("m_64kbytesRadioButton.Text");
			this.m_64kbytesRadioButton.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_64kbytesRadioButton.TextAlign")));
			this.m_64kbytesRadioButton.Visible = ((bool)(resources.GetObject("m_64kbytesRadioButton.Visible")));
			// 
			// m_256bytesRadioButton
			// 
			this.m_256bytesRadioButton.AccessibleDescription = ((string)(resources.GetObject("m_256bytesRadioButton.AccessibleDescription")));
			this.m_256bytesRadioButton.AccessibleName = ((string)(resources.GetObject("m_256bytesRadioButton.AccessibleName")));
			this.m_256bytesRadioButton.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_256bytesRadioButton.Anchor")));
			this.m_256bytesRadioButton.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("m_256bytesRadioButton.Appearance")));
			this.m_256bytesRadioButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_256bytesRadioButton.BackgroundImage")));
			this.m_256bytesRadioButton.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_256bytesRadioButton.CheckAlign")));
			this.m_256bytesRadioButton.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_256bytesRadioButton.Dock")));
			this.m_256bytesRadioButton.Enabled = ((bool)(resources.GetObject("m_256bytesRadioButton.Enabled")));
			this.m_256bytesRadioButton.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_256bytesRadioButton.FlatStyle")));
			this.m_256bytesRadioButton.Font = ((System.Drawing.Font)(resources.GetObject("m_256bytesRadioButton.Font")));
			this.m_256bytesRadioButton.Image = ((System.Drawing.Image)(resources.GetObject("m_256bytesRadioButton.Image")));
			this.m_256bytesRadioButton.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_256bytesRadioButton.ImageAlign")));
			this.m_256bytesRadioButton.ImageIndex = ((int)(resources.GetObject("m_256bytesRadioButton.ImageIndex")));
			this.m_256bytesRadioButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_256bytesRadioButton.ImeMode")));
			this.m_256bytesRadioButton.Location = ((System.Drawing.Point)(resources.GetObject("m_256bytesRadioButton.Location")));
			this.m_256bytesRadioButton.Name = "m_256bytesRadioButton";
			this.m_256bytesRadioButton.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_256bytesRadioButton.RightToLeft")));
			this.m_256bytesRadioButton.Size = ((System.Drawing.Size)(resources.GetObject("m_256bytesRadioButton.Size")));
			this.m_256bytesRadioButton.TabIndex = ((int)(resources.GetObject("m_256bytesRadioButton.TabIndex")));
			this.m_256bytesRadioButton.Text = resources.GetString("m_256bytesRadioButton.Text");
			this.m_256bytesRadioButton.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_256bytesRadioButton.TextAlign")));
			this.m_256bytesRadioButton.Visible = ((bool)(resources.GetObject("m_256bytesRadioButton.Visible")));
			// 
			// m_okButton
			// 
			this.m_okButton.AccessibleDescription = ((string)(resources.GetObject("m_okButton.AccessibleDescription")));
			this.m_okButton.AccessibleName = ((string)(resources.GetObject("m_okButton.AccessibleName")));
			this.m_okButton.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_okButton.Anchor")));
			this.m_okButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_okButton.BackgroundImage")));
			this.m_okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.m_okButton.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_okButton.Dock")));
			this.m_okButton.Enabled = ((bool)(resources.GetObject("m_okButton.Enabled")));
			this.m_okButton.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_okButton.FlatStyle")));
			this.m_okButton.Font = ((System.Drawing.Font)(resources.GetObject("m_okButton.Font")));
			this.m_okButton.Image = ((System.Drawing.Image)(resources.GetObject("m_okButton.Image")));
			this.m_okButton.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_okButton.ImageAlign")));
			this.m_okButton.ImageIndex = ((int)(resources.GetObject("m_okButton.ImageIndex")));
			this.m_okButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_okButton.ImeMode")));
			this.m_okButton.Location = ((System.Drawing.Point)(resources.GetObject("m_okButton.Location")));
			this.m_okButton.Name = "m_okButton";
			this.m_okButton.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_okButton.RightToLeft")));
			this.m_okButton.Size = ((System.Drawing.Size)(resources.GetObject("m_okButton.Size")));
			this.m_okButton.TabIndex = ((int)(resources.GetObject("m_okButton.TabIndex")));
			this.m_okButton.Text = resources.GetString("m_okButton.Text");
			this.m_okButton.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_okButton.TextAlign")));
			this.m_okButton.Visible = ((bool)(resources.GetObject("m_okButton.Visible")));
			this.m_okButton.Click += new System.EventHandler(this.OkButtonClick);
			// 
			// m_cancelButton
			// 
			this.m_cancelButton.AccessibleDescription = ((string)(resources.GetObject("m_cancelButton.AccessibleDescription")));
			this.m_cancelButton.AccessibleName = ((string)(resources.GetObject("m_cancelButton.AccessibleName")));
			this.m_cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_cancelButton.Anchor")));
			this.m_cancelButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_cancelButton.BackgroundImage")));
			this.m_cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_cancelButton.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_cancelButton.Dock")));
			this.m_cancelButton.Enabled = ((bool)(resources.GetObject("m_cancelButton.Enabled")));
			this.m_cancelButton.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_cancelButton.FlatStyle")));
			this.m_cancelButton.Font = ((System.Drawing.Font)(resources.GetObject("m_cancelButton.Font")));
			this.m_cancelButton.Image = ((System.Drawing.Image)(resources.GetObject("m_cancelButton.Image")));
			this.m_cancelButton.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_cancelButton.ImageAlign")));
			this.m_cancelButton.ImageIndex = ((int)(resources.GetObject("m_cancelButton.ImageIndex")));
			this.m_cancelButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_cancelButton.ImeMode")));
			this.m_cancelButton.Location = ((System.Drawing.Point)(resources.GetObject("m_cancelButton.Location")));
			this.m_cancelButton.Name = "m_cancelButton";
			this.m_cancelButton.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_cancelButton.RightToLeft")));
			this.m_cancelButton.Size = ((System.Drawing.Size)(resources.GetObject("m_cancelButton.Size")));
			this.m_cancelButton.TabIndex = ((int)(resources.GetObject("m_cancelButton.TabIndex")));
			this.m_cancelButton.Text = resources.GetString("m_cancelButton.Text");
			this.m_cancelButton.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_cancelButton.TextAlign")));
			this.m_cancelButton.Visible = ((bool)(resources.GetObject("m_cancelButton.Visible")));
			this.m_cancelButton.Click += new System.EventHandler(this.CancelButtonClick);
			// 
			// tabControl1
			// 
			this.tabControl1.AccessibleDescription = ((string)(resources.GetObject("tabControl1.AccessibleDescription")));
			this.tabControl1.AccessibleName = ((string)(resources.GetObject("tabControl1.AccessibleName")));
			this.tabControl1.Alignment = ((System.Windows.Forms.TabAlignment)(resources.GetObject("tabControl1.Alignment")));
			this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabControl1.Anchor")));
			this.tabControl1.Appearance = ((System.Windows.Forms.TabAppearance)(resources.GetObject("tabControl1.Appearance")));
			this.tabControl1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabControl1.BackgroundImage")));
			this.tabControl1.Controls.AddRange(new System.Windows.Forms.Control[] {
																					  this.m_dataCollectionOption,
																					  this.m_dataViewOption,
																					  this.m_dataLogOption});
			this.tabControl1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabControl1.Dock")));
			this.tabControl1.Enabled = ((bool)(resources.GetObject("tabControl1.Enabled")));
			this.tabControl1.Font = ((System.Drawing.Font)(resources.GetObject("tabControl1.Font")));
			this.tabControl1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabControl1.ImeMode")));
			this.tabControl1.ItemSize = ((System.Drawing.Size)(resources.GetObject("tabControl1.ItemSize")));
			this.tabControl1.Location = ((System.Drawing.Point)(resources.GetObject("tabControl1.Location")));
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.Padding = ((System.Drawing.Point)(resources.GetObject("tabControl1.Padding")));
			this.tabControl1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabControl1.RightToLeft")));
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.ShowToolTips = ((bool)(resources.GetObject("tabControl1.ShowToolTips")));
			this.tabControl1.Size = ((System.Drawing.Size)(resources.GetObject("tabControl1.Size")));
			this.tabControl1.TabIndex = ((int)(resources.GetObject("tabControl1.TabIndex")));
			this.tabControl1.Text = resources.GetString("tabControl1.Text");
			this.tabControl1.Visible = ((bool)(resources.GetObject("tabControl1.Visible")));
			// 
			// m_dataCollectionOption
			// 
			this.m_dataCollectionOption.AccessibleDescription = ((string)(resources.GetObject("m_dataCollectionOption.AccessibleDescription")));
			this.m_dataCollectionOption.AccessibleName = ((string)(resources.GetObject("m_dataCollectionOption.AccessibleName")));
			this.m_dataCollectionOption.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_dataCollectionOption.Anchor")));
			this.m_dataCollectionOption.AutoScroll = ((bool)(resources.GetObject("m_dataCollectionOption.AutoScroll")));
			this.m_dataCollectionOption.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("m_dataCollectionOption.AutoScrollMargin")));
			this.m_dataCollectionOption.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("m_dataCollectionOption.AutoScrollMinSize")));
			this.m_dataCollectionOption.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_dataCollectionOption.BackgroundImage")));
			this.m_dataCollectionOption.Controls.AddRange(new System.Windows.Forms.Control[] {
																								  this.m_paramBufSizeGroupBox,
																								  this.m_layersGroupBox});
			this.m_dataCollectionOption.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_dataCollectionOption.Dock")));
			this.m_dataCollectionOption.Enabled = ((bool)(resources.GetObject("m_dataCollectionOption.Enabled")));
			this.m_dataCollectionOption.Font = ((System.Drawing.Font)(resources.GetObject("m_dataCollectionOption.Font")));
			this.m_dataCollectionOption.ImageIndex = ((int)(resources.GetObject("m_dataCollectionOption.ImageIndex")));
			this.m_dataCollectionOption.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_dataCollectionOption.ImeMode")));
			this.m_dataCollectionOption.Location = ((System.Drawing.Point)(resources.GetObject("m_dataCollectionOption.Location")));
			this.m_dataCollectionOption.Name = "m_dataCollectionOption";
			this.m_dataCollectionOption.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_dataCollectionOption.RightToLeft")));
			this.m_dataCollectionOption.Size = ((System.Drawing.Size)(resources.GetObject("m_dataCollectionOption.Size")));
			this.m_dataCollectionOption.TabIndex = ((int)(resources.GetObject("m_dataCollectionOption.TabIndex")));
			this.m_dataCollectionOption.Text = resources.GetString("m_dataCollectionOption.Text");
			this.m_dataCollectionOption.ToolTipText = resources.GetString("m_dataCollectionOption.ToolTipText");
			this.m_dataCollectionOption.Visible = ((bool)(resources.GetObject("m_dataCollectionOption.Visible")));
			// 
			// m_paramBufSizeGroupBox
			// 
			this.m_paramBufSizeGroupBox.AccessibleDescription = ((string)(resources.GetObject("m_paramBufSizeGroupBox.AccessibleDescription")));
			this.m_paramBufSizeGroupBox.AccessibleName = ((string)(resources.GetObject("m_paramBufSizeGroupBox.AccessibleName")));
			this.m_paramBufSizeGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_paramBufSizeGroupBox.Anchor")));
			this.m_paramBufSizeGroupBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_paramBufSizeGroupBox.BackgroundImage")));
			this.m_paramBufSizeGroupBox.Controls.AddRange(new System.Windows.Forms.Control[] {
																								 this.m_64kbytesRadioButton,
																								 this.m_1kbytesRadioButton,
																								 this.m_64bytesRadioButton,
																								 this.m_256bytesRadioButton});
			this.m_paramBufSizeGroupBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_paramBufSizeGroupBox.Dock")));
			this.m_paramBufSizeGroupBox.Enabled = ((bool)(resources.GetObject("m_paramBufSizeGroupBox.Enabled")));
			this.m_paramBufSizeGroupBox.Font = ((System.Drawing.Font)(resources.GetObject("m_paramBufSizeGroupBox.Font")));
			this.m_paramBufSizeGroupBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_paramBufSizeGroupBox.ImeMode")));
			this.m_paramBufSizeGroupBox.Location = ((System.Drawing.Point)(resources.GetObject("m_paramBufSizeGroupBox.Location")));
			this.m_paramBufSizeGroupBox.Name = "m_paramBufSizeGroupBox";
			this.m_paramBufSizeGroupBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_paramBufSizeGroupBox.RightToLeft")));
			this.m_paramBufSizeGroupBox.Size = ((System.Drawing.Size)(resources.GetObject("m_paramBufSizeGroupBox.Size")));
			this.m_paramBufSizeGroupBox.TabIndex = ((int)(resources.GetObject("m_paramBufSizeGroupBox.TabIndex")));
			this.m_paramBufSizeGroupBox.TabStop = false;
			this.m_paramBufSizeGroupBox.Text = resources.GetString("m_paramBufSizeGroupBox.Text");
			this.m_paramBufSizeGroupBox.Visible = ((bool)(resources.GetObject("m_paramBufSizeGroupBox.Visible")));
			// 
			// m_layersGroupBox
			// 
			this.m_layersGroupBox.AccessibleDescription = ((string)(resources.GetObject("m_layersGroupBox.AccessibleDescription")));
			this.m_layersGroupBox.AccessibleName = ((string)(resources.GetObject("m_layersGroupBox.AccessibleName")));
			this.m_layersGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_layersGroupBox.Anchor")));
			this.m_layersGroupBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_layersGroupBox.BackgroundImage")));
			this.m_layersGroupBox.Controls.AddRange(new System.Windows.Forms.Control[] {
																						   this.m_IoLayersToTraceCheckedListBox});
			this.m_layersGroupBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_layersGroupBox.Dock")));
			this.m_layersGroupBox.Enabled = ((bool)(resources.GetObject("m_layersGroupBox.Enabled")));
			this.m_layersGroupBox.Font = ((System.Drawing.Font)(resources.GetObject("m_layersGroupBox.Font")));
			this.m_layersGroupBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_layersGroupBox.ImeMode")));
			this.m_layersGroupBox.Location = ((System.Drawing.Point)(resources.GetObject("m_layersGroupBox.Location")));
			this.m_layersGroupBox.Name = "m_layersGroupBox";
			this.m_layersGroupBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_layersGroupBox.RightToLeft")));
			this.m_layersGroupBox.Size = ((System.Drawing.Size)(resources.GetObject("m_layersGroupBox.Size")));
			this.m_layersGroupBox.TabIndex = ((int)(resources.GetObject("m_layersGroupBox.TabIndex")));
			this.m_layersGroupBox.TabStop = false;
			this.m_layersGroupBox.Text = resources.GetString("m_layersGroupBox.Text");
			this.m_layersGroupBox.Visible = ((bool)(resources.GetObject("m_layersGroupBox.Visible")));
			// 
			// m_dataViewOption
			// 
			this.m_dataViewOption.AccessibleDescription = ((string)(resources.GetObject("m_dataViewOption.AccessibleDescription")));
			this.m_dataViewOption.AccessibleName = ((string)(resources.GetObject("m_dataViewOption.AccessibleName")));
			this.m_dataViewOption.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_dataViewOption.Anchor")));
			this.m_dataViewOption.AutoScroll = ((bool)(resources.GetObject("m_dataViewOption.AutoScroll")));
			this.m_dataViewOption.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("m_dataViewOption.AutoScrollMargin")));
			this.m_dataViewOption.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("m_dataViewOption.AutoScrollMinSize")));
			this.m_dataViewOption.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_dataViewOption.BackgroundImage")));
			this.m_dataViewOption.Controls.AddRange(new System.Windows.Forms.Control[] {
																							this.m_confirmClearActionCheckBox,
																							this.m_MaxHistoryGroupBox,
																							this.m_whatToDoWhenLogFullGroupBox});
			this.m_dataViewOption.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_dataViewOption.Dock")));
			this.m_dataViewOption.Enabled = ((bool)(resources.GetObject("m_dataViewOption.Enabled")));
			this.m_dataViewOption.Font = ((System.Drawing.Font)(resources.GetObject("m_dataViewOption.Font")));
			this.m_dataViewOption.ImageIndex = ((int)(resources.GetObject("m_dataViewOption.ImageIndex")));
			this.m_dataViewOption.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_dataViewOption.ImeMode")));
			this.m_dataViewOption.Location = ((System.Drawing.Point)(resources.GetObject("m_dataViewOption.Location")));
			this.m_dataViewOption.Name = "m_dataViewOption";
			this.m_dataViewOption.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_dataViewOption.RightToLeft")));
			this.m_dataViewOption.Size = ((System.Drawing.Size)(resources.GetObject("m_dataViewOption.Size")));
			this.m_dataViewOption.TabIndex = ((int)(resources.GetObject("m_dataViewOption.TabIndex")));
			this.m_dataViewOption.Text = resources.GetString("m_dataViewOption.Text");
			this.m_dataViewOption.ToolTipText = resources.GetString("m_dataViewOption.ToolTipText");
			this.m_dataViewOption.Visible = ((bool)(resources.GetObject("m_dataViewOption.Visible")));
			// 
			// m_confirmClearActionCheckBox
			// 
			this.m_confirmClearActionCheckBox.AccessibleDescription = ((string)(resources.GetObject("m_confirmClearActionCheckBox.AccessibleDescription")));
			this.m_confirmClearActionCheckBox.AccessibleName = ((string)(resources.GetObject("m_confirmClearActionCheckBox.AccessibleName")));
			this.m_confirmClearActionCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_confirmClearActionCheckBox.Anchor")));
			this.m_confirmClearActionCheckBox.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("m_confirmClearActionCheckBox.Appearance")));
			this.m_confirmClearActionCheckBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_confirmClearActionCheckBox.BackgroundImage")));
			this.m_confirmClearActionCheckBox.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_confirmClearActionCheckBox.CheckAlign")));
			this.m_confirmClearActionCheckBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_confirmClearActionCheckBox.Dock")));
			this.m_confirmClearActionCheckBox.Enabled = ((bool)(resources.GetObject("m_confirmClearActionCheckBox.Enabled")));
			this.m_confirmClearActionCheckBox.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_confirmClearActionCheckBox.FlatStyle")));
			this.m_confirmClearActionCheckBox.Font = ((System.Drawing.Font)(resources.GetObject("m_confirmClearActionCheckBox.Font")));
			this.m_confirmClearActionCheckBox.Image = ((System.Drawing.Image)(resources.GetObject("m_confirmClearActionCheckBox.Image")));
			this.m_confirmClearActionCheckBox.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_confirmClearActionCheckBox.ImageAlign")));
			this.m_confirmClearActionCheckBox.ImageIndex = ((int)(resources.GetObject("m_confirmClearActionCheckBox.ImageIndex")));
			this.m_confirmClearActionCheckBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_confirmClearActionCheckBox.ImeMode")));
			this.m_confirmClearActionCheckBox.Location = ((System.Drawing.Point)(resources.GetObject("m_confirmClearActionCheckBox.Location")));
			this.m_confirmClearActionCheckBox.Name = "m_confirmClearActionCheckBox";
			this.m_confirmClearActionCheckBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_confirmClearActionCheckBox.RightToLeft")));
			this.m_confirmClearActionCheckBox.Size = ((System.Drawing.Size)(resources.GetObject("m_confirmClearActionCheckBox.Size")));
			this.m_confirmClearActionCheckBox.TabIndex = ((int)(resources.GetObject("m_confirmClearActionCheckBox.TabIndex")));
			this.m_confirmClearActionCheckBox.Text = resources.GetString("m_confirmClearActionCheckBox.Text");
			this.m_confirmClearActionCheckBox.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_confirmClearActionCheckBox.TextAlign")));
			this.m_confirmClearActionCheckBox.Visible = ((bool)(resources.GetObject("m_confirmClearActionCheckBox.Visible")));
			// 
			// m_dataLogOption
			// 
			this.m_dataLogOption.AccessibleDescription = ((string)(resources.GetObject("m_dataLogOption.AccessibleDescription")));
			this.m_dataLogOption.AccessibleName = ((string)(resources.GetObject("m_dataLogOption.AccessibleName")));
			this.m_dataLogOption.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_dataLogOption.Anchor")));
			this.m_dataLogOption.AutoScroll = ((bool)(resources.GetObject("m_dataLogOption.AutoScroll")));
			this.m_dataLogOption.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("m_dataLogOption.AutoScrollMargin")));
			this.m_dataLogOption.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("m_dataLogOption.AutoScrollMinSize")));
			this.m_dataLogOption.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_dataLogOption.BackgroundImage")));
			this.m_dataLogOption.Controls.AddRange(new System.Windows.Forms.Control[] {
																						  this.m_loggingToFileGroupBox});
			this.m_dataLogOption.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_dataLogOption.Dock")));
			this.m_dataLogOption.Enabled = ((bool)(resources.GetObject("m_dataLogOption.Enabled")));
			this.m_dataLogOption.Font = ((System.Drawing.Font)(resources.GetObject("m_dataLogOption.Font")));
			this.m_dataLogOption.ImageIndex = ((int)(resources.GetObject("m_dataLogOption.ImageIndex")));
			this.m_dataLogOption.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_dataLogOption.ImeMode")));
			this.m_dataLogOption.Location = ((System.Drawing.Point)(resources.GetObject("m_dataLogOption.Location")));
			this.m_dataLogOption.Name = "m_dataLogOption";
			this.m_dataLogOption.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_dataLogOption.RightToLeft")));
			this.m_dataLogOption.Size = ((System.Drawing.Size)(resources.GetObject("m_dataLogOption.Size")));
			this.m_dataLogOption.TabIndex = ((int)(resources.GetObject("m_dataLogOption.TabIndex")));
			this.m_dataLogOption.Text = resources.GetString("m_dataLogOption.Text");
			this.m_dataLogOption.ToolTipText = resources.GetString("m_dataLogOption.ToolTipText");
			this.m_dataLogOption.Visible = ((bool)(resources.GetObject("m_dataLogOption.Visible")));
			// 
			// m_helpButton
			// 
			this.m_helpButton.AccessibleDescription = ((string)(resources.GetObject("m_helpButton.AccessibleDescription")));
			this.m_helpButton.AccessibleName = ((string)(resources.GetObject("m_helpButton.AccessibleName")));
			this.m_helpButton.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_helpButton.Anchor")));
			this.m_helpButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_helpButton.BackgroundImage")));
			this.m_helpButton.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_helpButton.Dock")));
			this.m_helpButton.Enabled = ((bool)(resources.GetObject("m_helpButton.Enabled")));
			this.m_helpButton.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_helpButton.FlatStyle")));
			this.m_helpButton.Font = ((System.Drawing.Font)(resources.GetObject("m_helpButton.Font")));
			this.m_helpButton.Image = ((System.Drawing.Image)(resources.GetObject("m_helpButton.Image")));
			this.m_helpButton.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_helpButton.ImageAlign")));
			this.m_helpButton.ImageIndex = ((int)(resources.GetObject("m_helpButton.ImageIndex")));
			this.m_helpButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_helpButton.ImeMode")));
			this.m_helpButton.Location = ((System.Drawing.Point)(resources.GetObject("m_helpButton.Location")));
			this.m_helpButton.Name = "m_helpButton";
			this.m_helpButton.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_helpButton.RightToLeft")));
			this.m_helpButton.Size = ((System.Drawing.Size)(resources.GetObject("m_helpButton.Size")));
			this.m_helpButton.TabIndex = ((int)(resources.GetObject("m_helpButton.TabIndex")));
			this.m_helpButton.Text = resources.GetString("m_helpButton.Text");
			this.m_helpButton.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_helpButton.TextAlign")));
			this.m_helpButton.Visible = ((bool)(resources.GetObject("m_helpButton.Visible")));
			this.m_helpButton.Click += new System.EventHandler(this.m_helpButton_Click);
			// 
			// OptionsDialog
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
																		  this.m_helpButton,
																		  this.tabControl1,
																		  this.m_cancelButton,
																		  this.m_okButton});
			this.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("$this.Dock")));
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximizeBox = false;
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimizeBox = false;
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "OptionsDialog";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.ShowInTaskbar = false;
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.Visible = ((bool)(resources.GetObject("$this.Visible")));
			this.Load += new System.EventHandler(this.OptionsDialogLoad);
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OptionsDialogHelpRequested);
			this.m_loggingToFileGroupBox.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.m_maxLogFileSizeNumericUpDown)).EndInit();
			this.m_MaxHistoryGroupBox.ResumeLayout(false);
			this.m_whatToDoWhenLogFullGroupBox.ResumeLayout(false);
			this.tabControl1.ResumeLayout(false);
			this.m_dataCollectionOption.ResumeLayout(false);
			this.m_paramBufSizeGroupBox.ResumeLayout(false);
			this.m_layersGroupBox.ResumeLayout(false);
			this.m_dataViewOption.ResumeLayout(false);
			this.m_dataLogOption.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		
		/// <summary>
		/// Wired to the form's Load event but does nothing.
		/// </summary>
		private void OptionsDialogLoad(object sender, System.EventArgs e)
		{
		}

		//-----------------------------------------------------------------------
		//	Private member functions for the OptionsDialog class
		//-----------------------------------------------------------------------
		private void customInitialize()
		{
			// Defaults shared by both constructors; the four public trace flags start true.
			m_traceDirectIo  = true;
			m_traceVisaCom   = true;
			m_traceVisa      = true;
			m_traceSicl      = true;
			m_optionDlg      =  this;
			// Matches the designer's starting value of 1024 in the numeric control.
			m_maxFileSize    = 1024;
		}


		//-----------------------------------------------------------------------
		//	OptionsDialog:
		//-----------------------------------------------------------------------
		private void OkButtonClick(object sender, System.EventArgs e)
		{
			// Update max log file size
			m_maxFileSize = Int64.Parse(m_maxLogFileSizeNumericUpDown.Text);

			// Update history buffer setting
			m_historyBufferSize	= GetHistoryBufferSize();

			// Update Bufsize
			m_paramBufferSize = GetParamBufferSize();

			// Update logging flag
			m_loggingToFileEnabled= m_enableLoggingToFileCheckBox.Checked;

			// Update confirm clear flag
			m_confirmClearEnabled = m_confirmClearActionCheckBox.Checked;

			// Update max logging file size
			m_maxFileSize = GetMaxFileSize();

			// Update logging file path
			if (m_loggingFilePathTextBox.Text.Length > 0)
			{
				// An empty text box leaves the previously stored path unchanged instead of
				// clearing it.
				m_loggingFilePath = m_loggingFilePathTextBox.Text;
			}

			// Throw-away-old maps to true and stop-logging to false, the reverse of the
			// ContinueAfterEventBufferFull setter.
			m_continueLoggingAfterEventBufferFull = m_throwAwayOldRadioButton.Checked;
		}


		//-----------------------------------------------------------------------
		//	OptionsDialog:
		//-----------------------------------------------------------------------
		private void CancelButtonClick(object sender, System.EventArgs e)
		{
		}


		//-----------------------------------------------------------------------
		//	OptionsDialog:
		//-----------------------------------------------------------------------
		private void HelpButtonClick(object sender, System.EventArgs e)
		{
		}


		//-----------------------------------------------------------------------
		//	OptionsDialog:
		//-----------------------------------------------------------------------
		private void EnableLoggingToFileCheckBoxCheckedChanged(object sender, System.EventArgs e)
		{
			// Keeps the path box, browse button and size control enabled only while file logging
			// is checked.
			SetLoggingToFileState( m_enableLoggingToFileCheckBox.Checked );
		}


		//-----------------------------------------------------------------------
		//	OptionsDialog:
		//-----------------------------------------------------------------------
		private void LogFilePathBrowseButtonClick(object sender, System.EventArgs e)
		{
			SaveFileDialog saveFileDialog = new SaveFileDialog();
			// Starts from the stored path, not from whatever is currently typed in the text box.
			saveFileDialog.FileName = m_loggingFilePath;
			saveFileDialog.Filter	= m_rm.GetString("DlgMsg_OpenFileFilter");
			saveFileDialog.OverwritePrompt = true;
			saveFileDialog.Title = m_rm.GetString("DlgMsg_LogToFile");
			saveFileDialog.RestoreDirectory   = true;
			saveFileDialog.ValidateNames = true;

			// Only the text box changes here; m_loggingFilePath takes the new path when OK is
			// clicked.
			if (saveFileDialog.ShowDialog() == DialogResult.OK)
			{
				m_loggingFilePathTextBox.Text = saveFileDialog.FileName;
			}
		}


		//-----------------------------------------------------------------------
		//	OptionsDialog:
		//-----------------------------------------------------------------------
		/// <param name="enabled">
		///		True if logging is enabled, false otherwise.
		/// </param>
		private void SetLoggingToFileState(bool enabled)
		{
			// The checkbox itself stays usable at all times; only the controls that depend on it
			// follow the enabled flag.
			m_enableLoggingToFileCheckBox.Enabled	= true;
			m_enableLoggingToFileCheckBox.Checked	= enabled;
			m_loggingFilePathTextBox.Enabled		= enabled;
			m_logFilePathBrowseButton.Enabled		= enabled;
			m_maxLogFileSizeNumericUpDown.Enabled	= enabled;
		}


		//-----------------------------------------------------------------------
		//	OptionsDialog:
		//-----------------------------------------------------------------------
		private void SetConfirmClearActionState(bool enabled)
		{
			// Same pattern as SetLoggingToFileState: the checkbox stays enabled and only its
			// checked state is set.
			m_confirmClearActionCheckBox.Enabled = true;
			m_confirmClearActionCheckBox.Checked = enabled;
		}


		//-----------------------------------------------------------------------
		//	OptionsDialog:
		//-----------------------------------------------------------------------
		private int NumLayersEnabled()
		{
			// Reading the property also rewrites m_traceEnabledFlags from the list. For example,
			// flags [false, true, false, true] give a count of 2.
			bool[] flags = TraceEnabledFlags;

			// Count the number of flags that are true
			int count = 0;

			for (int i = 0; i < flags.Length; ++i)
			{
				if (flags[i])
					count++;
			}

			return count;
		}


		//-----------------------------------------------------------------------
		//	OptionsDialog:
		//-----------------------------------------------------------------------
		private void InitializeCheckedList(string[] traceLayerNames, 
			bool[] traceEnabledFlags)
		{
			m_IoLayersToTraceCheckedListBox.Items.Clear();

			// Fixed display labels; the caller's traceLayerNames supplies only the count. Each
			// index i reads layerNames[i] and traceEnabledFlags[i], so the count must not exceed 4
			// or the flag array's length. For example, 3 names add the first three labels.
			string[] layerNames = new String[] {
												   "VISA-COM"	,
												   "Agilent VISA",
												   "SICL",
												   "SICL Detail"
											   };

			for (int i = 0; i < traceLayerNames.Length; i++)
			{
				m_IoLayersToTraceCheckedListBox.Items.Add(layerNames[i], traceEnabledFlags[i]);
			}
		}

		/// <summary>
		/// Returns the internal array itself, so callers share it and later reads overwrite it.
		/// </summary>
		public bool[] TraceEnabledFlags
		{
			get
			{
				// With exactly 4 items, item i maps straight to flag i.
				if (m_IoLayersToTraceCheckedListBox.Items.Count == 4)
				{
					for (int i = 0; i < m_IoLayersToTraceCheckedListBox.Items.Count; i++)
						{ m_traceEnabledFlags[i] = 
							  (m_IoLayersToTraceCheckedListBox.GetItemCheckState(i) == System.Windows.Forms.CheckState.Checked); }
				}
				else
				{
					// With any other count, flag 0 is forced false and item i goes to flag i+1.
					// For example, 3 items checked, unchecked, checked yield [false, true, false,
					// true].
					m_traceEnabledFlags[0] = false;
					for (int i = 0; i < m_IoLayersToTraceCheckedListBox.Items.Count; i++)
						{ m_traceEnabledFlags[i+1] = 
							  (m_IoLayersToTraceCheckedListBox.GetItemCheckState(i) == System.Windows.Forms.CheckState.Checked); }
				}
				return m_traceEnabledFlags;
			}
		}


		//-----------------------------------------------------------------------
		//	OptionsDialog:
		//-----------------------------------------------------------------------
		/// <summary>
		///		Retrieve the current history buffer size in the dialog.
		/// </summary>
		private int GetHistoryBufferSize()
		{
			// Falls back to 100 when none of the four buttons is checked.
			int bufferSize = 100;

			if (m_100RadioButton.Checked)
				bufferSize = 100;
			else if (m_500RadioButton.Checked)
				bufferSize = 500;
			else if (m_1kRadioButton.Checked)
				bufferSize = 1000;
			else if(m_10kRadioButton.Checked)
				bufferSize = 10000;

			return bufferSize;
		}

		//-----------------------------------------------------------------------
		//	OptionsDialog:
		//-----------------------------------------------------------------------
		public int HistoryBufferSize
		{
			get	{return m_historyBufferSize;}
			set
			{
				// Set history buffer size in dialog
				m_historyBufferSize = value;

				// An unlisted value such as 2000 checks the 100 button but leaves the field at
				// 2000 until OK reads back 100.
				switch (m_historyBufferSize)	{
				case 100:	{m_100RadioButton.Checked	= true; break;}
				case 500:	{m_500RadioButton.Checked	= true; break;}
				case 1000:	{m_1kRadioButton.Checked	= true; break;}
				case 10000:	{m_10kRadioButton.Checked	= true; break;}
				default:	{m_100RadioButton.Checked	= true; break;}
				}
			}
		}


		//-----------------------------------------------------------------------
		//	OptionsDialog:
		//-----------------------------------------------------------------------
		public bool ContinueAfterEventBufferFull
		{
			get	{return m_continueLoggingAfterEventBufferFull;}
			// Both radios are set explicitly so the group always shows the stored value.
			set	{m_continueLoggingAfterEventBufferFull = value;
				m_throwAwayOldRadioButton.Checked = value;
				m_stopLoggingRadioButton.Checked = !value;}
		}


		/// <summary>
		/// Enum values are the actual sizes returned, matching the 64, 256, 1K and 64K radio
		/// buttons.
		/// </summary>
		private enum BufferSizeCategory
		{
			small = 64,
			medium = 256,
			mediumlarge = 1024,
			large = 65536
		}

		/// <summary>
		/// Defaults to small (64) when none of the other three buttons is checked.
		/// </summary>
		private int GetParamBufferSize()
		{
			//Calculate Paramm Buffer Size
			int bufsize = (int) OptionsDialog.BufferSizeCategory.small;

			if (m_256bytesRadioButton.Checked)
				bufsize = (int) OptionsDialog.BufferSizeCategory.medium;
			else if (m_1kbytesRadioButton.Checked)
				bufsize = (int) OptionsDialog.BufferSizeCategory.mediumlarge;
			else if (m_64kbytesRadioButton.Checked)
				bufsize = (int) OptionsDialog.BufferSizeCategory.large;

			return bufsize;
		}


		//-----------------------------------------------------------------------
		//	OptionsDialog:
		//-----------------------------------------------------------------------
		public int ParameterBufferSize
		{
			get	{ return m_paramBufferSize;}
			set
			{
				m_paramBufferSize = value;

				// The int is cast to the enum, so an unmatched value such as 512 checks the 64
				// button while the field keeps 512 until OK stores 64.
				switch ((OptionsDialog.BufferSizeCategory)m_paramBufferSize)	{
				case BufferSizeCategory.small:	{m_64bytesRadioButton.Checked	= true; break;}
				case BufferSizeCategory.medium:	{m_256bytesRadioButton.Checked	= true; break;}
				case BufferSizeCategory.mediumlarge:	{m_1kbytesRadioButton.Checked     = true; break;}
				case BufferSizeCategory.large:	{m_64kbytesRadioButton.Checked = true; break;}
				default: {m_64bytesRadioButton.Checked = true; break;}
				}
			}
		}


		//-----------------------------------------------------------------------
		//	OptionsDialog:
		//-----------------------------------------------------------------------
		public bool LoggingToFileEnabled
		{
			get {return m_loggingToFileEnabled;}
			// Also enables or disables the dependent logging controls through
			// SetLoggingToFileState.
			set {m_loggingToFileEnabled = value;
				SetLoggingToFileState( m_loggingToFileEnabled );}
		}


		//-----------------------------------------------------------------------
		//	OptionsDialog:
		//-----------------------------------------------------------------------
		public string LoggingFilePath
		{
			get {return m_loggingFilePath;}
			// Not set by the constructor, so the path starts null unless the caller assigns it
			// before showing the dialog.
			set {m_loggingFilePath = value; 
				m_loggingFilePathTextBox.Text = m_loggingFilePath;}
		}


		//-----------------------------------------------------------------------
		//	OptionsDialog:
		//-----------------------------------------------------------------------
		private Int64 GetMaxFileSize()
		{
			// Parses the control's displayed Text rather than its Value.
			return Int64.Parse(m_maxLogFileSizeNumericUpDown.Text);
		}

		private void OptionsDialogHelpRequested(object sender, HelpEventArgs hlpevent)
		{
		
		}

		private void IoLayersToTraceCheckedListBoxSelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Blocks the user from unchecking every layer: if no item is checked, a message is
			// shown and the selected item is checked again, so at least one layer stays traced.
			if (NumLayersEnabled() == 0)
			{
				MessageBox.Show(m_rm.GetString("OptDlg_MustSelectOneLayer"), m_rm.GetString("OptionsDialog"));
				m_IoLayersToTraceCheckedListBox.SetItemChecked(m_IoLayersToTraceCheckedListBox.SelectedIndex,true);
			}
			
		}

		public long MaxLogFileSize { get { return m_maxFileSize;}
			set
			{
				m_maxFileSize = value;
				// Pushed as text into the numeric control, so the control shows the same number
				// the field holds.
				m_maxLogFileSizeNumericUpDown.Text = value.ToString();}
		}

		public bool ConfirmClearAction
		{
			get {return m_confirmClearEnabled;}
			// Also sets the checkbox so the dialog opens showing the stored value.
			set{ m_confirmClearEnabled = value;
				SetConfirmClearActionState( m_confirmClearEnabled );}
		}

		private void m_64bytesRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
		
		}

		private void m_helpButton_Click(object sender, System.EventArgs e)
		{
			// Let Windows look for the help file

			try
			{

				// The help file is expected beside the running assembly, with the same name and a
				// .chm extension.
				string helpFile = this.GetType().Module.Assembly.Location;
				helpFile = System.IO.Path.ChangeExtension(helpFile, ".chm");

				//Try to use the windows CHM HELP viewer

				Help.ShowHelp(this, helpFile, "Using_the_Main_Menu/Setting_the_Environmental_Characteristics.htm");
			}
			catch 
			{
				// Any exception from locating or opening help ends up here; the title still comes
				// from m_rm.
				MessageBox.Show("IOMonitor help file cannot be found.", m_rm.GetString("HelpTitle") , MessageBoxButtons.OK);
			}
		}
	}
}
