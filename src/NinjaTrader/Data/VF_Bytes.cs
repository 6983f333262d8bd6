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

		public bool ReadBoolean()
		{
			bool value = BitConverter.ToBoolean(inBuffer, inPosition);
			inPosition += 1;
			return value;
		}
		public byte[] ReadBytes(int length)
		{
			byte[] value = new byte[length];
			Buffer.BlockCopy(inBuffer, inPosition, value, 0, length);
			inPosition += length;
			return value;
		}
		public DateTime ReadDateTime()
		{
			DateTime value = DateTime.FromBinary(BitConverter.ToInt64(inBuffer, inPosition));
			inPosition += 8;
			return value;
		}
		public double ReadDouble()
		{
			double value = BitConverter.ToDouble(inBuffer, inPosition);
			inPosition += 8;
			return value;
		}
		public int ReadInt32()
		{
			int value = BitConverter.ToInt32(inBuffer, inPosition);
			inPosition += 4;
			return value;
		}
		public string ReadString()
		{
			// A string is its char count followed by its UTF-16 chars.
			int length = ReadInt32();
			if (charBuffer == null || charBuffer.Length < length)
			{
				charBuffer = new char[length];
			}
			Buffer.BlockCopy(inBuffer, inPosition, charBuffer, 0, length * 2);
			inPosition += length * 2;
			return new string(charBuffer, 0, length);
		}
		public void Reset()
		{
			outPosition = 0;
		}
		public void Reset(byte[] inBuf)
		{
			inBuffer = inBuf;
			inPosition = 0;
		}
		public void Write(byte[] array)
		{
			// The output buffer grows to at least twice the bytes written so far.
			if (outBuffer == null || outBuffer.Length < outPosition + array.Length)
			{
				Array.Resize(ref outBuffer, Math.Max(outPosition + array.Length, outPosition * 2));
			}
			Buffer.BlockCopy(array, 0, outBuffer, outPosition, array.Length);
			outPosition += array.Length;
		}
		public void Write(bool myValue)
		{
			Write(BitConverter.GetBytes(myValue));
		}
		public void Write(DateTime myValue)
		{
			Write(BitConverter.GetBytes(myValue.ToBinary()));
		}
		public void Write(double myValue)
		{
			Write(BitConverter.GetBytes(myValue));
		}
		public void Write(int myValue)
		{
			Write(BitConverter.GetBytes(myValue));
		}
		public void Write(string myValue)
		{
			byte[] chars = new byte[myValue.Length * 2];
			Buffer.BlockCopy(myValue.ToCharArray(), 0, chars, 0, chars.Length);
			Write(myValue.Length);
			Write(chars);
		}

		public static int HeaderSize
		{
			get { return 0; }
		}

		public int InLength
		{
			get { return inBuffer == null ? 0 : inBuffer.Length; }
		}

		public byte[] Out
		{
			get
			{
				// A copy of exactly OutLength bytes.
				byte[] value = new byte[outPosition];
				if (outPosition > 0)
				{
					Buffer.BlockCopy(outBuffer, 0, value, 0, outPosition);
				}
				return value;
			}
		}

		public int OutLength
		{
			get { return outPosition; }
		}
	}
}
