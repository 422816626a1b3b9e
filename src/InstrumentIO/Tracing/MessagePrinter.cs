namespace Agilent.TMFramework.InstrumentIO.Tracing
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Drawing.Printing;
	using System.Windows.Forms;

	/// <summary>
	/// Prints captured records, one block each: the columns of its row, then its parameters.
	/// </summary>
	public class MessagePrinter
	{
		private PrintDocument m_printDocument;
		private List<string> m_lines = new List<string>();
		private int m_nextLine;
		private Font m_font = new Font(FontFamily.GenericMonospace, 9);

		/// <summary>
		/// Prints the records at indices of the collection, or all of them when indices is null
		/// or empty.
		/// </summary>
		public MessagePrinter(PrintDocument printDocument, int[] indices, MessageCollection collection)
		{
			m_printDocument = printDocument;
			int[] printed = indices;
			if ((printed == null) || (printed.Length == 0))
			{
				printed = new int[collection.Count];
				for (int i = 0; i < printed.Length; i++)
				{
					printed[i] = i;
				}
			}
			foreach (int index in printed)
			{
				IMessage message = collection[index].Message;
				List<string> columns = new List<string>();
				foreach (ListViewItem.ListViewSubItem column in message.GetListViewItem().SubItems)
				{
					columns.Add(column.Text);
				}
				m_lines.Add(String.Join("  ", columns.ToArray()));
				foreach (ListViewItem param in message.GetParamEntries())
				{
					m_lines.Add("    " + param.SubItems[0].Text + "  " + param.SubItems[1].Text + "  " + param.SubItems[2].Text);
				}
				m_lines.Add(String.Empty);
			}
		}

		public void Print()
		{
			m_nextLine = 0;
			m_printDocument.PrintPage += new PrintPageEventHandler(PrintPage);
			try
			{
				m_printDocument.Print();
			}
			finally
			{
				m_printDocument.PrintPage -= new PrintPageEventHandler(PrintPage);
			}
		}

		private void PrintPage(object sender, PrintPageEventArgs e)
		{
			float lineHeight = m_font.GetHeight(e.Graphics);
			float y = e.MarginBounds.Top;
			while ((m_nextLine < m_lines.Count) && (y + lineHeight <= e.MarginBounds.Bottom))
			{
				e.Graphics.DrawString(m_lines[m_nextLine], m_font, Brushes.Black, e.MarginBounds.Left, y);
				y += lineHeight;
				m_nextLine++;
			}
			e.HasMorePages = m_nextLine < m_lines.Count;
		}
	}
}
