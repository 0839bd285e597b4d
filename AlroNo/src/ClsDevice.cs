/*
 * Keeps one device's configuration in memory and converts it to and from a single backup byte
 * image. Nested holder classes each keep one module's parameters, mostly as raw byte buffers whose
 * getters return an empty array in place of null. The inPort and outPort tables are filled from
 * packed 32-bit configuration words set through inPortConfig and outPortConfig, and the per-port
 * accessors and searches depend on those counts. The bakup getter writes a header and then one
 * record for each module that reports itself active. The setter validates the header, calls Clear,
 * parses records by module id, and clears everything again if any read fails.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Net;
using System.Drawing.Design;
using System.Windows.Forms;
namespace AlroNo
{
    /// <summary>
    /// Top-level device model. Each module holder is created by its field initializer and is never
    /// replaced, so callers can reach it without a null check. The two port tables have a fixed
    /// size, and their entries stay null until a configuration setter creates them.
    /// </summary>
    class ClsDevice
    {

        #region 內部Class

        /// <summary>
        /// 授權碼
        /// </summary>
        public class CLS_License
        {
            /// <summary>
            /// Raw license blobs as stored by the caller or read from a backup. A null is kept as
            /// null here, but both public getters turn it into an empty array.
            /// </summary>
            private byte[] _bufferID;
            private byte[] _bufferSN;
            public CLS_License()
            {
                _bufferID = null;
                _bufferSN = null;
            }
            /// <summary>
            /// Resetting both blobs makes LicenseID parse to empty, which makes Enable false and
            /// leaves the License record out of the next backup.
            /// </summary>
            public void Clear()
            {
                _bufferID = null;
                _bufferSN = null;
            }
            /// <summary>
            /// License ID
            /// </summary>
            [
            CategoryAttribute("Data"),
            BrowsableAttribute(false),
            DescriptionAttribute("License ID"),
            DisplayName("License")
            ]
            public byte[] LicenseID
            {
                // Parses bufferID on every read. Byte 0 is a type, bytes 1-2 are a big-endian
                // length id_len, bytes 3-9 are skipped, bytes 10-11 are num_len, bytes 12-13 are
                // read as num_attr, byte 14 is a digit count, and that many bytes from offset 15
                // are returned.
                get
                {
                    int pos = 0;
                    byte[] retVal = null;
                    try
                    {
                        // The do/while(false) block lets each failed check use break with retVal
                        // still null. The code after the loop turns that null into an empty array.
                        do
                        {
                            byte[] id = bufferID;
                            // Fewer than 14 bytes cannot hold the fixed fields read before the
                            // checks. A buffer that passes this test but still runs short, for
                            // example one of exactly 14 bytes when byte 14 is read, throws inside
                            // the try, and the catch also yields an empty result.
                            if (id.Length < 6 + 8)
                                break;
                            byte id_type = id[pos++];
                            UInt16 id_len = (UInt16)id[pos++];
                            id_len <<= 8;
                            id_len |= (UInt16)id[pos++];
                            pos += 7;
                            UInt16 num_len = (UInt16)id[pos++];
                            num_len <<= 8;
                            num_len |= (UInt16)id[pos++];
                            // The parse is rejected unless the type byte is 0x01 and num_len is
                            // nonzero. It is also rejected when the buffer holds more than id_len
                            // + 3 bytes. For example, a 20-byte buffer passes only when id_len is
                            // at least 17.
                            if (id_type != 0x01)
                                break;
                            if (num_len == 0)
                                break;
                            if (id_len + 3 < id.Length)
                                break;

                            // With a digit count of 6, bytes 15 to 20 are copied. If the buffer is
                            // shorter than 21 bytes, Array.Copy throws and the catch returns an
                            // empty array.
                            UInt16 num_attr = (UInt16)id[pos++];
                            num_attr <<= 8;
                            num_attr |= (UInt16)id[pos++];
                            byte num_dig = id[pos++];
                            retVal = new byte[num_dig];
                            Array.Copy(id, pos, retVal, 0, retVal.Length);

                        } while (false);
                    }
                    catch
                    {
                        retVal = null;
                    }
                    // Callers always get an array, possibly empty, and never null.
                    if (retVal == null)
                        return new byte[0];
                    return retVal;
                }
            }
            /// <summary>
            /// License ID
            /// </summary>
            [
            CategoryAttribute("Data"),
            BrowsableAttribute(false),
            DescriptionAttribute("LicenseID buffer"),
            DisplayName("LicenseID buffer")
            ]
            public byte[] bufferID
            {
                // The stored array itself is returned, with no copy, so writing into the result
                // changes the license data. A null that was set reads back as an empty array.
                get
                {
                    if (_bufferID == null)
                        return new byte[0];
                    return _bufferID;
                }
                set
                {
                    _bufferID = value;
                }
            }
            /// <summary>
            /// License SN
            /// </summary>
            [
            CategoryAttribute("Data"),
            BrowsableAttribute(false),
            DescriptionAttribute("LicenseSN buffer"),
            DisplayName("LicenseSN buffer")
            ]
            public byte[] bufferSN
            {
                // Same storage rules as bufferID. This blob is only carried through the backup and
                // is not parsed here.
                get
                {
                    if (_bufferSN == null)
                        return new byte[0];
                    return _bufferSN;
                }
                set
                {
                    _bufferSN = value;
                }
            }
            /// <summary>
            /// 啟動授權機制
            /// </summary>
            [
            CategoryAttribute("Data"),
            BrowsableAttribute(false),
            DescriptionAttribute("License buffer"),
            DisplayName("License buffer"),
            ]
            public bool Enable
            {
                // True only when bufferID parses to a non-empty license number. Each read runs the
                // full parse twice. The bakup getter uses this value to decide whether to write
                // the License record.
                get
                {
                    if (LicenseID != null && LicenseID.Length > 0)
                        return true;
                    return false;
                }
            }
        }

        public class CLS_BUFFER
        {
            /// <summary>
            /// Single opaque parameter blob for a module such as QAM or the scrambler. Null means
            /// the module is unused.
            /// </summary>
            byte[] buf = null;
            public CLS_BUFFER()
            {
                buf = null;
            }
            public void Clear()
            {
                buf = null;
            }
            [
            CategoryAttribute("Data"),
            BrowsableAttribute(false),
            DescriptionAttribute("outport number"),
            DisplayName("outport number")
            ]
            public byte[] Buffer
            {
                // Returns the stored array itself, not a copy, or an empty array when nothing has
                // been set.
                get
                {
                    if (buf == null)
                        return new byte[0];
                    return buf;
                }
                set
                {
                    buf = value;
                }
            }
            /// <summary>
            /// 模組動作 true-有動作 false-沒有動作status
            /// </summary>
            [
            CategoryAttribute("Data"),
            BrowsableAttribute(false),
            DescriptionAttribute("status"),
            DisplayName("status"),
            ]
            public bool status
            {
                // A module counts as active exactly when its buffer is non-empty. The bakup getter
                // writes a module record only when this is true, so an empty buffer is never
                // saved.
                get
                {
                    if (Buffer.Length > 0)
                        return true;
                    else
                        return false;
                }
            }
        }

        public class CLS_SLOT_PORT
        {
            /// <summary>
            /// Per-slot state. portType 0xFF marks a port with no configuration. The two max fields
            /// are set only by outPortConfig, so on input ports they keep their defaults.
            /// </summary>
            private byte[] in_buf;
            private byte[] out_buf;
            public byte portType = 0xFF;
            public byte max_progarm_num = 0x00;
            public byte max_bit_rate = 0x00;
            private byte[] _ts;
            public CLS_SLOT_PORT()
            {
                in_buf = null;
                out_buf = null;
                _ts = null;
            }
            /// <summary>
            /// Resets the configuration bytes, which makes Visible read false. The ts buffer is not
            /// reset here.
            /// </summary>
            public void Clear()
            {
                in_buf = null;
                out_buf = null;

                portType = 0xFF;
                max_bit_rate = 0x00;
                max_progarm_num = 0x00;
            }
            [
            CategoryAttribute("Data"),
            BrowsableAttribute(false),
            DescriptionAttribute("input data"),
            DisplayName("input data"),
            ]
            public bool Visible
            {
                // A port is visible once a configuration word has given it a portType other than
                // 0xFF.
                get
                {
                    if (portType == 0xFF)
                        return false;
                    return true;
                }

            }
            [
            CategoryAttribute("Data"),
            BrowsableAttribute(false),
            DescriptionAttribute("input data"),
            DisplayName("input data")
            ]
            public byte[] inBuffer
            {
                // The bakup getter saves the inBuffer of every input port, and the restore puts it
                // back only into port objects that already exist at that index.
                get
                {
                    if (in_buf == null)
                        return new byte[0];
                    return in_buf;
                }
                set
                {
                    in_buf = value;
                }
            }

            [
            CategoryAttribute("Data"),
            BrowsableAttribute(false),
            DescriptionAttribute("output data"),
            DisplayName("output data")
            ]
            public byte[] outBuffer
            {
                // Saved through getSlotOutParam and setSlotOutParam. The bakup getter does not
                // write this buffer.
                get
                {
                    if (out_buf == null)
                        return new byte[0];
                    return out_buf;
                }
                set
                {
                    out_buf = value;
                }
            }
            #region ts
            [
            CategoryAttribute("Data"),
            BrowsableAttribute(false),
            DescriptionAttribute("ts"),
            DisplayName("ts")
            ]
            public byte[] ts
            {
                // Per-port ts blob. The Multiplexer record in the backup saves and restores it for
                // every configured input and output port.
                get
                {
                    if (_ts == null)
                        return new byte[0];
                    return _ts;
                }
                set
                {
                    _ts = value;
                }
            }
            #endregion
        }

        public class CLS_MPEG2ENV1
        {
            /// <summary>
            /// The identifiers start at 0x0040 and 0x0001, and the constructor and Clear restore
            /// these same defaults.
            /// </summary>
            UInt16 _NetworkID;
            UInt16 _TSID;
            byte _SiSend;
            /// <summary>
            /// Public array of per-port settings. Its length is the port count, and it changes only
            /// through the portNum setter or Clear. After the setter runs, every element is
            /// non-null.
            /// </summary>
            public CLS_MPEG2ENV1_PORT[] port;
            public CLS_MPEG2ENV1()
            {
                port = new CLS_MPEG2ENV1_PORT[0];
                _NetworkID = 0x0040;
                _TSID = 0x0001;
                _SiSend = 0;
            }
            /// <summary>
            /// Clear empties the port array, which makes status false, so the MPEG2ENV1 record is
            /// left out of the next backup.
            /// </summary>
            public void Clear()
            {
                Array.Resize<CLS_MPEG2ENV1_PORT>(ref port, 0);
                _NetworkID = 0x0040;
                _TSID = 0x0001;
                _SiSend = 0;
            }
            public class CLS_MPEG2ENV1_PORT
            {
                /// <summary>
                /// Five byte buffers per port plus two scalars. The buffer getters turn null into
                /// an empty array. The tsRate default of 4500 is restored by both the constructor
                /// and Clear.
                /// </summary>
                byte[] videoBuf = null;
                byte[] audioBuf = null;
                byte[] gopBuf = null;
                byte[] siBuf = null;
                byte[] sdtPrivateBuf = null;
                byte _sendEn = 0;
                uint _tsRate = 4500;
                public CLS_MPEG2ENV1_PORT()
                {
                    videoBuf = null;
                    audioBuf = null;
                    gopBuf = null;
                    siBuf = null;
                    sdtPrivateBuf = null;
                    _sendEn = 0;
                    _tsRate = 4500;
                }
                public void Clear()
                {
                    videoBuf = null;
                    audioBuf = null;
                    gopBuf = null;
                    siBuf = null;
                    sdtPrivateBuf = null;
                    _sendEn = 0;
                    _tsRate = 4500;
                }
                /// <summary>
                /// 啟動
                /// </summary>
                #region sendEn
                [
                CategoryAttribute("Data"),
                BrowsableAttribute(false),
                DescriptionAttribute("sendEn"),
                DisplayName("sendEn")
                ]
                public object sendEn
                {
                    get
                    {
                        // Returns the byte boxed as object. Callers that need the number must cast
                        // it back to byte.
                        return _sendEn;
                    }
                    set
                    {
                        // A byte or a one-byte array is applied. Values of other types are ignored
                        // and leave the current setting.
                        if (value != null && value.GetType().Equals(((byte)0).GetType()))
                            _sendEn = (byte)value;
                        else if (value != null && value.GetType().Equals(new byte[1].GetType()) && ((byte[])value).Length == 1)
                            _sendEn = ((byte[])value)[0];
                    }
                }
                #endregion
                /// <summary>
                /// 輸出速度
                /// </summary>
                #region tsRate
                [
                CategoryAttribute("Data"),
                BrowsableAttribute(false),
                DescriptionAttribute("tsRate"),
                DisplayName("tsRate")
                ]
                public object tsRate
                {
                    get
                    {
                        return _tsRate;
                    }
                    // Accepts a uint, a one-element uint array, or exactly four big-endian bytes.
                    // Any other type, or a byte array of another length, is ignored. For example,
                    // the bytes 0x00 0x00 0x11 0x94 give 4500.
                    set
                    {
                        if (value != null && value.GetType().Equals(((uint)0).GetType()))
                            _tsRate = (uint)value;
                        else if (value != null && value.GetType().Equals(new uint[1].GetType()) && ((uint[])value).Length == 1)
                            _tsRate = ((uint[])value)[0];
                        else if (value != null && value.GetType().Equals(new byte[1].GetType()) && ((byte[])value).Length == 4)
                        {
                            _tsRate = ((byte[])value)[0];
                            _tsRate <<= 8;
                            _tsRate |= ((byte[])value)[1];
                            _tsRate <<= 8;
                            _tsRate |= ((byte[])value)[2];
                            _tsRate <<= 8;
                            _tsRate |= ((byte[])value)[3];
                        }
                    }
                }
                #endregion
                /// <summary>
                /// ts buffer
                /// </summary>
                #region videoBuffer
                [
                CategoryAttribute("Data"),
                BrowsableAttribute(false),
                DescriptionAttribute("video buffer"),
                DisplayName("video buffer"),
                ]
                public byte[] videoBuffer
                {
                    // In the backup, the five buffers of a port are written and read in this
                    // order: sdtPrivate, video, audio, gop, si. Changing that order breaks
                    // restores of existing images.
                    get
                    {
                        if (videoBuf == null)
                            return new byte[0];
                        return videoBuf;
                    }
                    set
                    {
                        videoBuf = value;
                    }
                }
                #endregion
                /// <summary>
                /// ts buffer
                /// </summary>
                #region audioBuffer
                [
                CategoryAttribute("Data"),
                BrowsableAttribute(false),
                DescriptionAttribute("audio buffer"),
                DisplayName("audio buffer"),
                ]
                public byte[] audioBuffer
                {
                    get
                    {
                        if (audioBuf == null)
                            return new byte[0];
                        return audioBuf;
                    }
                    set
                    {
                        audioBuf = value;
                    }
                }
                #endregion
                /// <summary>
                /// ts buffer
                /// </summary>
                #region gopBuffer
                [
                CategoryAttribute("Data"),
                BrowsableAttribute(false),
                DescriptionAttribute("gop buffer"),
                DisplayName("gop buffer"),
                ]
                public byte[] gopBuffer
                {
                    get
                    {
                        if (gopBuf == null)
                            return new byte[0];
                        return gopBuf;
                    }
                    set
                    {
                        gopBuf = value;
                    }
                }
                #endregion
                /// <summary>
                /// si buffer
                /// </summary>
                #region siBuffer
                [
                CategoryAttribute("Data"),
                BrowsableAttribute(false),
                DescriptionAttribute("si buffer"),
                DisplayName("si buffer"),
                ]
                public byte[] siBuffer
                {
                    get
                    {
                        if (siBuf == null)
                            return new byte[0];
                        return siBuf;
                    }
                    set
                    {
                        siBuf = value;
                    }
                }
                #endregion
                /// <summary>
                /// ts buffer
                /// </summary>
                #region sdtPrivate
                [
                CategoryAttribute("Data"),
                BrowsableAttribute(false),
                DescriptionAttribute("SDT Private"),
                DisplayName("sdtPrivate"),
                ]
                public byte[] sdtPrivate
                {
                    get
                    {
                        if (sdtPrivateBuf == null)
                            return new byte[0];
                        return sdtPrivateBuf;
                    }
                    set
                    {
                        sdtPrivateBuf = value;
                    }
                }
                #endregion
            }
            /// <summary>
            /// ts buffer
            /// </summary>
            #region portNum
            [
            CategoryAttribute("Data"),
            BrowsableAttribute(false),
            DescriptionAttribute("ts buffer"),
            DisplayName("ts buffer"),
            ]
            public object portNum
            {
                get
                {
                    // Returns the count boxed as int. The setter accepts only byte or byte[], so
                    // passing this value back unchanged falls into its last branch and empties the
                    // array.
                    return port.Length;
                }
                set
                {
                    // Any value that is not a byte or a one-byte array gives a count of 0, and the
                    // array is resized to empty.
                    byte portCount;
                    if (value != null && value.GetType().Equals(((byte)0).GetType()))
                        portCount = (byte)value;
                    else if (value != null && value.GetType().Equals(new byte[1].GetType()) && ((byte[])value).Length == 1)
                        portCount = ((byte[])value)[0];
                    else
                        portCount = 0;

                    // Array.Resize keeps the existing port objects at the lower indices when the
                    // array grows or shrinks, so their settings survive a count change.
                    if (portCount != port.Length)
                        Array.Resize<CLS_MPEG2ENV1_PORT>(ref port, portCount);

                    // New slots created by the resize start as null and are filled here. This
                    // ensures that indexing port up to portNum is always safe.
                    for (int ii = 0; ii < port.Length; ii++)
                    {
                        if (port[ii] == null)
                            port[ii] = new CLS_MPEG2ENV1_PORT();
                    }
                }
            }
            #endregion
            /// <summary>
            /// 外部SI有效或無效
            /// </summary>
            #region SiSend
            [
            CategoryAttribute("Data"),
            BrowsableAttribute(false),
            DescriptionAttribute("SiSend"),
            DisplayName("SiSend")
            ]
            public object SiSend
            {
                get
                {
                    return _SiSend;
                }
                set
                {
                    // Accepts a byte or a one-byte array. Other input leaves the current value.
                    // The bakup getter casts the result back to byte, so it must stay a byte.
                    if (value != null && value.GetType().Equals(((byte)0).GetType()))
                    {
                        _SiSend = (byte)value;
                    }
                    else if (value != null && value.GetType().Equals(new byte[1].GetType()) && ((byte[])value).Length == 1)
                    {
                        _SiSend = ((byte[])value)[0];
                    }
                }
            }
            #endregion
            /// <summary>
            /// network id
            /// </summary>
            #region networkID
            [
            CategoryAttribute("Data"),
            BrowsableAttribute(false),
            DescriptionAttribute("NetworkID"),
            DisplayName("NetworkID")
            ]
            public object NetworkID
            {
                get
                {
                    return _NetworkID;
                }
                set
                {
                    // Accepts a ushort, a one-element ushort array, or two big-endian bytes. For
                    // example, 0x00 0x40 gives 0x0040. The backup restore passes the ushort
                    // returned by getBakupUInt16, which matches the first branch.
                    if (value != null && value.GetType().Equals(((ushort)0).GetType()))
                    {
                        _NetworkID = (UInt16)value;
                    }
                    else if (value != null && value.GetType().Equals(new UInt16[1].GetType()) && ((UInt16[])value).Length == 1)
                    {
                        _NetworkID = ((UInt16[])value)[0];
                    }
                    else if (value != null && value.GetType().Equals(new byte[1].GetType()) && ((byte[])value).Length == 2)
                    {
                        _NetworkID = ((byte[])value)[0];
                        _NetworkID <<= 8;
                        _NetworkID |= ((byte[])value)[1];
                    }
                }
            }
            #endregion
            /// <summary>
            /// ts id
            /// </summary>
            #region TSID
            [
            CategoryAttribute("Data"),
            BrowsableAttribute(false),
            DescriptionAttribute("ts id"),
            DisplayName("ts id")
            ]
            public object TSID
            {
                get
                {
                    return _TSID;
                }
                set
                {
                    // Same accepted forms as NetworkID: a ushort, a one-element ushort array, or a
                    // two-byte big-endian array. Anything else is ignored.
                    if (value != null && value.GetType().Equals(((ushort)0).GetType()))
                    {
                        _TSID = (UInt16)value;
                    }
                    else if (value != null && value.GetType().Equals(new UInt16[1].GetType()) && ((UInt16[])value).Length == 1)
                    {
                        _TSID = ((UInt16[])value)[0];
                    }
                    else if (value != null && value.GetType().Equals(new byte[1].GetType()) && ((byte[])value).Length == 2)
                    {
                        _TSID = ((byte[])value)[0];
                        _TSID <<= 8;
                        _TSID |= ((byte[])value)[1];
                    }
                }
            }
            #endregion
            /// <summary>
            /// 模組狀態 true-有動作 false 沒動作
            /// </summary>
            #region status
            [
            CategoryAttribute("Data"),
            BrowsableAttribute(false),
            DescriptionAttribute("status"),
            DisplayName("status"),
            ]
            public bool status
            {
                get
                {
                    // True as soon as at least one port exists. The bakup getter writes the
                    // MPEG2ENV1 record only in that case.
                    if (port.Length > 0)
                        return true;
                    else
                        return false;
                }
            }
            #endregion
        }

        public class CLS_DNCI1F
        {
            /// <summary>
            /// Two independent blobs. The ts blob and the parameter blob are each saved in their
            /// own group of the IrdCI backup record.
            /// </summary>
            private byte[] tsbuf;
            private byte[] param;
            public CLS_DNCI1F()
            {
                tsbuf = null;
                param = null;
            }
            public void Clear()
            {
                tsbuf = null;
                param = null;
            }
            /// <summary>
            /// ts buffer
            /// </summary>
            #region ts buffer
            [
            CategoryAttribute("Data"),
            BrowsableAttribute(false),
            DescriptionAttribute("ts buffer"),
            DisplayName("ts buffer"),
            ]
            public byte[] tsBuffer
            {
                get
                {
                    if (tsbuf == null)
                        return new byte[0];
                    return tsbuf;
                }
                set
                {
                    tsbuf = value;
                }
            }
            #endregion
            /// <summary>
            /// parameter
            /// </summary>
            #region parameter
            [
            CategoryAttribute("Data"),
            BrowsableAttribute(false),
            DescriptionAttribute("parameter"),
            DisplayName("parameter"),
            ]
            public byte[] paramBuffer
            {
                get
                {
                    if (param == null)
                        return new byte[0];
                    return param;
                }
                set
                {
                    param = value;
                }
            }
            #endregion
            /// <summary>
            /// 模組狀態 true-有動作 false 沒動作
            /// </summary>
            #region status
            [
            CategoryAttribute("Data"),
            BrowsableAttribute(false),
            DescriptionAttribute("status"),
            DisplayName("status"),
            ]
            public bool status
            {
                get
                {
                    // Depends only on paramBuffer. A tsBuffer with an empty paramBuffer does not
                    // make the module active and is not saved.
                    if (paramBuffer.Length > 0)
                        return true;
                    else
                        return false;
                }
            }
            #endregion
        }

        /// <summary>
        /// Temperature thresholds for fan control. The Buffer setter sets Enable, and the bakup
        /// getter writes the FanSet record only while Enable is true. The defaults are Upper 52 and
        /// Lower 40.
        /// </summary>
        public class ClsFAN_SET
        {
            /// <summary>
            /// 高溫值
            /// </summary>
            public byte Upper = 52;
            /// <summary>
            /// 常溫值
            /// </summary>
            public byte Lower = 40;
            /// <summary>
            /// 啟動溫控機制
            /// </summary>
            public bool Enable = false;
            public ClsFAN_SET()
            {
                Upper = 52;
                Lower = 40;
                Enable = false;
            }
            public void Clear()
            {
                Upper = 52;
                Lower = 40;
                Enable = false;
            }
            [
            CategoryAttribute("Data"),
            BrowsableAttribute(false),
            DescriptionAttribute("Buffer"),
            DisplayName("Buffer"),
            ]
            public byte[] Buffer
            {
                get
                {
                    // Always a new two-byte array holding Upper then Lower, so its length in the
                    // backup record is 2.
                    byte[] retVal = new byte[2];
                    retVal[0] = this.Upper;
                    retVal[1] = this.Lower;
                    return retVal;
                }
                set
                {
                    // A null or empty array turns fan control off and keeps both thresholds. Any
                    // non-empty array turns it on. A one-byte array replaces only Upper.
                    if (value == null || value.Length == 0)
                        Enable = false;
                    else
                        Enable = true;

                    if (value != null && value.Length >= 1)
                        this.Upper = value[0];
                    if (value != null && value.Length >= 2)
                        this.Lower = value[1];
                    // Keeps Upper at or above Lower. For example, Upper 30 and Lower 40 become
                    // Upper 45. The byte cast wraps, so a Lower above 250 gives a small Upper.
                    if (Upper < Lower)
                        this.Upper = (byte)(Lower + 5);
                }
            }
        }

        public class ClsSiInterval
        {
            /// <summary>
            /// Five per-table interval bytes. The defaults are set only in the constructor, and
            /// neither ClsDevice.Clear nor a restore resets them.
            /// </summary>
            public byte PAT;
            public byte CAT;
            public byte PMT;
            public byte SDT;
            public byte NIT;
            public ClsSiInterval()
            {
                PAT = 4;
                CAT = 10;
                PMT = 4;
                SDT = 50;
                NIT = 50;
            }
            [
            CategoryAttribute("Data"),
            BrowsableAttribute(false),
            DescriptionAttribute("Buffer"),
            DisplayName("Buffer"),
            ]
            public byte[] Buffer
            {
                get
                {
                    // A new array in fixed order: PAT, CAT, PMT, SDT, NIT. This order is the
                    // Multiplexer record's layout in the backup.
                    byte[] retVal = new byte[5];
                    retVal[0] = PAT;
                    retVal[1] = CAT;
                    retVal[2] = PMT;
                    retVal[3] = SDT;
                    retVal[4] = NIT;
                    return retVal;
                }
                set
                {
                    // Fields are taken one by one from the front of the array. A three-byte array
                    // updates PAT, CAT and PMT and leaves SDT and NIT as they were.
                    if (value != null && value.Length >= 1)
                        PAT = value[0];
                    if (value != null && value.Length >= 2)
                        CAT = value[1];
                    if (value != null && value.Length >= 3)
                        PMT = value[2];
                    if (value != null && value.Length >= 4)
                        SDT = value[3];
                    if (value != null && value.Length >= 5)
                        NIT = value[4];
                }
            }
        }

        /// <summary>
        /// Pending restart request. type selects the record layout, and Enable says whether the
        /// Buffer getter produces any bytes.
        /// </summary>
        public class ClsResart
        {
            /// <summary>
            /// 新ip資訊
            /// </summary>
            public IPAddress ip;
            /// <summary>
            /// 新subip資訊
            /// </summary>
            public IPAddress subIP;
            /// <summary>
            /// 新gateway資訊
            /// </summary>
            public IPAddress GateWay;
            /// <summary>
            /// 重啟時，新ip重才有的mac address
            /// </summary>
            public byte[] mac;
            /// <summary>
            /// 0x00:無動作;
            /// 0x01:Dalay;
            /// 0x02:Apply;
            /// 0x03:new IP
            /// </summary>
            public byte type = 0;
            /// <summary>
            /// 啟動獨立啟動機制
            /// </summary>
            public bool Enable = false;
            /// <summary>
            /// Delegates to Clear so that the defaults are defined in one place.
            /// </summary>
            public ClsResart()
            {
                Clear();
            }
            public void Clear()
            {
                type = 0;
                mac = null;
                ip = IPAddress.Parse("127.0.0.0");
                subIP = IPAddress.Parse("255.255.255.0");
                GateWay = IPAddress.Parse("192.168.1.0");
                Enable = false;
            }
            [
            CategoryAttribute("Data"),
            BrowsableAttribute(false),
            DescriptionAttribute("Buffer"),
            DisplayName("Buffer"),
            ]
            public byte[] Buffer
            {
                get
                {
                    byte[] retVal;
                    // Types 0x01 and 0x02 encode as a single byte. Type 0x03 encodes as 13 bytes:
                    // the type, then four bytes each of address, mask and gateway, plus six MAC
                    // bytes when mac has exactly six. Anything else, or Enable false, gives an
                    // empty array.
                    if (Enable && (type == 0x01 || type == 0x02))
                    {
                        retVal = new byte[1];
                        retVal[0] = type;
                    }
                    else if (Enable && type == 0x03)
                    {
                        if (mac != null && mac.Length == 6)
                            retVal = new byte[19];
                        else
                            retVal = new byte[13];
                        // The offsets are: type at 0, address at 1-4, mask at 5-8, gateway at
                        // 9-12, and MAC at 13-18 when present. GetAddressBytes yields four bytes
                        // only for IPv4 addresses, so these fields must hold IPv4 values.
                        int pos = 0;
                        retVal[pos++] = type;
                        ip.GetAddressBytes().CopyTo(retVal, pos);
                        pos += 4;
                        subIP.GetAddressBytes().CopyTo(retVal, pos);
                        pos += 4;
                        GateWay.GetAddressBytes().CopyTo(retVal, pos);
                        pos += 4;
                        if (mac != null && mac.Length == 6)
                        {
                            mac.CopyTo(retVal, pos);
                            pos += retVal.Length;
                        }
                    }
                    else
                        retVal = new byte[0];
                    return retVal;
                }
                set
                {
                    // The first byte always becomes type, even when the rest is rejected. An empty
                    // or null array sets type 0 and disables the request.
                    if (value != null && value.Length > 0)
                        type = value[0];
                    else
                        type = 0x00;
                    // A one-byte array is accepted only for type 0x01 or 0x02. A 13-byte or longer
                    // array is accepted only for type 0x03. Every other combination disables the
                    // request but leaves the type that was read.
                    if (value != null && value.Length == 1 && (type == 0x01 || type == 0x02))
                    {
                        Enable = true;
                    }
                    else if (value != null && value.Length >= 13 && type == 0x03)
                    {
                        int pos = 1;
                        // Each four-byte group is turned into dotted text and parsed. If TryParse
                        // failed, the out parameter would be left null.
                        IPAddress.TryParse(value[pos] + "." + value[pos + 1] + "." + value[pos + 2] + "." + value[pos + 3], out ip);
                        pos += 4;
                        IPAddress.TryParse(value[pos] + "." + value[pos + 1] + "." + value[pos + 2] + "." + value[pos + 3], out subIP);
                        pos += 4;
                        IPAddress.TryParse(value[pos] + "." + value[pos + 1] + "." + value[pos + 2] + "." + value[pos + 3], out GateWay);
                        pos += 4;
                        // Six MAC bytes are taken from offset 13 only when at least 19 bytes are
                        // present. A 13-byte record clears any earlier MAC.
                        if (value.Length >= 19)
                        {
                            byte[] MAC = new byte[6];
                            Array.Copy(value, pos, MAC, 0, MAC.Length);
                            pos += MAC.Length;
                            mac = MAC;
                        }
                        else
                        {
                            mac = null;
                        }
                        Enable = true;
                    }
                    else
                        Enable = false;
                }
            }
        }

        public class ClsDeviceInfo
        {
            /// <summary>
            /// Both arrays are saved together in the devInfo record, which is written when either
            /// one is non-empty.
            /// </summary>
            public byte[] ver;
            public byte[] keyLogo;
            public ClsDeviceInfo()
            {
                ver = null;
                keyLogo = null;
            }
            public void Clear()
            {
                ver = null;
                keyLogo = null;
            }
        }
        #endregion

        /// <summary>
        /// Module ids written as the first byte of each backup record. Every id listed here has a
        /// matching branch in the bakup setter, so adding an id needs both a writer and a reader.
        /// </summary>
        private enum bakupModule
        {
            MPEG2ENV1 = 0x01,
            Slot = 0x02,
            Multiplexer = 0x03,
            Scrambler = 0x04,
            QAM = 0x05,
            IPoTS = 0x06,
            DNZ_4AS = 0x07,
            FanSet = 0x08,
            Restart = 0x09,
            devInfo = 0x0A,
            License = 0x0B,
            IrdCI = 0x0C,
            sptsMux = 0x0D,
            avsEncoder = 0x0E,
            avsEnoderSource = 0x0F,
        }
        /// <summary>
        /// 設備名稱
        /// </summary>
        public string DevName = "";

        #region channel只做為內部運用，不應該被拿來跟硬體對應，硬體的位置是整個機器的模組和輸出輸入的slot	
        /// <summary>
        /// 當為Mmpeg2EncM28時，表示為Output channel地，當為CM3_BDS時，為Input channel location
        /// </summary>
        public byte channel = 0;
        #endregion

        /// <summary>
        /// 輸入
        /// </summary>
        public CLS_SLOT_PORT[] inPort = new CLS_SLOT_PORT[0x40];
        /// <summary>
        /// Parsed input configuration words. The length of this array is inPortNum, and the first
        /// that many entries of inPort are non-null after inPortConfig is set.
        /// </summary>
        private UInt32[] inConfig = null;
        /// <summary>
        /// 輸出
        /// </summary>
        public CLS_SLOT_PORT[] outPort = new CLS_SLOT_PORT[0x10];
        /// <summary>
        /// Output counterpart of inConfig. Its length is outPortNum, and it covers at most the 0x10
        /// entries of outPort.
        /// </summary>
        private UInt32[] outConfig = null;

        /// <summary>
        /// Neither Clear nor the backup touches this holder.
        /// </summary>
        public CLS_BUFFER slotDriverTable = new CLS_BUFFER();
        public IPAddress IP = null;
        /// <summary>
        /// These two bytes are written at offsets 5 and 6 of the backup header, and the bakup
        /// setter reads them back.
        /// </summary>
        public byte ProtocolVer = 0;
        public byte DeviceType = 0;
        public UInt16 MsgType = 0;
        public UInt16 ParamType = 0;

        /// <summary>
        /// Module holders. Each one owns its own backup record, and ClsDevice.Clear resets all of
        /// them except siInterval.
        /// </summary>
        public ClsResart Restart = new ClsResart();
        public CLS_BUFFER dnz4as = new CLS_BUFFER();
        public CLS_MPEG2ENV1 mpeg2env1 = new CLS_MPEG2ENV1();
        public ClsFAN_SET fanSet = new ClsFAN_SET();
        public CLS_License License = new CLS_License();
        public ClsSiInterval siInterval = new ClsSiInterval();
        public ClsDeviceInfo devIno = new ClsDeviceInfo();
        public CLS_DNCI1F DNCI1F = new CLS_DNCI1F();

        /// <summary>
        /// Both are reset to null by Clear and are not part of the backup.
        /// </summary>
        public byte[] asi_pack_mode = null;
        public byte[] slotTTMsgChid = null;
        public CLS_BUFFER qam = new CLS_BUFFER();
        public CLS_BUFFER scramber = new CLS_BUFFER();
        public CLS_BUFFER sptsMux = new CLS_BUFFER();
        public CLS_BUFFER IPoTSrx = new CLS_BUFFER();
        public CLS_BUFFER AvsEnc = new CLS_BUFFER();
        public CLS_BUFFER avsEncSource = new CLS_BUFFER();
        public CLS_BUFFER IPoTStx = new CLS_BUFFER();

        /// <summary>
        /// The field initializers already build the holders and port tables, so only a few simple
        /// fields are set here.
        /// </summary>
        public ClsDevice()
        {
            IP = null;
            asi_pack_mode = null;
            slotTTMsgChid = null;
            DevName = "";
        }
        /// <summary>
        /// Dropping inConfig and outConfig makes both port counts 0, but the existing port objects
        /// stay in inPort and outPort. DevName, IP, channel, siInterval and slotDriverTable keep
        /// their values.
        /// </summary>
        public void Clear()
        {
            inConfig = null;
            outConfig = null;
            Restart.Clear();
            dnz4as.Clear();
            fanSet.Clear();
            License.Clear();
            qam.Clear();
            scramber.Clear();
            sptsMux.Clear();
            AvsEnc.Clear();
            avsEncSource.Clear();
            IPoTSrx.Clear();
            IPoTStx.Clear();
            mpeg2env1.Clear();
            DNCI1F.Clear();
            devIno.Clear();

            asi_pack_mode = null;
            slotTTMsgChid = null;
        }
        /// <summary>
        /// Scans input ports from startChid for the first visible port whose type is neither 0x03
        /// nor 0, and returns 0xFF when none is found. For example, with types 0x03, 0x00, 0x05 and
        /// a start of 0, the result is 2.
        /// </summary>
        public byte searchInSlot(byte startChid)
        {
            byte chid = 0;
            chid = startChid;
            for (; chid < inPortNum; chid++)
            {
                // Every index below inPortNum has a port object created by inPortConfig, so no
                // null check is needed inside the scan.
                if (inPort[chid].Visible && inPort[chid].portType != 0x03 && inPort[chid].portType != 0)
                    break;
            }
            // A start beyond inPortNum skips the loop and also gives 0xFF, which callers can test
            // as "not found".
            if (chid >= inPortNum)
                chid = 0xFF;
            return chid;
        }
        /// <summary>
        /// Like searchInSlot but without the type filter. It returns the first visible input port
        /// at or after startChid, or 0xFF.
        /// </summary>
        public byte SearchVisibleInport(byte startChid)
        {
            byte chid = 0;
            chid = startChid;
            for (; chid < inPortNum; chid++)
            {
                if (inPort[chid].Visible)
                    break;
            }
            if (chid >= inPortNum)
                chid = 0xFF;
            return chid;
        }
        public byte[] getOutTS(int ch)
        {
            // The index is checked against the array length and null rather than against
            // outPortNum, and a missing port yields an empty array.
            if (outPortNum > 0 && ch < outPort.Length && outPort[ch] != null)
                return outPort[ch].ts;
            else
                return new byte[0];
        }
        public void setOutTS(int ch, byte[] ts)
        {
            // Writes to a missing port or an index that is too large are silently dropped.
            if (outPortNum > 0 && ch < outPort.Length && outPort[ch] != null)
                outPort[ch].ts = ts;
        }
        public byte[] getInTS(int ch)
        {
            // Same guards as getOutTS, applied to the input table.
            if (inPortNum > 0 && ch < inPort.Length && inPort[ch] != null)
                return inPort[ch].ts;
            else
                return new byte[0];
        }
        /// <summary>
        /// Writes to a missing input port are silently dropped.
        /// </summary>
        public void setInTS(int ch, byte[] ts)
        {
            if (inPortNum > 0 && ch < inPort.Length && inPort[ch] != null)
                inPort[ch].ts = ts;
        }
        public byte[] getSlotInParam(int ch, bool isChout)
        {
            byte[] buf;
            // Unlike the ts getters, these are bounded by the configured port counts, and they
            // return null, not an empty array, for an index that is out of range.
            if (isChout && ch < outPortNum && outPort[ch] != null)
                buf = outPort[ch].inBuffer;
            else if (!isChout && ch < inPortNum && inPort[ch] != null)
                buf = inPort[ch].inBuffer;
            else
                buf = null;
            return buf;
        }
        public byte[] getSlotOutParam(int ch, bool isChout)
        {
            byte[] buf;
            if (isChout && ch < outPortNum && outPort[ch] != null)
                buf = outPort[ch].outBuffer;
            else if (!isChout && ch < inPortNum && inPort[ch] != null)
                buf = inPort[ch].outBuffer;
            else
                buf = null;
            return buf;
        }
        /// <summary>
        /// isChout selects the output table. A write to an index beyond the configured count is
        /// ignored without any error.
        /// </summary>
        public void setSlotInParam(int ch, bool isChout, byte[] inParam)
        {
            if (isChout && ch < outPortNum && outPort[ch] != null)
                outPort[ch].inBuffer = inParam;
            else if (!isChout && ch < inPortNum && inPort[ch] != null)
                inPort[ch].inBuffer = inParam;
        }
        /// <summary>
        /// Same routing and guards as setSlotInParam, but stores into outBuffer.
        /// </summary>
        public void setSlotOutParam(int ch, bool isChout, byte[] outParam)
        {
            if (isChout && ch < outPortNum && outPort[ch] != null)
                outPort[ch].outBuffer = outParam;
            else if (!isChout && ch < inPortNum && inPort[ch] != null)
                inPort[ch].outBuffer = outParam;
        }

        /// <summary>
        /// 輸入配置
        /// </summary>
        [
        CategoryAttribute("Data"),
        BrowsableAttribute(false),
        DescriptionAttribute("inport Config"),
        DisplayName("inport Config")
        ]
        public object inPortConfig
        {
            get
            {
                // Returns the UInt32 array boxed as object, or null when no configuration is set.
                return inConfig;
            }
            set
            {
                // Accepts big-endian bytes or a uint array. Any other value leaves config null,
                // and the tail loop below then clears every port entry.
                UInt32[] config = null;
                int ii;
                if (value != null && value.GetType().Equals(new byte[1].GetType()) && ((byte[])value).Length >= 4)
                {
                    // Each group of four bytes becomes one word, the count is capped at the table
                    // size, and leftover bytes are ignored. For example, 10 bytes give 2 words.
                    config = new UInt32[Math.Min(((byte[])value).Length / 4, inPort.Length)];
                    for (ii = 0; ii < config.Length; ii++)
                    {
                        config[ii] = ((byte[])value)[ii * 4];
                        config[ii] <<= 8;
                        config[ii] |= ((byte[])value)[ii * 4 + 1];
                        config[ii] <<= 8;
                        config[ii] |= ((byte[])value)[ii * 4 + 2];
                        config[ii] <<= 8;
                        config[ii] |= ((byte[])value)[ii * 4 + 3];
                        // An existing port object is reused, so its buffers survive a
                        // reconfiguration. Only the type byte is refreshed.
                        if (inPort[ii] == null)
                            inPort[ii] = new CLS_SLOT_PORT();
                        // The first byte of each word, its top byte, is the port type. A value of
                        // 0xFF there leaves the port invisible.
                        inPort[ii].portType = ((byte[])value)[ii * 4];
                    }
                }
                else if (value != null && value.GetType().Equals(new uint[1].GetType()) && ((uint[])value).Length > 0)
                {
                    // The uint-array branch applies the same cap and takes the top byte of each
                    // word as the port type.
                    config = new uint[Math.Min(((UInt32[])value).Length, inPort.Length)];
                    for (ii = 0; ii < config.Length; ii++)
                    {
                        config[ii] = ((UInt32[])value)[ii];
                        if (inPort[ii] == null)
                            inPort[ii] = new CLS_SLOT_PORT();
                        inPort[ii].portType = (byte)(config[ii] >> 24);
                    }
                }
                // Ports beyond the new count are set to null and lose their buffers. This keeps
                // "non-null" equal to "index below inPortNum".
                ii = config == null ? 0 : config.Length;
                for (; ii < inPort.Length; ii++)
                {
                    inPort[ii] = null;
                }
                // The count is published only after the ports exist, so inPortNum never covers a
                // null entry.
                inConfig = config;
            }
        }
        /// <summary>
        /// 輸出配置
        /// </summary>
        [
        CategoryAttribute("Data"),
        BrowsableAttribute(false),
        DescriptionAttribute("outport Config"),
        DisplayName("outport Config")
        ]
        public object outPortConfig
        {
            get
            {
                return outConfig;
            }
            set
            {
                UInt32[] config = null;
                int ii;
                // Output words also carry the maximum program count in byte 1 and the maximum bit
                // rate in byte 2, and muxStatus uses both. For example, the word 0x05 0x0A 0x14
                // 0x00 gives type 5, program count 10 and bit rate 0x14.
                if (value != null && value.GetType().Equals(new byte[1].GetType()) && ((byte[])value).Length >= 4)
                {
                    config = new UInt32[Math.Min(((byte[])value).Length / 4, outPort.Length)];
                    for (ii = 0; ii < config.Length; ii++)
                    {
                        config[ii] = ((byte[])value)[ii * 4];
                        config[ii] <<= 8;
                        config[ii] |= ((byte[])value)[ii * 4 + 1];
                        config[ii] <<= 8;
                        config[ii] |= ((byte[])value)[ii * 4 + 2];
                        config[ii] <<= 8;
                        config[ii] |= ((byte[])value)[ii * 4 + 3];
                        if (outPort[ii] == null)
                            outPort[ii] = new CLS_SLOT_PORT();
                        outPort[ii].portType = ((byte[])value)[ii * 4];
                        outPort[ii].max_progarm_num = ((byte[])value)[ii * 4 + 1];
                        outPort[ii].max_bit_rate = ((byte[])value)[ii * 4 + 2];
                    }
                }
                else if (value != null && value.GetType().Equals(new uint[1].GetType()) && ((uint[])value).Length > 0)
                {
                    // Same decoding from a uint array: bits 31-24 give the type, 23-16 the program
                    // count and 15-8 the bit rate. The low byte is kept only in outConfig.
                    config = new uint[Math.Min(((UInt32[])value).Length, outPort.Length)];
                    for (ii = 0; ii < config.Length; ii++)
                    {
                        config[ii] = ((UInt32[])value)[ii];
                        if (outPort[ii] == null)
                            outPort[ii] = new CLS_SLOT_PORT();
                        outPort[ii].portType = (byte)(config[ii] >> 24);
                        outPort[ii].max_progarm_num = (byte)(config[ii] >> 16);
                        outPort[ii].max_bit_rate = (byte)(config[ii] >> 8);
                    }
                }
                // As for input ports, output entries beyond the new count are nulled and outConfig
                // is stored last.
                ii = config == null ? 0 : config.Length;
                for (; ii < outPort.Length; ii++)
                {
                    outPort[ii] = null;
                }
                outConfig = config;
            }
        }
        /// <summary>
        /// 入埠數
        /// </summary>
        [
        CategoryAttribute("Data"),
        BrowsableAttribute(false),
        DescriptionAttribute("inport number"),
        DisplayName("inport number")
        ]
        public int inPortNum
        {
            get
            {
                // Zero until inPortConfig has produced at least one word.
                if (inConfig == null)
                    return 0;
                return inConfig.Length;
            }
        }
        /// <summary>
        /// 出埠數
        /// </summary>
        [
        CategoryAttribute("Data"),
        BrowsableAttribute(false),
        DescriptionAttribute("outport number"),
        DisplayName("outport number")
        ]
        public int outPortNum
        {
            get
            {
                // Zero until outPortConfig has produced at least one word.
                if (outConfig == null)
                    return 0;
                return outConfig.Length;
            }
        }
        /// <summary>
        /// MUX啟動
        /// </summary>
        [
        CategoryAttribute("Data"),
        BrowsableAttribute(false),
        DescriptionAttribute("muxStatus"),
        DisplayName("muxStatus")
        ]
        public bool muxStatus
        {
            get
            {
                // The multiplexer counts as active when both directions are configured and output
                // port 0 has a nonzero program count and bit rate. It gates the Multiplexer backup
                // record. outPortNum > 0 ensures outPort[0] exists.
                if (outPortNum > 0 && inPortNum > 0 && outPort[0].max_progarm_num > 0 && outPort[0].max_bit_rate > 0)
                    return true;
                return false;
            }
        }
        /// <summary>
        /// old snmp 起始值
        /// </summary>
        [
        CategoryAttribute("Data"),
        DisplayName("SnmpStartChout"),
        DescriptionAttribute("SnmpStartChout"),
        ]
        public byte SnmpStartChout
        {
            get
            {
                // For example, 40 input ports give 48 and 64 input ports give 64.
                if (this.inPortNum < 48)//for old slot number is 1~48,  new slot number is 0~63
                    return 48;
                return 64;
            }
        }




        /// <summary>
        /// Reads a big-endian UInt32 and advances the index by 4. When fewer than four bytes
        /// remain, or buf is null, it returns 0 but still advances by 4, so the caller's next index
        /// read past the end throws.
        /// </summary>
        private static UInt32 getBakupUInt32(byte[] buf, ref int startIndex)
        {
            UInt32 retVal = 0;
            if (buf != null && startIndex + 3 < buf.Length)
            {
                retVal = buf[startIndex++];
                retVal <<= 8;
                retVal |= buf[startIndex++];
                retVal <<= 8;
                retVal |= buf[startIndex++];
                retVal <<= 8;
                retVal |= buf[startIndex++];
            }
            else
                startIndex += 4;
            return retVal;
        }
        /// <summary>
        /// Writes big-endian with no bounds check, relying on the preallocated backup buffer being
        /// large enough.
        /// </summary>
        private void setBakupUInt32(byte[] buf, ref int startIndex, UInt32 data)
        {
            buf[startIndex++] = (byte)(data >> 24);
            buf[startIndex++] = (byte)(data >> 16);
            buf[startIndex++] = (byte)(data >> 8);
            buf[startIndex++] = (byte)(data);
        }
        /// <summary>
        /// Writes the high byte first, matching getBakupUInt16.
        /// </summary>
        private void setBakupUInt16(byte[] buf, ref int startIndex, UInt16 data)
        {
            buf[startIndex++] = (byte)(data >> 8);
            buf[startIndex++] = (byte)(data);
        }
        /// <summary>
        /// Returns the next two bytes big-endian when its bounds test passes. Otherwise it returns
        /// 0 and still advances the index by 2.
        /// </summary>
        private static UInt16 getBakupUInt16(byte[] buf, ref int startIndex)
        {
            UInt16 retVal = 0;
            if (buf != null && startIndex + 3 < buf.Length)
            {
                retVal = buf[startIndex++];
                retVal <<= 8;
                retVal |= buf[startIndex++];
            }
            else
                startIndex += 2;
            return retVal;
        }
        /// <summary>
        /// Allocates a length-sized array only if that many bytes remain after startIndex. The long
        /// cast keeps a huge UInt32 length from overflowing the comparison. For example, with 20
        /// bytes, a startIndex of 12 and a length of 10, it throws.
        /// </summary>
        private static byte[] newBakupBuffer(byte[] buf, int startIndex, UInt32 length)
        {
            if (length > 0 && (long)length > (long)buf.Length - startIndex)
                throw new IndexOutOfRangeException();
            return new byte[length];
        }
        /// <summary>
        /// Reads a length prefix and returns an empty array of that size, leaving the index on the
        /// first data byte. Each caller then copies from there and advances by the array's length.
        /// </summary>
        private static byte[] getBakupBuffer(byte[] buf, ref int startIndex)
        {
            UInt32 length = getBakupUInt32(buf, ref startIndex);
            return newBakupBuffer(buf, startIndex, length);
        }



        /// <summary>
        /// 設備參數備份
        /// </summary>
        [
        CategoryAttribute("Data"),
        DescriptionAttribute("device data bakup"),
        DisplayName("bakup")
        ]
        public byte[] bakup
        {
            // Builds the image as a 7-byte header followed by module records. Most records are an
            // id byte, a UInt32 length, the data, and two zero count bytes. The setter parses
            // these same layouts, so any change here must be mirrored there.
            get
            {
                // Scratch buffer of 0x00FF0001 bytes. Nothing that writes into it checks bounds,
                // so everything written must fit in it; the buffer is trimmed to the real size at
                // the end.
                byte[] retVal = new byte[0x00FF0001];
                int pos = 0;
                // The header is message type 0x01, a four-byte length placeholder that is filled
                // in last, then ProtocolVer and DeviceType.
                retVal[pos++] = 0x01;
                setBakupUInt32(retVal, ref pos, 0);
                retVal[pos++] = ProtocolVer;
                retVal[pos++] = DeviceType;

                UInt32 dataLen = 0x00;
                byte ii;
                // The MPEG2ENV1 record starts with a fixed length of 5 covering NetworkID, TSID
                // and SiSend. Then come a port count byte and one length-prefixed block per port.
                if (mpeg2env1.status)
                {
                    retVal[pos++] = (byte)bakupModule.MPEG2ENV1;
                    dataLen = 5;
                    setBakupUInt32(retVal, ref pos, dataLen);
                    setBakupUInt16(retVal, ref pos, (UInt16)mpeg2env1.NetworkID);
                    setBakupUInt16(retVal, ref pos, (UInt16)mpeg2env1.TSID);
                    retVal[pos++] = (byte)mpeg2env1.SiSend;
                    // The boxed int count is unboxed to int before the byte cast. Casting the
                    // object straight to byte would throw.
                    retVal[pos++] = ii = (byte)(int)mpeg2env1.portNum;
                    for (int a1 = 0; a1 < ii; a1++)
                    {
                        // A port block is 5 bytes of tsRate and sendEn plus, for each of the five
                        // buffers, four bytes of length and its data. For example, a 3-byte
                        // sdtPrivate and a 10-byte video buffer give 5 + 7 + 14 + 4 + 4 + 4 = 38.
                        dataLen = 5;
                        dataLen += (UInt32)((mpeg2env1.port[a1].sdtPrivate == null ? 0 : mpeg2env1.port[a1].sdtPrivate.Length) + 4);
                        dataLen += (UInt32)((mpeg2env1.port[a1].videoBuffer == null ? 0 : mpeg2env1.port[a1].videoBuffer.Length) + 4);
                        dataLen += (UInt32)((mpeg2env1.port[a1].audioBuffer == null ? 0 : mpeg2env1.port[a1].audioBuffer.Length) + 4);
                        dataLen += (UInt32)((mpeg2env1.port[a1].gopBuffer == null ? 0 : mpeg2env1.port[a1].gopBuffer.Length) + 4);
                        dataLen += (UInt32)((mpeg2env1.port[a1].siBuffer == null ? 0 : mpeg2env1.port[a1].siBuffer.Length) + 4);
                        setBakupUInt32(retVal, ref pos, dataLen);
                        setBakupUInt32(retVal, ref pos, (UInt32)mpeg2env1.port[a1].tsRate);
                        retVal[pos++] = (byte)mpeg2env1.port[a1].sendEn;
                        // The buffers are written in the order sdtPrivate, video, audio, gop, si,
                        // each with a four-byte length, even when empty.
                        for (int a2 = 0; a2 < 5; a2++)
                        {
                            byte[] buf;
                            if (a2 == 0)
                                buf = mpeg2env1.port[a1].sdtPrivate;
                            else if (a2 == 1)
                                buf = mpeg2env1.port[a1].videoBuffer;
                            else if (a2 == 2)
                                buf = mpeg2env1.port[a1].audioBuffer;
                            else if (a2 == 3)
                                buf = mpeg2env1.port[a1].gopBuffer;
                            else
                                buf = mpeg2env1.port[a1].siBuffer;
                            dataLen = (UInt32)(buf == null ? 0 : buf.Length);
                            setBakupUInt32(retVal, ref pos, dataLen);
                            if (dataLen != 0)
                                buf.CopyTo(retVal, pos);
                            pos += (int)dataLen;
                        }
                    }
                    // A zero count closes the record. The setter reads it as the number of extra
                    // length-prefixed blocks to skip.
                    retVal[pos++] = ii = 0x00;
                }

                // The Slot record is written whenever either direction has a configuration. It
                // comes before the Multiplexer record, whose restore needs the port objects that
                // this record recreates.
                if (inPortNum > 0 || outPortNum > 0)
                {
                    retVal[pos++] = (byte)bakupModule.Slot;
                    // The length covers two length-prefixed word arrays. For example, 3 input
                    // words and 1 output word give (4 + 12) + (4 + 4) = 24.
                    dataLen =
                        (UInt32)((inConfig == null ? 0 : inConfig.Length * 4) +
                        (outConfig == null ? 0 : outConfig.Length * 4) + 8);
                    setBakupUInt32(retVal, ref pos, dataLen);
                    for (ii = 0; ii < 2; ii++)
                    {
                        UInt32[] buf;
                        if (ii == 0)
                            buf = inConfig;
                        else
                            buf = outConfig;
                        dataLen = (UInt32)(buf == null ? 0 : buf.Length * 4);
                        setBakupUInt32(retVal, ref pos, dataLen);
                        for (int b1 = 0; b1 < (dataLen / 4); b1++)
                        {
                            setBakupUInt32(retVal, ref pos, buf[b1]);
                        }
                    }

                    // Next comes one length-prefixed inBuffer per configured input port, in index
                    // order.
                    retVal[pos++] = ii = (byte)inPortNum;
                    for (int ai = 0; ai < ii; ai++)
                    {
                        dataLen = (UInt32)(inPort[ai].inBuffer == null ? 0 : inPort[ai].inBuffer.Length);
                        setBakupUInt32(retVal, ref pos, dataLen);
                        if (dataLen != 0)
                            inPort[ai].inBuffer.CopyTo(retVal, pos);
                        pos += (int)dataLen;
                    }

                    // Each configured output port gets an entry with a zero length and no data.
                    // The count still matches outPortNum, so the reader stays aligned.
                    retVal[pos++] = ii = (byte)outPortNum;
                    for (int ai = 0; ai < ii; ai++)
                    {
                        dataLen = 0;
                        setBakupUInt32(retVal, ref pos, dataLen);
                        if (dataLen != 0)
                            outPort[ai].inBuffer.CopyTo(retVal, pos);
                        pos += (int)dataLen;
                    }
                }

                // The IPoTS record has a zero length field. Then, for rx and then tx, comes a flag
                // byte of 1 or 0, followed by the length-prefixed buffer when the flag is 1.
                if (IPoTSrx.status || IPoTStx.status)
                {
                    retVal[pos++] = (byte)bakupModule.IPoTS;
                    dataLen = 0;
                    setBakupUInt32(retVal, ref pos, dataLen);
                    retVal[pos++] = ii = (byte)(IPoTSrx.status == true ? 1 : 0);
                    if (ii > 0)
                    {
                        dataLen = (UInt32)(IPoTSrx.Buffer == null ? 0 : IPoTSrx.Buffer.Length);
                        setBakupUInt32(retVal, ref pos, dataLen);
                        if (dataLen != 0)
                            IPoTSrx.Buffer.CopyTo(retVal, pos);
                        pos += (int)dataLen;
                    }
                    retVal[pos++] = ii = (byte)(IPoTStx.status == true ? 1 : 0);
                    if (ii > 0)
                    {
                        dataLen = (UInt32)(IPoTStx.Buffer == null ? 0 : IPoTStx.Buffer.Length);
                        setBakupUInt32(retVal, ref pos, dataLen);
                        if (dataLen != 0)
                            IPoTStx.Buffer.CopyTo(retVal, pos);
                        pos += (int)dataLen;
                    }
                }

                // The IrdCI record has a zero length field and two groups, each with a count of 1
                // and a single length-prefixed buffer: tsBuffer first, then paramBuffer.
                if (DNCI1F.status)
                {
                    retVal[pos++] = (byte)bakupModule.IrdCI;
                    dataLen = 0;
                    setBakupUInt32(retVal, ref pos, dataLen);

                    retVal[pos++] = ii = 1;
                    if (ii > 0)
                    {
                        dataLen = (UInt32)(DNCI1F.tsBuffer == null ? 0 : DNCI1F.tsBuffer.Length);
                        setBakupUInt32(retVal, ref pos, dataLen);
                        if (dataLen != 0)
                            DNCI1F.tsBuffer.CopyTo(retVal, pos);
                        pos += (int)dataLen;
                    }

                    retVal[pos++] = ii = 1;
                    if (ii > 0)
                    {
                        dataLen = (UInt32)(DNCI1F.paramBuffer == null ? 0 : DNCI1F.paramBuffer.Length);
                        setBakupUInt32(retVal, ref pos, dataLen);
                        if (dataLen != 0)
                            DNCI1F.paramBuffer.CopyTo(retVal, pos);
                        pos += (int)dataLen;
                    }
                }

                // This is the generic record layout: id, length, data, then two zero count bytes.
                // The Scrambler, sptsMux, AVS, DNZ_4AS and FanSet records below repeat it.
                if (qam.status)
                {
                    retVal[pos++] = (byte)bakupModule.QAM;
                    dataLen = (UInt32)(qam.Buffer == null ? 0 : qam.Buffer.Length);
                    setBakupUInt32(retVal, ref pos, dataLen);
                    if (dataLen != 0)
                        qam.Buffer.CopyTo(retVal, pos);
                    pos += (int)dataLen;
                    retVal[pos++] = 0;
                    retVal[pos++] = 0;
                }
                // The Multiplexer record holds the five interval bytes, then a count and the ts
                // buffers of the input ports, then a count and the ts buffers of the output ports.
                if (muxStatus)
                {
                    retVal[pos++] = (byte)bakupModule.Multiplexer;
                    dataLen = (UInt32)(siInterval.Buffer == null ? 0 : siInterval.Buffer.Length);
                    setBakupUInt32(retVal, ref pos, dataLen);
                    if (dataLen != 0)
                        siInterval.Buffer.CopyTo(retVal, pos);
                    pos += (int)dataLen;

                    retVal[pos++] = ii = (byte)inPortNum;
                    for (int a = 0; a < ii; a++)
                    {
                        dataLen = (UInt32)(inPort[a].ts == null ? 0 : inPort[a].ts.Length);
                        setBakupUInt32(retVal, ref pos, dataLen);
                        if (dataLen != 0)
                            inPort[a].ts.CopyTo(retVal, pos);
                        pos += (int)dataLen;
                    }

                    retVal[pos++] = ii = (byte)outPortNum;
                    for (int a = 0; a < ii; a++)
                    {
                        dataLen = (UInt32)(outPort[a].ts == null ? 0 : outPort[a].ts.Length);
                        setBakupUInt32(retVal, ref pos, dataLen);
                        if (dataLen != 0)
                            outPort[a].ts.CopyTo(retVal, pos);
                        pos += (int)dataLen;
                    }
                }
                // Same generic layout as the QAM record.
                if (scramber.status)
                {
                    retVal[pos++] = (byte)bakupModule.Scrambler;
                    dataLen = (UInt32)(scramber.Buffer == null ? 0 : scramber.Buffer.Length);
                    setBakupUInt32(retVal, ref pos, dataLen);
                    if (dataLen != 0)
                        scramber.Buffer.CopyTo(retVal, pos);
                    pos += (int)dataLen;
                    retVal[pos++] = 0;
                    retVal[pos++] = 0;
                }

                if (sptsMux.status)
                {
                    retVal[pos++] = (byte)bakupModule.sptsMux;
                    dataLen = (UInt32)(sptsMux.Buffer == null ? 0 : sptsMux.Buffer.Length);
                    setBakupUInt32(retVal, ref pos, dataLen);
                    if (dataLen != 0)
                        sptsMux.Buffer.CopyTo(retVal, pos);
                    pos += (int)dataLen;
                    retVal[pos++] = 0;
                    retVal[pos++] = 0;
                }

                if (AvsEnc.status)
                {
                    retVal[pos++] = (byte)bakupModule.avsEncoder;
                    dataLen = (UInt32)(AvsEnc.Buffer == null ? 0 : AvsEnc.Buffer.Length);
                    setBakupUInt32(retVal, ref pos, dataLen);
                    if (dataLen != 0)
                        AvsEnc.Buffer.CopyTo(retVal, pos);
                    pos += (int)dataLen;
                    retVal[pos++] = 0;
                    retVal[pos++] = 0;
                }

                if (avsEncSource.status)
                {
                    retVal[pos++] = (byte)bakupModule.avsEnoderSource;
                    dataLen = (UInt32)(avsEncSource.Buffer == null ? 0 : avsEncSource.Buffer.Length);
                    setBakupUInt32(retVal, ref pos, dataLen);
                    if (dataLen != 0)
                        avsEncSource.Buffer.CopyTo(retVal, pos);
                    pos += (int)dataLen;
                    retVal[pos++] = 0;
                    retVal[pos++] = 0;
                }

                if (dnz4as.status)
                {
                    retVal[pos++] = (byte)bakupModule.DNZ_4AS;
                    dataLen = (UInt32)(dnz4as.Buffer == null ? 0 : dnz4as.Buffer.Length);
                    setBakupUInt32(retVal, ref pos, dataLen);
                    if (dataLen != 0)
                        dnz4as.Buffer.CopyTo(retVal, pos);
                    pos += (int)dataLen;
                    retVal[pos++] = 0;
                    retVal[pos++] = 0;
                }

                // Written only while fan control is enabled. The data is always two bytes, Upper
                // then Lower.
                if (fanSet.Enable)
                {
                    retVal[pos++] = (byte)bakupModule.FanSet;
                    dataLen = (UInt32)(fanSet.Buffer == null ? 0 : fanSet.Buffer.Length);
                    setBakupUInt32(retVal, ref pos, dataLen);
                    if (dataLen != 0)
                        fanSet.Buffer.CopyTo(retVal, pos);
                    pos += (int)dataLen;
                    retVal[pos++] = 0;
                    retVal[pos++] = 0;
                }

                // Written only while a restart is enabled.
                if (Restart.Enable)
                {
                    retVal[pos++] = (byte)bakupModule.Restart;
                    // Serializing sets Restart.type to 0x03 on the live object, so the record
                    // always uses the address layout. After a backup, the in-memory request has
                    // become type 0x03.
                    Restart.type = 0x03;
                    dataLen = (UInt32)(Restart.Enable && Restart.Buffer != null ? Restart.Buffer.Length : 0);
                    setBakupUInt32(retVal, ref pos, dataLen);
                    if (dataLen != 0)
                        Restart.Buffer.CopyTo(retVal, pos);
                    pos += (int)dataLen;
                    retVal[pos++] = 0;
                    retVal[pos++] = 0;
                }
                // Written when either keyLogo or ver is non-empty. The data is two length-prefixed
                // buffers, keyLogo first, with the total length counting both prefixes.
                if (
                    (devIno.keyLogo != null && devIno.keyLogo.Length > 0) ||
                    (devIno.ver != null && devIno.ver.Length > 0)
                    )
                {
                    retVal[pos++] = (byte)bakupModule.devInfo;
                    dataLen =
                        (UInt32)((devIno.keyLogo != null ? devIno.keyLogo.Length : 0) + 4 +
                        (devIno.ver != null ? devIno.ver.Length : 0) + 4);
                    setBakupUInt32(retVal, ref pos, dataLen);
                    dataLen = (UInt32)(devIno.keyLogo != null ? devIno.keyLogo.Length : 0);
                    setBakupUInt32(retVal, ref pos, dataLen);
                    if (dataLen != 0)
                        devIno.keyLogo.CopyTo(retVal, pos);
                    pos += (int)dataLen;
                    dataLen = (UInt32)(devIno.ver != null ? devIno.ver.Length : 0);
                    setBakupUInt32(retVal, ref pos, dataLen);
                    if (dataLen != 0)
                        devIno.ver.CopyTo(retVal, pos);
                    pos += (int)dataLen;
                    retVal[pos++] = 0;
                    retVal[pos++] = 0;
                }

                // The License record is the last record and has no trailing count bytes. The
                // reader's License branch likewise reads none. The record holds bufferID and then
                // bufferSN, each with a length prefix.
                if (License.Enable)
                {
                    retVal[pos++] = (byte)bakupModule.License;
                    dataLen = (UInt16)(License.bufferID.Length + 4 + License.bufferSN.Length + 4);
                    setBakupUInt32(retVal, ref pos, dataLen);
                    dataLen = (UInt16)License.bufferID.Length;
                    setBakupUInt32(retVal, ref pos, dataLen);
                    if (dataLen != 0)
                        License.bufferID.CopyTo(retVal, pos);
                    pos += (int)dataLen;
                    dataLen = (UInt16)License.bufferSN.Length;
                    setBakupUInt32(retVal, ref pos, dataLen);
                    if (dataLen != 0)
                        License.bufferSN.CopyTo(retVal, pos);
                    pos += License.bufferSN.Length;
                }

                // The header length counts everything after the first five bytes, including
                // ProtocolVer and DeviceType. For example, a header plus only a FanSet record is 7
                // + 9 = 16 bytes, so the length field holds 11.
                dataLen = (UInt32)(pos - 5);
                pos = 1;
                setBakupUInt32(retVal, ref pos, dataLen);
                // The result is trimmed from the scratch buffer to exactly the header's five bytes
                // plus its stated length.
                Array.Resize<byte>(ref retVal, (int)dataLen + 5);
                return retVal;
            }
            set
            {
                // Anything shorter than the 7-byte header is ignored and leaves the current state
                // untouched.
                if (value == null || value.Length < 7)
                    return;
                int readPos = 0;
                byte readMsgType = value[readPos++];
                UInt32 readDataLen = getBakupUInt32(value, ref readPos);
                // ProtocolVer and DeviceType are assigned before the checks below, so they change
                // even when the image is then rejected.
                ProtocolVer = value[readPos++];
                DeviceType = value[readPos++];
                // The image must start with 0x01, and its length field plus 5 must equal the array
                // length exactly. A 16-byte image needs the value 11.
                if (readMsgType != 0x01 || readDataLen + 5 != value.Length)
                    return;
                // Clear runs before parsing, so any module without a record in the image ends up
                // reset, except siInterval and the items Clear leaves alone.
                Clear();
                try
                {
                    // Each pass reads one module id and its record. An id that matches no branch
                    // consumes only that byte, and the next byte is read as a new id.
                    while (readPos < value.Length)
                    {
                        byte readModule = value[readPos++];
                        UInt32 subReadDataLen = 0x00;
                        if (readModule == (byte)bakupModule.MPEG2ENV1)
                        {
                            // A fixed part shorter than 5 is skipped unread. Any bytes beyond 5
                            // are skipped too, so newer images with extra fields still parse.
                            subReadDataLen = getBakupUInt32(value, ref readPos);
                            if (subReadDataLen >= 5)
                            {
                                mpeg2env1.NetworkID = getBakupUInt16(value, ref readPos);
                                mpeg2env1.TSID = getBakupUInt16(value, ref readPos);
                                mpeg2env1.SiSend = value[readPos++];
                                subReadDataLen -= 5;
                            }
                            readPos += (int)subReadDataLen;
                            byte chNum = value[readPos++];
                            // chNum is a byte, which is the type the portNum setter accepts. The
                            // setter resizes the port array and creates each port before the loop
                            // indexes it.
                            mpeg2env1.portNum = chNum;
                            for (int a1 = 0; a1 < chNum; a1++)
                            {
                                subReadDataLen = getBakupUInt32(value, ref readPos);
                                // readPos jumps straight past the whole block, while backPos walks
                                // inside it. A block whose inner data is shorter or longer than
                                // its stated length therefore cannot shift the outer cursor.
                                int backPos = readPos;
                                readPos += (int)subReadDataLen;
                                if (subReadDataLen >= 5)
                                {
                                    mpeg2env1.port[a1].tsRate = getBakupUInt32(value, ref backPos);
                                    mpeg2env1.port[a1].sendEn = value[backPos++];
                                    subReadDataLen -= 5;
                                }
                                else
                                {
                                    subReadDataLen = 0;
                                }
                                // Up to five buffers are read in the writer's order, stopping
                                // early when the block's remaining length reaches zero.
                                for (int a2 = 0; a2 < 5 && subReadDataLen != 0 && backPos < value.Length; a2++)
                                {
                                    byte[] buf = getBakupBuffer(value, ref backPos);
                                    if (buf.Length > 0)
                                        Array.Copy(value, backPos, buf, 0, buf.Length);
                                    if (a2 == 0)
                                        mpeg2env1.port[a1].sdtPrivate = buf;
                                    else if (a2 == 1)
                                        mpeg2env1.port[a1].videoBuffer = buf;
                                    else if (a2 == 2)
                                        mpeg2env1.port[a1].audioBuffer = buf;
                                    else if (a2 == 3)
                                        mpeg2env1.port[a1].gopBuffer = buf;
                                    else
                                        mpeg2env1.port[a1].siBuffer = buf;
                                    backPos += buf.Length;
                                    // The remaining length shrinks by each buffer plus its
                                    // four-byte prefix and never goes below zero. For the 38-byte
                                    // example, 33 left becomes 26, then 12, then 8, 4 and 0.
                                    subReadDataLen = subReadDataLen < buf.Length + 4 ? 0 : (UInt32)(subReadDataLen - (buf.Length + 4));
                                }
                            }
                            // The trailing count byte lists extra length-prefixed blocks, which
                            // are skipped without being read.
                            byte siNum = value[readPos++];
                            for (int a1 = 0; a1 < siNum; a1++)
                            {
                                subReadDataLen = getBakupUInt32(value, ref readPos);
                                readPos += (int)subReadDataLen;
                            }
                        }
                        else if (readModule == (byte)bakupModule.Slot)
                        {
                            // As in the MPEG2ENV1 branch, backPos parses the two configuration
                            // arrays inside the record while readPos moves past it.
                            subReadDataLen = getBakupUInt32(value, ref readPos);
                            int backPos = readPos;
                            readPos += (int)subReadDataLen;
                            for (int a1 = 0; subReadDataLen != 0 && a1 < 2; a1++)
                            {
                                byte[] buf = getBakupBuffer(value, ref backPos);
                                if (buf.Length > 0)
                                    Array.Copy(value, backPos, buf, 0, buf.Length);
                                backPos += buf.Length;
                                // The configuration goes through the public setters as byte
                                // arrays, which rebuilds the port objects. An empty or
                                // under-4-byte array leaves that direction with no ports.
                                if (a1 == 0)
                                    inPortConfig = buf;
                                else
                                    outPortConfig = buf;
                                subReadDataLen = subReadDataLen < buf.Length + 4 ? 0 : (UInt32)(subReadDataLen - (buf.Length + 4));
                            }
                            byte subNum;

                            // Input buffers are stored only in port objects that exist. Ports
                            // created by the configuration above qualify, and so do objects left
                            // in the table from before Clear.
                            subNum = value[readPos++];
                            for (int ii = 0; ii < subNum; ii++)
                            {
                                byte[] buf = getBakupBuffer(value, ref readPos);
                                if (buf.Length > 0)
                                    Array.Copy(value, readPos, buf, 0, buf.Length);
                                readPos += buf.Length;
                                if (ii < inPort.Length && inPort[ii] != null)
                                    inPort[ii].inBuffer = buf;
                            }

                            // Output entries are read and dropped into inBuffer of existing output
                            // ports. The writer emits them as empty buffers.
                            subNum = value[readPos++];
                            for (int ii = 0; ii < subNum; ii++)
                            {
                                byte[] buf = getBakupBuffer(value, ref readPos);
                                if (buf.Length > 0)
                                    Array.Copy(value, readPos, buf, 0, buf.Length);
                                readPos += buf.Length;
                                if (ii < outPort.Length && outPort[ii] != null)
                                    outPort[ii].inBuffer = buf;
                            }
                        }
                        else if (readModule == (byte)bakupModule.IPoTS)
                        {
                            // The zero length field is skipped. Each flag byte is then used as a
                            // count of length-prefixed buffers, and the last one read becomes the
                            // rx or tx buffer.
                            subReadDataLen = getBakupUInt32(value, ref readPos);
                            readPos += (int)subReadDataLen;

                            subReadDataLen = value[readPos++];
                            for (int ii = 0; ii < subReadDataLen; ii++)
                            {
                                byte[] buf = getBakupBuffer(value, ref readPos);
                                if (buf.Length > 0)
                                    Array.Copy(value, readPos, buf, 0, buf.Length);
                                readPos += buf.Length;
                                IPoTSrx.Buffer = buf;
                            }
                            subReadDataLen = value[readPos++];
                            for (int ii = 0; ii < subReadDataLen; ii++)
                            {
                                byte[] buf = getBakupBuffer(value, ref readPos);
                                if (buf.Length > 0)
                                    Array.Copy(value, readPos, buf, 0, buf.Length);
                                readPos += buf.Length;
                                IPoTStx.Buffer = buf;
                            }
                        }
                        else if (readModule == (byte)bakupModule.IrdCI)
                        {
                            // In each group, only the first buffer is kept: the ts group fills
                            // tsBuffer and the parameter group fills paramBuffer. Any further
                            // entries are skipped by their length prefixes.
                            subReadDataLen = getBakupUInt32(value, ref readPos);
                            readPos += (int)subReadDataLen;

                            byte subNum;
                            subNum = value[readPos++];
                            for (int ii = 0; ii < subNum; ii++)
                            {
                                subReadDataLen = getBakupUInt32(value, ref readPos);
                                if (ii == 0)
                                {
                                    byte[] buf = newBakupBuffer(value, readPos, subReadDataLen);
                                    Array.Copy(value, readPos, buf, 0, buf.Length);
                                    DNCI1F.tsBuffer = buf;
                                }
                                readPos += (int)subReadDataLen;
                            }

                            subNum = value[readPos++];
                            for (int ii = 0; ii < subNum; ii++)
                            {
                                subReadDataLen = getBakupUInt32(value, ref readPos);
                                if (ii == 0)
                                {
                                    byte[] buf = newBakupBuffer(value, readPos, subReadDataLen);
                                    Array.Copy(value, readPos, buf, 0, buf.Length);
                                    DNCI1F.paramBuffer = buf;
                                }
                                readPos += (int)subReadDataLen;
                            }
                        }
                        else if (readModule == (byte)bakupModule.QAM)
                        {
                            // This is the generic reader: one length-prefixed data buffer, then
                            // two counts whose length-prefixed blocks are skipped. The following
                            // branches repeat it for their own holders.
                            byte[] buf = getBakupBuffer(value, ref readPos);
                            if (buf.Length > 0)
                                Array.Copy(value, readPos, buf, 0, buf.Length);
                            readPos += buf.Length;
                            qam.Buffer = buf;
                            byte subNum;
                            subNum = value[readPos++];
                            for (int ii = 0; ii < subNum; ii++)
                            {
                                subReadDataLen = getBakupUInt32(value, ref readPos);
                                readPos += (int)subReadDataLen;
                            }
                            subNum = value[readPos++];
                            for (int ii = 0; ii < subNum; ii++)
                            {
                                subReadDataLen = getBakupUInt32(value, ref readPos);
                                readPos += (int)subReadDataLen;
                            }
                        }
                        else if (readModule == (byte)bakupModule.Multiplexer)
                        {
                            // The interval bytes go through the ClsSiInterval setter, so a short
                            // buffer updates only its leading fields.
                            byte[] buf = getBakupBuffer(value, ref readPos);
                            if (buf.Length > 0)
                                Array.Copy(value, readPos, buf, 0, buf.Length);
                            readPos += buf.Length;
                            siInterval.Buffer = buf;

                            subReadDataLen = value[readPos++];
                            for (int ii = 0; ii < subReadDataLen; ii++)
                            {
                                buf = getBakupBuffer(value, ref readPos);
                                if (buf.Length > 0)
                                    Array.Copy(value, readPos, buf, 0, buf.Length);
                                readPos += buf.Length;
                                // The ts buffers land only in port objects that exist. The Slot
                                // record comes earlier in images from the bakup getter, so the
                                // configured ports exist by this point.
                                if (ii < inPort.Length && inPort[ii] != null)
                                    inPort[ii].ts = buf;
                            }
                            subReadDataLen = value[readPos++];
                            for (int ii = 0; ii < subReadDataLen; ii++)
                            {
                                buf = getBakupBuffer(value, ref readPos);
                                if (buf.Length > 0)
                                    Array.Copy(value, readPos, buf, 0, buf.Length);
                                readPos += buf.Length;
                                if (ii < outPort.Length && outPort[ii] != null)
                                    outPort[ii].ts = buf;
                            }
                        }
                        else if (readModule == (byte)bakupModule.Scrambler)
                        {
                            // Generic reader, storing the buffer into the scrambler holder.
                            byte[] buf = getBakupBuffer(value, ref readPos);
                            if (buf.Length > 0)
                                Array.Copy(value, readPos, buf, 0, buf.Length);
                            readPos += buf.Length;
                            scramber.Buffer = buf;

                            byte subNum;
                            subNum = value[readPos++];
                            for (int ii = 0; ii < subNum; ii++)
                            {
                                subReadDataLen = getBakupUInt32(value, ref readPos);
                                readPos += (int)subReadDataLen;
                            }
                            subNum = value[readPos++];
                            for (int ii = 0; ii < subNum; ii++)
                            {
                                subReadDataLen = getBakupUInt32(value, ref readPos);
                                readPos += (int)subReadDataLen;
                            }
                        }
                        else if (readModule == (byte)bakupModule.sptsMux)
                        {
                            // Generic reader, storing the buffer into the sptsMux holder.
                            byte[] buf = getBakupBuffer(value, ref readPos);
                            if (buf.Length > 0)
                                Array.Copy(value, readPos, buf, 0, buf.Length);
                            readPos += buf.Length;
                            sptsMux.Buffer = buf;

                            byte subNum;
                            subNum = value[readPos++];
                            for (int ii = 0; ii < subNum; ii++)
                            {
                                subReadDataLen = getBakupUInt32(value, ref readPos);
                                readPos += (int)subReadDataLen;
                            }
                            subNum = value[readPos++];
                            for (int ii = 0; ii < subNum; ii++)
                            {
                                subReadDataLen = getBakupUInt32(value, ref readPos);
                                readPos += (int)subReadDataLen;
                            }
                        }
                        else if (readModule == (byte)bakupModule.avsEncoder)
                        {
                            // Generic reader, storing the buffer into AvsEnc.
                            byte[] buf = getBakupBuffer(value, ref readPos);
                            if (buf.Length > 0)
                                Array.Copy(value, readPos, buf, 0, buf.Length);
                            readPos += buf.Length;
                            AvsEnc.Buffer = buf;

                            byte subNum;
                            subNum = value[readPos++];
                            for (int ii = 0; ii < subNum; ii++)
                            {
                                subReadDataLen = getBakupUInt32(value, ref readPos);
                                readPos += (int)subReadDataLen;
                            }
                            subNum = value[readPos++];
                            for (int ii = 0; ii < subNum; ii++)
                            {
                                subReadDataLen = getBakupUInt32(value, ref readPos);
                                readPos += (int)subReadDataLen;
                            }
                        }
                        else if (readModule == (byte)bakupModule.avsEnoderSource)
                        {
                            // Generic reader, storing the buffer into avsEncSource.
                            byte[] buf = getBakupBuffer(value, ref readPos);
                            if (buf.Length > 0)
                                Array.Copy(value, readPos, buf, 0, buf.Length);
                            readPos += buf.Length;
                            avsEncSource.Buffer = buf;

                            byte subNum;
                            subNum = value[readPos++];
                            for (int ii = 0; ii < subNum; ii++)
                            {
                                subReadDataLen = getBakupUInt32(value, ref readPos);
                                readPos += (int)subReadDataLen;
                            }
                            subNum = value[readPos++];
                            for (int ii = 0; ii < subNum; ii++)
                            {
                                subReadDataLen = getBakupUInt32(value, ref readPos);
                                readPos += (int)subReadDataLen;
                            }
                        }
                        else if (readModule == (byte)bakupModule.DNZ_4AS)
                        {
                            // Generic reader, storing the buffer into dnz4as.
                            byte[] buf = getBakupBuffer(value, ref readPos);
                            if (buf.Length > 0)
                                Array.Copy(value, readPos, buf, 0, buf.Length);
                            readPos += buf.Length;
                            dnz4as.Buffer = buf;

                            byte subNum;
                            subNum = value[readPos++];
                            for (int ii = 0; ii < subNum; ii++)
                            {
                                subReadDataLen = getBakupUInt32(value, ref readPos);
                                readPos += (int)subReadDataLen;
                            }
                            subNum = value[readPos++];
                            for (int ii = 0; ii < subNum; ii++)
                            {
                                subReadDataLen = getBakupUInt32(value, ref readPos);
                                readPos += (int)subReadDataLen;
                            }
                        }
                        else if (readModule == (byte)bakupModule.FanSet)
                        {
                            byte[] buf = getBakupBuffer(value, ref readPos);
                            if (buf.Length > 0)
                                Array.Copy(value, readPos, buf, 0, buf.Length);
                            readPos += buf.Length;
                            // The ClsFAN_SET setter enables fan control for any non-empty buffer
                            // and applies its Upper-above-Lower rule.
                            fanSet.Buffer = buf;

                            byte subNum;
                            subNum = value[readPos++];
                            for (int ii = 0; ii < subNum; ii++)
                            {
                                subReadDataLen = getBakupUInt32(value, ref readPos);
                                readPos += (int)subReadDataLen;
                            }
                            subNum = value[readPos++];
                            for (int ii = 0; ii < subNum; ii++)
                            {
                                subReadDataLen = getBakupUInt32(value, ref readPos);
                                readPos += (int)subReadDataLen;
                            }
                        }
                        else if (readModule == (byte)bakupModule.Restart)
                        {
                            byte[] buf = getBakupBuffer(value, ref readPos);
                            if (buf.Length > 0)
                                Array.Copy(value, readPos, buf, 0, buf.Length);
                            readPos += buf.Length;
                            // The ClsResart setter decodes the type and addresses and sets Enable
                            // according to the type and length rules.
                            Restart.Buffer = buf;

                            byte subNum;
                            subNum = value[readPos++];
                            for (int ii = 0; ii < subNum; ii++)
                            {
                                subReadDataLen = getBakupUInt32(value, ref readPos);
                                readPos += (int)subReadDataLen;
                            }
                            subNum = value[readPos++];
                            for (int ii = 0; ii < subNum; ii++)
                            {
                                subReadDataLen = getBakupUInt32(value, ref readPos);
                                readPos += (int)subReadDataLen;
                            }
                        }
                        else if (readModule == (byte)bakupModule.devInfo)
                        {
                            // keyLogo is read first and ver second, matching the writer. Parsing
                            // stops when the record's remaining length reaches zero.
                            subReadDataLen = getBakupUInt32(value, ref readPos);
                            int backPos = readPos;
                            readPos += (int)subReadDataLen;
                            for (int a1 = 0; subReadDataLen != 0 && a1 < 2; a1++)
                            {
                                byte[] buf = getBakupBuffer(value, ref backPos);
                                if (buf.Length > 0)
                                    Array.Copy(value, backPos, buf, 0, buf.Length);
                                backPos += buf.Length;
                                if (a1 == 0)
                                    devIno.keyLogo = buf;
                                else
                                    devIno.ver = buf;
                                subReadDataLen = subReadDataLen < buf.Length + 4 ? 0 : (UInt32)(subReadDataLen - (buf.Length + 4));
                            }
                            byte subNum;

                            subNum = value[readPos++];
                            for (int ii = 0; ii < subNum; ii++)
                            {
                                subReadDataLen = getBakupUInt32(value, ref readPos);
                                readPos += (int)subReadDataLen;
                            }

                            subNum = value[readPos++];
                            for (int ii = 0; ii < subNum; ii++)
                            {
                                subReadDataLen = getBakupUInt32(value, ref readPos);
                                readPos += (int)subReadDataLen;
                            }
                        }
                        else if (readModule == (byte)bakupModule.License)
                        {
                            // Restores bufferID and then bufferSN. Because no trailing counts
                            // follow, the next byte is read as the next module id.
                            subReadDataLen = getBakupUInt32(value, ref readPos);
                            int backPos = readPos;
                            readPos += (int)subReadDataLen;
                            for (int a1 = 0; subReadDataLen != 0 && a1 < 2; a1++)
                            {
                                byte[] buf = getBakupBuffer(value, ref backPos);
                                if (buf.Length > 0)
                                    Array.Copy(value, backPos, buf, 0, buf.Length);
                                backPos += buf.Length;
                                if (a1 == 0)
                                    License.bufferID = buf;
                                else
                                    License.bufferSN = buf;
                                subReadDataLen = subReadDataLen < buf.Length + 4 ? 0 : (UInt32)(subReadDataLen - (buf.Length + 4));
                            }
                        }
                    }
                }
                catch
                {
                    // A read past the end, or an oversize length rejected by newBakupBuffer, wipes
                    // the device again instead of leaving a partly restored state. ProtocolVer and
                    // DeviceType keep the values read from the header.
                    Clear();
                }
            }
        }

    }
}
