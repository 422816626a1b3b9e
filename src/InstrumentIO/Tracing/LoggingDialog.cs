/*
 * A modal dialog that starts with the settings' log file and lets the user type or browse for
 * another. Nothing is written back to the settings; the caller reads LogFile after OK.
 */
namespace Agilent.TMFramework.InstrumentIO.Tracing
{
	using System;
	using System.Windows.Forms;

	/// <summary>
	/// Asks for the file to log the captured messages to.
	/// </summary>
	public class LoggingDialog : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label m_logFileLabel;
		private System.Windows.Forms.TextBox m_logFileTextBox;
		private System.Windows.Forms.Button m_browseButton;
		private System.Windows.Forms.Button m_okButton;
		private System.Windows.Forms.Button m_cancelButton;

		public LoggingDialog(IOMonitorSettings settings)
		{
			InitializeComponent();
			m_logFileTextBox.Text = settings.LogFile;
		}

		/// <summary>
		/// The chosen log file.
		/// </summary>
		public string LogFile
		{
			get { return m_logFileTextBox.Text; }
		}

		private void BrowseButtonClick(object sender, System.EventArgs e)
		{
			SaveFileDialog saveFileDialog = new SaveFileDialog();
			saveFileDialog.FileName = m_logFileTextBox.Text;
			saveFileDialog.Filter = IOMonitorStrings.DlgMsgOpenFileFilter;
			saveFileDialog.OverwritePrompt = true;
			saveFileDialog.Title = Text;
			// Cancelling the save dialog leaves the typed path unchanged; OverwritePrompt only
			// asks before an existing file is chosen, and nothing is written here.
			if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
			{
				m_logFileTextBox.Text = saveFileDialog.FileName;
			}
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.m_logFileLabel = new System.Windows.Forms.Label();
			this.m_logFileTextBox = new System.Windows.Forms.TextBox();
			this.m_browseButton = new System.Windows.Forms.Button();
			this.m_okButton = new System.Windows.Forms.Button();
			this.m_cancelButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// m_logFileLabel
			// 
			this.m_logFileLabel.Location = new System.Drawing.Point(12, 15);
			this.m_logFileLabel.Name = "m_logFileLabel";
			this.m_logFileLabel.Size = new System.Drawing.Size(60, 20);
			this.m_logFileLabel.Text = "Log file:";
			// 
			// m_logFileTextBox
			// 
			this.m_logFileTextBox.Location = new System.Drawing.Point(76, 12);
			this.m_logFileTextBox.Name = "m_logFileTextBox";
			this.m_logFileTextBox.Size = new System.Drawing.Size(300, 20);
			// 
			// m_browseButton
			// 
			this.m_browseButton.Location = new System.Drawing.Point(384, 10);
			this.m_browseButton.Name = "m_browseButton";
			this.m_browseButton.Size = new System.Drawing.Size(75, 24);
			this.m_browseButton.Text = "Browse...";
			this.m_browseButton.Click += new System.EventHandler(this.BrowseButtonClick);
			// 
			// m_okButton
			// 
			this.m_okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.m_okButton.Location = new System.Drawing.Point(303, 48);
			this.m_okButton.Name = "m_okButton";
			this.m_okButton.Size = new System.Drawing.Size(75, 24);
			this.m_okButton.Text = "OK";
			// 
			// m_cancelButton
			// 
			this.m_cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_cancelButton.Location = new System.Drawing.Point(384, 48);
			this.m_cancelButton.Name = "m_cancelButton";
			this.m_cancelButton.Size = new System.Drawing.Size(75, 24);
			this.m_cancelButton.Text = "Cancel";
			// 
			// LoggingDialog
			// 
			this.AcceptButton = this.m_okButton;
			this.CancelButton = this.m_cancelButton;
			this.ClientSize = new System.Drawing.Size(471, 84);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.m_logFileLabel, this.m_logFileTextBox, this.m_browseButton, this.m_okButton, this.m_cancelButton});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "LoggingDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Log Messages to File";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
