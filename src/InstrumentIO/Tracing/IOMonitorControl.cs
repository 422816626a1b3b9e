/*
 * Shows the captured calls in a main list above a detail area, where the parameter list on the
 * left has the call title over it and the buffer or array list fills the rest. Selecting a row
 * clears the details and raises SelectedMessageIndexChanged with that row's TimeStamp text; the
 * handler fills in the title and parameter rows. That TimeStamp is kept, so selecting a parameter
 * raises SelectedParameterIndexChanged for the same record and shows the rows the handler answers.
 * Adding or replacing a row sets ListViewChanged, and clearing resets it. Sizes and column widths
 * pass between the controls and the settings object, which SetIOSettings must supply first.
 */
namespace Agilent.TMFramework.InstrumentIO.Tracing
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>
	/// The list of captured calls, with the selected call's parameters and the selected
	/// parameter's buffer or array below it. Both IO Monitor forms hold one.
	/// </summary>
	public partial class IOMonitorControl : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Docked at the top with its height as MainListViewHeight; the start label and the main
		/// list both fill it, the label lying in front.
		/// </summary>
		private System.Windows.Forms.Panel m_mainPanel;
		private System.Windows.Forms.ListView m_mainListView;
		private System.Windows.Forms.Label m_startInfoLabel;
		/// <summary>
		/// Lies between the main panel and the details, so dragging it changes the main panel's
		/// height.
		/// </summary>
		private System.Windows.Forms.Splitter m_mainSplitter;
		private System.Windows.Forms.Panel m_detailPanel;
		/// <summary>
		/// Docked left with its width as ParamDetailListViewWidth; it holds the call title above
		/// the parameter list.
		/// </summary>
		private System.Windows.Forms.Panel m_paramPanel;
		private System.Windows.Forms.Label m_apiDetailTitleLabel;
		private System.Windows.Forms.ListView m_paramDetailListView;
		private System.Windows.Forms.Splitter m_detailSplitter;
		private System.Windows.Forms.ListView m_bufferDetailListView;
		/// <summary>
		/// Given by SetIOSettings and read or written by ApplySettings and WriteBackActualSettings
		/// without a null check, so it must be set before either runs.
		/// </summary>
		private IOMonitorSettings m_settings;
		/// <summary>
		/// Also used by the capture code, which keeps its value across a refill and clears it after
		/// saving or loading a file.
		/// </summary>
		private bool m_listViewChanged;
		private bool m_optimizeSpeed;
		private bool m_allowAnyValue;
		/// <summary>
		/// The TimeStamp of the record whose parameters are shown.
		/// </summary>
		private string m_selectedTimeStamp;

		/// <summary>
		/// Raised when a row is selected; the handler answers the call's title and parameters.
		/// </summary>
		public event SelectedMessageIndexChangedEventHandler SelectedMessageIndexChanged;

		/// <summary>
		/// Raised when a parameter is selected; the handler answers its buffer or array rows.
		/// </summary>
		public event SelectedParameterIndexChangedEventHandler SelectedParameterIndexChanged;

		public IOMonitorControl()
		{
			InitializeComponent();
		}

		#region Layout properties
		/// <summary>
		/// The height of the main list.
		/// </summary>
		public int MainListViewHeight
		{
			get { return m_mainPanel.Height; }
			set { m_mainPanel.Height = value; }
		}

		/// <summary>
		/// The width of the parameter list.
		/// </summary>
		public int ParamDetailListViewWidth
		{
			get { return m_paramPanel.Width; }
			set { m_paramPanel.Width = value; }
		}

		/// <summary>
		/// Hidden keeps the designer from writing the widths into a host form; they pass through
		/// ApplySettings and WriteBackActualSettings instead.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int[] MainListViewColumnWidths
		{
			get { return GetColumnWidths(m_mainListView); }
			set { SetColumnWidths(m_mainListView, value); }
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int[] ParamDetailListViewColumnWidths
		{
			get { return GetColumnWidths(m_paramDetailListView); }
			set { SetColumnWidths(m_paramDetailListView, value); }
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int[] BufferDetailListViewColumnWidths
		{
			get { return GetColumnWidths(m_bufferDetailListView); }
			set { SetColumnWidths(m_bufferDetailListView, value); }
		}

		/// <summary>
		/// While true, the start information covers the main list.
		/// </summary>
		public bool StartInfoDisplayed
		{
			get { return m_startInfoLabel.Visible; }
			set { m_startInfoLabel.Visible = value; }
		}

		/// <summary>
		/// When false, InitializeState adjusts the limits to values the options dialog can show.
		/// </summary>
		public bool AllowAnyValue
		{
			get { return m_allowAnyValue; }
			set { m_allowAnyValue = value; }
		}

		/// <summary>
		/// True once rows were added since the list was last cleared, loaded or saved.
		/// </summary>
		public bool ListViewChanged
		{
			get { return m_listViewChanged; }
			set { m_listViewChanged = value; }
		}

		/// <summary>
		/// When true, new rows are not scrolled into view.
		/// </summary>
		public bool OptimizeSpeed
		{
			get { return m_optimizeSpeed; }
			set { m_optimizeSpeed = value; }
		}
		#endregion

		public bool IsMainListViewBlank
		{
			get { return m_mainListView.Items.Count == 0; }
		}

		/// <summary>
		/// The row indices of the selected rows.
		/// </summary>
		public int[] SelectedMessageIndices
		{
			get
			{
				// SelectedIndices are copied and then sorted, so element 0 is the topmost selected
				// row, which GetFirstIndexOfSelectedItems and printing rely on.
				int[] indices = new int[m_mainListView.SelectedIndices.Count];
				m_mainListView.SelectedIndices.CopyTo(indices, 0);
				Array.Sort(indices);
				return indices;
			}
		}

		/// <summary>
		/// Returns the row index of the first selected row, or -1 when none is selected.
		/// </summary>
		public int GetFirstIndexOfSelectedItems()
		{
			int[] indices = SelectedMessageIndices;
			return (indices.Length == 0) ? -1 : indices[0];
		}

		public void SetIOSettings(IOMonitorSettings settings)
		{
			m_settings = settings;
		}

		/// <summary>
		/// Sets the layout from the settings.
		/// </summary>
		public void ApplySettings()
		{
			// Each width setter skips a null array and any entries beyond the column count.
			MainListViewHeight = m_settings.MainListViewHeight;
			ParamDetailListViewWidth = m_settings.ParamDetailListViewWidth;
			MainListViewColumnWidths = m_settings.MainListViewColumnWidths;
			ParamDetailListViewColumnWidths = m_settings.ParamDetailListViewColumnWidths;
			BufferDetailListViewColumnWidths = m_settings.BufferDetailListViewColumnWidths;
		}

		/// <summary>
		/// Writes the layout as it is now back to the settings.
		/// </summary>
		public void WriteBackActualSettings()
		{
			m_settings.MainListViewHeight = MainListViewHeight;
			m_settings.ParamDetailListViewWidth = ParamDetailListViewWidth;
			m_settings.MainListViewColumnWidths = MainListViewColumnWidths;
			m_settings.ParamDetailListViewColumnWidths = ParamDetailListViewColumnWidths;
			m_settings.BufferDetailListViewColumnWidths = BufferDetailListViewColumnWidths;
		}

		/// <summary>
		/// Appends a row; an error row is red.
		/// </summary>
		public void InsertIntoListView(ListViewItem item, bool isError, bool isMerged)
		{
			// The colour is set before the row is added, so an error row is red as soon as it
			// shows.
			if (isError)
			{
				item.ForeColor = Color.Red;
			}
			m_mainListView.Items.Add(item);
			// Scrolling to each new row costs time on every record; OptimizeSpeed leaves the
			// scroll position alone.
			if (!m_optimizeSpeed)
			{
				item.EnsureVisible();
			}
			m_listViewChanged = true;
		}

		/// <summary>
		/// Replaces the row with the item's TimeStamp, or appends the item when there is none.
		/// </summary>
		public void UpdateListViewAt(ListViewItem item, bool isError, bool isMerged)
		{
			// Rows are matched by their first column, the TimeStamp, one by one; with a 100-row
			// history a merged record may compare all 100 rows.
			for (int i = 0; i < m_mainListView.Items.Count; i++)
			{
				if (m_mainListView.Items[i].Text == item.Text)
				{
					// The new item starts unselected, so the old row's selection is read first and
					// put back after the replacement.
					bool selected = m_mainListView.Items[i].Selected;
					if (isError)
					{
						item.ForeColor = Color.Red;
					}
					m_mainListView.Items[i] = item;
					item.Selected = selected;
					m_listViewChanged = true;
					return;
				}
			}
			// With no matching row, the merged record goes to the end of the list rather than to
			// its TimeStamp position.
			InsertIntoListView(item, isError, isMerged);
		}

		public void RemoveFirstMessage()
		{
			// Only the list row is removed; the capture code removes the matching record from the
			// collection itself.
			if (m_mainListView.Items.Count > 0)
			{
				m_mainListView.Items.RemoveAt(0);
			}
		}

		/// <summary>
		/// Empties the main list and the details; nothing is left to save.
		/// </summary>
		public void ClearMainListView()
		{
			m_mainListView.Items.Clear();
			ClearDetails();
			// A cleared list counts as unchanged, so there is nothing to save.
			m_listViewChanged = false;
		}

		private void ClearDetails()
		{
			// A null TimeStamp makes a later parameter selection return early instead of asking
			// about a record that is no longer shown.
			m_selectedTimeStamp = null;
			m_apiDetailTitleLabel.Text = String.Empty;
			m_paramDetailListView.Items.Clear();
			m_bufferDetailListView.Items.Clear();
		}

		private void MainListViewSelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The index is read before the details are cleared; with no selection the details stay
			// empty.
			int index = GetFirstIndexOfSelectedItems();
			ClearDetails();
			if (index < 0)
			{
				return;
			}
			SelectedMessageIndexChangedEventArgs args = new SelectedMessageIndexChangedEventArgs();
			args.inputTimeStampString = m_mainListView.Items[index].Text;
			if (SelectedMessageIndexChanged != null)
			{
				SelectedMessageIndexChanged(this, args);
			}
			// Kept so the parameter selection sends the same record's TimeStamp together with the
			// parameter name.
			m_selectedTimeStamp = args.inputTimeStampString;
			m_apiDetailTitleLabel.Text = args.apiDetailTitle;
			m_paramDetailListView.Items.AddRange(args.parameters);
		}

		private void ParamDetailListViewSelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Cleared first, so deselecting a parameter leaves the buffer list empty.
			m_bufferDetailListView.Items.Clear();
			if ((m_paramDetailListView.SelectedItems.Count == 0) || (m_selectedTimeStamp == null))
			{
				return;
			}
			SelectedParameterIndexChangedEventArgs args = new SelectedParameterIndexChangedEventArgs();
			args.inputTimeStampString = m_selectedTimeStamp;
			args.parameterName = m_paramDetailListView.SelectedItems[0].Text;
			if (SelectedParameterIndexChanged != null)
			{
				SelectedParameterIndexChanged(this, args);
			}
			// The capture code's handler returns before setting the buffer flags once it finds an
			// array, so array rows and buffer rows never show together; in and out buffers can
			// both show, in rows first.
			if (args.isArrayData)
			{
				m_bufferDetailListView.Items.AddRange(args.arrayData);
			}
			if (args.isInBuffer)
			{
				m_bufferDetailListView.Items.AddRange(args.inBufferData);
			}
			if (args.isOutBuffer)
			{
				m_bufferDetailListView.Items.AddRange(args.outBufferData);
			}
		}

		private static int[] GetColumnWidths(ListView listView)
		{
			int[] widths = new int[listView.Columns.Count];
			for (int i = 0; i < widths.Length; i++)
			{
				widths[i] = listView.Columns[i].Width;
			}
			return widths;
		}

		private static void SetColumnWidths(ListView listView, int[] widths)
		{
			// Stops at the shorter of the widths and the columns; for example, 3 widths given to
			// the 8 main columns set only Time, Source and Process.
			for (int i = 0; (widths != null) && (i < widths.Length) && (i < listView.Columns.Count); i++)
			{
				listView.Columns[i].Width = widths[i];
			}
		}

		#region Component Designer generated code
		/// <summary>
		/// Docked controls are laid out from the last one added, so m_mainPanel docks at the top
		/// first, the splitter sits under it, and the detail panel fills the rest.
		/// </summary>
		private void InitializeComponent()
		{
			this.m_mainPanel = new System.Windows.Forms.Panel();
			this.m_mainListView = new System.Windows.Forms.ListView();
			this.m_startInfoLabel = new System.Windows.Forms.Label();
			this.m_mainSplitter = new System.Windows.Forms.Splitter();
			this.m_detailPanel = new System.Windows.Forms.Panel();
			this.m_paramPanel = new System.Windows.Forms.Panel();
			this.m_apiDetailTitleLabel = new System.Windows.Forms.Label();
			this.m_paramDetailListView = new System.Windows.Forms.ListView();
			this.m_detailSplitter = new System.Windows.Forms.Splitter();
			this.m_bufferDetailListView = new System.Windows.Forms.ListView();
			this.m_mainPanel.SuspendLayout();
			this.m_detailPanel.SuspendLayout();
			this.m_paramPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_mainPanel
			// 
			this.m_mainPanel.Controls.Add(this.m_startInfoLabel);
			this.m_mainPanel.Controls.Add(this.m_mainListView);
			this.m_mainPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.m_mainPanel.Name = "m_mainPanel";
			this.m_mainPanel.Size = new System.Drawing.Size(600, 255);
			// 
			// m_mainListView
			// 
			this.m_mainListView.Columns.Add("Time", 100);
			this.m_mainListView.Columns.Add("Source", 86);
			this.m_mainListView.Columns.Add("Process", 80);
			this.m_mainListView.Columns.Add("Thread", 80);
			this.m_mainListView.Columns.Add("Session", 90);
			this.m_mainListView.Columns.Add("Function", 100);
			this.m_mainListView.Columns.Add("Status", 50);
			this.m_mainListView.Columns.Add("Description", 80);
			this.m_mainListView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_mainListView.FullRowSelect = true;
			this.m_mainListView.HideSelection = false;
			this.m_mainListView.Name = "m_mainListView";
			this.m_mainListView.View = System.Windows.Forms.View.Details;
			this.m_mainListView.SelectedIndexChanged += new System.EventHandler(this.MainListViewSelectedIndexChanged);
			// 
			// m_startInfoLabel
			// 
			this.m_startInfoLabel.BackColor = System.Drawing.SystemColors.Window;
			this.m_startInfoLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_startInfoLabel.Name = "m_startInfoLabel";
			this.m_startInfoLabel.Text = "Start monitoring to capture the calls of the IO libraries, or open a saved file.\n\n" +
				"Select a call to see its parameters; select a parameter to see its buffer or array.";
			this.m_startInfoLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.m_startInfoLabel.Visible = false;
			// 
			// m_mainSplitter
			// 
			this.m_mainSplitter.Dock = System.Windows.Forms.DockStyle.Top;
			this.m_mainSplitter.Name = "m_mainSplitter";
			// 
			// m_detailPanel
			// 
			this.m_detailPanel.Controls.Add(this.m_bufferDetailListView);
			this.m_detailPanel.Controls.Add(this.m_detailSplitter);
			this.m_detailPanel.Controls.Add(this.m_paramPanel);
			this.m_detailPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_detailPanel.Name = "m_detailPanel";
			// 
			// m_paramPanel
			// 
			this.m_paramPanel.Controls.Add(this.m_paramDetailListView);
			this.m_paramPanel.Controls.Add(this.m_apiDetailTitleLabel);
			this.m_paramPanel.Dock = System.Windows.Forms.DockStyle.Left;
			this.m_paramPanel.Name = "m_paramPanel";
			this.m_paramPanel.Size = new System.Drawing.Size(470, 150);
			// 
			// m_apiDetailTitleLabel
			// 
			this.m_apiDetailTitleLabel.Dock = System.Windows.Forms.DockStyle.Top;
			this.m_apiDetailTitleLabel.Name = "m_apiDetailTitleLabel";
			this.m_apiDetailTitleLabel.Size = new System.Drawing.Size(470, 20);
			this.m_apiDetailTitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// m_paramDetailListView
			// 
			this.m_paramDetailListView.Columns.Add("Name", 80);
			this.m_paramDetailListView.Columns.Add("Type", 80);
			this.m_paramDetailListView.Columns.Add("Value", 120);
			this.m_paramDetailListView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_paramDetailListView.FullRowSelect = true;
			this.m_paramDetailListView.HideSelection = false;
			this.m_paramDetailListView.MultiSelect = false;
			this.m_paramDetailListView.Name = "m_paramDetailListView";
			this.m_paramDetailListView.View = System.Windows.Forms.View.Details;
			this.m_paramDetailListView.SelectedIndexChanged += new System.EventHandler(this.ParamDetailListViewSelectedIndexChanged);
			// 
			// m_detailSplitter
			// 
			this.m_detailSplitter.Dock = System.Windows.Forms.DockStyle.Left;
			this.m_detailSplitter.Name = "m_detailSplitter";
			// 
			// m_bufferDetailListView
			// 
			this.m_bufferDetailListView.Columns.Add("Offset", 70);
			this.m_bufferDetailListView.Columns.Add("Data", 140);
			this.m_bufferDetailListView.Columns.Add("ASCII", 80);
			this.m_bufferDetailListView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_bufferDetailListView.FullRowSelect = true;
			this.m_bufferDetailListView.Name = "m_bufferDetailListView";
			this.m_bufferDetailListView.View = System.Windows.Forms.View.Details;
			// 
			// IOMonitorControl
			// 
			this.Controls.Add(this.m_detailPanel);
			this.Controls.Add(this.m_mainSplitter);
			this.Controls.Add(this.m_mainPanel);
			this.Name = "IOMonitorControl";
			this.Size = new System.Drawing.Size(600, 420);
			this.m_mainPanel.ResumeLayout(false);
			this.m_detailPanel.ResumeLayout(false);
			this.m_paramPanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
