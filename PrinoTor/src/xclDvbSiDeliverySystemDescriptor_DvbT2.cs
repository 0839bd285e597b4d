/*
 * Builds and parses the byte form of a DVB-T2 delivery system descriptor, with tag 0x7F and tag
 * extension 4. The public properties carry ComponentModel attributes so a property grid can edit
 * the private struct m_Property. Serialize packs that struct into outBuf, and it runs again on
 * every read of mIF_OutputByteBuffer. Deserialize parses whatever was set through
 * mIF_InputByteBuffer into a new struct, which Display2Treeview renders as tree nodes. Serialize
 * writes cell frequencies from the editable string list, while Deserialize reads them back into
 * the Subcell_info_t array. Failures in both directions are shown in a message box rather than
 * thrown.
 */
using System;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using PrinoTor.My;

namespace PrinoTor
{
    public class xclDvbSiDeliverySystemDescriptor_DvbT2
    {
        /// <summary>
        /// Holds the 4-bit bandwidth code. Codes 6 to 15 are placeholders, so every value the 4-bit
        /// field can hold maps to a named member when it is decoded.
        /// </summary>
        public enum BandWidth_t : byte
        {
            Bandwidth8MHz = 0,
            Bandwidth7MHz = 1,
            Bandwidth6MHz = 2,
            Bandwidth5MHz = 3,
            Bandwidth10MHz = 4,
            Bandwidth1Point712MHz = 5,
            BW_res6 = 6,
            BW_res7 = 7,
            BW_res8 = 8,
            BW_res9 = 9,
            BW_res10 = 10,
            BW_res11 = 11,
            BW_res12 = 12,
            BW_res13 = 13,
            BW_res14 = 14,
            BW_res15 = 15,
        }

        /// <summary>
        /// Holds the 3-bit guard interval code. All eight possible values are named, with 7 as the
        /// placeholder.
        /// </summary>
        public enum Guard_interval_t : byte
        {
            Interval1Of32 = 0,
            Interval1Of16 = 1,
            Interval1Of8 = 2,
            Interval1Of4 = 3,
            Interval1Of128 = 4,
            Interval19Of128 = 5,
            Interval19Of256 = 6,
            GI_res7 = 7,
        }

        /// <summary>
        /// Holds the 2-bit SISO/MISO code. Values 2 and 3 are placeholders, so all four bit
        /// patterns have names.
        /// </summary>
        public enum SISO_MISO_t : byte
        {
            SISO = 0,
            MISO = 1,
            Reserved2 = 2,
            Reserved3 = 3,
        }

        /// <summary>
        /// Holds the 3-bit transmission mode code. The numbering follows the field code rather than
        /// the FFT size, so Mode8K is 1 and Mode4K is 2.
        /// </summary>
        public enum Transmission_mode_t : byte
        {
            Mode2K = 0,
            Mode8K = 1,
            Mode4K = 2,
            Mode1K = 3,
            Mode16K = 4,
            Mode32K = 5,
            _RES6 = 6,
            _RES7 = 7,
        }

        /// <summary>
        /// One subcell entry as Deserialize reads it: a 1-byte extension followed by a 4-byte
        /// frequency, which is 5 bytes on the wire.
        /// </summary>
        public struct Subcell_info_t
        {
            public byte cell_id_extension;
            public int transporse_frequency;
        }

        /// <summary>
        /// Carries both editable values and decoded values. The trailing numbers are field widths
        /// in bits. desLen, frequency_loop_length and subcell_info_loop_length are filled only by
        /// Deserialize, because Serialize works out both lengths itself.
        /// </summary>
        public struct DeliverySsystemDescriptor_DvbT2_t
        {
            public byte desTag;                         //0x7F
            public byte desLen;
            public bool OnlyHeadExist;

            public byte desTagExtension;            //0x04
            public byte PlpId;
            public int T2_system_id;                //16
            public SISO_MISO_t SISOorMISO;          //2
            public BandWidth_t Bandwidth;           //4
            public byte Reserved2;                  //2
            public Guard_interval_t guard_interval; //3
            public Transmission_mode_t transmission_mode; //3
            public bool other_frequency_flag;       //1
            public bool tfs_flag;                   //1
            public int cell_id;                     //16
            public int[] center_frequency;          //32
            public Subcell_info_t[] cell_frequency;
            /// <summary>
            /// Editable subcell lines of the form "id, freq". Serialize reads subcells only from
            /// these strings and never from cell_frequency.
            /// </summary>
            public string[] cell_frequency2;
            public byte frequency_loop_length;
            public byte subcell_info_loop_length;
        };

