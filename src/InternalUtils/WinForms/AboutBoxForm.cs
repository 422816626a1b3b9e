/*
 * A fixed-size About dialog; the caller fills in its text, version and picture through the
 * properties after construction. Enter, Escape and OK all close it with DialogResult.OK.
 */
namespace Agilent.TMFramework.InternalUtils.WinForms
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>
	/// The About box of the IO Monitor programs: a picture, a description and the version.
	/// </summary>
	public class AboutBoxForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.PictureBox m_pictureBox;
		private System.Windows.Forms.Label m_aboutTextLabel;
		private System.Windows.Forms.Label m_versionLabel;
		private System.Windows.Forms.Button m_okButton;

		public AboutBoxForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The description shown beside the picture.
		/// </summary>
		public string AboutText
		{
			get { return m_aboutTextLabel.Text; }
			set { m_aboutTextLabel.Text = value; }
		}

		/// <summary>
		/// The version shown under the description.
		/// </summary>
		public string VersionInfo
		{
			get { return m_versionLabel.Text; }
			// The setter adds "Version ", so the getter returns the prefixed text, not the value
			// that was set.
			set { m_versionLabel.Text = "Version " + value; }
		}

		/// <summary>
		/// Exposes the control itself, so the caller sets its image and other properties directly.
		/// </summary>
		public PictureBox PictureBox
		{
			get { return m_pictureBox; }
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.m_pictureBox = new System.Windows.Forms.PictureBox();
			this.m_aboutTextLabel = new System.Windows.Forms.Label();
			this.m_versionLabel = new System.Windows.Forms.Label();
			this.m_okButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// m_pictureBox
			// 
			this.m_pictureBox.Location = new System.Drawing.Point(12, 12);
			this.m_pictureBox.Name = "m_pictureBox";
			this.m_pictureBox.Size = new System.Drawing.Size(100, 100);
			this.m_pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			// 
			// m_aboutTextLabel
			// 
			this.m_aboutTextLabel.Location = new System.Drawing.Point(124, 12);
			this.m_aboutTextLabel.Name = "m_aboutTextLabel";
			this.m_aboutTextLabel.Size = new System.Drawing.Size(260, 72);
			// 
			// m_versionLabel
			// 
			this.m_versionLabel.Location = new System.Drawing.Point(124, 90);
			this.m_versionLabel.Name = "m_versionLabel";
			this.m_versionLabel.Size = new System.Drawing.Size(260, 22);
			// 
			// m_okButton
			// 
			this.m_okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.m_okButton.Location = new System.Drawing.Point(309, 124);
			this.m_okButton.Name = "m_okButton";
			this.m_okButton.Size = new System.Drawing.Size(75, 24);
			this.m_okButton.Text = "OK";
			// 
			// AboutBoxForm
			// 
			this.AcceptButton = this.m_okButton;
			this.CancelButton = this.m_okButton;
			this.ClientSize = new System.Drawing.Size(396, 160);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.m_pictureBox, this.m_aboutTextLabel, this.m_versionLabel, this.m_okButton});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AboutBoxForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.ResumeLayout(false);
		}
		#endregion
	}
}
