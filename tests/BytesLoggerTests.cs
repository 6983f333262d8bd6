/*
 * Checks that VF_Bytes reads back, in write order, a boolean, a negative integer, a double, a UTC
 * time, a non-ASCII string and raw bytes, and throws once a read runs past the end. It also checks
 * that the static Logger.log with its second argument true reaches a Trace listener, and that a
 * Logger given a file writes one line per LogMessage call.
 */
using System;
using System.Diagnostics;
using System.IO;
using Final;
using NinjaTrader.Data;
using Xunit;

namespace NinjaPlugins.Tests
{
	public class BytesLoggerTests
	{
		[Fact]
		public void VF_Bytes_RoundTripsEachTypeAndFailsPastEnd()
		{
			DateTime when = new DateTime(2024, 3, 5, 6, 7, 8, DateTimeKind.Utc);
			VF_Bytes writer = new VF_Bytes();
			writer.Write(true);
			writer.Write(-42);
			writer.Write(3.25);
			writer.Write(when);
			writer.Write("héllo");
			writer.Write(new byte[] { 1, 2, 3 });
			// The reader is reset from Out, so Out must hold exactly the OutLength written bytes.
			Assert.Equal(writer.OutLength, writer.Out.Length);

			VF_Bytes reader = new VF_Bytes();
			// Each read takes the next value, so reads must follow the order of the writes.
			reader.Reset(writer.Out);
			Assert.Equal(writer.OutLength, reader.InLength);
			Assert.True(reader.ReadBoolean());
			Assert.Equal(-42, reader.ReadInt32());
			Assert.Equal(3.25, reader.ReadDouble());
			Assert.Equal(when, reader.ReadDateTime());
			Assert.Equal("héllo", reader.ReadString());
			Assert.Equal(new byte[] { 1, 2, 3 }, reader.ReadBytes(3));

			// Either exception type is accepted past the end; the type's name becomes the failure
			// message.
			Exception ex = Assert.ThrowsAny<Exception>(() => reader.ReadInt32());
			Assert.True(ex is IndexOutOfRangeException || ex is ArgumentException, ex.GetType().Name);
		}

		/// <summary>
		/// Gathers all trace output in one string so the test can search it.
		/// </summary>
		private class CaptureListener : TraceListener
		{
			public string Text = "";
			public override void Write(string message) { Text += message; }
			public override void WriteLine(string message) { Text += message + "\n"; }
		}

		[Fact]
		public void Log_WithLogToTrace_ReachesTraceListener()
		{
			CaptureListener listener = new CaptureListener();
			Trace.Listeners.Add(listener);
			try
			{
				Logger.log("ctx", true, "value {0} of {1}", 7, "eight");
			}
			finally
			{
				// Trace.Listeners is shared by the whole process, so the listener is taken out
				// even if the log call throws.
				Trace.Listeners.Remove(listener);
			}
			Assert.Contains("value 7 of eight", listener.Text);
		}

		[Fact]
		public void LogMessage_WithFile_AppendsEntry()
		{
			// GetTempFileName creates an empty file, so the only lines read back are the two
			// logged entries.
			string path = Path.GetTempFileName();
			try
			{
				Logger logger = new Logger("module", "component", "context");
				logger.File = path;
				logger.LogMessage("Warning", "first entry");
				logger.LogMessage("Info", "second entry");
				string[] lines = System.IO.File.ReadAllLines(path);
				Assert.Equal(2, lines.Length);
				Assert.Contains("Warning", lines[0]);
				Assert.Contains("first entry", lines[0]);
				Assert.Contains("second entry", lines[1]);
			}
			finally
			{
				System.IO.File.Delete(path);
			}
		}
	}
}