        private DeliverySsystemDescriptor_DvbT2_t m_Property;


        /// <summary>
        /// Starting values let a new instance serialize a complete descriptor at once. For example,
        /// 43100000 in 10 Hz units is 431 MHz. The single string line parses to cell_id_extension 1
        /// with frequency 33100000.
        /// </summary>
        public xclDvbSiDeliverySystemDescriptor_DvbT2()
        {
            m_Property.desTag = 0x7f;
            m_Property.desTagExtension = 0x4;
            m_Property.OnlyHeadExist = false;
            m_Property.PlpId = 100;
            m_Property.cell_id = 101;
            m_Property.T2_system_id = 1000;

            m_Property.center_frequency = new int[1];
            m_Property.center_frequency[0] = 43100000;

            m_Property.cell_frequency2 = new string[1];
            m_Property.cell_frequency2[0] = "1,  33100000";

            m_Property.cell_frequency = new Subcell_info_t[1];
            m_Property.cell_frequency[0].transporse_frequency = 32300000;
            m_Property.cell_frequency[0].cell_id_extension = 1;
        }

        # region // property manipulation

        [System.ComponentModel.Category("head")]
        [System.ComponentModel.Description(" descriptor tag. 8bit")]
        [System.ComponentModel.DefaultValue("127")]
        [System.ComponentModel.ReadOnly(true)]
        public byte descriptor_tag
        {
            get
            {
                return m_Property.desTag;
            }
            set
            {
                m_Property.desTag = value;
            }
        }


        /// <summary>
        /// When true, Serialize stops after the 6-byte head, so the length byte becomes 4.
        /// Deserialize and Display2tvw use that same "length &lt;= 4" test to skip the body.
        /// </summary>
        [System.ComponentModel.Category("head")]
        [System.ComponentModel.Description(" descriptor  has only first 4 bytes.\r\n False: more than 4 bytes\r\n True:  only 4 bytes")]
        [System.ComponentModel.DefaultValue(false)]
        public bool OnlyHeaderExist
        {
            get
            {
                return m_Property.OnlyHeadExist;
            }
            set
            {
                m_Property.OnlyHeadExist = value;
            }
        }


        [System.ComponentModel.Category("head")]
        [System.ComponentModel.Description(" descriptor tag extension. 8bit")]
        [System.ComponentModel.DefaultValue("127")]
        public byte descriptor_tag_extension
        {
            get
            {
                return m_Property.desTagExtension;
            }
            set
            {
                m_Property.desTagExtension = value;
            }
        }


        [System.ComponentModel.Category("head")]
        [System.ComponentModel.Description(" PLP id. 16bit")]
        [System.ComponentModel.DefaultValue("127")]
        public byte PlpId
        {
            get
            {
                return m_Property.PlpId;
            }
            set
            {
                m_Property.PlpId = value;
            }
        }


        [System.ComponentModel.Category("head")]
        [System.ComponentModel.Description("T2 system id. 16bit")]
        [System.ComponentModel.DefaultValue("127")]
        public int T2_system_id
        {
            get
            {
                return m_Property.T2_system_id;
            }
            set
            {
                m_Property.T2_system_id = value;
            }
        }


        [System.ComponentModel.Category("body")]
        [System.ComponentModel.Description(" SISO/MISO. 0:SISO, 1:MISO")]
        [System.ComponentModel.DefaultValue("127")]
        public SISO_MISO_t SISOorMISO
        {
            get
            {
                return m_Property.SISOorMISO;
            }
            set
            {
                m_Property.SISOorMISO = value;
            }
        }

        [System.ComponentModel.Category("body")]
        [System.ComponentModel.Description(" band width. 8bit")]
        [System.ComponentModel.DefaultValue("127")]
        public BandWidth_t Bandwidth
        {
            get
            {
                return m_Property.Bandwidth;
            }
            set
            {
                m_Property.Bandwidth = value;
            }
        }


        [System.ComponentModel.Category("body")]
        [System.ComponentModel.DefaultValue("127")]
        public Guard_interval_t Guard_interval
        {
            get
            {
                return m_Property.guard_interval;
            }
            set
            {
                m_Property.guard_interval = value;
            }
        }


