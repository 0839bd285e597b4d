/*
 * Hosts the settings panel for one signal slot and moves values both ways between a Param record
 * and the controls. Writing param parses a byte array into slotParam, then RefreshUI fills labels,
 * option lists and selections from the ini file; reading param runs RefreshData to copy the
 * controls back and returns slotParam.Assemble(). The ini must be set before param, or RefreshUI
 * returns without filling the controls. The ISlotLicense members build one-byte-command license
 * requests and turn reply bytes into status codes and text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using SlotLicense;

namespace xModT2
{
    /// <summary>
    /// 信号产生支路调制单元
    /// </summary>
    public partial class xModT2 : UserControl, ISlotLicense
    {
        /// <summary>
        /// Shared by both directions: RefreshUI reads it and RefreshData overwrites it, so it holds
        /// the current UI state once param is read.
        /// </summary>
        private Param slotParam;
        /// <summary>
        /// Holds both the display texts and the option/value tables that map list indexes to
        /// parameter bytes; it stays null until iniFile is assigned.
        /// </summary>
        private ClsFenbenoIni xIni;

        public xModT2()
        {
            InitializeComponent();

            // Starts from a fresh Param, so reading param before any write assembles values taken
            // from the controls' designer defaults.
            slotParam = new Param();
        }
        /// <summary>
        /// Set-only: assigning a path replaces xIni but does not redraw, so assign it before param
        /// for the texts and lists to load.
        /// </summary>
        [Browsable(false), Category("Data"), Description("UI initialized file path"), DisplayName("iniFilePath")]
        public string iniFile { set { xIni = new ClsFenbenoIni(value); } }
        [Category("Data"), Description("slot param"), DisplayName("param"), Browsable(false)]
        public byte[] param
        {
            // RefreshData runs first so edits made in the controls since the last write are
            // included in the returned bytes.
            get { RefreshData(); return slotParam.Assemble(); }
            set
            {
                // On rejected bytes both group boxes are hidden, so the user cannot edit a panel
                // whose values did not come from valid input.
                if (!slotParam.Parser(value))
                {
                    MessageBox.Show(xIni.GetString("FormSlotModT2", "Error.ParamFormat"), xIni.GetString("msgBox", "Error.Text"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    gbParameter.Visible = gbOutConfig.Visible = false;
                    return;
                }

                gbParameter.Visible = gbOutConfig.Visible = true;
                this.RefreshUI();
            }
        }
        /// <summary>
        /// Each combo box is refilled from an ".opt" list, then its selection is found by looking
        /// up the stored byte in the matching ".val" list, with 0 passed as the fallback argument.
        /// </summary>
        private void RefreshUI()
        {
            if (xIni == null)
            {
                return;
            }

            //参数
            gbParameter.Text = xIni.GetString("FormSlotModT2", "gbParameter.Text");

            lbInputType.Text = xIni.GetString("FormSlotModT2", "lbInputType.Text");
            cbInputType.Items.Clear();
            cbInputType.Items.AddRange(xIni.GetStringArray("FormSlotModT2", "InputType.opt"));
            cbInputType.SelectedIndex = xIni.GetIndexByValue("FormSlotModT2", "InputType.val", slotParam.inputType, 0);

            lbInputSrc.Text = xIni.GetString("FormSlotModT2", "lbInputSrc.Text");
            cbInputSrc.Items.Clear();
            cbInputSrc.Items.AddRange(xIni.GetStringArray("FormSlotModT2", "InputSrc.opt"));
            cbInputSrc.SelectedIndex = xIni.GetIndexByValue("FormSlotModT2", "InputSrc.val", slotParam.tsSrc, 0);

            lbOutputMode.Text = xIni.GetString("FormSlotModT2", "lbOutputMode.Text");
            cbOutputMode.Items.Clear();
            cbOutputMode.Items.AddRange(xIni.GetStringArray("FormSlotModT2", "OutputMode.opt"));
            cbOutputMode.SelectedIndex = xIni.GetIndexByValue("FormSlotModT2", "OutputMode.val", slotParam.outputMode, 0);

            lbConstellation.Text = xIni.GetString("FormSlotModT2", "lbConstellation.Text");
            cbConstellation.Items.Clear();
            cbConstellation.Items.AddRange(xIni.GetStringArray("FormSlotModT2", "Constellation.opt"));
            cbConstellation.SelectedIndex = xIni.GetIndexByValue("FormSlotModT2", "Constellation.val", slotParam.constellation, 0);

            ckRotation.Text = xIni.GetString("FormSlotModT2", "ckRotation.Text");
            // Any nonzero byte checks the box; RefreshData writes 1 back, so a stored 2 returns as
            // 1.
            ckRotation.Checked = (slotParam.rotation > 0) ? true : false;

            lbTdInterleaving.Text = xIni.GetString("FormSlotModT2", "lbTdInterleaving.Text");
            ckTdInterleaving.Checked = (slotParam.tdInterleavingEn > 0) ? true : false;

            lbL1Constellation.Text = xIni.GetString("FormSlotModT2", "lbL1Constellation.Text");
            cbL1Constellation.Items.Clear();
            cbL1Constellation.Items.AddRange(xIni.GetStringArray("FormSlotModT2", "L1Constellation.opt"));
            cbL1Constellation.SelectedIndex = xIni.GetIndexByValue("FormSlotModT2", "L1Constellation.val", slotParam.l1Constellation, 0);

            lbRFbw.Text = xIni.GetString("FormSlotModT2", "lbRFbw.Text");
            cbRFbw.Items.Clear();
            cbRFbw.Items.AddRange(xIni.GetStringArray("FormSlotModT2", "Bandwidth.opt"));
            cbRFbw.SelectedIndex = xIni.GetIndexByValue("FormSlotModT2", "Bandwidth.val", slotParam.bandwidth, 0);

            lbCodeLength.Text = xIni.GetString("FormSlotModT2", "lbCodeLength.Text");
            cbCodeLength.Items.Clear();
            cbCodeLength.Items.AddRange(xIni.GetStringArray("FormSlotModT2", "CodeLength.opt"));
            cbCodeLength.SelectedIndex = xIni.GetIndexByValue("FormSlotModT2", "CodeLength.val", slotParam.codeLength, 0);

            lbCodeRate.Text = xIni.GetString("FormSlotModT2", "lbCodeRate.Text");
            cbCodeRate.Items.Clear();
            cbCodeRate.Items.AddRange(xIni.GetStringArray("FormSlotModT2", "CodeRate.opt"));
            cbCodeRate.SelectedIndex = xIni.GetIndexByValue("FormSlotModT2", "CodeRate.val", slotParam.codeRate, 0);

            lbPilotPattern.Text = xIni.GetString("FormSlotModT2", "lbPilotPattern.Text");
            cbPilotPattern.Items.Clear();
            cbPilotPattern.Items.AddRange(xIni.GetStringArray("FormSlotModT2", "PilotPatternType.opt"));
            cbPilotPattern.SelectedIndex = xIni.GetIndexByValue("FormSlotModT2", "PilotPatternType.val", slotParam.pilotPattern, 0);

            lbGuardInterval.Text = xIni.GetString("FormSlotModT2", "lbGuardInterval.Text");
            cbGuardInterval.Items.Clear();
            cbGuardInterval.Items.AddRange(xIni.GetStringArray("FormSlotModT2", "GuardInterval.opt"));
            cbGuardInterval.SelectedIndex = xIni.GetIndexByValue("FormSlotModT2", "GuardInterval.val", slotParam.guardInterval, 0);

            lbFFTSize.Text = xIni.GetString("FormSlotModT2", "lbFFTSize.Text");
            cbFFTSize.Items.Clear();
            cbFFTSize.Items.AddRange(xIni.GetStringArray("FormSlotModT2", "FFTSize.opt"));
            cbFFTSize.SelectedIndex = xIni.GetIndexByValue("FormSlotModT2", "FFTSize.val", slotParam.fftSize, 0);
         
            lbT2Frames.Text = xIni.GetString("FormSlotModT2", "lbT2Frames.Text");
            // The control's range is 0 to 255, matching the byte field, and its designer default
            // is 8.
            numUDT2Frames.Value = slotParam.t2Frames;

            //输出
            gbOutConfig.Text = xIni.GetString("FormSlotModT2", "gbOutConfig.Text");

            lbStartFrequency.Text = xIni.GetString("FormSlotModT2", "lbStartFrequency.Text");
            numUDStartFrequency.Value = slotParam.startFrequency;

            lbSymbol.Text = xIni.GetString("FormSlotModT2", "lbSymbol.Text");
            numUDSymbol.Value = slotParam.symbolRate;

            lbTotalGain.Text = xIni.GetString("FormSlotModT2", "lbTotalGain.Text");
            numUDTotalGain.Value = slotParam.totalGain;

            lbChannelGain.Text = xIni.GetString("FormSlotModT2", "lbChannelGain.Text");
            // Only the first element of channelGain is shown and edited; the other elements keep
            // whatever Parser stored.
            numUDChannelGain.Value = slotParam.channelGain[0];

            // These four controls stay visible but locked; RefreshData still reads them, so their
            // loaded values pass back through unchanged.
            cbOutputMode.Enabled = false;
            ckTdInterleaving.Enabled = false;
            cbRFbw.Enabled = false;
            numUDSymbol.Enabled = false;
        }
        /// <summary>
        /// Mirrors RefreshUI: each selected index is mapped back to its byte through the same
        /// ".val" key, so the .opt and .val lists in the ini must stay in the same order.
        /// </summary>
        private void RefreshData()
        {
            slotParam.inputType = (byte)xIni.GetValueByIndex("FormSlotModT2", "InputType.val", cbInputType.SelectedIndex, 0);
            slotParam.tsSrc = (byte)xIni.GetValueByIndex("FormSlotModT2", "InputSrc.val", cbInputSrc.SelectedIndex, 0);
            slotParam.outputMode = (byte)xIni.GetValueByIndex("FormSlotModT2", "OutputMode.val", cbOutputMode.SelectedIndex, 0);
            slotParam.constellation = (byte)xIni.GetValueByIndex("FormSlotModT2", "Constellation.val", cbConstellation.SelectedIndex, 0);
            slotParam.rotation = (byte)(ckRotation.Checked ? 1 : 0);
            slotParam.tdInterleavingEn = (byte)(ckTdInterleaving.Checked ? 1 : 0);
            slotParam.l1Constellation = (byte)xIni.GetValueByIndex("FormSlotModT2", "L1Constellation.val", cbL1Constellation.SelectedIndex, 0);
            slotParam.bandwidth = (byte)xIni.GetValueByIndex("FormSlotModT2", "Bandwidth.val", cbRFbw.SelectedIndex, 0);
            slotParam.codeLength = (byte)xIni.GetValueByIndex("FormSlotModT2", "CodeLength.val", cbCodeLength.SelectedIndex, 0);
            slotParam.codeRate = (byte)xIni.GetValueByIndex("FormSlotModT2", "CodeRate.val", cbCodeRate.SelectedIndex, 0);
            slotParam.pilotPattern = (byte)xIni.GetValueByIndex("FormSlotModT2", "PilotPatternType.val", cbPilotPattern.SelectedIndex, 0);
            slotParam.guardInterval = (byte)xIni.GetValueByIndex("FormSlotModT2", "GuardInterval.val", cbGuardInterval.SelectedIndex, 0);
            slotParam.fftSize = (byte)xIni.GetValueByIndex("FormSlotModT2", "FFTSize.val", cbFFTSize.SelectedIndex, 0);
            slotParam.t2Frames = (byte)numUDT2Frames.Value;

            // The designer ranges bound these casts: frequency up to 16777216, both gains up to
            // 200.
            slotParam.startFrequency = (UInt32)numUDStartFrequency.Value;
            slotParam.symbolRate = (UInt16)numUDSymbol.Value;
            slotParam.totalGain = (byte)numUDTotalGain.Value;
            slotParam.channelGain[0] = (byte)numUDChannelGain.Value;
        }

        /// <summary>
        /// Writes each byte as two lowercase hex digits, e.g. {0x0A, 0xFF} gives "0aff"; null gives
        /// an empty string.
        /// </summary>
        private static string ToHexString(byte[] asciiBytes)
        {
            StringBuilder sb = new StringBuilder();
            if (asciiBytes != null)
            {
                for (int i = 0; i < asciiBytes.Length; i++)
                {
                    sb.Append(asciiBytes[i].ToString("x2"));
                }
            }
            return sb.ToString();
        }
        /// <summary>
        /// Inverse of ToHexString: "0aFF" gives {0x0A, 0xFF}. A null, empty or odd-length string
        /// returns null before any parsing.
        /// </summary>
        private static byte[] GetAsciiBytes(string hexString)
        {
            if (hexString == null || hexString.Length == 0 || hexString.Length % 2 != 0)
            {
                return null;
            }

            byte[] bytes = new byte[hexString.Length / 2];
            int idx = 0;
            for (int i = 0; i < bytes.Length; i++)
            {
                try
                {
                    // A pair that is not hex, such as "zz", throws FormatException, which is
                    // turned into a null result.
                    bytes[i] = Convert.ToByte(hexString.Substring(idx, 2), 16);
                }
                catch (FormatException)
                {
                    return null;
                }

                idx += 2;
            }

            return bytes;
        }
        #region ISlotLicense Members
        /// <summary>
        /// Returns 0 with a one-byte request whose code 0x05 matches case 0x85 in Parser.
        /// </summary>
        public int QuerySnStatus(out byte[] msg)
        {
            msg = new byte[1] { 0x05 };
            return 0;
        }

        /// <summary>
        /// Returns 0 with a one-byte request whose code 0x03 matches case 0x83 in Parser.
        /// </summary>
        public int AchiveveUid(out byte[] msg)
        {
            msg = new byte[1] { 0x03 };
            return 0;
        }

        /// <summary>
        /// Builds code 0x04 followed by the bytes decoded from the hex Sn; for "a1b2" the message
        /// becomes {0x04, 0xA1, 0xB2} and the method returns 0.
        /// </summary>
        public int CertifySn(string Sn, out byte[] msg)
        {
            msg = new byte[64];

            msg[0] = 0x04;
            byte[] snbyte = GetAsciiBytes(Sn);
            if (snbyte == null)
            {
                // On a rejected hex string, -100 is returned and msg is left as the 64-byte buffer
                // holding only the leading 0x04.
                return -100;
            }

            Array.ConstrainedCopy(snbyte, 0, msg, 1, snbyte.Length);
            // Shrinks the 64-byte work buffer to the code byte plus the decoded bytes.
            Array.Resize(ref msg, snbyte.Length + 1);
            return 0;
        }

        /// <summary>
        /// Maps a reply by its first byte to a status code; null, empty or an unmatched first byte
        /// returns -100 with an empty info.
        /// </summary>
        public int Parser(byte[] msg, out string info)
        {
            int errInfo = -100;
            info = string.Empty;
            if (msg == null || msg.Length == 0)
            {
                return errInfo;
            }

            int type = (int)msg[0];

            switch (type)
            {
                // The device number is bytes 1 and 2 read big-endian and the rest is shown as hex:
                // {0x83, 0x12, 0x34, 0xAB, 0xCD} gives "dev[0x1234]uid[0xabcd]" and 100.
                case 0x83:
                    info = string.Format("dev[0x{0:x4}]uid[0x{1:s}]", (((msg[1] << 8) | msg[2])), ToHexString(msg.Skip(3).ToArray()));
                    errInfo = 100;
                    break;
                // Byte 1 chooses the result: 2 gives 101, 1 gives 102, anything else -104.
                case 0x84:
                    if (msg[1].Equals((byte)2))
                    {
                        errInfo = 101;
                    }
                    else if (msg[1].Equals((byte)1))
                    {
                        errInfo = 102;
                    }
                    else
                    {
                        errInfo = -104;
                    }
                    break;
                // Byte 1 equal to 1 gives 101, otherwise -103.
                case 0x85:
                    if (msg[1].Equals((byte)1))
                    {
                        errInfo = 101;
                    }
                    else
                    {
                        errInfo = -103;
                    }
                    break;
                // Byte 2 equal to 1 gives -101, otherwise -102; in both cases info carries byte 1
                // as two hex digits, e.g. "[0a]".
                case 0xFF:
                    if ((1) == msg[2])
                    {
                        errInfo = -101; info = string.Format("[{0:x2}]", msg[1]);
                    }
                    else
                    {
                        errInfo = -102; info = string.Format("[{0:x2}]", msg[1]);
                    }
                    break;
            }
            return errInfo;
        }
        #endregion
    }
}
