/*
 * Checks helper libraries one call at a time: byte conversion, CRC and stream building in xSystem,
 * bit and buffer access in EvtaTec, transport stream parsing, Chinese script mapping, a DVB-T2
 * delivery descriptor, and key handling in HexEditBox. Section, Packet and Concat build a small
 * MPEG transport stream by hand for the parser test. Type feeds raw keyboard messages to a
 * control. These last helpers are internal so that other tests can use them.
 */
using System.Reflection;
using System.Windows.Forms;
using EvtaTec;
using PrinoTor;
using TS.Parse;
using xSystem;
using Xunit;

namespace AlroNo.Tests
{
    public class LibraryTests
    {
        [Fact]
        public void xSystemConvertsChecksAndStreamsBytes()
        {
            // The result puts the most significant byte first.
            Assert.Equal(new byte[] { 0x12, 0x34, 0x56, 0x78 }, xTools.Int32LittleEndia4byte(0x12345678));
            Assert.Equal((short)-2, xTools.HiLoByte2Int16(0xFF, 0xFE));
            // An odd trailing digit is dropped, so "1AFF3" gives two bytes.
            Assert.Equal(new byte[] { 0x1A, 0xFF }, xTools.HexStr2ByteStream("1AFF3"));
            Assert.Equal("1AFF", xTools.ByteStream2HexStr(new byte[] { 0x1A, 0xFF }));
            byte[] check = System.Text.Encoding.ASCII.GetBytes("123456789");
            // 0x31C3 is the CRC-16/XMODEM check value for the ASCII string "123456789".
            Assert.Equal(0x31C3, (ushort)Crc16.ComputeCrc16(ref check, check.Length));
            // bs starts as null, and each Push takes it by ref. The three calls leave it at 1 + 2
            // + 4 = 7 bytes, with the 16-bit value high byte first.
            byte[] bs = null;
            ByteStream.PushS8(ref bs, 0x7F);
            ByteStream.PushS16LittleEndian(ref bs, 0x0102);
            ByteStream.PushS32LittleEndian(ref bs, -2);
            Assert.Equal(new byte[] { 0x7F, 0x01, 0x02, 0xFF, 0xFF, 0xFF, 0xFE }, bs);
        }

        [Fact]
        public void EvtaTecReadsBitsAndWalksAByteBuffer()
        {
            // (0xB4 >> 2) & 7 is 5, the value of the three bits that start at bit 2 counted from
            // the low end.
            Assert.Equal(5, BitOp.GetBitsValue((byte)0xB4, 2, 3));
            byte[] buf = null;
            int pos = 0;
            ByteBuf.PushS8(ref buf, ref pos, 0x81);
            ByteBuf.PushS16LittleEndian(ref buf, ref pos, 0x1234);
            ByteBuf.PushS32LittleEndian(ref buf, ref pos, 0x0A0B0C0D);
            Assert.Equal(new byte[] { 0x81, 0x12, 0x34, 0x0A, 0x0B, 0x0C, 0x0D }, buf);
            // Rewinding pos to 0 reads the three values back in the order they were pushed; each
            // Pop moves pos past what it read, so pos ends at 7.
            pos = 0;
            Assert.Equal(0x81, ByteBuf.PopS8(ref buf, ref pos));
            Assert.Equal(0x1234, ByteBuf.PopS16(ref buf, ref pos));
            Assert.Equal(0x0A0B0C0D, ByteBuf.PopS32(ref buf, ref pos));
            Assert.Equal(7, pos);
        }

