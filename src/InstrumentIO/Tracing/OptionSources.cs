/*
 * Holds the monitor's list of message sources as a typed DataSet with one Sources table, keyed by
 * the Source string, with a Display flag for each row. The constructor registers the table, and
 * NewRowFromBuilder makes every row a SourcesRow.
 */
namespace Agilent.TMFramework.InstrumentIO.Tracing
{
	using System;
	using System.Data;

	/// <summary>
	/// The message sources and whether each one's records are displayed.
	/// </summary>
	public class OptionSources : DataSet
	{
		private SourcesDataTable m_sources = new SourcesDataTable();

		public OptionSources()
		{
			DataSetName = "OptionSources";
			Tables.Add(m_sources);
		}

		public SourcesDataTable Sources
		{
			get { return m_sources; }
		}

		public class SourcesDataTable : DataTable
		{
			public SourcesDataTable() : base("Sources")
			{
				DataColumn source = Columns.Add("Source", typeof(string));
				Columns.Add("Display", typeof(bool));
				// Making Source the primary key lets Rows.Find look rows up by name, and makes
				// Rows.Add throw on a duplicate source.
				PrimaryKey = new DataColumn[] { source };
			}

			/// <summary>
			/// Returns the row of this source, or null.
			/// </summary>
			public SourcesRow FindBySource(string source)
			{
				// Rows.Find gives null when no row has this key, and casting null yields null.
				return (SourcesRow) Rows.Find(source);
			}

			public SourcesRow AddSourcesRow(string source, bool display)
			{
				SourcesRow row = (SourcesRow) NewRow();
				row.Source = source;
				row.Display = display;
				Rows.Add(row);
				return row;
			}

			protected override Type GetRowType()
			{
				return typeof(SourcesRow);
			}

			/// <summary>
			/// NewRow calls this, so the casts in FindBySource and AddSourcesRow succeed.
			/// </summary>
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new SourcesRow(builder);
			}
		}

		public class SourcesRow : DataRow
		{
			internal SourcesRow(DataRowBuilder builder) : base(builder)
			{
			}

			public string Source
			{
				get { return (string) this["Source"]; }
				set { this["Source"] = value; }
			}

			public bool Display
			{
				get { return (bool) this["Display"]; }
				set { this["Display"] = value; }
			}
		}
	}
}
