/*
 * Edits an IOMonitorSettings object. The constructor copies its values into the controls, clamped
 * to each control's range. The OK button's Click handler writes them back, so Cancel leaves the
 * settings untouched. Display flags are written straight into the shared Sources rows, and
 * DisplayCodesChanged reports whether any of them changed.
 */
namespace Agilent.TMFramework.InstrumentIO.Tracing
{
	using System;
	using System.Windows.Forms;

	/// <summary>
	/// Edits the IO Monitor's settings: which sources are displayed, the display limit and what
	/// happens when it is reached, the clear prompt and the log file size. The settings are
	/// written only on OK.
	/// </summary>
	public class OptionsDialog : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label m_sourcesLabel;
		private System.Windows.Forms.CheckedListBox m_sourcesCheckedListBox;
		private System.Windows.Forms.Label m_maxDisplayItemsLabel;
		private System.Windows.Forms.NumericUpDown m_maxDisplayItemsNumericUpDown;
		private System.Windows.Forms.CheckBox m_ignoreEventsOnFullBufferCheckBox;
		private System.Windows.Forms.CheckBox m_confirmClearCheckBox;
		private System.Windows.Forms.Label m_maxLogFileSizeLabel;
		private System.Windows.Forms.NumericUpDown m_maxLogFileSizeNumericUpDown;
		private System.Windows.Forms.Button m_okButton;
		private System.Windows.Forms.Button m_cancelButton;
		/// <summary>
		/// OkButtonClick writes into this object and its Sources rows directly.
		/// </summary>
		private IOMonitorSettings m_settings;
		private bool m_displayCodesChanged;

		public OptionsDialog(IOMonitorSettings settings)
		{
			InitializeComponent();
			m_settings = settings;
			foreach (OptionSources.SourcesRow row in settings.Sources.Sources.Rows)
			{
				// Items are the source strings, so OkButtonClick can find each row again by key.
				m_sourcesCheckedListBox.Items.Add(row.Source, row.Display);
			}
			// Setting Value outside Minimum..Maximum throws, so the stored value is clamped first:
			// a stored 0 shows as 1, and 5,000,000 shows as 1,000,000.
			m_maxDisplayItemsNumericUpDown.Value = Math.Max(m_maxDisplayItemsNumericUpDown.Minimum,
				Math.Min(m_maxDisplayItemsNumericUpDown.Maximum, settings.MaxDisplayItems));
			m_ignoreEventsOnFullBufferCheckBox.Checked = settings.IgnoreEventsOnFullBuffer;
			m_confirmClearCheckBox.Checked = settings.ConfirmClear;
			// Bytes are shown as megabytes (0x100000 = 1,048,576), so 10,485,760 shows as 10.
			m_maxLogFileSizeNumericUpDown.Value = Math.Max(m_maxLogFileSizeNumericUpDown.Minimum,
				Math.Min(m_maxLogFileSizeNumericUpDown.Maximum, settings.MaxLogFileSize / 0x100000));
		}

		/// <summary>
		/// True after OK when a source's Display was changed.
		/// </summary>
		public bool DisplayCodesChanged
		{
			get { return m_displayCodesChanged; }
		}