        [Fact]
        public void TSParseListsTheProgramsOfATransportStream()
        {
            byte[] pat = Section(0x00, 1, new byte[] { 0x00, 0x01, 0xE1, 0x00, 0x00, 0x02, 0xE2, 0x00 });
            byte[] pmt1 = Section(0x02, 1, new byte[] { 0xE1, 0x01, 0xF0, 0x00, 0x02, 0xE1, 0x01, 0xF0, 0x00, 0x04, 0xE1, 0x02, 0xF0, 0x00 });
            byte[] pmt2 = Section(0x02, 2, new byte[] { 0xE2, 0x01, 0xF0, 0x00, 0x1B, 0xE2, 0x01, 0xF0, 0x00 });
            // Program 2 is named in UTF-8, behind the 0x15 selector.
            byte[] sdt = Section(0x42, 1, new byte[] { 0x00, 0x01, 0xFF, 0x00, 0x02, 0xFC, 0x80, 11, 0x48, 9, 0x01, 0x00, 6, 0x15, 0xC3, 0x89, 0x74, 0xC3, 0xA9 });
            // Each section goes in its own packet: the PAT on PID 0, the two PMTs on PIDs 0x100
            // and 0x200 as asserted below, and the SDT on 0x11.
            byte[] ts = Concat(Packet(0x0000, pat), Packet(0x0100, pmt1), Packet(0x0200, pmt2), Packet(0x0011, sdt));

            ClsParseTS parse = new ClsParseTS();
            // There is no separate parse call: plist is read straight after ts_buf is set.
            parse.ts_buf = ts;

            Assert.Equal(2, parse.plist.number);
            Assert.Equal(1, parse.plist.program[0].sid);
            Assert.Equal(0x100, parse.plist.program[0].pmt_pid);
            Assert.Equal(0x101, parse.plist.program[0].pcr_pid);
            Assert.Equal(2, parse.plist.program[0].stream_num);
            Assert.Equal(0x04, parse.plist.program[0].stream[1].type);
            Assert.Equal(0x102, parse.plist.program[0].stream[1].pid);
            Assert.Equal(2, parse.plist.program[1].sid);
            Assert.Equal(0x1B, parse.plist.program[1].stream[0].type);
            Assert.Equal("Été", parse.plist.program[1].name);
        }

        [Fact]
        public void ClsCharCodeMapsBetweenSimplifiedAndTraditionalChinese()
        {
            Assert.Equal("汉语节目", ClsCharCode.ToSimplified("漢語節目"));
            Assert.Equal("漢語節目", ClsCharCode.ToTraditional("汉语节目"));
        }

        [Fact]
        public void PrinoTorParsesADvbT2DeliveryDescriptor()
        {
            xclDvbSiDeliverySystemDescriptor_DvbT2 des = new xclDvbSiDeliverySystemDescriptor_DvbT2();
            // Deserialize reads from mIF_InputByteBuffer, so the buffer is set first.
            des.mIF_InputByteBuffer = new byte[] { 0x7F, 0x0D, 0x04, 0x05, 0x12, 0x34, 0x44, 0x52, 0x00, 0x07, 0x02, 0x91, 0xA7, 0x60, 0x00 };
            var d = des.Deserialize();
            Assert.Equal(0x7F, d.desTag);
            Assert.Equal(5, d.PlpId);
            Assert.Equal(0x1234, d.T2_system_id);
            Assert.Equal(xclDvbSiDeliverySystemDescriptor_DvbT2.SISO_MISO_t.MISO, d.SISOorMISO);
            Assert.Equal(xclDvbSiDeliverySystemDescriptor_DvbT2.BandWidth_t.Bandwidth7MHz, d.Bandwidth);
            Assert.True(d.other_frequency_flag);
            Assert.False(d.tfs_flag);
            Assert.Equal(7, d.cell_id);
            Assert.Equal(new[] { 43100000 }, d.center_frequency);
        }

