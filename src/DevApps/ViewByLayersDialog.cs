/*
 * A modal layer-selection dialog: a checked list shows one entry per view layer, checked from the
 * caller's flags, and the caller reads the user's choice back through ViewEnabledFlags. The full
 * constructor copies the caller's arrays and fills the list. Whenever the selected item changes,
 * and again on OK, GetViewLayerFlags recounts the checked items and rewrites the copied flag
 * array, so that array and the list stay in step. At least one item must remain checked before the
 * dialog will close with OK.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Agilent.TMFramework.InternalUtils;
using Agilent.TMFramework.DevApps;

namespace Agilent.TMFramework.DevApps
{
    public class ViewByLayersDialog : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label m_viewByLayersLabel;
        private System.Windows.Forms.CheckedListBox m_viewByLayersCheckedListBox;
        private System.Windows.Forms.Button m_okButton;
        private System.Windows.Forms.Button m_cancelButton;
        private System.ComponentModel.Container components = null;
        private IOMonitor m_mainForm;
        /// <summary>
        /// Supplies the localized message texts shown when no layer is checked.
        /// </summary>
        private System.Resources.ResourceManager m_rm;
        private string[] m_viewLayerNames;
        /// <summary>
        /// Indexed like the list items: flag i belongs to list item i.
        /// </summary>
        private bool[] m_viewEnabledFlags;
        private string[] m_traceLayerNames;
        private bool[] m_traceEnabledFlags;
		private string[] m_viewSubLayerNames;

		public ViewByLayersDialog()
        {
			InitializeComponent();
		}

        public ViewByLayersDialog(IOMonitor parent)            
        {
            m_mainForm = parent;
            InitializeComponent();
		}

        /// <summary>
        /// InitializeComponent must run first, because InitializeCheckedListbox clears and refills
        /// the list box it creates. viewEnabledFlags needs at least as many entries as
        /// viewLayerNames, and viewLayerNames at most four, or the fill loop indexes past an array.
        /// </summary>
        public ViewByLayersDialog(string[] viewLayerNames,bool[] viewEnabledFlags,string[] traceLayerNames,bool[] traceEnabledFlags,
            IOMonitor mainform, System.Resources.ResourceManager rm)            
        {
            InitializeComponent();
            m_mainForm = mainform;
            m_rm = rm;
            m_viewLayerNames = new string[viewLayerNames.Length];
            viewLayerNames.CopyTo(m_viewLayerNames,0);
            m_viewEnabledFlags = new bool[viewEnabledFlags.Length];
            viewEnabledFlags.CopyTo(m_viewEnabledFlags, 0);
            m_traceLayerNames = new string[traceLayerNames.Length];
            traceLayerNames.CopyTo(m_traceLayerNames, 0);
            m_traceEnabledFlags = new bool[traceEnabledFlags.Length];
            traceEnabledFlags.CopyTo(m_traceEnabledFlags, 0);
            // Sized for the worst case in which every layer is enabled.
            m_viewSubLayerNames = new string[viewLayerNames.Length];
            InitializeCheckedListbox(viewLayerNames,viewEnabledFlags,traceLayerNames,traceEnabledFlags);
        }

		protected override void Dispose( bool disposing )
		{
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ViewByLayersDialog));
			this.m_viewByLayersCheckedListBox = new System.Windows.Forms.CheckedListBox();
			this.m_okButton = new System.Windows.Forms.Button();
			this.m_cancelButton = new System.Windows.Forms.Button();
			this.m_viewByLayersLabel = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// m_viewByLayersCheckedListBox
			// 
			this.m_viewByLayersCheckedListBox.AccessibleDescription = resources.GetString("m_viewByLayersCheckedListBox.AccessibleDescription");
			this.m_viewByLayersCheckedListBox.AccessibleName = resources.GetString("m_viewByLayersCheckedListBox.AccessibleName");
			this.m_viewByLayersCheckedListBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_viewByLayersCheckedListBox.Anchor")));
			this.m_viewByLayersCheckedListBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_viewByLayersCheckedListBox.BackgroundImage")));
			this.m_viewByLayersCheckedListBox.CheckOnClick = true;
			this.m_viewByLayersCheckedListBox.ColumnWidth = ((int)(resources.GetObject("m_viewByLayersCheckedListBox.ColumnWidth")));
			this.m_viewByLayersCheckedListBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_viewByLayersCheckedListBox.Dock")));
			this.m_viewByLayersCheckedListBox.Enabled = ((bool)(resources.GetObject("m_viewByLayersCheckedListBox.Enabled")));
			this.m_viewByLayersCheckedListBox.Font = ((System.Drawing.Font)(resources.GetObject("m_viewByLayersCheckedListBox.Font")));
			this.m_viewByLayersCheckedListBox.HorizontalExtent = ((int)(resources.GetObject("m_viewByLayersCheckedListBox.HorizontalExtent")));
			this.m_viewByLayersCheckedListBox.HorizontalScrollbar = ((bool)(resources.GetObject("m_viewByLayersCheckedListBox.HorizontalScrollbar")));
			this.m_viewByLayersCheckedListBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_viewByLayersCheckedListBox.ImeMode")));
			this.m_viewByLayersCheckedListBox.IntegralHeight = ((bool)(resources.GetObject("m_viewByLayersCheckedListBox.IntegralHeight")));
			this.m_viewByLayersCheckedListBox.Items.AddRange(new object[] {
																			   resources.GetString("m_viewByLayersCheckedListBox.Items.Items"),
																			   resources.GetString("m_viewByLayersCheckedListBox.Items.Items1"),
																			   resources.GetString("m_viewByLayersCheckedListBox.Items.Items2"),
																			   resources.GetString("m_viewByLayersCheckedListBox.Items.Items3"),
																			   resources.GetString("m_viewByLayersCheckedListBox.Items.Items4")});
			this.m_viewByLayersCheckedListBox.Location = ((System.Drawing.Point)(resources.GetObject("m_viewByLayersCheckedListBox.Location")));
			this.m_viewByLayersCheckedListBox.Name = "m_viewByLayersCheckedListBox";
			this.m_viewByLayersCheckedListBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_viewByLayersCheckedListBox.RightToLeft")));
			this.m_viewByLayersCheckedListBox.ScrollAlwaysVisible = ((bool)(resources.GetObject("m_viewByLayersCheckedListBox.ScrollAlwaysVisible")));
			this.m_viewByLayersCheckedListBox.Size = ((System.Drawing.Size)(resources.GetObject("m_viewByLayersCheckedListBox.Size")));
			this.m_viewByLayersCheckedListBox.TabIndex = ((int)(resources.GetObject("m_viewByLayersCheckedListBox.TabIndex")));
			this.m_viewByLayersCheckedListBox.Visible = ((bool)(resources.GetObject("m_viewByLayersCheckedListBox.Visible")));
			this.m_viewByLayersCheckedListBox.SelectedIndexChanged += new System.EventHandler(this.ViewByLayersCheckedListBoxSelectedIndexChanged);
			// 
			// m_okButton
			// 
			this.m_okButton.AccessibleDescription = resources.GetString("m_okButton.AccessibleDescription");
			this.m_okButton.AccessibleName = resources.GetString("m_okButton.AccessibleName");
			this.m_okButton.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_okButton.Anchor")));
			this.m_okButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_okButton.BackgroundImage")));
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
			this.m_cancelButton.AccessibleDescription = resources.GetString("m_cancelButton.AccessibleDescription");
			this.m_cancelButton.AccessibleName = resources.GetString("m_cancelButton.AccessibleName");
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
			// m_viewByLayersLabel
			// 
			this.m_viewByLayersLabel.AccessibleDescription = resources.GetString("m_viewByLayersLabel.AccessibleDescription");
			this.m_viewByLayersLabel.AccessibleName = resources.GetString("m_viewByLayersLabel.AccessibleName");
			this.m_viewByLayersLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_viewByLayersLabel.Anchor")));
			this.m_viewByLayersLabel.AutoSize = ((bool)(resources.GetObject("m_viewByLayersLabel.AutoSize")));
			this.m_viewByLayersLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_viewByLayersLabel.Dock")));
			this.m_viewByLayersLabel.Enabled = ((bool)(resources.GetObject("m_viewByLayersLabel.Enabled")));
			this.m_viewByLayersLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.m_viewByLayersLabel.Font = ((System.Drawing.Font)(resources.GetObject("m_viewByLayersLabel.Font")));
			this.m_viewByLayersLabel.Image = ((System.Drawing.Image)(resources.GetObject("m_viewByLayersLabel.Image")));
			this.m_viewByLayersLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_viewByLayersLabel.ImageAlign")));
			this.m_viewByLayersLabel.ImageIndex = ((int)(resources.GetObject("m_viewByLayersLabel.ImageIndex")));
			this.m_viewByLayersLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_viewByLayersLabel.ImeMode")));
			this.m_viewByLayersLabel.Location = ((System.Drawing.Point)(resources.GetObject("m_viewByLayersLabel.Location")));
			this.m_viewByLayersLabel.Name = "m_viewByLayersLabel";
			this.m_viewByLayersLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_viewByLayersLabel.RightToLeft")));
			this.m_viewByLayersLabel.Size = ((System.Drawing.Size)(resources.GetObject("m_viewByLayersLabel.Size")));
			this.m_viewByLayersLabel.TabIndex = ((int)(resources.GetObject("m_viewByLayersLabel.TabIndex")));
			this.m_viewByLayersLabel.Text = resources.GetString("m_viewByLayersLabel.Text");
			this.m_viewByLayersLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_viewByLayersLabel.TextAlign")));
			this.m_viewByLayersLabel.Visible = ((bool)(resources.GetObject("m_viewByLayersLabel.Visible")));
			// 
			// ViewByLayersDialog
			// 
			this.AcceptButton = this.m_okButton;
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("$this.Anchor")));
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.CancelButton = this.m_cancelButton;
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.m_cancelButton,
																		  this.m_okButton,
																		  this.m_viewByLayersCheckedListBox,
																		  this.m_viewByLayersLabel});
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
			this.Name = "ViewByLayersDialog";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.ShowInTaskbar = false;
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.Visible = ((bool)(resources.GetObject("$this.Visible")));
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.ViewByLayersDialogHelpRequested);
			this.ResumeLayout(false);

		}
		#endregion

        private void OkButtonClick(object sender, System.EventArgs e)
        {  
            // With nothing checked, returning before DialogResult is set keeps the dialog open.
            if (GetViewLayerFlags() == 0)
            {
                MessageBox.Show(m_rm.GetString("ViewByDlg_MustSelectOneLayer"));
                return;
            }
            ShowSelectedViews();
            // Setting DialogResult closes the modal dialog and hands OK back to the caller.
            this.DialogResult = DialogResult.OK;
        }

        private void CancelButtonClick(object sender, System.EventArgs e)
        {
        }

        private void ViewByLayersDialogHelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
        }

        private void ViewByLayersCheckedListBoxSelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (GetViewLayerFlags() == 0)
            {
                MessageBox.Show(m_rm.GetString("ViewByDlg_MustSelectOneLayer"),m_rm.GetString("ViewByLayersDialog"));
                // Re-checks the item just selected so the list never ends with zero layers
                // checked.
                m_viewByLayersCheckedListBox.SetItemChecked(m_viewByLayersCheckedListBox.SelectedIndex, true);
            }
        }

        private void ApplyButtonClick(object sender, System.EventArgs e)
        {
            ShowSelectedViews();
        }

        private void ShowSelectedViews()
        {
        }

        /// <summary>
        /// InitializeCheckedListbox
        /// </summary>
        private void InitializeCheckedListbox(string[] viewLayerNames,bool[] viewEnabledFlags,string[] traceLayerNames,bool[] traceEnabledFlags)
        {
            bool flagVal = false;
			int j=0;
			// List labels come from this table by position, not from viewLayerNames, so entry i is
			// labelled strKeys[i] while its flag is viewEnabledFlags[i].
			string[] strKeys = new string[]{"VISA-COM","Agilent VISA","SICL","SICL Detail"}; 
            
			m_viewByLayersCheckedListBox.Items.Clear();

			for (int i = 0; i < viewLayerNames.Length; i++)
			{
				flagVal = viewEnabledFlags[i];
				m_viewByLayersCheckedListBox.Items.Add(strKeys[i], flagVal);

        if ( viewEnabledFlags[i] == true )
        {
          // Enabled names are packed to the front; names {A,B,C} with flags {true,false,true} give
          // {A,C,null}.
          m_viewSubLayerNames[j++] = viewLayerNames[i];
        }
      }
    }

        /// <summary>
        /// GetViewLayerFlags
        /// </summary>
        private int GetViewLayerFlags()
        {
            int i;
            int ret = 0;

            for(i = 0; i < m_viewEnabledFlags.Length; i++)
            {
               // Clearing first stops an item unchecked since the last call from keeping a stale
               // true.
               m_viewEnabledFlags[i] = false;
            }

            for(i = 0; i < m_viewByLayersCheckedListBox.Items.Count; i++)
            {
                if(m_viewByLayersCheckedListBox.GetItemCheckState(i) == CheckState.Checked)
                {
                    m_viewEnabledFlags[i] = true;
					ret++;
                }    
            }
        
            return ret;
        }

        public bool[] ViewEnabledFlags
        {
            get
            {
                for(int i = 0; i < m_viewByLayersCheckedListBox.Items.Count; i++)
                {
                    m_viewEnabledFlags[i] = (m_viewByLayersCheckedListBox.GetItemCheckState(i) == CheckState.Checked);
                }

                // Returns the dialog's own array, refreshed from the list, so later calls
                // overwrite what the caller holds.
                return m_viewEnabledFlags;
            }
        }
        
	}
}
