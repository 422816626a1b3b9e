/*
 * Checks single trace records and record collections without a window. Records built by
 * Machine.Record are parsed from XML through TraceMessage.FromXml, then written back, merged,
 * ordered by time stamp and turned into list view rows. Rows are compared as the texts of their
 * sub-items.
 */
namespace Agilent.TMFramework.Tests
{
	using System;
	using System.IO;
	using System.Linq;
	using System.Windows.Forms;
	using System.Xml;
	using Agilent.TMFramework.InstrumentIO.Tracing;
	using Xunit;

	public class RecordTests
	{
		private static TraceMessage Parse(string xml)
		{
			return TraceMessage.FromXml(xml);
		}

		private static string[] Texts(ListViewItem item)
		{
			return item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray();
		}

		[Fact]
		public void DumpWrittenAndReadBackKeepsEveryField()
		{
			TraceMessage original = Parse(Machine.Record("Agilent VISA", "viWrite", returnCode: -1073807339,
				timeStamp: "16:08:07.123456", parameters: Machine.WriteParams + "<Param Name=\"ret\" Type=\"ViUInt32\" Direction=\"Out\" Value=\"6\" OutBuffer=\"4F4B\"/>"));
			StringWriter text = new StringWriter();
			XmlTextWriter writer = new XmlTextWriter(text);
			original.DumpToXml(writer);
			writer.Flush();

			TraceMessage copy = Parse(text.ToString());

			Assert.Equal(text.ToString(), Dump(copy));
			Assert.Equal(new[] { "16:08:07.123456", "Agilent VISA", "scope.exe", "1", "GPIB0::22::INSTR", "viWrite", "-1073807339", "" },
				Texts(copy.GetListViewItem()));
			Assert.Equal(new[] { "buf", "ViBuf", "6 bytes" }, Texts(copy.GetParamEntries()[1]));
			Assert.Equal("viWrite (Agilent VISA)", copy.ApiDetailTitle);
			Assert.Equal(new[] { "[2]", "10" }, Texts(copy.GetArrayParameterValues("ranges")[2]));
			Assert.True(copy.IsBufferOut("ret") && !copy.IsBufferIn("ret") && copy.IsBufferIn("buf"));
		}

		private static string Dump(IMessage message)
		{
			StringWriter text = new StringWriter();
			XmlTextWriter writer = new XmlTextWriter(text);
			message.DumpToXml(writer);
			writer.Flush();
			return text.ToString();
		}

		[Fact]
		public void MalformedRecordIsRefused()
		{
			// An unknown Type or a ReturnCode that is not a number must throw; any exception type
			// passes.
			Assert.ThrowsAny<Exception>(() => Parse(Machine.Record("VisaCom", "Read", type: "Bogus")));
			Assert.ThrowsAny<Exception>(() => Parse("<TraceMessage ReturnCode=\"x\"/>"));
		}

		[Fact]
		public void NamedStartAndEndMergeIntoOneRecord()
		{
			// The first start returns index 0 and is itself the merged output. The end with code 5
			// merges into the start's slot 0 and keeps the start's time stamp, but takes the end's
			// return code and buffer value, so two rows remain.
			MessageCollection collection = new MessageCollection(new IOMonitorSettings(CallingProgram.Viewer));
			IMessage merged;
			string read = "<Param Name=\"buf\" Type=\"ViBuf\" Direction=\"Out\" Value=\"\"/>";
			Assert.Equal(0, collection.Merge(Parse(Machine.Record("VisaCom", "Read", "NamedStart", 0, "10:00:00.000001", read)), out merged));
			Assert.Equal("Read", merged.MethodName);
			// A start of another thread and method does not take the end.
			collection.Merge(Parse(Machine.Record("VisaCom", "Write", "NamedStart", 0, "10:00:00.000002")), out merged);

			int index = collection.Merge(Parse(Machine.Record("VisaCom", "Read", "NamedEnd", 5, "10:00:00.000003",
				"<Param Name=\"buf\" Type=\"ViBuf\" Direction=\"Out\" Value=\"2 bytes\" OutBuffer=\"4F4B\"/>")), out merged);

			Assert.Equal(0, index);
			Assert.Equal(2, collection.Count);
			Assert.True(merged.IsMerged);
			Assert.Equal(5, merged.ReturnCode);
			Assert.Equal("10:00:00.000001", merged.TimeStamp);
			Assert.Equal(new[] { "buf", "ViBuf", "2 bytes" }, Texts(merged.GetParamEntries().Single()));
			// Merged once, the start takes no second end; an end without a start gives nothing.
			Assert.Equal(-1, collection.Merge(Parse(Machine.Record("VisaCom", "Read", "NamedEnd", 0, "10:00:00.000004")), out merged));
			Assert.Null(merged);
		}

		[Fact]
		public void RecordsKeepTimeStampOrderAndOneRecordPerTimeStamp()
		{
			// B at :02 goes to index 0. A at :01 sorts ahead of it, also at index 0. C with B's
			// time stamp is refused with -1, leaving two records with B at index 1. FindMessage
			// gives -1 for a time stamp not present.
			MessageCollection collection = new MessageCollection(new IOMonitorSettings(CallingProgram.Viewer));
			Assert.Equal(0, collection.AddInOrder(new CapturedMessage(Parse(Machine.Record("VisaCom", "B", timeStamp: "10:00:02.000000")), true)));
			Assert.Equal(0, collection.AddInOrder(new CapturedMessage(Parse(Machine.Record("VisaCom", "A", timeStamp: "10:00:01.000000")), true)));
			Assert.Equal(-1, collection.AddInOrder(new CapturedMessage(Parse(Machine.Record("VisaCom", "C", timeStamp: "10:00:02.000000")), true)));

			Assert.Equal(2, collection.Count);
			Assert.Equal(1, collection.FindMessage("10:00:02.000000"));
			Assert.Equal("B", collection[1].Message.MethodName);
			Assert.Equal(-1, collection.FindMessage("10:00:03.000000"));
		}

		[Fact]
		public void BufferParameterGivesOffsetHexAndAsciiRows()
		{
			TraceMessage message = Parse(Machine.Record("VisaCom", "Write", parameters:
				"<Param Name=\"buf\" Type=\"ViBuf\" Direction=\"In\" InBuffer=\"2A49444E3F0A0102414243\"/>"));

			ListViewItem[] rows = message.GetParamBufferValueList("buf", false);

			Assert.Equal(2, rows.Length);
			Assert.Equal(new[] { "0000", "2A 49 44 4E 3F 0A 01 02", "*IDN?..." }, Texts(rows[0]));
			Assert.Equal(new[] { "0008", "41 42 43", "ABC" }, Texts(rows[1]));
			Assert.Empty(message.GetParamBufferValueList("buf", true));

			message.TruncateBuffers(4);
			Assert.Equal(new[] { "0000", "2A 49 44 4E", "*IDN" }, Texts(message.GetParamBufferValueList("buf", false).Single()));
		}
	}
}