        [System.ComponentModel.Category("body")]
        [System.ComponentModel.Description(" transmission mode. 3bit")]
        [System.ComponentModel.DefaultValue("127")]
        public Transmission_mode_t transmission_mode
        {
            get
            {
                return m_Property.transmission_mode;
            }
            set
            {
                m_Property.transmission_mode = value;
            }
        }


        [System.ComponentModel.Category("body")]
        [System.ComponentModel.DefaultValue("127")]
        [System.ComponentModel.Description("  ")]
        public bool other_frequency_flag
        {
            get
            {
                return m_Property.other_frequency_flag;
            }
            set
            {
                m_Property.other_frequency_flag = value;
            }
        }


        [System.ComponentModel.Category("body")]
        [System.ComponentModel.DefaultValue("127")]
        public bool tfs_flag
        {
            get
            {
                return m_Property.tfs_flag;
            }
            set
            {
                m_Property.tfs_flag = value;
            }
        }


        [System.ComponentModel.Category("center freq")]
        [System.ComponentModel.Description(" center frequency. 32bit")]
        [System.ComponentModel.DefaultValue("127")]
        public int[] center_frequency
        {
            get
            {
                return m_Property.center_frequency;
            }
            set
            {
                m_Property.center_frequency = value;
            }
        }


        /// <summary>
        /// Hidden from the grid. It exposes the struct array that Deserialize fills. Serialize
        /// ignores it and uses the string lines behind cell_frequency.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Category("Cell freq")]
        [System.ComponentModel.DefaultValue("127")]
        public Subcell_info_t[] cell_frequency333
        {
            get
            {
                return m_Property.cell_frequency;
            }
            set
            {
                m_Property.cell_frequency = value;
            }
        }


        /// <summary>
        /// Each line is "id, freq". Serialize checks id against 0..255 and freq against 0x7FFFFFFF,
        /// and reports bad lines with a message box.
        /// </summary>
        [System.ComponentModel.Category("Cell freq")]
        [System.ComponentModel.Description("every line fromat : id, freq")]
        [System.ComponentModel.DefaultValue("127")]
        public string[] cell_frequency
        {
            get
            {
                return m_Property.cell_frequency2;
            }
            set
            {
                m_Property.cell_frequency2 = value;
            }
        }



        /// <summary>
        /// Always returns 1. The setter discards its value, so the read-only grid entry cannot
        /// change it.
        /// </summary>
        [System.ComponentModel.Category("Version info")]
        [System.ComponentModel.Description(" version information")]
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.DefaultValue("1.0")]
        public byte VersionNumber
        {
            get
            {
                return 0x01;
            }
            set
            {
            }
        }

