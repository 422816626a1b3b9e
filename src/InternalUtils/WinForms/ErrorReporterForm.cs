/*
 * Shows an ErrorReporter's caption as the window title and its report in a read-only, scrollable
 * multiline box.
 */
namespace Agilent.TMFramework.InternalUtils.WinForms
{
	using System;
	using System.Windows.Forms;

	/// <summary>
	/// Shows an ErrorReporter's report read-only until the user closes it.
	/// </summary>
	public class ErrorReporterForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TextBox m_reportTextBox;
		private System.Windows.Forms.Button m_closeButton;

		public ErrorReporterForm(ErrorReporter reporter)
		{
			InitializeComponent();
			Text = reporter.Caption;
			// All line ends are reduced to \n, then turned into Environment.NewLine, so every line
			// break shows.
			m_reportTextBox.Text = reporter.Report.Replace("\r\n", "\n").Replace("\n", Environment.NewLine);
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.m_reportTextBox = new System.Windows.Forms.TextBox();
			this.m_closeButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// m_reportTextBox
			// 
			this.m_reportTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom
				| System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.m_reportTextBox.Location = new System.Drawing.Point(12, 12);
			this.m_reportTextBox.Multiline = true;
			this.m_reportTextBox.Name = "m_reportTextBox";
			this.m_reportTextBox.ReadOnly = true;
			this.m_reportTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.m_reportTextBox.Size = new System.Drawing.Size(476, 300);
			// 
			// m_closeButton
			// 
			this.m_closeButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.m_closeButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.m_closeButton.Location = new System.Drawing.Point(413, 324);
			this.m_closeButton.Name = "m_closeButton";
			this.m_closeButton.Size = new System.Drawing.Size(75, 24);
			this.m_closeButton.Text = "Close";
			// 
			// ErrorReporterForm
			// 
			this.AcceptButton = this.m_closeButton;
			this.CancelButton = this.m_closeButton;
			this.ClientSize = new System.Drawing.Size(500, 360);
			this.Controls.AddRange(new System.Windows.Forms.Control[] { this.m_reportTextBox, this.m_closeButton });
			this.Name = "ErrorReporterForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.ResumeLayout(false);
		}
		#endregion
	}
}
