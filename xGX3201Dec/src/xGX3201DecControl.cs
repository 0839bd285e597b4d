/*
 * Edits a two-channel decoder card's settings through one byte-array property, paramMsg. Setting
 * it stores the card's message in param, and ParserMsg has DisplayParam walk two channel blocks
 * and a system block to fill the program lists, track, volume, video, bit-rate and version
 * controls. A failed parse clears and disables the decoder controls and sets bErrorMsg. Reading
 * paramMsg runs CombineMsg. That builds an upgrade request, or one CombineDecoderCmd command per
 * channel plus a bit-rate block. CombineDecoderCmd also writes the values it sends back into
 * param, so param and bErrorMsg are the state that a set and a later read share.
 */
namespace xGX3201Dec
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Text;
    using System.Windows.Forms;

    /// <summary>
    /// Every decoderCh argument in this class indexes two-element control arrays, so it must be 0
    /// or 1; any other value throws IndexOutOfRangeException.
    /// </summary>
    public class xGX3201DecControl : UserControl
    {
        /// <summary>
        /// Set true by ParserMsg when DisplayParam throws, and reset to false at the start of each
        /// parse of a non-null message. While true, CombineDecoderCmd returns null for both
        /// channels.
        /// </summary>
        private bool bErrorMsg;
        /// <summary>
        /// Holds the array the host assigned to paramMsg, by reference. CombineDecoderCmd's
        /// write-back therefore changes the host's own array, and the Display methods read channel
        /// 2's offset from its bytes 1-2 every time.
        /// </summary>
        private byte[] param;
        private GroupBox groupCh1Pglist;
        private ListView ch1Pglist;
        private ColumnHeader ch1Pgno;
        private ColumnHeader ch1Pgname;
        private GroupBox groupCh1Track;
        private RadioButton ch1TrackMono;
        private RadioButton ch1TrackLeft;
        private RadioButton ch1TrackRight;
        private RadioButton ch1TrackStereo;
        private CheckBox ch1TrackGctrl;
        private GroupBox groupCh1Volume;
        private Label ch1Volume;
        private NumericUpDown ch1VolumeVal;
        private Label ch1VolumeNote;
        private CheckBox ch1VolumeGctrl;
        private GroupBox groupCh1Video;
        private GroupBox groupCh1VideoFormat;
        private RadioButton ch1Video576I;
        private RadioButton ch1Video576P;
        private RadioButton ch1Video720P50HZ;
        private RadioButton ch1Video1080I50HZ;
        private RadioButton ch1Video1080P50HZ;
        private GroupBox groupCh1VideoAspect;
        private RadioButton ch1VideoPanScan;
        private RadioButton ch1VideoLetterBox;
        private GroupBox groupCh1ScreenRatio;
        private RadioButton ch1Ratio4X3;
        private RadioButton ch1Ratio16X9;
        private TabControl tabDecoderCh;
        private TabPage decoderCh1;
        private TabPage decoderCh2;
        private GroupBox groupCh2Track;
        private RadioButton ch2TrackStereo;
        private CheckBox ch2TrackGctrl;
        private RadioButton ch2TrackRight;
        private RadioButton ch2TrackLeft;
        private RadioButton ch2TrackMono;
        private GroupBox groupCh2Pglist;
        private ListView ch2Pglist;
        private ColumnHeader ch2Pgno;
        private ColumnHeader ch2Pgname;
        private GroupBox groupCh2Volume;
        private Label ch2VolumeNote;
        private NumericUpDown ch2VolumeVal;
        private Label ch2Volume;
        private CheckBox ch2VolumeGctrl;
        private GroupBox groupCh2Video;
        private GroupBox groupCh2ScreenRatio;
        private RadioButton ch2Ratio16X9;
        private RadioButton ch2Ratio4X3;
        private GroupBox groupCh2VideoAspect;
        private RadioButton ch2VideoLetterBox;
        private RadioButton ch2VideoPanScan;
        private GroupBox groupCh2VideoFormat;
        private RadioButton ch2Video576I;
        private RadioButton ch2Video1080P50HZ;
        private RadioButton ch2Video576P;
        private RadioButton ch2Video1080I50HZ;
        private RadioButton ch2Video720P50HZ;
        private TabPage sysParam;
        private GroupBox groupTsClk;
        private RadioButton ts120Mb;
        private RadioButton ts108Mb;
        private RadioButton ts81Mb;
        private RadioButton ts50Mb;
        private RadioButton ts40Mb;
        private RadioButton tsVcc;
        private RadioButton tsGnd;
        private GroupBox groupSysInfo;
        private GroupBox groupUpdate;
        private RadioButton updateCh2;
        private RadioButton updateCh1;
        private CheckBox update;
        private Label updateNote;
        private Label devNameTxt;
        private Label devName;
        private Label boardVer;
        private Label boardVerTxt;
        private Label fpgaVer;
        private Label fpgaVerTxt;
        private Label dec1stVer;
        private Label dec1stVerTxt;
        private Label dec2ndVerTxt;
        private Label dec2ndVer;
        private IContainer components;

        public xGX3201DecControl()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The components container is disposed only on the disposing path. The base call runs even
        /// if that throws.
        /// </summary>
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.DisposeComponents();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

        /// <summary>
        /// Builds one channel's 14-byte command. The layout is 0xf1, a big-endian length of 11
        /// (bytes 3-13), then the channel, 0, 3, and the program index. After that come the track,
        /// track flag, volume, volume flag, format, aspect and ratio. Returns null while the last
        /// parse failed or no program of the channel is selected.
        /// </summary>
        private byte[] CombineDecoderCmd(byte decoderCh)
        {
            // Filled past index 13 never; the extra room is dropped by the resize before return.
            byte[] buffer = new byte[0x40];
            // Channel 1's block starts at offset 0, so its offsets are used as they are.
            ushort chBase = 0;
            // Indexed by decoderCh, so the list for the requested channel is the one whose
            // selection decides whether a command exists.
            ListView[] viewArray = new ListView[] { this.ch1Pglist, this.ch2Pglist };
            // A channel with no program selected (no message yet, or no programs) has no command.
            if (0 == viewArray[decoderCh].SelectedItems.Count)
            {
                return null;
            }
            if (1 == decoderCh)
            {
                // Channel 2's block offset in the stored message, computed the same way as in
                // DisplayParam.
                chBase = (ushort) ((this.param[1] << 8) + this.param[2] + 3);
            }
            // After a failed parse the channel offsets may point past the end of param, so no
            // command is built and nothing is written back.
            if (this.bErrorMsg)
            {
                return null;
            }
            // Header byte; CombineMsg copies this command as it is, so byte 0 is also where this
            // channel's part of the outgoing message starts.
            buffer[0] = 0xf1;
            buffer[3] = decoderCh;
            buffer[4] = 0;
            buffer[5] = 3;
            // The program byte is the list position, not the displayed program number.
            byte index = (byte) viewArray[decoderCh].Items.IndexOf(viewArray[decoderCh].SelectedItems[0]);
            // DisplayProgram adds list items in entry order, so list position k is entry k in
            // param, which is why the write-back below can use this index to reach the entry.
            buffer[6] = index;
            RadioButton[][] trackButtons = new RadioButton[][] { new RadioButton[] { this.ch1TrackMono, this.ch1TrackLeft, this.ch1TrackRight, this.ch1TrackStereo }, new RadioButton[] { this.ch2TrackMono, this.ch2TrackLeft, this.ch2TrackRight, this.ch2TrackStereo } };
            // Scans the four track buttons in Mono, Left, Right, Stereo order for the first
            // checked one. Example: Right checked stops at i = 2. With none checked, the loop ends
            // at i = 4 and 4 is what gets sent.
            uint i = 0;
            while (!trackButtons[decoderCh][i].Checked)
            {
                i++;
                if (i >= 4)
                {
                    break;
                }
            }
            byte track = (byte) i;
            buffer[7] = track;
            CheckBox[] trackGctrlBoxes = new CheckBox[] { this.ch1TrackGctrl, this.ch2TrackGctrl };
            byte trackGctrl;
            // The check box state becomes a 0/1 flag; the same byte is written back at +7 and
            // decides below which param slot receives the track.
            if (trackGctrlBoxes[decoderCh].Checked)
            {
                trackGctrl = 1;
            }
            else
            {
                trackGctrl = 0;
            }
            buffer[8] = trackGctrl;
            NumericUpDown[] nUDArray = new NumericUpDown[] { this.ch1VolumeVal, this.ch2VolumeVal };
            // Reads the control's text, so a value outside 0-255 makes Convert.ToByte throw.
            byte volume = Convert.ToByte(nUDArray[decoderCh].Text);
            buffer[9] = volume;
            CheckBox[] volumeGctrlBoxes = new CheckBox[] { this.ch1VolumeGctrl, this.ch2VolumeGctrl };
            // Same 0/1 flag scheme as the track flag, stored at +9 in the write-back.
            byte volumeGctrl;
            if (volumeGctrlBoxes[decoderCh].Checked)
            {
                volumeGctrl = 1;
            }
            else
            {
                volumeGctrl = 0;
            }
            buffer[10] = volumeGctrl;
            RadioButton[][] fmtButtons = new RadioButton[][] { new RadioButton[] { this.ch1Video576I, this.ch1Video576P, this.ch1Video720P50HZ, this.ch1Video1080I50HZ, this.ch1Video1080P50HZ }, new RadioButton[] { this.ch2Video576I, this.ch2Video576P, this.ch2Video720P50HZ, this.ch2Video1080I50HZ, this.ch2Video1080P50HZ } };
            byte fmt;
            // Format buttons map to codes 576I 0x19, 576P 0x1b, 720P 0x1c, 1080I 30 (0x1e) and
            // 1080P 0x20. GetTvfmtRB reverses the same table, so a value read and resent
            // round-trips.
            if (fmtButtons[decoderCh][0].Checked)
            {
                fmt = 0x19;
            }
            else if (fmtButtons[decoderCh][1].Checked)
            {
                fmt = 0x1b;
            }
            else if (fmtButtons[decoderCh][2].Checked)
            {
                fmt = 0x1c;
            }
            else if (fmtButtons[decoderCh][3].Checked)
            {
                fmt = 30;
            }
            else if (fmtButtons[decoderCh][4].Checked)
            {
                fmt = 0x20;
            }
            else
            {
                // Reached only when no format button is checked, as after DisableAllDecoder; the
                // 720P code is then sent.
                fmt = 0x1c;
            }
            buffer[11] = fmt;
            RadioButton[][] aspectButtons = new RadioButton[][] { new RadioButton[] { this.ch1VideoPanScan, this.ch1VideoLetterBox }, new RadioButton[] { this.ch2VideoPanScan, this.ch2VideoLetterBox } };
            byte aspect;
            // Pan Scan gives 1; any other state, including neither button checked, gives 2, the
            // Letter Box code.
            if (aspectButtons[decoderCh][0].Checked)
            {
                aspect = 1;
            }
            else
            {
                aspect = 2;
            }
            buffer[12] = aspect;
            RadioButton[][] ratioButtons = new RadioButton[][] { new RadioButton[] { this.ch1Ratio4X3, this.ch1Ratio16X9 }, new RadioButton[] { this.ch2Ratio4X3, this.ch2Ratio16X9 } };
            byte ratio;
            // 4:3 gives 0; otherwise 1, so an unset ratio group sends the 16:9 code.
            if (ratioButtons[decoderCh][0].Checked)
            {
                ratio = 0;
            }
            else
            {
                ratio = 1;
            }
            buffer[13] = ratio;
            // Written last but sent first after the 0xf1 byte; the fixed 11 matches the payload
            // bytes 3-13 filled above.
            buffer[1] = 0;
            buffer[2] = 11;
            // The working buffer is 64 bytes; only the first 14 are the command.
            Array.Resize<byte>(ref buffer, 14);
            // These writes mirror the command into the stored message at the offsets DisplayTrack
            // and DisplayVolume read. Without them, a repeated read would keep the old per-program
            // values.
            this.param[chBase + 14] = index;
            this.param[chBase + 7] = trackGctrl;
            // Global flag set: the track goes into the channel-wide slot at +8.
            if (1 == trackGctrl)
            {
                this.param[chBase + 8] = track;
            }
            else
            {
                // Per-program track is entry byte 1. Example: index 2 gives (2 + 1) * 17 = 51,
                // which is 16 + 2*17 + 1.
                this.param[((index + 1) * 0x11) + chBase] = track;
            }
            this.param[chBase + 9] = volumeGctrl;
            // Global flag set: the volume goes into the channel-wide slot at +10, leaving the
            // program entry unchanged.
            if (1 == volumeGctrl)
            {
                this.param[chBase + 10] = volume;
            }
            else
            {
                // Per-program volume is entry byte 2. Example: index 2 gives 2*17 + 18 = 52, which
                // is 16 + 2*17 + 2.
                this.param[(chBase + (index * 0x11)) + 0x12] = volume;
            }
            // Video settings have no per-program copy, so they are always written to the
            // channel-wide slots.
            this.param[chBase + 11] = fmt;
            this.param[chBase + 12] = aspect;
            this.param[chBase + 13] = ratio;
            return buffer;
        }

        /// <summary>
        /// Builds either the upgrade message (0xf2, length 1, target 2 or 3) or the two channel
        /// commands followed by the bit-rate block (0xf3, length 1, rate code). The largest case is
        /// 14 + 14 + 4 = 32 bytes, within the 192-byte buffer.
        /// </summary>
        private byte[] CombineMsg()
        {
            // Serves both as the write cursor into msg and as the final message length.
            int length = 0;
            // Sized well above the 32-byte maximum, then cut to length before return.
            byte[] msg = new byte[0xc0];
            msg[0] = 0;
            // An upgrade request replaces the whole message: no channel commands and no bit-rate
            // block are sent with it.
            if (this.update.Checked)
            {
                msg[0] = 0xf2;
                msg[1] = 0;
                msg[2] = 1;
                // Target code 2 for channel 1 and 3 otherwise. The message is 0xf2, 0x00, 0x01 and
                // the target, so length is 4.
                if (this.updateCh1.Checked)
                {
                    msg[3] = 2;
                    length = 4;
                }
                else
                {
                    msg[3] = 3;
                    length = 4;
                }
            }
            else
            {
                byte decoderCh = 0;
                // Runs for channel 0 then channel 1. Each non-null command is appended at the
                // cursor, so channel 2's command lands at offset 0 when channel 1 has none.
                do
                {
                    byte[] decoderCmd = this.CombineDecoderCmd(decoderCh);
                    // A null command, after a failed parse, is skipped, so the message still
                    // carries the bit-rate block.
                    if (decoderCmd != null)
                    {
                        Array.ConstrainedCopy(decoderCmd, 0, msg, length, decoderCmd.Length);
                        length += decoderCmd.Length;
                    }
                    decoderCh = (byte) (decoderCh + 1);
                }
                while (decoderCh < 2);
                // Bit-rate block header: 0xf3 followed by a big-endian length of 1, then one rate
                // code byte.
                msg[length] = 0xf3;
                length++;
                msg[length] = 0;
                length++;
                msg[length] = 1;
                length++;
                // The checks run in button order from 40 to GND; only the first checked button's
                // code is written.
                if (this.ts40Mb.Checked)
                {
                    msg[length] = 2;
                    length++;
                }
                else if (this.ts50Mb.Checked)
                {
                    msg[length] = 3;
                    length++;
                }
                else if (this.ts81Mb.Checked)
                {
                    msg[length] = 1;
                    length++;
                }
                else if (this.ts108Mb.Checked)
                {
                    msg[length] = 5;
                    length++;
                }
                else if (this.ts120Mb.Checked)
                {
                    msg[length] = 4;
                    length++;
                }
                else if (this.tsGnd.Checked)
                {
                    msg[length] = 6;
                    length++;
                }
                else
                {
                    // Reached when no other bit-rate button is checked, so an unset group sends
                    // the VCC code 7.
                    msg[length] = 7;
                    length++;
                }
            }
            // Examples: both commands present gives 14 + 14 + 4 = 32 bytes; both null gives 4; an
            // upgrade gives 4.
            Array.Resize<byte>(ref msg, length);
            return msg;
        }

        /// <summary>
        /// Resets both decoder tabs after a failed parse. Clearing the lists removes every
        /// selection, so CombineDecoderCmd's selection check returns null as well. The volume reset
        /// of 50 lies in the default 0-100 NumericUpDown range. The system tab is left as it was.
        /// </summary>
        private void DisableAllDecoder()
        {
            this.ch1Pglist.Items.Clear();
            this.groupCh1Track.Enabled = false;
            this.ch1TrackMono.Checked = false;
            this.ch1TrackLeft.Checked = false;
            this.ch1TrackRight.Checked = false;
            this.ch1TrackStereo.Checked = false;
            this.ch1TrackGctrl.Checked = false;
            this.groupCh1Volume.Enabled = false;
            this.ch1VolumeVal.Value = 50M;
            this.ch1VolumeGctrl.Checked = false;
            this.groupCh1Video.Enabled = false;
            this.ch1Video576I.Checked = false;
            this.ch1Video576P.Checked = false;
            this.ch1Video720P50HZ.Checked = false;
            this.ch1Video1080I50HZ.Checked = false;
            this.ch1Video1080P50HZ.Checked = false;
            this.ch1VideoPanScan.Checked = false;
            this.ch1VideoLetterBox.Checked = false;
            this.ch1Ratio4X3.Checked = false;
            this.ch1Ratio16X9.Checked = false;
            this.ch2Pglist.Items.Clear();
            this.groupCh2Track.Enabled = false;
            this.ch2TrackMono.Checked = false;
            this.ch2TrackLeft.Checked = false;
            this.ch2TrackRight.Checked = false;
            this.ch2TrackStereo.Checked = false;
            this.ch2TrackGctrl.Checked = false;
            this.groupCh2Volume.Enabled = false;
            this.ch2VolumeVal.Value = 50M;
            this.ch2VolumeGctrl.Checked = false;
            this.groupCh2Video.Enabled = false;
            this.ch2Video576I.Checked = false;
            this.ch2Video576P.Checked = false;
            this.ch2Video720P50HZ.Checked = false;
            this.ch2Video1080I50HZ.Checked = false;
            this.ch2Video1080P50HZ.Checked = false;
            this.ch2VideoPanScan.Checked = false;
            this.ch2VideoLetterBox.Checked = false;
            this.ch2Ratio4X3.Checked = false;
            this.ch2Ratio16X9.Checked = false;
        }

        /// <summary>
        /// Parameter message layout, per channel block starting at chBase: bytes 1-2 are a
        /// big-endian length, and the block spans length + 3 bytes. Offsets +7 to +13 hold the
        /// track flag, global track, volume flag, global volume, format, aspect and ratio. +14 is
        /// the current program index and +15 the program count. Program entries of 17 bytes start
        /// at +16. The system block follows the second channel block.
        /// </summary>
        private void DisplayParam()
        {
            // Offset of the current channel block; after the loop it points at the system block.
            ushort chBase = 0;
            for (byte i = 0; i < 2; i = (byte) (i + 1))
            {
                // Program count at +15 of the block; zero means the channel has no entries to
                // index.
                byte pgCnt = this.param[chBase + 15];
                this.DisplayProgram(i, this.param[chBase + 14], pgCnt);
                // A channel with no programs gets its track, volume and video groups disabled,
                // because there is no current program to read.
                if (0 == pgCnt)
                {
                    this.DisplayTrack(i, false);
                    this.DisplayVolume(i, false);
                    this.DisplayVideo(i, false);
                }
                else
                {
                    this.DisplayTrack(i, true);
                    this.DisplayVolume(i, true);
                    this.DisplayVideo(i, true);
                }
                // Skips to the next block. Example: length bytes 0x00 0x30 give 48 + 3 = 51, so
                // the second block starts at offset 51.
                chBase = (ushort) (chBase + (this.param[chBase + 1] << 8) + this.param[chBase + 2] + 3);
            }
            // Reached only if both channel blocks parsed without throwing; an exception above
            // skips the system tab entirely.
            this.DisplaySystemParam(chBase);
        }

        /// <summary>
        /// Fills one channel's program list from the 17-byte entries. Entry byte 0 is the program
        /// number, shown plus one. Bytes 3-16 are a 14-byte name in code page 936. curPg must be
        /// below pgCnt, or Items[curPg] throws.
        /// </summary>
        private void DisplayProgram(byte decoderCh, byte curPg, byte pgCnt)
        {
            // 0x10 = 16 is channel 1's first entry offset, since its block starts at 0.
            ushort entry = 0x10;
            ListView view = this.ch1Pglist;
            if (1 == decoderCh)
            {
                view = this.ch2Pglist;
            }
            // Only the empty case clears the list here; the entry loop below adds to whatever
            // items the list holds.
            if (0 == pgCnt)
            {
                view.Items.Clear();
            }
            else
            {
                if (1 == decoderCh)
                {
                    // Channel 2's entries start 16 bytes into its block: (length + 3) + 16 =
                    // length + 19.
                    entry = (ushort) ((this.param[1] << 8) + this.param[2] + 0x12 + 1);
                }
                byte[] sourceArray = new byte[14];
                // Walks pgCnt entries, each 17 bytes apart, starting at entry.
                for (byte i = 0; i < pgCnt; i = (byte) (i + 1))
                {
                    // The byte wraps, so a stored 255 is shown as 0.
                    byte pgNo = (byte) (this.param[entry] + 1);
                    ListViewItem item = new ListViewItem();
                    // Every item and sub-item gets the same fixed key name, so lookups by name do
                    // not tell programs apart.
                    item.Name = "program_number";
                    item.Text = pgNo.ToString();
                    // The 14-byte scratch array is fully overwritten on each pass. A read past the
                    // end of param throws ArgumentException, which ParserMsg catches.
                    Array.ConstrainedCopy(this.param, entry + 3, sourceArray, 0, 14);
                    ListViewItem.ListViewSubItem nameItem = new ListViewItem.ListViewSubItem
                    {
                        Name = "program_name",
                        Text = new string(Encoding.GetEncoding(0x3a8).GetChars(sourceArray))
                    };
                    item.SubItems.Add(nameItem);
                    view.Items.Add(item);
                    // Advances to the next 17-byte entry. The ushort wraps only for offsets past
                    // 65535.
                    entry = (ushort) (entry + 0x11);
                }
                // This selection is what later lets CombineDecoderCmd build a command for the
                // channel. A curPg at or above pgCnt throws ArgumentOutOfRangeException, which
                // ParserMsg catches as ArgumentException.
                view.Items[curPg].Selected = true;
            }
        }

        /// <summary>
        /// The system block is used only when its first byte is 0xff; otherwise the bit-rate,
        /// upgrade and info groups are disabled.
        /// </summary>
        private void DisplaySystemParam(ushort chBase)
        {
            // The card marks a valid system block with 0xff in its first byte.
            if (0xff != this.param[chBase])
            {
                this.groupTsClk.Enabled = false;
                this.groupUpdate.Enabled = false;
                this.groupSysInfo.Enabled = false;
            }
            else
            {
                // Bit-rate codes: 2=40, 3=50, 4=120, 5=108, 6=GND, 7=VCC Mbps. Any other code,
                // including 1, selects 81Mbps. CombineMsg writes 1 for 81Mbps.
                switch (this.param[chBase + 4])
                {
                    case 2:
                        // Checking one button in the bit-rate group clears the others, so exactly
                        // one code is shown.
                        this.ts40Mb.Checked = true;
                        break;

                    case 3:
                        this.ts50Mb.Checked = true;
                        break;

                    case 4:
                        this.ts120Mb.Checked = true;
                        break;

                    case 5:
                        this.ts108Mb.Checked = true;
                        break;

                    case 6:
                        this.tsGnd.Checked = true;
                        break;

                    case 7:
                        this.tsVcc.Checked = true;
                        break;

                    default:
                        this.ts81Mb.Checked = true;
                        break;
                }
                // The upgrade choice is never read from the card. It always resets to unchecked,
                // with channel 1 preselected and locked.
                this.update.Checked = false;
                this.updateCh1.Checked = true;
                this.updateCh1.Enabled = false;
                this.updateCh2.Enabled = false;
                // System block bytes +5 to +9: board version, FPGA version high and low, first and
                // second decoder version.
                byte boardVersion = this.param[chBase + 5];
                // The two FPGA bytes are joined big-endian, then split again for printing.
                ushort fpgaVersion = (ushort) ((this.param[chBase + 6] << 8) | this.param[chBase + 7]);
                byte dec1stVersion = this.param[chBase + 8];
                byte dec2ndVersion = this.param[chBase + 9];
                // Board and decoder versions pack the major number in the top 2 bits and the minor
                // in the low 6 bits. Example: 0x45 gives v1.05.
                this.boardVerTxt.Text = string.Format("v{0,0:D}.{1,0:D2}", boardVersion >> 6, boardVersion & 0x3f);
                // The FPGA version is two bytes printed in hex. Example: 0x01 0x02 gives v1.02.
                this.fpgaVerTxt.Text = string.Format("v{0,0:X}.{1,0:X2}", (byte) (fpgaVersion >> 8), (byte) fpgaVersion);
                // Decoder versions use the same 2-bit/6-bit packing as the board version.
                this.dec1stVerTxt.Text = string.Format("v{0,0:D}.{1,0:D2}", dec1stVersion >> 6, dec1stVersion & 0x3f);
                this.dec2ndVerTxt.Text = string.Format("v{0,0:D}.{1,0:D2}", dec2ndVersion >> 6, dec2ndVersion & 0x3f);
            }
        }

        /// <summary>
        /// The track comes from the global byte at +8 when the flag at +7 is 1. Otherwise it is
        /// byte 1 of the current program's entry: block + 16 + cur*17 + 1 = block + (cur + 1) * 17.
        /// A track value above 3 indexes past the four buttons and throws IndexOutOfRangeException.
        /// </summary>
        private void DisplayTrack(byte decoderCh, [MarshalAs(UnmanagedType.U1)] bool enable)
        {
            ushort chBase;
            RadioButton[][] trackButtons = new RadioButton[][] { new RadioButton[] { this.ch1TrackMono, this.ch1TrackLeft, this.ch1TrackRight, this.ch1TrackStereo }, new RadioButton[] { this.ch2TrackMono, this.ch2TrackLeft, this.ch2TrackRight, this.ch2TrackStereo } };
            CheckBox[] trackGctrlBoxes = new CheckBox[] { this.ch1TrackGctrl, this.ch2TrackGctrl };
            GroupBox[] trackGroups = new GroupBox[2];
            trackGroups[0] = this.groupCh1Track;
            trackGroups[1] = this.groupCh2Track;
            // Disabling leaves the buttons' checked state untouched; only the group is locked.
            if (enable.Equals(false))
            {
                trackGroups[decoderCh].Enabled = false;
            }
            else
            {
                chBase = 0;
                if (1 == decoderCh)
                {
                    // Channel 2's block starts right after channel 1's block: length + 3.
                    chBase = (ushort) ((this.param[1] << 8) + this.param[2] + 3);
                }
                // The global track is read first and replaced below when the flag says
                // per-program.
                byte track = this.param[chBase + 8];
                byte trackGctrl = this.param[chBase + 7];
                // Only a flag of exactly 1 means global; any other value reads the program entry.
                if (trackGctrl.Equals((byte) 1))
                {
                    trackGctrlBoxes[decoderCh].Checked = true;
                }
                else
                {
                    track = this.param[chBase + ((this.param[chBase + 14] + 1) * 0x11)];
                    trackGctrlBoxes[decoderCh].Checked = false;
                }
                // Checking one radio button in the group clears the other three, so the shown
                // track is the only one checked.
                trackButtons[decoderCh][track].Checked = true;
            }
        }

        /// <summary>
        /// Shows the channel's format, aspect and ratio from +11 to +13 of its block. The three
        /// mapping methods fall back on unknown codes, so only an out-of-range index into param can
        /// throw here.
        /// </summary>
        private void DisplayVideo(byte decoderCh, [MarshalAs(UnmanagedType.U1)] bool enable)
        {
            GroupBox[] videoGroups = new GroupBox[2];
            videoGroups[0] = this.groupCh1Video;
            videoGroups[1] = this.groupCh2Video;
            if (enable.Equals(false))
            {
                videoGroups[decoderCh].Enabled = false;
            }
            else
            {
                ushort chBase = 0;
                if (1 == decoderCh)
                {
                    chBase = (ushort) ((this.param[1] << 8) + this.param[2] + 3);
                }
                // These three values are channel-wide; unlike track and volume they have no
                // per-program copy.
                byte fmt = this.param[chBase + 11];
                byte aspect = this.param[chBase + 12];
                byte ratio = this.param[chBase + 13];
                this.GetTvfmtRB(decoderCh, fmt).Checked = true;
                this.GetVideoAspectRB(decoderCh, aspect).Checked = true;
                this.GetScreenRatioRB(decoderCh, ratio).Checked = true;
            }
        }

        /// <summary>
        /// The volume comes from +10 when the flag at +9 is 1. Otherwise it is byte 2 of the
        /// current program's entry: block + cur*17 + 18.
        /// </summary>
        private void DisplayVolume(byte decoderCh, [MarshalAs(UnmanagedType.U1)] bool enable)
        {
            ushort chBase;
            CheckBox[] volumeGctrlBoxes = new CheckBox[] { this.ch1VolumeGctrl, this.ch2VolumeGctrl };
            NumericUpDown[] nUDArray = new NumericUpDown[] { this.ch1VolumeVal, this.ch2VolumeVal };
            GroupBox[] volumeGroups = new GroupBox[2];
            volumeGroups[0] = this.groupCh1Volume;
            volumeGroups[1] = this.groupCh2Volume;
            if (enable.Equals(false))
            {
                volumeGroups[decoderCh].Enabled = false;
            }
            else
            {
                chBase = 0;
                if (1 == decoderCh)
                {
                    chBase = (ushort) ((this.param[1] << 8) + this.param[2] + 3);
                }
                byte volume = this.param[chBase + 10];
                byte volumeGctrl = this.param[chBase + 9];
                // Only a flag of exactly 1 means global; any other value reads byte 2 of the
                // current program's entry.
                if (volumeGctrl.Equals((byte) 1))
                {
                    volumeGctrlBoxes[decoderCh].Checked = true;
                }
                else
                {
                    byte curPg = this.param[chBase + 14];
                    volume = this.param[(chBase + (curPg * 0x11)) + 0x12];
                    volumeGctrlBoxes[decoderCh].Checked = false;
                }
                try
                {
                    // No Maximum is set on these controls, so the NumericUpDown default range of
                    // 0-100 applies. Example: a stored 120 throws ArgumentOutOfRangeException and
                    // is turned into MsgCommonException 0x3ee, which ParserMsg shows as its own
                    // message.
                    nUDArray[decoderCh].Value = new decimal(Convert.ToInt32(volume));
                }
                catch (ArgumentOutOfRangeException)
                {
                    throw new xGX3201DecException.MsgCommonException(0x3ee);
                }
            }
        }

        /// <summary>
        /// Wired to boardVerTxt.Click in InitializeComponent; clicking the label has no effect.
        /// </summary>
        private void devVerTxt_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Ratio 0 maps to 4:3 and 1 to 16:9. Any other value falls back to 4:3.
        /// </summary>
        private RadioButton GetScreenRatioRB(byte decoderCh, byte ratio)
        {
            // Both inner arrays list 4:3 first and 16:9 second, the same order CombineDecoderCmd
            // uses when it encodes 0 and 1.
            RadioButton[][] buttonArray = new RadioButton[][] { new RadioButton[] { this.ch1Ratio4X3, this.ch1Ratio16X9 }, new RadioButton[] { this.ch2Ratio4X3, this.ch2Ratio16X9 } };
            if (ratio.Equals((byte) 0))
            {
                return buttonArray[decoderCh][0];
            }
            if (ratio.Equals((byte) 1))
            {
                return buttonArray[decoderCh][1];
            }
            return buttonArray[decoderCh][0];
        }

        /// <summary>
        /// These format codes must match the ones CombineDecoderCmd writes. An unknown code falls
        /// back to the 720P button, as it does on send.
        /// </summary>
        private RadioButton GetTvfmtRB(byte decoderCh, byte fmt)
        {
            // Same button order as fmtButtons in CombineDecoderCmd, so each code tested here
            // selects the button that writes that code.
            RadioButton[][] buttonArray = new RadioButton[][] { new RadioButton[] { this.ch1Video576I, this.ch1Video576P, this.ch1Video720P50HZ, this.ch1Video1080I50HZ, this.ch1Video1080P50HZ }, new RadioButton[] { this.ch2Video576I, this.ch2Video576P, this.ch2Video720P50HZ, this.ch2Video1080I50HZ, this.ch2Video1080P50HZ } };
            if (fmt.Equals((byte) 0x19))
            {
                return buttonArray[decoderCh][0];
            }
            if (fmt.Equals((byte) 0x1b))
            {
                return buttonArray[decoderCh][1];
            }
            if (fmt.Equals((byte) 0x1c))
            {
                return buttonArray[decoderCh][2];
            }
            if (fmt.Equals((byte) 30))
            {
                return buttonArray[decoderCh][3];
            }
            if (fmt.Equals((byte) 0x20))
            {
                return buttonArray[decoderCh][4];
            }
            return buttonArray[decoderCh][2];
        }

        /// <summary>
        /// Aspect 1 maps to Pan Scan and 2 to Letter Box. Any other value falls back to Pan Scan.
        /// </summary>
        private RadioButton GetVideoAspectRB(byte decoderCh, byte aspect)
        {
            // Pan Scan then Letter Box, matching CombineDecoderCmd's 1 and 2 codes.
            RadioButton[][] buttonArray = new RadioButton[][] { new RadioButton[] { this.ch1VideoPanScan, this.ch1VideoLetterBox }, new RadioButton[] { this.ch2VideoPanScan, this.ch2VideoLetterBox } };
            if (aspect.Equals((byte) 1))
            {
                return buttonArray[decoderCh][0];
            }
            if (aspect.Equals((byte) 2))
            {
                return buttonArray[decoderCh][1];
            }
            return buttonArray[decoderCh][0];
        }

        /// <summary>
        /// Builds three tabs: one per decoder channel with program list, track, volume and video
        /// groups, and a system tab with bit-rate, upgrade and info groups. Each GroupBox holds its
        /// own set of radio buttons, so checking one clears only its own group. Format, aspect and
        /// ratio each have their own nested group. Layout is suspended on every container and
        /// resumed at the end. The volume controls get no explicit Minimum or Maximum, which sets
        /// the 0-100 range DisplayVolume relies on. The upgrade check box's CheckedChanged handler
        /// is attached here.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupCh1Pglist = new GroupBox();
            this.ch1Pglist = new ListView();
            this.ch1Pgno = new ColumnHeader();
            this.ch1Pgname = new ColumnHeader();
            this.groupCh1Track = new GroupBox();
            this.ch1TrackStereo = new RadioButton();
            this.ch1TrackGctrl = new CheckBox();
            this.ch1TrackRight = new RadioButton();
            this.ch1TrackLeft = new RadioButton();
            this.ch1TrackMono = new RadioButton();
            this.groupCh1Volume = new GroupBox();
            this.ch1VolumeNote = new Label();
            this.ch1VolumeVal = new NumericUpDown();
            this.ch1Volume = new Label();
            this.ch1VolumeGctrl = new CheckBox();
            this.groupCh1Video = new GroupBox();
            this.groupCh1ScreenRatio = new GroupBox();
            this.ch1Ratio16X9 = new RadioButton();
            this.ch1Ratio4X3 = new RadioButton();
            this.groupCh1VideoAspect = new GroupBox();
            this.ch1VideoLetterBox = new RadioButton();
            this.ch1VideoPanScan = new RadioButton();
            this.groupCh1VideoFormat = new GroupBox();
            this.ch1Video576I = new RadioButton();
            this.ch1Video1080P50HZ = new RadioButton();
            this.ch1Video576P = new RadioButton();
            this.ch1Video1080I50HZ = new RadioButton();
            this.ch1Video720P50HZ = new RadioButton();
            this.tabDecoderCh = new TabControl();
            this.decoderCh1 = new TabPage();
            this.decoderCh2 = new TabPage();
            this.groupCh2Track = new GroupBox();
            this.ch2TrackStereo = new RadioButton();
            this.ch2TrackGctrl = new CheckBox();
            this.ch2TrackRight = new RadioButton();
            this.ch2TrackLeft = new RadioButton();
            this.ch2TrackMono = new RadioButton();
            this.groupCh2Pglist = new GroupBox();
            this.ch2Pglist = new ListView();
            this.ch2Pgno = new ColumnHeader();
            this.ch2Pgname = new ColumnHeader();
            this.groupCh2Volume = new GroupBox();
            this.ch2VolumeNote = new Label();
            this.ch2VolumeVal = new NumericUpDown();
            this.ch2Volume = new Label();
            this.ch2VolumeGctrl = new CheckBox();
            this.groupCh2Video = new GroupBox();
            this.groupCh2ScreenRatio = new GroupBox();
            this.ch2Ratio16X9 = new RadioButton();
            this.ch2Ratio4X3 = new RadioButton();
            this.groupCh2VideoAspect = new GroupBox();
            this.ch2VideoLetterBox = new RadioButton();
            this.ch2VideoPanScan = new RadioButton();
            this.groupCh2VideoFormat = new GroupBox();
            this.ch2Video576I = new RadioButton();
            this.ch2Video1080P50HZ = new RadioButton();
            this.ch2Video576P = new RadioButton();
            this.ch2Video1080I50HZ = new RadioButton();
            this.ch2Video720P50HZ = new RadioButton();
            this.sysParam = new TabPage();
            this.groupUpdate = new GroupBox();
            this.updateNote = new Label();
            this.updateCh2 = new RadioButton();
            this.updateCh1 = new RadioButton();
            this.update = new CheckBox();
            this.groupSysInfo = new GroupBox();
            this.groupTsClk = new GroupBox();
            this.tsVcc = new RadioButton();
            this.tsGnd = new RadioButton();
            this.ts120Mb = new RadioButton();
            this.ts108Mb = new RadioButton();
            this.ts81Mb = new RadioButton();
            this.ts50Mb = new RadioButton();
            this.ts40Mb = new RadioButton();
            this.devName = new Label();
            this.devNameTxt = new Label();
            this.boardVer = new Label();
            this.boardVerTxt = new Label();
            this.fpgaVer = new Label();
            this.fpgaVerTxt = new Label();
            this.dec1stVer = new Label();
            this.dec1stVerTxt = new Label();
            this.dec2ndVerTxt = new Label();
            this.dec2ndVer = new Label();
            this.groupCh1Pglist.SuspendLayout();
            this.groupCh1Track.SuspendLayout();
            this.groupCh1Volume.SuspendLayout();
            this.ch1VolumeVal.BeginInit();
            this.groupCh1Video.SuspendLayout();
            this.groupCh1ScreenRatio.SuspendLayout();
            this.groupCh1VideoAspect.SuspendLayout();
            this.groupCh1VideoFormat.SuspendLayout();
            this.tabDecoderCh.SuspendLayout();
            this.decoderCh1.SuspendLayout();
            this.decoderCh2.SuspendLayout();
            this.groupCh2Track.SuspendLayout();
            this.groupCh2Pglist.SuspendLayout();
            this.groupCh2Volume.SuspendLayout();
            this.ch2VolumeVal.BeginInit();
            this.groupCh2Video.SuspendLayout();
            this.groupCh2ScreenRatio.SuspendLayout();
            this.groupCh2VideoAspect.SuspendLayout();
            this.groupCh2VideoFormat.SuspendLayout();
            this.sysParam.SuspendLayout();
            this.groupUpdate.SuspendLayout();
            this.groupSysInfo.SuspendLayout();
            this.groupTsClk.SuspendLayout();
            base.SuspendLayout();
            this.groupCh1Pglist.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right | AnchorStyles.Left;
            this.groupCh1Pglist.Controls.Add(this.ch1Pglist);
            this.groupCh1Pglist.Location = new Point(10, 10);
            this.groupCh1Pglist.Name = "groupCh1Pglist";
            this.groupCh1Pglist.Size = new Size(320, 430);
            this.groupCh1Pglist.TabIndex = 0;
            this.groupCh1Pglist.TabStop = false;
            this.groupCh1Pglist.Text = "节目列表";
            this.ch1Pglist.Alignment = ListViewAlignment.Default;
            this.ch1Pglist.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right | AnchorStyles.Left;
            this.ch1Pglist.BackColor = Color.WhiteSmoke;
            this.ch1Pglist.Columns.AddRange(new ColumnHeader[] { this.ch1Pgno, this.ch1Pgname });
            this.ch1Pglist.FullRowSelect = true;
            this.ch1Pglist.GridLines = true;
            this.ch1Pglist.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            this.ch1Pglist.HideSelection = false;
            this.ch1Pglist.Location = new Point(5, 20);
            this.ch1Pglist.Margin = new Padding(0);
            this.ch1Pglist.MultiSelect = false;
            this.ch1Pglist.Name = "ch1Pglist";
            this.ch1Pglist.Size = new Size(310, 400);
            this.ch1Pglist.TabIndex = 0;
            this.ch1Pglist.UseCompatibleStateImageBehavior = false;
            this.ch1Pglist.View = View.Details;
            this.ch1Pgno.Text = "节目号";
            this.ch1Pgname.Text = "节目名";
            this.ch1Pgname.TextAlign = HorizontalAlignment.Center;
            this.ch1Pgname.Width = 0xf5;
            this.groupCh1Track.BackColor = Color.Transparent;
            this.groupCh1Track.Controls.Add(this.ch1TrackStereo);
            this.groupCh1Track.Controls.Add(this.ch1TrackGctrl);
            this.groupCh1Track.Controls.Add(this.ch1TrackRight);
            this.groupCh1Track.Controls.Add(this.ch1TrackLeft);
            this.groupCh1Track.Controls.Add(this.ch1TrackMono);
            this.groupCh1Track.Location = new Point(340, 10);
            this.groupCh1Track.Name = "groupCh1Track";
            this.groupCh1Track.Size = new Size(280, 70);
            this.groupCh1Track.TabIndex = 1;
            this.groupCh1Track.TabStop = false;
            this.groupCh1Track.Text = "声道";
            this.ch1TrackStereo.AutoSize = true;
            this.ch1TrackStereo.Location = new Point(0xd7, 20);
            this.ch1TrackStereo.Name = "ch1TrackStereo";
            this.ch1TrackStereo.Size = new Size(0x43, 0x12);
            this.ch1TrackStereo.TabIndex = 3;
            this.ch1TrackStereo.Text = "立体声";
            this.ch1TrackStereo.UseVisualStyleBackColor = true;
            this.ch1TrackGctrl.Location = new Point(20, 40);
            this.ch1TrackGctrl.Name = "ch1TrackGctrl";
            this.ch1TrackGctrl.Size = new Size(0x58, 0x19);
            this.ch1TrackGctrl.TabIndex = 4;
            this.ch1TrackGctrl.Text = "全局控制";
            this.ch1TrackGctrl.UseVisualStyleBackColor = true;
            this.ch1TrackRight.AutoSize = true;
            this.ch1TrackRight.Location = new Point(150, 20);
            this.ch1TrackRight.Name = "ch1TrackRight";
            this.ch1TrackRight.Size = new Size(0x43, 0x12);
            this.ch1TrackRight.TabIndex = 2;
            this.ch1TrackRight.Text = "右声道";
            this.ch1TrackRight.UseVisualStyleBackColor = true;
            this.ch1TrackLeft.AutoSize = true;
            this.ch1TrackLeft.Location = new Point(0x55, 20);
            this.ch1TrackLeft.Name = "ch1TrackLeft";
            this.ch1TrackLeft.Size = new Size(0x43, 0x12);
            this.ch1TrackLeft.TabIndex = 1;
            this.ch1TrackLeft.Text = "左声道";
            this.ch1TrackLeft.UseVisualStyleBackColor = true;
            this.ch1TrackMono.AutoSize = true;
            this.ch1TrackMono.Location = new Point(20, 20);
            this.ch1TrackMono.Name = "ch1TrackMono";
            this.ch1TrackMono.Size = new Size(0x43, 0x12);
            this.ch1TrackMono.TabIndex = 0;
            this.ch1TrackMono.Text = "单声道";
            this.ch1TrackMono.UseVisualStyleBackColor = true;
            this.groupCh1Volume.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.groupCh1Volume.Controls.Add(this.ch1VolumeNote);
            this.groupCh1Volume.Controls.Add(this.ch1VolumeVal);
            this.groupCh1Volume.Controls.Add(this.ch1Volume);
            this.groupCh1Volume.Controls.Add(this.ch1VolumeGctrl);
            this.groupCh1Volume.Location = new Point(340, 100);
            this.groupCh1Volume.Name = "groupCh1Volume";
            this.groupCh1Volume.Size = new Size(280, 70);
            this.groupCh1Volume.TabIndex = 2;
            this.groupCh1Volume.TabStop = false;
            this.groupCh1Volume.Text = "音量";
            this.ch1VolumeNote.Location = new Point(210, 20);
            this.ch1VolumeNote.Name = "ch1VolumeNote";
            this.ch1VolumeNote.Size = new Size(0x3b, 20);
            this.ch1VolumeNote.TabIndex = 2;
            this.ch1VolumeNote.Text = "(0~100)";
            this.ch1VolumeNote.TextAlign = ContentAlignment.MiddleCenter;
            this.ch1VolumeVal.Font = new Font("宋体", 9f, FontStyle.Bold);
            this.ch1VolumeVal.Location = new Point(130, 20);
            this.ch1VolumeVal.Name = "ch1VolumeVal";
            this.ch1VolumeVal.Size = new Size(0x4d, 0x15);
            this.ch1VolumeVal.TabIndex = 1;
            this.ch1VolumeVal.TextAlign = HorizontalAlignment.Right;
            this.ch1VolumeVal.Value = new decimal(new int[] { 50, 0, 0, 0 });
            this.ch1Volume.Location = new Point(20, 20);
            this.ch1Volume.Name = "ch1Volume";
            this.ch1Volume.Size = new Size(0x40, 20);
            this.ch1Volume.TabIndex = 0;
            this.ch1Volume.Text = "音    量";
            this.ch1Volume.TextAlign = ContentAlignment.MiddleLeft;
            this.ch1VolumeGctrl.Location = new Point(20, 40);
            this.ch1VolumeGctrl.Name = "ch1VolumeGctrl";
            this.ch1VolumeGctrl.Size = new Size(0x58, 0x19);
            this.ch1VolumeGctrl.TabIndex = 3;
            this.ch1VolumeGctrl.Text = "全局控制";
            this.ch1VolumeGctrl.UseVisualStyleBackColor = true;
            this.groupCh1Video.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.groupCh1Video.Controls.Add(this.groupCh1ScreenRatio);
            this.groupCh1Video.Controls.Add(this.groupCh1VideoAspect);
            this.groupCh1Video.Controls.Add(this.groupCh1VideoFormat);
            this.groupCh1Video.Location = new Point(340, 190);
            this.groupCh1Video.Name = "groupCh1Video";
            this.groupCh1Video.Size = new Size(280, 250);
            this.groupCh1Video.TabIndex = 3;
            this.groupCh1Video.TabStop = false;
            this.groupCh1Video.Text = "视频";
            this.groupCh1ScreenRatio.Controls.Add(this.ch1Ratio16X9);
            this.groupCh1ScreenRatio.Controls.Add(this.ch1Ratio4X3);
            this.groupCh1ScreenRatio.Location = new Point(10, 190);
            this.groupCh1ScreenRatio.Name = "groupCh1ScreenRatio";
            this.groupCh1ScreenRatio.Size = new Size(260, 50);
            this.groupCh1ScreenRatio.TabIndex = 2;
            this.groupCh1ScreenRatio.TabStop = false;
            this.groupCh1ScreenRatio.Text = "屏幕比例";
            this.ch1Ratio16X9.AutoSize = true;
            this.ch1Ratio16X9.Location = new Point(150, 20);
            this.ch1Ratio16X9.Name = "ch1Ratio16X9";
            this.ch1Ratio16X9.Size = new Size(0x35, 0x12);
            this.ch1Ratio16X9.TabIndex = 1;
            this.ch1Ratio16X9.TabStop = true;
            this.ch1Ratio16X9.Text = "16:9";
            this.ch1Ratio16X9.UseVisualStyleBackColor = true;
            this.ch1Ratio4X3.AutoSize = true;
            this.ch1Ratio4X3.Location = new Point(10, 20);
            this.ch1Ratio4X3.Name = "ch1Ratio4X3";
            this.ch1Ratio4X3.Size = new Size(0x2e, 0x12);
            this.ch1Ratio4X3.TabIndex = 0;
            this.ch1Ratio4X3.TabStop = true;
            this.ch1Ratio4X3.Text = "4:3";
            this.ch1Ratio4X3.UseVisualStyleBackColor = true;
            this.groupCh1VideoAspect.Controls.Add(this.ch1VideoLetterBox);
            this.groupCh1VideoAspect.Controls.Add(this.ch1VideoPanScan);
            this.groupCh1VideoAspect.Location = new Point(10, 0x7d);
            this.groupCh1VideoAspect.Name = "groupCh1VideoAspect";
            this.groupCh1VideoAspect.Size = new Size(260, 50);
            this.groupCh1VideoAspect.TabIndex = 1;
            this.groupCh1VideoAspect.TabStop = false;
            this.groupCh1VideoAspect.Text = "视频显示模式";
            this.ch1VideoLetterBox.AutoSize = true;
            this.ch1VideoLetterBox.Location = new Point(150, 20);
            this.ch1VideoLetterBox.Name = "ch1VideoLetterBox";
            this.ch1VideoLetterBox.Size = new Size(0x5f, 0x12);
            this.ch1VideoLetterBox.TabIndex = 1;
            this.ch1VideoLetterBox.TabStop = true;
            this.ch1VideoLetterBox.Text = "Letter Box";
            this.ch1VideoLetterBox.UseVisualStyleBackColor = true;
            this.ch1VideoPanScan.AutoSize = true;
            this.ch1VideoPanScan.Location = new Point(10, 20);
            this.ch1VideoPanScan.Name = "ch1VideoPanScan";
            this.ch1VideoPanScan.Size = new Size(0x51, 0x12);
            this.ch1VideoPanScan.TabIndex = 0;
            this.ch1VideoPanScan.TabStop = true;
            this.ch1VideoPanScan.Text = "Pan Scan";
            this.ch1VideoPanScan.UseVisualStyleBackColor = true;
            this.groupCh1VideoFormat.Controls.Add(this.ch1Video576I);
            this.groupCh1VideoFormat.Controls.Add(this.ch1Video1080P50HZ);
            this.groupCh1VideoFormat.Controls.Add(this.ch1Video576P);
            this.groupCh1VideoFormat.Controls.Add(this.ch1Video1080I50HZ);
            this.groupCh1VideoFormat.Controls.Add(this.ch1Video720P50HZ);
            this.groupCh1VideoFormat.Location = new Point(10, 20);
            this.groupCh1VideoFormat.Name = "groupCh1VideoFormat";
            this.groupCh1VideoFormat.Size = new Size(260, 90);
            this.groupCh1VideoFormat.TabIndex = 0;
            this.groupCh1VideoFormat.TabStop = false;
            this.groupCh1VideoFormat.Text = "视频输出模式";
            this.ch1Video576I.AutoSize = true;
            this.ch1Video576I.Location = new Point(10, 20);
            this.ch1Video576I.Name = "ch1Video576I";
            this.ch1Video576I.Size = new Size(0x35, 0x12);
            this.ch1Video576I.TabIndex = 0;
            this.ch1Video576I.TabStop = true;
            this.ch1Video576I.Text = "576I";
            this.ch1Video576I.UseVisualStyleBackColor = true;
            this.ch1Video1080P50HZ.AutoSize = true;
            this.ch1Video1080P50HZ.Location = new Point(10, 60);
            this.ch1Video1080P50HZ.Name = "ch1Video1080P50HZ";
            this.ch1Video1080P50HZ.Size = new Size(0x5f, 0x12);
            this.ch1Video1080P50HZ.TabIndex = 4;
            this.ch1Video1080P50HZ.TabStop = true;
            this.ch1Video1080P50HZ.Text = "1080P 50Hz";
            this.ch1Video1080P50HZ.UseVisualStyleBackColor = true;
            this.ch1Video576P.AutoSize = true;
            this.ch1Video576P.Location = new Point(150, 20);
            this.ch1Video576P.Name = "ch1Video576P";
            this.ch1Video576P.Size = new Size(0x35, 0x12);
            this.ch1Video576P.TabIndex = 1;
            this.ch1Video576P.TabStop = true;
            this.ch1Video576P.Text = "576P";
            this.ch1Video576P.UseVisualStyleBackColor = true;
            this.ch1Video1080I50HZ.AutoSize = true;
            this.ch1Video1080I50HZ.Location = new Point(150, 40);
            this.ch1Video1080I50HZ.Name = "ch1Video1080I50HZ";
            this.ch1Video1080I50HZ.Size = new Size(0x5f, 0x12);
            this.ch1Video1080I50HZ.TabIndex = 3;
            this.ch1Video1080I50HZ.TabStop = true;
            this.ch1Video1080I50HZ.Text = "1080I 50Hz";
            this.ch1Video1080I50HZ.UseVisualStyleBackColor = true;
            this.ch1Video720P50HZ.AutoSize = true;
            this.ch1Video720P50HZ.Location = new Point(10, 40);
            this.ch1Video720P50HZ.Name = "ch1Video720P50HZ";
            this.ch1Video720P50HZ.Size = new Size(0x58, 0x12);
            this.ch1Video720P50HZ.TabIndex = 2;
            this.ch1Video720P50HZ.TabStop = true;
            this.ch1Video720P50HZ.Text = "720P 50Hz";
            this.ch1Video720P50HZ.UseVisualStyleBackColor = true;
            this.tabDecoderCh.Controls.Add(this.decoderCh1);
            this.tabDecoderCh.Controls.Add(this.decoderCh2);
            this.tabDecoderCh.Controls.Add(this.sysParam);
            this.tabDecoderCh.Font = new Font("宋体", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.tabDecoderCh.ItemSize = new Size(0x4b, 20);
            this.tabDecoderCh.Location = new Point(0, 0);
            this.tabDecoderCh.Name = "tabDecoderCh";
            this.tabDecoderCh.SelectedIndex = 0;
            this.tabDecoderCh.ShowToolTips = true;
            this.tabDecoderCh.Size = new Size(640, 480);
            this.tabDecoderCh.TabIndex = 0;
            this.decoderCh1.BackColor = Color.Transparent;
            this.decoderCh1.Controls.Add(this.groupCh1Track);
            this.decoderCh1.Controls.Add(this.groupCh1Pglist);
            this.decoderCh1.Controls.Add(this.groupCh1Volume);
            this.decoderCh1.Controls.Add(this.groupCh1Video);
            this.decoderCh1.Font = new Font("宋体", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.decoderCh1.Location = new Point(4, 0x18);
            this.decoderCh1.Name = "decoderCh1";
            this.decoderCh1.Padding = new Padding(3);
            this.decoderCh1.Size = new Size(0x278, 0x1c4);
            this.decoderCh1.TabIndex = 0;
            this.decoderCh1.Text = "ASI1-HDMI1";
            this.decoderCh1.ToolTipText = "解码器通道1";
            this.decoderCh2.BackColor = Color.Transparent;
            this.decoderCh2.Controls.Add(this.groupCh2Track);
            this.decoderCh2.Controls.Add(this.groupCh2Pglist);
            this.decoderCh2.Controls.Add(this.groupCh2Volume);
            this.decoderCh2.Controls.Add(this.groupCh2Video);
            this.decoderCh2.Font = new Font("宋体", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.decoderCh2.Location = new Point(4, 0x18);
            this.decoderCh2.Name = "decoderCh2";
            this.decoderCh2.Padding = new Padding(3);
            this.decoderCh2.Size = new Size(0x278, 0x1c4);
            this.decoderCh2.TabIndex = 1;
            this.decoderCh2.Text = "ASI2-HDMI2";
            this.decoderCh2.ToolTipText = "解码器通道2";
            this.groupCh2Track.BackColor = Color.Transparent;
            this.groupCh2Track.Controls.Add(this.ch2TrackStereo);
            this.groupCh2Track.Controls.Add(this.ch2TrackGctrl);
            this.groupCh2Track.Controls.Add(this.ch2TrackRight);
            this.groupCh2Track.Controls.Add(this.ch2TrackLeft);
            this.groupCh2Track.Controls.Add(this.ch2TrackMono);
            this.groupCh2Track.Location = new Point(340, 10);
            this.groupCh2Track.Name = "groupCh2Track";
            this.groupCh2Track.Size = new Size(280, 70);
            this.groupCh2Track.TabIndex = 1;
            this.groupCh2Track.TabStop = false;
            this.groupCh2Track.Text = "声道";
            this.ch2TrackStereo.AutoSize = true;
            this.ch2TrackStereo.Location = new Point(0xd7, 20);
            this.ch2TrackStereo.Name = "ch2TrackStereo";
            this.ch2TrackStereo.Size = new Size(0x43, 0x12);
            this.ch2TrackStereo.TabIndex = 3;
            this.ch2TrackStereo.TabStop = true;
            this.ch2TrackStereo.Text = "立体声";
            this.ch2TrackStereo.UseVisualStyleBackColor = true;
            this.ch2TrackGctrl.Location = new Point(20, 40);
            this.ch2TrackGctrl.Name = "ch2TrackGctrl";
            this.ch2TrackGctrl.Size = new Size(0x58, 0x19);
            this.ch2TrackGctrl.TabIndex = 4;
            this.ch2TrackGctrl.Text = "全局控制";
            this.ch2TrackGctrl.UseVisualStyleBackColor = true;
            this.ch2TrackRight.AutoSize = true;
            this.ch2TrackRight.Location = new Point(150, 20);
            this.ch2TrackRight.Name = "ch2TrackRight";
            this.ch2TrackRight.Size = new Size(0x43, 0x12);
            this.ch2TrackRight.TabIndex = 2;
            this.ch2TrackRight.TabStop = true;
            this.ch2TrackRight.Text = "右声道";
            this.ch2TrackRight.UseVisualStyleBackColor = true;
            this.ch2TrackLeft.AutoSize = true;
            this.ch2TrackLeft.Location = new Point(0x55, 20);
            this.ch2TrackLeft.Name = "ch2TrackLeft";
            this.ch2TrackLeft.Size = new Size(0x43, 0x12);
            this.ch2TrackLeft.TabIndex = 1;
            this.ch2TrackLeft.TabStop = true;
            this.ch2TrackLeft.Text = "左声道";
            this.ch2TrackLeft.UseVisualStyleBackColor = true;
            this.ch2TrackMono.AutoSize = true;
            this.ch2TrackMono.Location = new Point(20, 20);
            this.ch2TrackMono.Name = "ch2TrackMono";
            this.ch2TrackMono.Size = new Size(0x43, 0x12);
            this.ch2TrackMono.TabIndex = 0;
            this.ch2TrackMono.TabStop = true;
            this.ch2TrackMono.Text = "单声道";
            this.ch2TrackMono.UseVisualStyleBackColor = true;
            this.groupCh2Pglist.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right | AnchorStyles.Left;
            this.groupCh2Pglist.Controls.Add(this.ch2Pglist);
            this.groupCh2Pglist.Location = new Point(10, 10);
            this.groupCh2Pglist.Name = "groupCh2Pglist";
            this.groupCh2Pglist.Size = new Size(320, 430);
            this.groupCh2Pglist.TabIndex = 0;
            this.groupCh2Pglist.TabStop = false;
            this.groupCh2Pglist.Text = "节目列表";
            this.ch2Pglist.Alignment = ListViewAlignment.Default;
            this.ch2Pglist.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right | AnchorStyles.Left;
            this.ch2Pglist.BackColor = Color.WhiteSmoke;
            this.ch2Pglist.CausesValidation = false;
            this.ch2Pglist.Columns.AddRange(new ColumnHeader[] { this.ch2Pgno, this.ch2Pgname });
            this.ch2Pglist.FullRowSelect = true;
            this.ch2Pglist.GridLines = true;
            this.ch2Pglist.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            this.ch2Pglist.HideSelection = false;
            this.ch2Pglist.LabelWrap = false;
            this.ch2Pglist.Location = new Point(5, 20);
            this.ch2Pglist.Margin = new Padding(0);
            this.ch2Pglist.MultiSelect = false;
            this.ch2Pglist.Name = "ch2Pglist";
            this.ch2Pglist.Size = new Size(310, 400);
            this.ch2Pglist.TabIndex = 0;
            this.ch2Pglist.UseCompatibleStateImageBehavior = false;
            this.ch2Pglist.View = View.Details;
            this.ch2Pgno.Text = "节目号";
            this.ch2Pgname.Text = "节目名";
            this.ch2Pgname.TextAlign = HorizontalAlignment.Center;
            this.ch2Pgname.Width = 0xf5;
            this.groupCh2Volume.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.groupCh2Volume.Controls.Add(this.ch2VolumeNote);
            this.groupCh2Volume.Controls.Add(this.ch2VolumeVal);
            this.groupCh2Volume.Controls.Add(this.ch2Volume);
            this.groupCh2Volume.Controls.Add(this.ch2VolumeGctrl);
            this.groupCh2Volume.Location = new Point(340, 100);
            this.groupCh2Volume.Name = "groupCh2Volume";
            this.groupCh2Volume.Size = new Size(280, 70);
            this.groupCh2Volume.TabIndex = 2;
            this.groupCh2Volume.TabStop = false;
            this.groupCh2Volume.Text = "音量";
            this.ch2VolumeNote.Location = new Point(210, 20);
            this.ch2VolumeNote.Name = "ch2VolumeNote";
            this.ch2VolumeNote.Size = new Size(0x3b, 20);
            this.ch2VolumeNote.TabIndex = 2;
            this.ch2VolumeNote.Text = "(0~100)";
            this.ch2VolumeNote.TextAlign = ContentAlignment.MiddleCenter;
            this.ch2VolumeVal.Font = new Font("宋体", 9f, FontStyle.Bold);
            this.ch2VolumeVal.Location = new Point(130, 20);
            this.ch2VolumeVal.Name = "ch2VolumeVal";
            this.ch2VolumeVal.Size = new Size(0x4d, 0x15);
            this.ch2VolumeVal.TabIndex = 1;
            this.ch2VolumeVal.TextAlign = HorizontalAlignment.Right;
            this.ch2VolumeVal.Value = new decimal(new int[] { 50, 0, 0, 0 });
            this.ch2Volume.Location = new Point(20, 20);
            this.ch2Volume.Name = "ch2Volume";
            this.ch2Volume.Size = new Size(0x40, 20);
            this.ch2Volume.TabIndex = 0;
            this.ch2Volume.Text = "音    量";
            this.ch2Volume.TextAlign = ContentAlignment.MiddleLeft;
            this.ch2VolumeGctrl.Location = new Point(20, 40);
            this.ch2VolumeGctrl.Name = "ch2VolumeGctrl";
            this.ch2VolumeGctrl.Size = new Size(0x58, 0x19);
            this.ch2VolumeGctrl.TabIndex = 3;
            this.ch2VolumeGctrl.Text = "全局控制";
            this.ch2VolumeGctrl.UseVisualStyleBackColor = true;
            this.groupCh2Video.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.groupCh2Video.Controls.Add(this.groupCh2ScreenRatio);
            this.groupCh2Video.Controls.Add(this.groupCh2VideoAspect);
            this.groupCh2Video.Controls.Add(this.groupCh2VideoFormat);
            this.groupCh2Video.Location = new Point(340, 190);
            this.groupCh2Video.Name = "groupCh2Video";
            this.groupCh2Video.Size = new Size(280, 250);
            this.groupCh2Video.TabIndex = 3;
            this.groupCh2Video.TabStop = false;
            this.groupCh2Video.Text = "视频";
            this.groupCh2ScreenRatio.Controls.Add(this.ch2Ratio16X9);
            this.groupCh2ScreenRatio.Controls.Add(this.ch2Ratio4X3);
            this.groupCh2ScreenRatio.Location = new Point(10, 190);
            this.groupCh2ScreenRatio.Name = "groupCh2ScreenRatio";
            this.groupCh2ScreenRatio.Size = new Size(260, 50);
            this.groupCh2ScreenRatio.TabIndex = 2;
            this.groupCh2ScreenRatio.TabStop = false;
            this.groupCh2ScreenRatio.Text = "屏幕比例";
            this.ch2Ratio16X9.AutoSize = true;
            this.ch2Ratio16X9.Location = new Point(150, 20);
            this.ch2Ratio16X9.Name = "ch2Ratio16X9";
            this.ch2Ratio16X9.Size = new Size(0x35, 0x12);
            this.ch2Ratio16X9.TabIndex = 1;
            this.ch2Ratio16X9.TabStop = true;
            this.ch2Ratio16X9.Text = "16:9";
            this.ch2Ratio16X9.UseVisualStyleBackColor = true;
            this.ch2Ratio4X3.AutoSize = true;
            this.ch2Ratio4X3.Location = new Point(10, 20);
            this.ch2Ratio4X3.Name = "ch2Ratio4X3";
            this.ch2Ratio4X3.Size = new Size(0x2e, 0x12);
            this.ch2Ratio4X3.TabIndex = 0;
            this.ch2Ratio4X3.TabStop = true;
            this.ch2Ratio4X3.Text = "4:3";
            this.ch2Ratio4X3.UseVisualStyleBackColor = true;
            this.groupCh2VideoAspect.Controls.Add(this.ch2VideoLetterBox);
            this.groupCh2VideoAspect.Controls.Add(this.ch2VideoPanScan);
            this.groupCh2VideoAspect.Location = new Point(10, 0x7d);
            this.groupCh2VideoAspect.Name = "groupCh2VideoAspect";
            this.groupCh2VideoAspect.Size = new Size(260, 50);
            this.groupCh2VideoAspect.TabIndex = 1;
            this.groupCh2VideoAspect.TabStop = false;
            this.groupCh2VideoAspect.Text = "视频显示模式";
            this.ch2VideoLetterBox.AutoSize = true;
            this.ch2VideoLetterBox.Location = new Point(150, 20);
            this.ch2VideoLetterBox.Name = "ch2VideoLetterBox";
            this.ch2VideoLetterBox.Size = new Size(0x5f, 0x12);
            this.ch2VideoLetterBox.TabIndex = 1;
            this.ch2VideoLetterBox.TabStop = true;
            this.ch2VideoLetterBox.Text = "Letter Box";
            this.ch2VideoLetterBox.UseVisualStyleBackColor = true;
            this.ch2VideoPanScan.AutoSize = true;
            this.ch2VideoPanScan.Location = new Point(10, 20);
            this.ch2VideoPanScan.Name = "ch2VideoPanScan";
            this.ch2VideoPanScan.Size = new Size(0x51, 0x12);
            this.ch2VideoPanScan.TabIndex = 0;
            this.ch2VideoPanScan.TabStop = true;
            this.ch2VideoPanScan.Text = "Pan Scan";
            this.ch2VideoPanScan.UseVisualStyleBackColor = true;
            this.groupCh2VideoFormat.Controls.Add(this.ch2Video576I);
            this.groupCh2VideoFormat.Controls.Add(this.ch2Video1080P50HZ);
            this.groupCh2VideoFormat.Controls.Add(this.ch2Video576P);
            this.groupCh2VideoFormat.Controls.Add(this.ch2Video1080I50HZ);
            this.groupCh2VideoFormat.Controls.Add(this.ch2Video720P50HZ);
            this.groupCh2VideoFormat.Location = new Point(10, 20);
            this.groupCh2VideoFormat.Name = "groupCh2VideoFormat";
            this.groupCh2VideoFormat.Size = new Size(260, 90);
            this.groupCh2VideoFormat.TabIndex = 0;
            this.groupCh2VideoFormat.TabStop = false;
            this.groupCh2VideoFormat.Text = "视频输出模式";
            this.ch2Video576I.AutoSize = true;
            this.ch2Video576I.Location = new Point(10, 20);
            this.ch2Video576I.Name = "ch2Video576I";
            this.ch2Video576I.Size = new Size(0x35, 0x12);
            this.ch2Video576I.TabIndex = 0;
            this.ch2Video576I.TabStop = true;
            this.ch2Video576I.Text = "576I";
            this.ch2Video576I.UseVisualStyleBackColor = true;
            this.ch2Video1080P50HZ.AutoSize = true;
            this.ch2Video1080P50HZ.Location = new Point(10, 60);
            this.ch2Video1080P50HZ.Name = "ch2Video1080P50HZ";
            this.ch2Video1080P50HZ.Size = new Size(0x5f, 0x12);
            this.ch2Video1080P50HZ.TabIndex = 4;
            this.ch2Video1080P50HZ.TabStop = true;
            this.ch2Video1080P50HZ.Text = "1080P 50Hz";
            this.ch2Video1080P50HZ.UseVisualStyleBackColor = true;
            this.ch2Video576P.AutoSize = true;
            this.ch2Video576P.Location = new Point(150, 20);
            this.ch2Video576P.Name = "ch2Video576P";
            this.ch2Video576P.Size = new Size(0x35, 0x12);
            this.ch2Video576P.TabIndex = 1;
            this.ch2Video576P.TabStop = true;
            this.ch2Video576P.Text = "576P";
            this.ch2Video576P.UseVisualStyleBackColor = true;
            this.ch2Video1080I50HZ.AutoSize = true;
            this.ch2Video1080I50HZ.Location = new Point(150, 40);
            this.ch2Video1080I50HZ.Name = "ch2Video1080I50HZ";
            this.ch2Video1080I50HZ.Size = new Size(0x5f, 0x12);
            this.ch2Video1080I50HZ.TabIndex = 3;
            this.ch2Video1080I50HZ.TabStop = true;
            this.ch2Video1080I50HZ.Text = "1080I 50Hz";
            this.ch2Video1080I50HZ.UseVisualStyleBackColor = true;
            this.ch2Video720P50HZ.AutoSize = true;
            this.ch2Video720P50HZ.Location = new Point(10, 40);
            this.ch2Video720P50HZ.Name = "ch2Video720P50HZ";
            this.ch2Video720P50HZ.Size = new Size(0x58, 0x12);
            this.ch2Video720P50HZ.TabIndex = 2;
            this.ch2Video720P50HZ.TabStop = true;
            this.ch2Video720P50HZ.Text = "720P 50Hz";
            this.ch2Video720P50HZ.UseVisualStyleBackColor = true;
            this.sysParam.BackColor = Color.Transparent;
            this.sysParam.Controls.Add(this.groupUpdate);
            this.sysParam.Controls.Add(this.groupSysInfo);
            this.sysParam.Controls.Add(this.groupTsClk);
            this.sysParam.Location = new Point(4, 0x18);
            this.sysParam.Margin = new Padding(0);
            this.sysParam.Name = "sysParam";
            this.sysParam.Size = new Size(0x278, 0x1c4);
            this.sysParam.TabIndex = 2;
            this.sysParam.Text = "系统参数";
            this.groupUpdate.Controls.Add(this.updateNote);
            this.groupUpdate.Controls.Add(this.updateCh2);
            this.groupUpdate.Controls.Add(this.updateCh1);
            this.groupUpdate.Controls.Add(this.update);
            this.groupUpdate.Location = new Point(30, 250);
            this.groupUpdate.Name = "groupUpdate";
            this.groupUpdate.Size = new Size(200, 160);
            this.groupUpdate.TabIndex = 2;
            this.groupUpdate.TabStop = false;
            this.groupUpdate.Text = "解码器升级";
            this.updateNote.Font = new Font("楷体_GB2312", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.updateNote.Location = new Point(20, 110);
            this.updateNote.Name = "updateNote";
            this.updateNote.Size = new Size(0x91, 0x26);
            this.updateNote.TabIndex = 3;
            this.updateNote.Text = "提醒：非技术人员勿进行“升级”";
            this.updateCh2.AutoSize = true;
            this.updateCh2.Location = new Point(20, 0x4b);
            this.updateCh2.Name = "updateCh2";
            this.updateCh2.Size = new Size(0x5f, 0x12);
            this.updateCh2.TabIndex = 2;
            this.updateCh2.TabStop = true;
            this.updateCh2.Text = "ASI2-HDMI2";
            this.updateCh2.UseVisualStyleBackColor = true;
            this.updateCh1.AutoSize = true;
            this.updateCh1.Location = new Point(20, 50);
            this.updateCh1.Name = "updateCh1";
            this.updateCh1.Size = new Size(0x5f, 0x12);
            this.updateCh1.TabIndex = 1;
            this.updateCh1.TabStop = true;
            this.updateCh1.Text = "ASI1-HDMI1";
            this.updateCh1.UseVisualStyleBackColor = true;
            this.update.AutoSize = true;
            this.update.Location = new Point(20, 0x19);
            this.update.Name = "update";
            this.update.Size = new Size(0x36, 0x12);
            this.update.TabIndex = 0;
            this.update.Text = "升级";
            this.update.UseVisualStyleBackColor = true;
            this.update.CheckedChanged += new EventHandler(this.update_CheckedChanged);
            this.groupSysInfo.Controls.Add(this.dec2ndVerTxt);
            this.groupSysInfo.Controls.Add(this.dec2ndVer);
            this.groupSysInfo.Controls.Add(this.dec1stVerTxt);
            this.groupSysInfo.Controls.Add(this.dec1stVer);
            this.groupSysInfo.Controls.Add(this.fpgaVerTxt);
            this.groupSysInfo.Controls.Add(this.fpgaVer);
            this.groupSysInfo.Controls.Add(this.boardVerTxt);
            this.groupSysInfo.Controls.Add(this.boardVer);
            this.groupSysInfo.Controls.Add(this.devNameTxt);
            this.groupSysInfo.Controls.Add(this.devName);
            this.groupSysInfo.Location = new Point(250, 30);
            this.groupSysInfo.Name = "groupSysInfo";
            this.groupSysInfo.Size = new Size(350, 380);
            this.groupSysInfo.TabIndex = 1;
            this.groupSysInfo.TabStop = false;
            this.groupSysInfo.Text = "系统信息";
            this.groupTsClk.Controls.Add(this.tsVcc);
            this.groupTsClk.Controls.Add(this.tsGnd);
            this.groupTsClk.Controls.Add(this.ts120Mb);
            this.groupTsClk.Controls.Add(this.ts108Mb);
            this.groupTsClk.Controls.Add(this.ts81Mb);
            this.groupTsClk.Controls.Add(this.ts50Mb);
            this.groupTsClk.Controls.Add(this.ts40Mb);
            this.groupTsClk.Location = new Point(30, 30);
            this.groupTsClk.Name = "groupTsClk";
            this.groupTsClk.Size = new Size(200, 200);
            this.groupTsClk.TabIndex = 0;
            this.groupTsClk.TabStop = false;
            this.groupTsClk.Text = "TS码率";
            this.tsVcc.AutoSize = true;
            this.tsVcc.Location = new Point(20, 170);
            this.tsVcc.Name = "tsVcc";
            this.tsVcc.Size = new Size(0x2e, 0x12);
            this.tsVcc.TabIndex = 6;
            this.tsVcc.TabStop = true;
            this.tsVcc.Text = "VCC";
            this.tsVcc.UseVisualStyleBackColor = true;
            this.tsGnd.AutoSize = true;
            this.tsGnd.Location = new Point(20, 0x91);
            this.tsGnd.Name = "tsGnd";
            this.tsGnd.Size = new Size(0x2e, 0x12);
            this.tsGnd.TabIndex = 5;
            this.tsGnd.TabStop = true;
            this.tsGnd.Text = "GND";
            this.tsGnd.UseVisualStyleBackColor = true;
            this.ts120Mb.AutoSize = true;
            this.ts120Mb.Location = new Point(20, 120);
            this.ts120Mb.Name = "ts120Mb";
            this.ts120Mb.Size = new Size(0x4a, 0x12);
            this.ts120Mb.TabIndex = 4;
            this.ts120Mb.TabStop = true;
            this.ts120Mb.Text = "120Mbps";
            this.ts120Mb.UseVisualStyleBackColor = true;
            this.ts108Mb.AutoSize = true;
            this.ts108Mb.Location = new Point(20, 0x5f);
            this.ts108Mb.Name = "ts108Mb";
            this.ts108Mb.Size = new Size(0x4a, 0x12);
            this.ts108Mb.TabIndex = 3;
            this.ts108Mb.TabStop = true;
            this.ts108Mb.Text = "108Mbps";
            this.ts108Mb.UseVisualStyleBackColor = true;
            this.ts81Mb.AutoSize = true;
            this.ts81Mb.Location = new Point(20, 70);
            this.ts81Mb.Name = "ts81Mb";
            this.ts81Mb.Size = new Size(0x43, 0x12);
            this.ts81Mb.TabIndex = 2;
            this.ts81Mb.TabStop = true;
            this.ts81Mb.Text = "81Mbps";
            this.ts81Mb.UseVisualStyleBackColor = true;
            this.ts50Mb.AutoSize = true;
            this.ts50Mb.Location = new Point(20, 0x2d);
            this.ts50Mb.Name = "ts50Mb";
            this.ts50Mb.Size = new Size(0x43, 0x12);
            this.ts50Mb.TabIndex = 1;
            this.ts50Mb.TabStop = true;
            this.ts50Mb.Text = "50Mbps";
            this.ts50Mb.UseVisualStyleBackColor = true;
            this.ts40Mb.AutoSize = true;
            this.ts40Mb.Location = new Point(20, 20);
            this.ts40Mb.Name = "ts40Mb";
            this.ts40Mb.Size = new Size(0x43, 0x12);
            this.ts40Mb.TabIndex = 0;
            this.ts40Mb.TabStop = true;
            this.ts40Mb.Text = "40Mbps";
            this.ts40Mb.UseVisualStyleBackColor = true;
            this.devName.AutoSize = true;
            this.devName.Location = new Point(20, 30);
            this.devName.Name = "devName";
            this.devName.Size = new Size(0x4d, 14);
            this.devName.TabIndex = 0;
            this.devName.Text = "设备名称：";
            this.devName.TextAlign = ContentAlignment.MiddleLeft;
            this.devNameTxt.AutoSize = true;
            this.devNameTxt.Location = new Point(100, 30);
            this.devNameTxt.Name = "devNameTxt";
            this.devNameTxt.Size = new Size(0x77, 14);
            this.devNameTxt.TabIndex = 1;
            this.devNameTxt.Text = "GX3201解码插卡板";
            this.devNameTxt.TextAlign = ContentAlignment.MiddleLeft;
            this.boardVer.AutoSize = true;
            this.boardVer.Location = new Point(20, 60);
            this.boardVer.Name = "boardVer";
            this.boardVer.Size = new Size(0x4d, 14);
            this.boardVer.TabIndex = 2;
            this.boardVer.Text = "板卡版本：";
            this.boardVer.TextAlign = ContentAlignment.MiddleLeft;
            this.boardVerTxt.AutoSize = true;
            this.boardVerTxt.Location = new Point(100, 60);
            this.boardVerTxt.Name = "boardVerTxt";
            this.boardVerTxt.Size = new Size(0x1c, 14);
            this.boardVerTxt.TabIndex = 3;
            this.boardVerTxt.Text = "***";
            this.boardVerTxt.TextAlign = ContentAlignment.MiddleLeft;
            this.boardVerTxt.Click += new EventHandler(this.devVerTxt_Click);
            this.fpgaVer.AutoSize = true;
            this.fpgaVer.Location = new Point(20, 90);
            this.fpgaVer.Name = "fpgaVer";
            this.fpgaVer.Size = new Size(0x4d, 14);
            this.fpgaVer.TabIndex = 4;
            this.fpgaVer.Text = "FPGA版本：";
            this.fpgaVer.TextAlign = ContentAlignment.MiddleLeft;
            this.fpgaVerTxt.AutoSize = true;
            this.fpgaVerTxt.Location = new Point(100, 90);
            this.fpgaVerTxt.Name = "fpgaVerTxt";
            this.fpgaVerTxt.Size = new Size(0x1c, 14);
            this.fpgaVerTxt.TabIndex = 5;
            this.fpgaVerTxt.Text = "***";
            this.fpgaVerTxt.TextAlign = ContentAlignment.MiddleLeft;
            this.dec1stVer.AutoSize = true;
            this.dec1stVer.Location = new Point(20, 120);
            this.dec1stVer.Name = "dec1stVer";
            this.dec1stVer.Size = new Size(0x69, 14);
            this.dec1stVer.TabIndex = 6;
            this.dec1stVer.Text = "解码器-1版本：";
            this.dec1stVer.TextAlign = ContentAlignment.MiddleLeft;
            this.dec1stVerTxt.AutoSize = true;
            this.dec1stVerTxt.Location = new Point(120, 120);
            this.dec1stVerTxt.Name = "dec1stVerTxt";
            this.dec1stVerTxt.Size = new Size(0x1c, 14);
            this.dec1stVerTxt.TabIndex = 7;
            this.dec1stVerTxt.Text = "***";
            this.dec1stVerTxt.TextAlign = ContentAlignment.MiddleLeft;
            this.dec2ndVerTxt.AutoSize = true;
            this.dec2ndVerTxt.Location = new Point(120, 150);
            this.dec2ndVerTxt.Name = "dec2ndVerTxt";
            this.dec2ndVerTxt.Size = new Size(0x1c, 14);
            this.dec2ndVerTxt.TabIndex = 9;
            this.dec2ndVerTxt.Text = "***";
            this.dec2ndVerTxt.TextAlign = ContentAlignment.MiddleLeft;
            this.dec2ndVer.AutoSize = true;
            this.dec2ndVer.Location = new Point(20, 150);
            this.dec2ndVer.Name = "dec2ndVer";
            this.dec2ndVer.Size = new Size(0x69, 14);
            this.dec2ndVer.TabIndex = 8;
            this.dec2ndVer.Text = "解码器-2版本：";
            this.dec2ndVer.TextAlign = ContentAlignment.MiddleLeft;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.tabDecoderCh);
            base.MinimumSize = new Size(640, 480);
            base.Name = "xGX3201DecControl";
            base.Size = new Size(640, 480);
            this.groupCh1Pglist.ResumeLayout(false);
            this.groupCh1Track.ResumeLayout(false);
            this.groupCh1Track.PerformLayout();
            this.groupCh1Volume.ResumeLayout(false);
            this.ch1VolumeVal.EndInit();
            this.groupCh1Video.ResumeLayout(false);
            this.groupCh1ScreenRatio.ResumeLayout(false);
            this.groupCh1ScreenRatio.PerformLayout();
            this.groupCh1VideoAspect.ResumeLayout(false);
            this.groupCh1VideoAspect.PerformLayout();
            this.groupCh1VideoFormat.ResumeLayout(false);
            this.groupCh1VideoFormat.PerformLayout();
            this.tabDecoderCh.ResumeLayout(false);
            this.decoderCh1.ResumeLayout(false);
            this.decoderCh2.ResumeLayout(false);
            this.groupCh2Track.ResumeLayout(false);
            this.groupCh2Track.PerformLayout();
            this.groupCh2Pglist.ResumeLayout(false);
            this.groupCh2Volume.ResumeLayout(false);
            this.ch2VolumeVal.EndInit();
            this.groupCh2Video.ResumeLayout(false);
            this.groupCh2ScreenRatio.ResumeLayout(false);
            this.groupCh2ScreenRatio.PerformLayout();
            this.groupCh2VideoAspect.ResumeLayout(false);
            this.groupCh2VideoAspect.PerformLayout();
            this.groupCh2VideoFormat.ResumeLayout(false);
            this.groupCh2VideoFormat.PerformLayout();
            this.sysParam.ResumeLayout(false);
            this.groupUpdate.ResumeLayout(false);
            this.groupUpdate.PerformLayout();
            this.groupSysInfo.ResumeLayout(false);
            this.groupSysInfo.PerformLayout();
            this.groupTsClk.ResumeLayout(false);
            this.groupTsClk.PerformLayout();
            base.ResumeLayout(false);
        }

        private void InitializeEx()
        {
            // With param null, a call to ParserMsg returns without touching any control.
            this.param = null;
        }

        /// <summary>
        /// Any read past the end of the message, or any out-of-range value, is caught here. It
        /// disables both decoder tabs and sets bErrorMsg, so a later paramMsg read skips the
        /// decoder commands. That read sends only the bit-rate block.
        /// </summary>
        private void ParserMsg()
        {
            // When no message has been set, nothing is refreshed and bErrorMsg keeps its previous
            // value.
            if (null != this.param)
            {
                // Cleared before parsing, so a good message after a bad one lets CombineDecoderCmd
                // build commands again.
                this.bErrorMsg = false;
                try
                {
                    // Any exception type other than the three caught below propagates to the code
                    // that set paramMsg.
                    this.DisplayParam();
                }
                catch (IndexOutOfRangeException)
                {
                    // Raised by a block length or entry offset that runs past the end of param, or
                    // by a stored track above 3.
                    this.bErrorMsg = true;
                    // Controls filled before the exception are overwritten by this reset, so no
                    // decoder tab shows a partly parsed message.
                    this.DisableAllDecoder();
                    MessageBox.Show(new xGX3201DecException.MsgCommonException(0x3ed).Message, null, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                catch (ArgumentException)
                {
                    // Also catches ArgumentOutOfRangeException, which derives from
                    // ArgumentException, such as a current program at or above the program count.
                    this.bErrorMsg = true;
                    this.DisableAllDecoder();
                    MessageBox.Show(new xGX3201DecException.MsgCommonException(0x3ed).Message, null, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                catch (xGX3201DecException.MsgCommonException exception)
                {
                    // Carries the code raised by DisplayVolume, and its message is shown as it is
                    // rather than the generic 0x3ed one.
                    this.bErrorMsg = true;
                    this.DisableAllDecoder();
                    MessageBox.Show(exception.Message, null, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
        }

        private void DisposeComponents()
        {
            // Null unless something added components to the container; the Dispose override
            // reaches this only on the disposing path.
            if (this.components != null)
            {
                this.components.Dispose();
            }
        }

        /// <summary>
        /// The target channel can be chosen only while an upgrade is requested.
        /// </summary>
        private void update_CheckedChanged(object sender, EventArgs e)
        {
            // Enabled only affects the user; CombineMsg reads updateCh1.Checked whatever its
            // enabled state.
            if (this.update.Checked)
            {
                this.updateCh1.Enabled = true;
                this.updateCh2.Enabled = true;
            }
            else
            {
                this.updateCh1.Enabled = false;
                this.updateCh2.Enabled = false;
            }
        }

        /// <summary>
        /// The host's only entry point. Setting it stores the card's parameter message and
        /// refreshes every control from it. Reading it builds a new command message from the
        /// current control state. The getter also writes the sent values back into the stored
        /// message.
        /// </summary>
        public byte[] paramMsg
        {
            get
            {
                // Builds a new array on each read and mirrors the sent values into param, so two
                // reads in a row send the same values.
                return this.CombineMsg();
            }
            set
            {
                // Stores the reference only, so later writes by CombineDecoderCmd change the array
                // the host passed in.
                this.param = value;
                // Parsing runs on the UI thread during the set, and may show a message box before
                // the setter returns.
                this.ParserMsg();
            }
        }
    }
}
