/*
 * Appends bytes to a byte array the caller holds by ref. Each method swaps in a copy longer by the
 * added count and writes the new bytes after the old ones, and a null buffer is treated as empty.
 */
using System;
using Microsoft.VisualBasic.CompilerServices;
namespace xSystem
{
	public class ByteStream
	{
		public ByteStream()
		{
		}

		public static void add_1_byte(ref byte[] theBsArray, byte theValue)
		{
			if (theBsArray == null)
				theBsArray = new byte[1];
			else
				theBsArray = (byte[])Utils.CopyArray(theBsArray, new byte[checked(theBsArray.Length + 1)]);
			theBsArray[checked(theBsArray.Length - 1)] = theValue;
		}

		public static void add_n_byte(ref byte[] theBsArray, byte[] theValue)
		{
			if (theValue == null)
				return;
			int pos = 0;
			if (theBsArray == null)
				theBsArray = new byte[checked((int)(unchecked((long)(checked((ulong)theValue.Length))) - 1L + 0L) + 1)];
			else
			{
				pos = theBsArray.Length;
				// 5 old bytes plus 3 new gives length 5 - 1 + 3 + 1 = 8, with writing starting at
				// pos 5.
				theBsArray = (byte[])Utils.CopyArray(theBsArray, new byte[checked(theBsArray.Length - 1 + theValue.Length + 1)]);
			}
			Array.Copy(theValue, 0, theBsArray, pos, theValue.Length);
		}

		public static void PushS32LittleEndian(ref byte[] bsBuf, int theS32)
		{
			int pos = 0;
			if (bsBuf == null)
				bsBuf = new byte[4];
			else
			{
				pos = bsBuf.Length;
				bsBuf = (byte[])Utils.CopyArray(bsBuf, new byte[checked(bsBuf.Length - 1 + 4 + 1)]);
			}
			// Copies entries 0 to 3 of the xTools result into the four new slots; the S16 version
			// does the same with two.
			int idx = 0;
			checked
			{
				do
				{
					bsBuf[pos] = xTools.Int32LittleEndia4byte(theS32)[idx];
					pos++;
					idx++;
				}
				while (idx <= 3);
			}
		}

		public static void PushS16LittleEndian(ref byte[] bsBuf, short theS16)
		{
			int pos = 0;
			if (bsBuf == null)
				bsBuf = new byte[2];
			else
			{
				pos = bsBuf.Length;
				bsBuf = (byte[])Utils.CopyArray(bsBuf, new byte[checked(bsBuf.Length - 1 + 2 + 1)]);
			}
			int idx = 0;
			checked
			{
				do
				{
					bsBuf[pos] = xTools.Int16ToLittleEndia2byte(theS16)[idx];
					pos++;
					idx++;
				}
				while (idx <= 1);
			}
		}

		public static void PushS8(ref byte[] bsBuf, byte theS8)
		{
			ByteStream.add_1_byte(ref bsBuf, theS8);
		}
	}
}