        [Fact]
        public void HexEditBoxTakesAByteTypedIntoIt()
        {
            using (Form form = new Form())
            {
                HexEditBox.HexEditBox box = new HexEditBox.HexEditBox();
                box.ByteNum = 2;
                form.Controls.Add(box);
                // The form is shown and activated first, so the edit box has a handle and can take
                // focus and key messages.
                form.Show();
                form.Activate();
                Application.DoEvents();
                box.Bytes = new byte[] { 0x12, 0x34 };
                // textBoxEdit is private, so it is read by reflection; if the field is missing,
                // GetField returns null and the GetValue call throws NullReferenceException.
                TextBox edit = (TextBox)typeof(HexEditBox.HexEditBox).GetField("textBoxEdit", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                edit.Focus();
                // Typing 'a' then '9' from position 3 turns the second byte 0x34 into 0xA9, which
                // shows that a lowercase letter is taken as a hex digit.
                edit.Select(3, 1);
                Type(edit, Keys.A, 'a');
                Type(edit, Keys.D9, '9');
                Assert.Equal(new byte[] { 0x12, 0xA9 }, box.Bytes);
                // Delete takes out the digit under the cursor; the layout is put back.
                edit.Select(1, 1);
                Type(edit, Keys.Delete, '\0');
                Assert.Equal(new byte[] { 0x12, 0xA9 }, box.Bytes);
            }
        }

        /// <summary>Delivers a key to a control as the window system does: key down, then its character.</summary>
        internal static void Type(Control control, Keys key, char ch)
        {
            // WndProc is protected, so it is called through reflection, which hands each message
            // straight to the control without going through the message queue.
            MethodInfo wndProc = typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance);
            // 0x0100 is WM_KEYDOWN, with the key code as wParam.
            object[] down = { Message.Create(control.Handle, 0x0100, (System.IntPtr)key, System.IntPtr.Zero) };
            wndProc.Invoke(control, down);
            // A '\0' character means no character follows, as for Delete; any other character is
            // sent as WM_CHAR (0x0102).
            if (ch != '\0')
                wndProc.Invoke(control, new object[] { Message.Create(control.Handle, 0x0102, (System.IntPtr)ch, System.IntPtr.Zero) });
            // Processes whatever the handlers posted before the caller checks the result.
            Application.DoEvents();
        }

        internal static byte[] Section(byte tableId, ushort idExt, byte[] body)
        {
            // The length field counts the 5 header bytes after it, the body and the 4-byte CRC, so
            // an 8-byte body gives 17 in a 20-byte array.
            int len = 5 + body.Length + 4;
            byte[] s = new byte[3 + len];
            s[0] = tableId;
            // 0xB0 sets the section syntax indicator and the reserved bits, and the high bits of
            // the length go into the low nibble.
            s[1] = (byte)(0xB0 | (len >> 8));
            s[2] = (byte)len;
            s[3] = (byte)(idExt >> 8);
            s[4] = (byte)idExt;
            // 0xC1 means version 0 with current_next_indicator set. The section and last section
            // numbers at indexes 6 and 7 stay 0, as do the CRC bytes at the end.
            s[5] = 0xC1;
            body.CopyTo(s, 8);
            return s;
        }

        internal static byte[] Packet(int pid, byte[] section)
        {
            // The 188-byte packet is padded with 0xFF, so the bytes after the section read as
            // stuffing.
            byte[] p = new byte[188];
            for (int i = 0; i < p.Length; i++)
                p[i] = 0xFF;
            p[0] = 0x47;
            // 0x40 sets payload_unit_start_indicator, and the top bits of the PID share this byte;
            // for example, PID 0x0100 gives 0x41 and then 0x00.
            p[1] = (byte)(0x40 | (pid >> 8));
            p[2] = (byte)pid;
            // 0x10 means payload only with continuity counter 0. p[4] is a pointer field of 0, so
            // the section starts at byte 5.
            p[3] = 0x10;
            p[4] = 0;
            // A section longer than 183 bytes does not fit, and CopyTo then throws
            // ArgumentException.
            section.CopyTo(p, 5);
            return p;
        }

        internal static byte[] Concat(params byte[][] parts)
        {
            var all = new System.Collections.Generic.List<byte>();
            foreach (byte[] part in parts)
                all.AddRange(part);
            return all.ToArray();
        }
    }
}
