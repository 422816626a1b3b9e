/*
 * A fixed dialog, centred on screen, with one message line and an OK button that closes it with
 * DialogResult.OK; Enter presses the button too.
 */
namespace Agilent.TMFramework.InstrumentIO.Tracing
{
	using System;
	using System.Windows.Forms;

	/// <summary>
	/// Tells a second IO Monitor that one is running already, when its window cannot be
	/// brought forward.
	/// </summary>
	public class DialogAlreadyRunning : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label m_messageLabel;
		private System.Windows.Forms.Button m_okButton;

		public DialogAlreadyRunning()
		{
			InitializeComponent();
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.m_messageLabel = new System.Windows.Forms.Label();
			this.m_okButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// m_messageLabel
			// 
			this.m_messageLabel.Location = new System.Drawing.Point(12, 12);
			this.m_messageLabel.Name = "m_messageLabel";
			this.m_messageLabel.Size = new System.Drawing.Size(296, 40);
			this.m_messageLabel.Text = "The IO Monitor is already running.";
			// 
			// m_okButton
			// 
			this.m_okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.m_okButton.Location = new System.Drawing.Point(233, 60);
			this.m_okButton.Name = "m_okButton";
			this.m_okButton.Size = new System.Drawing.Size(75, 24);
			this.m_okButton.Text = "OK";
			// 
			// DialogAlreadyRunning
			// 
			this.AcceptButton = this.m_okButton;
			this.ClientSize = new System.Drawing.Size(320, 96);
			this.Controls.AddRange(new System.Windows.Forms.Control[] { this.m_messageLabel, this.m_okButton });
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DialogAlreadyRunning";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = IOMonitorStrings.IOMonitorTitle;
			this.ResumeLayout(false);
		}
		#endregion
	}
}