		private void OkButtonClick(object sender, System.EventArgs e)
		{
			// Reset on each OK, so the flag reflects only this click.
			m_displayCodesChanged = false;
			for (int i = 0; i < m_sourcesCheckedListBox.Items.Count; i++)
			{
				OptionSources.SourcesRow row = m_settings.Sources.Sources.FindBySource((string) m_sourcesCheckedListBox.Items[i]);
				bool display = m_sourcesCheckedListBox.GetItemChecked(i);
				// Only a real difference sets the flag, so toggling a box twice leaves it false.
				if (row.Display != display)
				{
					row.Display = display;
					m_displayCodesChanged = true;
				}
			}
			m_settings.MaxDisplayItems = (int) m_maxDisplayItemsNumericUpDown.Value;
			m_settings.IgnoreEventsOnFullBuffer = m_ignoreEventsOnFullBufferCheckBox.Checked;
			m_settings.ConfirmClear = m_confirmClearCheckBox.Checked;
			// Megabytes back to bytes: 10 becomes 10,485,760. The cast to long comes before the
			// multiply, so 2048 MB (2,147,483,648 bytes) fits.
			m_settings.MaxLogFileSize = (long) m_maxLogFileSizeNumericUpDown.Value * 0x100000;
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.m_sourcesLabel = new System.Windows.Forms.Label();
			this.m_sourcesCheckedListBox = new System.Windows.Forms.CheckedListBox();
			this.m_maxDisplayItemsLabel = new System.Windows.Forms.Label();
			this.m_maxDisplayItemsNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.m_ignoreEventsOnFullBufferCheckBox = new System.Windows.Forms.CheckBox();
			this.m_confirmClearCheckBox = new System.Windows.Forms.CheckBox();
			this.m_maxLogFileSizeLabel = new System.Windows.Forms.Label();
			this.m_maxLogFileSizeNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.m_okButton = new System.Windows.Forms.Button();
			this.m_cancelButton = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.m_maxDisplayItemsNumericUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_maxLogFileSizeNumericUpDown)).BeginInit();
			this.SuspendLayout();
			// 
			// m_sourcesLabel
			// 
			this.m_sourcesLabel.Location = new System.Drawing.Point(12, 12);
			this.m_sourcesLabel.Name = "m_sourcesLabel";
			this.m_sourcesLabel.Size = new System.Drawing.Size(300, 18);
			this.m_sourcesLabel.Text = "Display the messages of these sources:";
			// 
			// m_sourcesCheckedListBox
			// 
			this.m_sourcesCheckedListBox.CheckOnClick = true;
			this.m_sourcesCheckedListBox.Location = new System.Drawing.Point(12, 32);
			this.m_sourcesCheckedListBox.Name = "m_sourcesCheckedListBox";
			this.m_sourcesCheckedListBox.Size = new System.Drawing.Size(300, 94);
			// 
			// m_maxDisplayItemsLabel
			// 
			this.m_maxDisplayItemsLabel.Location = new System.Drawing.Point(12, 140);
			this.m_maxDisplayItemsLabel.Name = "m_maxDisplayItemsLabel";
			this.m_maxDisplayItemsLabel.Size = new System.Drawing.Size(200, 18);
			this.m_maxDisplayItemsLabel.Text = "Maximum messages displayed:";
			// 
			// m_maxDisplayItemsNumericUpDown
			// 
			this.m_maxDisplayItemsNumericUpDown.Location = new System.Drawing.Point(220, 138);
			this.m_maxDisplayItemsNumericUpDown.Maximum = new decimal(1000000);
			this.m_maxDisplayItemsNumericUpDown.Minimum = new decimal(1);
			this.m_maxDisplayItemsNumericUpDown.Name = "m_maxDisplayItemsNumericUpDown";
			this.m_maxDisplayItemsNumericUpDown.Size = new System.Drawing.Size(92, 20);
			// 
			// m_ignoreEventsOnFullBufferCheckBox
			// 
			this.m_ignoreEventsOnFullBufferCheckBox.Location = new System.Drawing.Point(12, 166);
			this.m_ignoreEventsOnFullBufferCheckBox.Name = "m_ignoreEventsOnFullBufferCheckBox";
			this.m_ignoreEventsOnFullBufferCheckBox.Size = new System.Drawing.Size(300, 20);
			this.m_ignoreEventsOnFullBufferCheckBox.Text = "Stop monitoring when the display is full";
			// 
			// m_confirmClearCheckBox
			// 
			this.m_confirmClearCheckBox.Location = new System.Drawing.Point(12, 190);
			this.m_confirmClearCheckBox.Name = "m_confirmClearCheckBox";
			this.m_confirmClearCheckBox.Size = new System.Drawing.Size(300, 20);
			this.m_confirmClearCheckBox.Text = "Offer to save before clearing or exiting";
			// 
			// m_maxLogFileSizeLabel
			// 
			this.m_maxLogFileSizeLabel.Location = new System.Drawing.Point(12, 220);
			this.m_maxLogFileSizeLabel.Name = "m_maxLogFileSizeLabel";
			this.m_maxLogFileSizeLabel.Size = new System.Drawing.Size(200, 18);
			this.m_maxLogFileSizeLabel.Text = "Maximum log file size (MB):";
			// 
			// m_maxLogFileSizeNumericUpDown
			// 
			this.m_maxLogFileSizeNumericUpDown.Location = new System.Drawing.Point(220, 218);
			this.m_maxLogFileSizeNumericUpDown.Maximum = new decimal(2048);
			this.m_maxLogFileSizeNumericUpDown.Minimum = new decimal(1);
			this.m_maxLogFileSizeNumericUpDown.Name = "m_maxLogFileSizeNumericUpDown";
			this.m_maxLogFileSizeNumericUpDown.Size = new System.Drawing.Size(92, 20);
			// 
			// m_okButton
			// 
			this.m_okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.m_okButton.Location = new System.Drawing.Point(156, 254);
			this.m_okButton.Name = "m_okButton";
			this.m_okButton.Size = new System.Drawing.Size(75, 24);
			this.m_okButton.Text = "OK";
			this.m_okButton.Click += new System.EventHandler(this.OkButtonClick);
			// 
			// m_cancelButton
			// 
			this.m_cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_cancelButton.Location = new System.Drawing.Point(237, 254);
			this.m_cancelButton.Name = "m_cancelButton";
			this.m_cancelButton.Size = new System.Drawing.Size(75, 24);
			this.m_cancelButton.Text = "Cancel";
			// 
			// OptionsDialog
			// 
			this.AcceptButton = this.m_okButton;
			this.CancelButton = this.m_cancelButton;
			this.ClientSize = new System.Drawing.Size(324, 290);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.m_sourcesLabel, this.m_sourcesCheckedListBox, this.m_maxDisplayItemsLabel, this.m_maxDisplayItemsNumericUpDown,
				this.m_ignoreEventsOnFullBufferCheckBox, this.m_confirmClearCheckBox, this.m_maxLogFileSizeLabel,
				this.m_maxLogFileSizeNumericUpDown, this.m_okButton, this.m_cancelButton});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "OptionsDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Options";
			((System.ComponentModel.ISupportInitialize)(this.m_maxDisplayItemsNumericUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_maxLogFileSizeNumericUpDown)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
