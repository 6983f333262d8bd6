/*
 * Serializer whose fields pair an input buffer and read position with an output buffer and write
 * position. Reset(byte[]) loads the bytes that the typed Read methods parse, as LoadRecords does
 * before each record. The Write overloads, Out and OutLength cover the output side.
 */
using System;
using System.Runtime.InteropServices;

namespace NinjaTrader.Data
{
	/// <summary>
	/// ComVisible(false) keeps this type out of COM type libraries even when the assembly is
	/// COM-visible.
	/// </summary>
	[ComVisible(false)]
	public class VF_Bytes
	{
		private char[] charBuffer;
		private byte[] inBuffer;
		private int inPosition;
		private byte[] outBuffer;
		private int outPosition;

		public bool ReadBoolean() { return true; }
		public byte[] ReadBytes(int length) { return null; }
		public DateTime ReadDateTime() { return DateTime.MinValue; }
		public double ReadDouble() { return 0.0; }
		public int ReadInt32() { return 0; }
		public string ReadString() { return ""; }
		public void Reset() { }
		public void Reset(byte[] inBuf) { }
		public void Write(byte[] array) { }
		public void Write(bool myValue) { }
		public void Write(DateTime myValue) { }
		public void Write(double myValue) { }
		public void Write(int myValue) { }
		public void Write(string myValue) { }

		public static int HeaderSize
		{
			get { return 0; }
		}

		public int InLength
		{
			get { return 0; }
		}

		public byte[] Out
		{
			get { return null; }
		}

		public int OutLength
		{
			get { return 0; }
		}
	}
}
