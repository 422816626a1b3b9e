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
		/// Prints the records that the list rows at indices show, or all records of the collection
		/// when indices is null or empty.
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
			else
			{
				printed = Array.ConvertAll<int, int>(indices, collection.IndexOfDisplayed);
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
			// Lines are placed in points, the unit in which text is measured and drawn alike on
			// every platform; the margin bounds are in hundredths of an inch.
			e.Graphics.PageUnit = GraphicsUnit.Point;
			RectangleF bounds = new RectangleF(e.MarginBounds.Left * 0.72f, e.MarginBounds.Top * 0.72f,
				e.MarginBounds.Width * 0.72f, e.MarginBounds.Height * 0.72f);
			float lineHeight = m_font.GetHeight(e.Graphics);
			float y = bounds.Top;
			while (m_nextLine < m_lines.Count)
			{
				// A line wider than the margins wraps; one that does not fit in what is left of
				// the page goes to the next page, unless it would not fit on any page.
				float height = Math.Max(lineHeight, e.Graphics.MeasureString(m_lines[m_nextLine], m_font, (int) bounds.Width).Height);
				if ((y + height > bounds.Bottom) && (y > bounds.Top))
				{
					break;
				}
				e.Graphics.DrawString(m_lines[m_nextLine], m_font, Brushes.Black, new RectangleF(bounds.Left, y, bounds.Width, height));
				y += height;
				m_nextLine++;
			}
			e.HasMorePages = m_nextLine < m_lines.Count;
		}
	}
}
