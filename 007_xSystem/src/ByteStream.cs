using System;
using Microsoft.VisualBasic.CompilerServices;
namespace xSystem
{
	public class ByteStream
	{
		public ByteStream()
		{
		}

		/// <summary>
		/// Appends one byte, creating a 1-byte array when the buffer is null. Each call reallocates
		/// and copies, so building N bytes this way costs O(N²).
		/// </summary>
		public static void add_1_byte(ref byte[] theBsArray, byte theValue)
		{
			if (theBsArray == null)
				theBsArray = new byte[1];
			else
				theBsArray = (byte[])Utils.CopyArray((Array)theBsArray, new byte[checked(theBsArray.Length + 1)]);
			theBsArray[checked(theBsArray.Length - 1)] = theValue;
		}

		/// <summary>
		/// A null theValue leaves the buffer untouched. An empty theValue with a null buffer yields
		/// a 0-length array.
		/// </summary>
		public static void add_n_byte(ref byte[] theBsArray, byte[] theValue)
		{
			if (theValue == null)
				return;
			int num = 0;
			if (theBsArray == null)
				theBsArray = new byte[checked((int)((long)(unchecked((long)(checked((ulong)theValue.Length))) - 1L + 0L)) + 1)];
			else
			{
				// Remembered before the resize as the offset where the new bytes start.
				num = theBsArray.Length;
				// Size is old length + theValue.Length, e.g. 3 + 2 = 5, with old bytes kept at
				// 0..2.
				theBsArray = (byte[])Utils.CopyArray((Array)theBsArray, new byte[checked(theBsArray.Length - 1 + theValue.Length + 1)]);
			}
			Array.Copy(theValue, 0, theBsArray, num, theValue.Length);
		}

		public static void PushS32LittleEndian(ref byte[] bsBuf, int theS32)
		{
			int num = 0;
			if (bsBuf == null)
				bsBuf = new byte[4];
			else
			{
				num = bsBuf.Length;
				// Grows by exactly 4 bytes; the old contents stay in front.
				bsBuf = (byte[])Utils.CopyArray((Array)bsBuf, new byte[checked(bsBuf.Length - 1 + 4 + 1)]);
			}
			int num2 = 0;
			checked
			{
				do
				{
					// Writes the four converted bytes in index order after the old contents.
					bsBuf[num] = xTools.Int32LittleEndia4byte(theS32)[num2];
					int num3 = num + 1;
					num = num3;
					num3 = num2 + 1;
					num2 = num3;
				}
				while (num2 <= 3);
			}
		}

		public static void PushS16LittleEndian(ref byte[] bsBuf, short theS16)
		{
			int num = 0;
			if (bsBuf == null)
				bsBuf = new byte[2];
			else
			{
				num = bsBuf.Length;
				// Grows by exactly 2 bytes; the old contents stay in front.
				bsBuf = (byte[])Utils.CopyArray((Array)bsBuf, new byte[checked(bsBuf.Length - 1 + 2 + 1)]);
			}
			int num2 = 0;
			checked
			{
				do
				{
					bsBuf[num] = xTools.Int16ToLittleEndia2byte(theS16)[num2];
					int num3 = num + 1;
					num = num3;
					num3 = num2 + 1;
					num2 = num3;
				}
				while (num2 <= 1);
			}
		}

		public static void PushS8(ref byte[] bsBuf, byte theS8)
		{
			ByteStream.add_1_byte(ref bsBuf, theS8);
		}
	}
}