        [System.ComponentModel.Category("Version info")]
        [System.ComponentModel.Description(" version information")]
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.DefaultValue("1.0")]
        public string VersionString
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
            get
            {
                // Reports the version of the running application assembly through the generated
                // MyProject helper, not a version stored in this class.
                return MyProject.Application.Info.Version.ToString();
            }
            set
            {
            }
        }

        
        /// <summary>
        /// inBuf is only ever replaced through the property and is never changed by Serialize.
        /// outBuf stays null until Serialize succeeds for the first time.
        /// </summary>
        private byte[] inBuf = null;
        private byte[] outBuf = null;

        [System.ComponentModel.Category("IF")]
        [System.ComponentModel.Description("input byte buffer")]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DefaultValue("1.0")]
        public byte[]  mIF_InputByteBuffer
        {
            get
            {
                return inBuf;
            }
            set
            {
                inBuf = value;
            }
        }

        [System.ComponentModel.Category("IF")]
        [System.ComponentModel.Description("output byte buffer")]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.DefaultValue("1.0")]
        public byte[]  mIF_OutputByteBuffer
        {
            // Every read rebuilds the bytes from the current fields. If Serialize fails, the
            // buffer from the last successful run is returned, or null if none succeeded.
            get
            {
                this.Serialize();
                return outBuf;
            }
            set
            {
            }
        }

        #endregion



        /// <summary>
        /// Packs m_Property in wire order into a buffer that grows one push at a time. Two length
        /// bytes are written first as placeholders and patched once their content is known. The
        /// result is stored in outBuf only when every step succeeds.
        /// </summary>
        public void Serialize()
        {
            byte[]  meminbuf;
            int cnt;
            byte val = 0;
            cnt = 0;

            int subcell_loop_length = 0;
            int subcell_loop_length_pos = 0;
            int i, j;
            string[] pSubVal;


            try
            {
                meminbuf = null;
                // Writes the tag twice. The second byte only reserves the slot for the length,
                // which is overwritten at the end.
                xSystem.ByteStream.PushS8(ref meminbuf, m_Property.desTag);
                xSystem.ByteStream.PushS8(ref meminbuf, m_Property.desTag);
                xSystem.ByteStream.PushS8(ref meminbuf, m_Property.desTagExtension);
                xSystem.ByteStream.PushS8(ref meminbuf, m_Property.PlpId);
                xSystem.ByteStream.PushS16LittleEndian(ref meminbuf, unchecked((short)m_Property.T2_system_id));

                if (m_Property.OnlyHeadExist)
                    ;
                else
                {
                    // Bit layout is SISO/MISO in bits 7-6, bandwidth in 5-2 and the reserved value
                    // in 1-0. Example: MISO (1) and 7MHz (1) give 0x40 + 0x04 = 0x44.
                    val = (byte)((byte)(m_Property.SISOorMISO) << 6);
                    // The checked cast throws OverflowException if the sum passes 255, for
                    // instance when Reserved2 is larger than 3 on top of high bits. That exception
                    // ends up in the catch below.
                    val = checked((byte)(unchecked(val + (byte)((byte)(m_Property.Bandwidth) << 2))));
                    val = checked((byte)(unchecked(val + (m_Property.Reserved2 << 0))));
                    xSystem.ByteStream.PushS8(ref meminbuf, val);

                    // Bit layout is guard interval in bits 7-5, transmission mode in 4-2,
                    // other_frequency_flag in bit 1 and tfs_flag in bit 0. Example: Interval1Of8
                    // (2), Mode8K (1) and other_frequency_flag set give 0x40 + 0x04 + 0x02 = 0x46.
                    val = (byte)((byte)(m_Property.guard_interval) << 5);
                    val = checked((byte)(unchecked(val + (byte)((byte)(m_Property.transmission_mode) << 2))));
                    val = Conversions.ToByte(Operators.AddObject(val, Operators.LeftShiftObject(Interaction.IIf(m_Property.other_frequency_flag, 1, 0), 1)));

                    val = Conversions.ToByte(Operators.AddObject(val, Operators.LeftShiftObject(Interaction.IIf(m_Property.tfs_flag, 1, 0), 0)));
                    xSystem.ByteStream.PushS8(ref meminbuf, val);
                    xSystem.ByteStream.PushS16LittleEndian(ref meminbuf, unchecked((short)m_Property.cell_id));

                    // With TFS, a loop length byte of 4 per frequency comes first, so 2
                    // frequencies give 8. More than 63 entries pass 255, and the checked cast
                    // throws. Without TFS, only the first entry is written and no length byte is
                    // added.
                    if (m_Property.tfs_flag)
                    {
                        cnt = checked(m_Property.center_frequency.Length * 4);
                        xSystem.ByteStream.PushS8(ref meminbuf, checked((byte)cnt));
                        for (i = 0; i < m_Property.center_frequency.Length; i++)
                        {
                            xSystem.ByteStream.PushS32LittleEndian(ref meminbuf, m_Property.center_frequency[i]);
                        }
                    }
                    else
                    {
                        xSystem.ByteStream.PushS32LittleEndian(ref meminbuf, m_Property.center_frequency[0]);
                    }

                    // Pushes a placeholder subcell length and records its index, so it can be
                    // patched once the number of accepted lines is known.
                    xSystem.ByteStream.PushS8(ref meminbuf, checked((byte)subcell_loop_length));
                    subcell_loop_length_pos = meminbuf.Length - 1;
                    subcell_loop_length = 0;
                    if (m_Property.cell_frequency2 != null)
                    {
                        for (i = 0; i < m_Property.cell_frequency2.Length; i++)
                        {
                            // Removes ASCII spaces, full-width commas and ideographic spaces, then
                            // splits on the ASCII comma. For example, "1,  33100000" becomes ["1",
                            // "33100000"].
                            pSubVal = m_Property.cell_frequency2[i].Replace(" ", "").Replace("，", "").Replace("　", "").Split(new Char[] { ',' });
                            if (pSubVal.Length == 2)
                            {
                                // A value that is not numeric makes ToLong throw, which aborts the
                                // whole Serialize through the catch. An out-of-range id shows a
                                // message and break stops every later line, but bytes already
                                // pushed for earlier lines stay in the buffer.
                                if (Conversions.ToLong(pSubVal[0]) > 255)
                                {
                                    Interaction.MsgBox(m_Property.cell_frequency2[i] + ": cell_frequency输入值超范围（0~255）", MsgBoxStyle.OkOnly, null);
                                    break;
                                }
                                if (Conversions.ToLong(pSubVal[1]) > Conversions.ToLong("&H7FFFFFFF"))
                                {
                                    Interaction.MsgBox(m_Property.cell_frequency2[i] + ": cell_frequency输入值超范围（0~&H7FFFFFFF）", MsgBoxStyle.OkOnly, null);
                                    break;
                                }
                                // A negative id passes the check above, but ToByte then throws,
                                // which also ends up in the outer catch.
                                xSystem.ByteStream.PushS8(ref meminbuf, Conversions.ToByte(pSubVal[0]));
                                xSystem.ByteStream.PushS32LittleEndian(ref meminbuf, checked((int)Conversions.ToLong(pSubVal[1])));
                                // Each accepted line adds 5 bytes: 1 for the id and 4 for the
                                // frequency. A line with the wrong number of fields is only
                                // reported and skipped, and the loop carries on.
                                subcell_loop_length += 5;
                            }
                            else
                            {
                                Interaction.MsgBox(m_Property.cell_frequency2[i] + ": cell_frequency输入格式错误", MsgBoxStyle.OkOnly, null);
                            }
                        }
                    }
                    // Patches the placeholder. Beyond 51 accepted lines the count passes 255 (52 *
                    // 5 = 260), and the checked cast throws.
                    meminbuf[subcell_loop_length_pos] = checked((byte)subcell_loop_length);
                }
                // set length
                meminbuf[1] = checked((byte)(meminbuf.Length - 2));

                // Only reached on success. Example: a head-only descriptor is 6 bytes with length
                // 4. One centre frequency without TFS plus one subcell gives 20 bytes, so the
                // length is 18.
                this.outBuf = meminbuf;
            }
            catch (Exception ex)
            {
                // Any exception from pushing, parsing or range checks lands here. The error is
                // shown and outBuf keeps its previous value.
                ProjectData.SetProjectError(ex);
                Interaction.MsgBox(ex.ToString(), MsgBoxStyle.OkOnly, null);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Parses inBuf afresh and renders the result, so the input buffer must be set first. If it
        /// is null, the default struct has tag 0 and only an error node is added.
        /// </summary>
        public void Display2Treeview(System.Windows.Forms.TreeNode tNod)
        {
            this.Display2tvw(this.Deserialize(), tNod);
        }


        /// <summary>
        /// Renames the given node itself as the tag line and hangs the header, body and frequency
        /// loops beneath it. Frequencies are shown both as raw 10 Hz units and in MHz.
        /// </summary>
        public void Display2tvw(DeliverySsystemDescriptor_DvbT2_t des, System.Windows.Forms.TreeNode tNod)
        {
            int vLenCnt = 0;

            System.Windows.Forms.TreeNode tn1, tn2, tn3;
            try
            {
                // tag
                if (des.desTag != 0x7f)
                {
                    // Stops after adding the error child, and the node's own text is left
                    // unchanged.
                    tn3 = tNod.Nodes.Add("ERROR: tag isn't 0x7F");
                    return;
                }
                tn3 = tNod; tn3.Text = "descripotr_tag:" + Conversions.ToString(des.desTag) + "(0x" + des.desTag.ToString("X02") + ")";
                tn3.Nodes.Add("len:" + Conversions.ToString(des.desLen));

                tn3.Nodes.Add("descripotr_tag_extension:" + Conversions.ToString(des.desTagExtension));
                tn3.Nodes.Add("plp_id:" + Conversions.ToString(des.PlpId));
                tn3.Nodes.Add("T2_system_id:" + Conversions.ToString(des.T2_system_id) + "(0x" + des.T2_system_id.ToString("X04") + ")");

                // Mirrors the test in Deserialize: with a length of 4 or less no body was decoded,
                // so only the header lines are shown.
                if (des.desLen <= 4)
                    return;

                tn3.Nodes.Add("SIMO/MISO:" + Conversions.ToString((byte)des.SISOorMISO) + "(" + des.SISOorMISO.ToString() + ")");
                tn3.Nodes.Add("Bandwidth:" + Conversions.ToString((byte)des.Bandwidth) + "(" + des.Bandwidth.ToString() + ")");
                tn3.Nodes.Add("Reserved:" + Conversions.ToString(des.Reserved2));
                tn3.Nodes.Add("guard_interval:" + Conversions.ToString((byte)des.guard_interval) + "(" + des.guard_interval.ToString() + ")");
                tn3.Nodes.Add("transmission_mode:" + Conversions.ToString((byte)des.transmission_mode) + "(" + des.transmission_mode.ToString() + ")");
                tn3.Nodes.Add(Conversions.ToString(Operators.ConcatenateObject("other_frequency_flag:", Interaction.IIf(des.other_frequency_flag, 1, 0))));
                tn3.Nodes.Add(Conversions.ToString(Operators.ConcatenateObject("tfs_flag:", Interaction.IIf(des.tfs_flag, 1, 0))));

                // The frequency and subcell nodes hang under the cell_id node, not under the tag
                // node.
                tn2 = tn3.Nodes.Add("cell_id:" + Conversions.ToString(des.cell_id));
                if (des.tfs_flag)
                {
                    tn1 = tn2.Nodes.Add("loop_length: " + Conversions.ToString(des.frequency_loop_length));
                    for (vLenCnt = 0; vLenCnt <= des.center_frequency.Length - 1; vLenCnt++)
                    {
                        // Raw units are 10 Hz, so dividing by 100 and then by 1000 gives MHz. For
                        // example, 43100000 becomes 431 MHz.
                        tn1.Nodes.Add("TFS Freq:" + Conversions.ToString(des.center_frequency[vLenCnt]) + "((*10Hz=" + Conversions.ToString((des.center_frequency[vLenCnt] / 100.0) / 1000.0) + "MHz)");
                    }
                }
                else
                {
                    // vLenCnt is still 0 here, so this shows the single non-TFS frequency.
                    tn1 = tn2.Nodes.Add("center_freq:" + Conversions.ToString(des.center_frequency[vLenCnt]) + "((*10Hz=" + Conversions.ToString((des.center_frequency[vLenCnt] / 100.0) / 1000.0) + "MHz)");
                }
                tn1 = tn2.Nodes.Add("subcell info loop length:" + Conversions.ToString(des.subcell_info_loop_length));
                // cell_frequency stays null when the decoded subcell length was 0, so no entry
                // nodes are added then.
                if (des.cell_frequency != null)
                {
                    for (vLenCnt = 0; vLenCnt <= des.cell_frequency.Length - 1; vLenCnt++)
                    {
                        tn1.Nodes.Add("cell_id_extension: " + Conversions.ToString(des.cell_frequency[vLenCnt].cell_id_extension) + ", transposer_freq: " + Conversions.ToString(des.cell_frequency[vLenCnt].transporse_frequency) + "(*10Hz=" + Conversions.ToString((des.cell_frequency[vLenCnt].transporse_frequency / 100.0) / 1000.0) + "MHz)");
                    }
                }

            }
            catch (Exception ex)
            {
                // Any failure while building nodes is shown in a message box. Nodes added before
                // the failure remain in the tree.
                ProjectData.SetProjectError(ex);
                Interaction.MsgBox(ex.ToString(), MsgBoxStyle.OkOnly, null);
                ProjectData.ClearProjectError();
            }
        }


        /// <summary>
        /// Reads inBuf from offset 0 with the running cursor cnt. The fields come in the same order
        /// Serialize writes them, and the result is a new struct. A null buffer yields the
        /// all-default struct.
        /// </summary>
        public DeliverySsystemDescriptor_DvbT2_t Deserialize()
        {
            DeliverySsystemDescriptor_DvbT2_t retDescriptor = default(DeliverySsystemDescriptor_DvbT2_t);

            byte val;
            int cnt;
            int len;
            if (inBuf == null)
                return retDescriptor;

            cnt = 0;
            retDescriptor = new DeliverySsystemDescriptor_DvbT2_t();

            try
            {
                retDescriptor.desTag = szByteBuf.PopS8(ref inBuf, ref cnt);
                retDescriptor.desLen = szByteBuf.PopS8(ref inBuf, ref cnt);
                retDescriptor.desTagExtension = szByteBuf.PopS8(ref inBuf, ref cnt);
                retDescriptor.PlpId = szByteBuf.PopS8(ref inBuf, ref cnt);
                retDescriptor.T2_system_id = szByteBuf.PopS16(ref inBuf, ref cnt);

                // The body is parsed only when the length byte says more than the 4 header bytes
                // follow.
                if (retDescriptor.desLen > 4)
                {
                    val = szByteBuf.PopS8(ref inBuf, ref cnt);
                    // The bit offset and width arguments match the shifts used in Serialize, 6/2,
                    // 2/4 and 0/2, so both directions agree on the layout.
                    retDescriptor.SISOorMISO = (SISO_MISO_t)szByteBuf.GetBitsValue(val, 6, 2);
                    retDescriptor.Bandwidth = (BandWidth_t)szByteBuf.GetBitsValue(val, 2, 4);
                    retDescriptor.Reserved2 = szByteBuf.GetBitsValue(val, 0, 2);

                    val = szByteBuf.PopS8(ref inBuf, ref cnt);
                    retDescriptor.guard_interval = (Guard_interval_t)szByteBuf.GetBitsValue(val, 5, 3);
                    retDescriptor.transmission_mode = (Transmission_mode_t)szByteBuf.GetBitsValue(val, 2, 3);
                    retDescriptor.other_frequency_flag = Conversions.ToBoolean(Interaction.IIf(szByteBuf.GetBitsValue(val, 1, 1) != 0, true, false));
                    retDescriptor.tfs_flag = Conversions.ToBoolean(Interaction.IIf(szByteBuf.GetBitsValue(val, 0, 1) != 0, true, false));
                    retDescriptor.cell_id = szByteBuf.PopS16(ref inBuf, ref cnt);

                    if (retDescriptor.tfs_flag)
                    {
                        retDescriptor.frequency_loop_length = szByteBuf.PopS8(ref inBuf, ref cnt);

                        // Takes 4 bytes per entry until the loop length is used up, growing the
                        // array by one slot each time. A loop length of 8 yields 2 frequencies. A
                        // loop length of 0 leaves center_frequency null.
                        for (len = retDescriptor.frequency_loop_length; len > 0; len -= 4)
                        {
                            if (retDescriptor.center_frequency == null)
                                retDescriptor.center_frequency = new int[1];
                            else
                                retDescriptor.center_frequency = (int[])Utils.CopyArray(retDescriptor.center_frequency, new int[retDescriptor.center_frequency.Length + 1]);
                            retDescriptor.center_frequency[retDescriptor.center_frequency.Length - 1] = szByteBuf.PopS32(ref inBuf, ref cnt);
                        }
                    }
                    else
                    {
                        retDescriptor.center_frequency = new int[1];
                        retDescriptor.center_frequency[0] = szByteBuf.PopS32(ref inBuf, ref cnt);

                    }

                    // The subcell loop length is read in both the TFS and the non-TFS case, right
                    // after the frequencies.
                    retDescriptor.subcell_info_loop_length = szByteBuf.PopS8(ref inBuf, ref cnt);
                    if (retDescriptor.subcell_info_loop_length > 0)
                    {
                        // Each entry uses 5 bytes, the extension byte then a 4-byte frequency, so
                        // a length of 10 yields 2 entries. The array grows one slot at a time, as
                        // the frequency loop does.
                        for (len = retDescriptor.subcell_info_loop_length; len > 0; len -= 5)
                        {
                            if (retDescriptor.cell_frequency == null)
                                retDescriptor.cell_frequency = new Subcell_info_t[1];
                            else
                                retDescriptor.cell_frequency = (Subcell_info_t[])Utils.CopyArray(retDescriptor.cell_frequency, new Subcell_info_t[retDescriptor.cell_frequency.Length + 1]);
                            retDescriptor.cell_frequency[retDescriptor.cell_frequency.Length - 1].cell_id_extension = szByteBuf.PopS8(ref inBuf, ref cnt);
                            retDescriptor.cell_frequency[retDescriptor.cell_frequency.Length - 1].transporse_frequency = szByteBuf.PopS32(ref inBuf, ref cnt);
                        }
                    }
                }
                else
                {
                    //Only header
                }
            }
            catch (Exception ex)
            {
                // A read failure is shown in a message box. The struct filled so far is still
                // returned, so callers may get partly decoded data.
                ProjectData.SetProjectError(ex);
                Interaction.MsgBox(ex.ToString(), MsgBoxStyle.OkOnly, null);
                ProjectData.ClearProjectError();
            }
            return retDescriptor;
        }

    }
}
