/*
 * Computes a table-driven 16-bit CRC over the start of a byte array and checks it with a self-test
 * that shows its verdict in a message box. ComputeCrc16 is static and keeps no state between
 * calls. The test method builds its own data and compares four results against fixed values.
 */
using System.Windows.Forms;
using System.Diagnostics;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
namespace xSystem
{
	public class Crc16
	{
		public Crc16()
		{
		}

		/// <summary>
		/// Processes bytes 0 to dataLen - 1 of bs starting from a CRC of 0, so dataLen 0 returns 0
		/// and dataLen must not exceed bs.Length; bs is only read.
		/// </summary>
		public static short ComputeCrc16(ref byte[] bs, long dataLen)
		{
			short[] table = new short[]
			{
				0,
				4129,
				8258,
				12387,
				16516,
				20645,
				24774,
				28903,
				-32504,
				-28375,
				-24246,
				-20117,
				-15988,
				-11859,
				-7730,
				-3601,
				4657,
				528,
				12915,
				8786,
				21173,
				17044,
				29431,
				25302,
				-27847,
				-31976,
				-19589,
				-23718,
				-11331,
				-15460,
				-3073,
				-7202,
				9314,
				13379,
				1056,
				5121,
				25830,
				29895,
				17572,
				21637,
				-23190,
				-19125,
				-31448,
				-27383,
				-6674,
				-2609,
				-14932,
				-10867,
				13907,
				9842,
				5649,
				1584,
				30423,
				26358,
				22165,
				18100,
				-18597,
				-22662,
				-26855,
				-30920,
				-2081,
				-6146,
				-10339,
				-14404,
				18628,
				22757,
				26758,
				30887,
				2112,
				6241,
				10242,
				14371,
				-13876,
				-9747,
				-5746,
				-1617,
				-30392,
				-26263,
				-22262,
				-18133,
				23285,
				19156,
				31415,
				27286,
				6769,
				2640,
				14899,
				10770,
				-9219,
				-13348,
				-1089,
				-5218,
				-25735,
				-29864,
				-17605,
				-21734,
				27814,
				31879,
				19684,
				23749,
				11298,
				15363,
				3168,
				7233,
				-4690,
				-625,
				-12820,
				-8755,
				-21206,
				-17141,
				-29336,
				-25271,
				32407,
				28342,
				24277,
				20212,
				15891,
				11826,
				7761,
				3696,
				-97,
				-4162,
				-8227,
				-12292,
				-16613,
				-20678,
				-24743,
				-28808,
				-28280,
				-32343,
				-20022,
				-24085,
				-12020,
				-16083,
				-3762,
				-7825,
				4224,
				161,
				12482,
				8419,
				20484,
				16421,
				28742,
				24679,
				-31815,
				-27752,
				-23557,
				-19494,
				-15555,
				-11492,
				-7297,
				-3234,
				689,
				4752,
				8947,
				13010,
				16949,
				21012,
				25207,
				29270,
				-18966,
				-23093,
				-27224,
				-31351,
				-2706,
				-6833,
				-10964,
				-15091,
				13538,
				9411,
				5280,
				1153,
				29798,
				25671,
				21540,
				17413,
				-22565,
				-18438,
				-30823,
				-26696,
				-6305,
				-2178,
				-14563,
				-10436,
				9939,
				14066,
				1681,
				5808,
				26199,
				30326,
				17941,
				22068,
				-9908,
				-13971,
				-1778,
				-5841,
				-26168,
				-30231,
				-18038,
				-22101,
				22596,
				18533,
				30726,
				26663,
				6336,
				2273,
				14466,
				10403,
				-13443,
				-9380,
				-5313,
				-1250,
				-29703,
				-25640,
				-21573,
				-17510,
				19061,
				23124,
				27191,
				31254,
				2801,
				6864,
				10931,
				14994,
				-722,
				-4849,
				-8852,
				-12979,
				-16982,
				-21109,
				-25112,
				-29239,
				31782,
				27655,
				23652,
				19525,
				15522,
				11395,
				7392,
				3265,
				-4321,
				-194,
				-12451,
				-8324,
				-20581,
				-16454,
				-28711,
				-24584,
				28183,
				32310,
				20053,
				24180,
				11923,
				16050,
				3793,
				7920
			};
			short crc;
			byte hi;
			long idx = 0L;
			crc = 0;
            for (; dataLen != 0L; dataLen = checked(dataLen - 1L))
			{
				// The high and low bytes are split by formatting crc as four hex digits, which for
				// a negative short gives its two's-complement form; e.g. crc 0x1234 gives hi 0x12
				// and crc 0x3400, and parsing "XX00" as hex maps values from 8000 upward back to
				// negative shorts.
				hi = byte.Parse(crc.ToString("X4").Substring(0, 2), System.Globalization.NumberStyles.HexNumber);
				crc = short.Parse(crc.ToString("X4").Substring(2, 2) + "00", System.Globalization.NumberStyles.HexNumber);
				// The table index is the old high byte XORed with the next data byte, always 0 to
				// 255, and the table entry is XORed into the shifted CRC.
				crc = (short)(crc ^ table[(byte)(hi ^ bs[checked((int)idx)])]);
				idx = checked(idx + 1L);
			}
			return crc;
		}

		public void CRC_CRC16TestCase()
		{
			bool q = false;
			byte b;
			// 201 elements, so indexes 0 to 200 exist; the tests checksum the first 100 and the
			// first 200 bytes.
			byte[] data = new byte[201];
				b = 0;
				for(; b <= 200; b += 1 )
				{
					data[b] = b;
				}
			short crc;
			bool passed = true;
			crc = ComputeCrc16(ref data, 100L);
			System.Diagnostics.Debug.WriteLine("CRC 1 0x029E= " + crc.ToString("X4"));
			// Expected values are compared as signed shorts, so 0x029E is 670 here and 0xAC55
			// below is -21419.
			if (crc != 670)
			{				
				passed = false;
			}
			crc = ComputeCrc16(ref data, 200L);
			System.Diagnostics.Debug.WriteLine("CRC 2 0x15A1= " + crc.ToString("X4"));
			if (crc != 5537)
			{			
				passed = false;
			}
			b = 0;
			for(; b <= 200; b += 1 )
			{
				// Values reach 240 at most, so the checked cast stays within byte.
				data[b] = checked((byte)(b + 40));
			}
			crc = ComputeCrc16(ref data, 100L);
			System.Diagnostics.Debug.WriteLine("CRC 3 0xAC55= " + crc.ToString("X4"));
			if (crc != -21419)
			{
				// q is always false, so a mismatch clears passed just as the earlier checks do.
				passed &= q;
			}
			crc = ComputeCrc16(ref data, 200L);
			System.Diagnostics.Debug.WriteLine("CRC 4 0x5BAB= " + crc.ToString("X4"));
			if (crc != 23467)
			{
				passed &= q;
			}
			// Shows the test name with a pass or fail message; the result is not returned.
			Interaction.MsgBox("CRC16测试用例  " + Interaction.IIf(passed, "通过!!!!!!!!!", "未通过XXXXXXX"));
			return;

		}
	}
}
