/*
 * Builds and parses the byte form of several transport stream descriptors, one nested class per
 * descriptor kind. Most classes keep their fields privately and expose a Descriptor property: its
 * getter writes tag, length and payload, and its setter reads such bytes back, usually clearing
 * first and falling back to Clear when parsing throws. Most Add methods fill only an empty
 * instance, so Clear has to come before a second Add. The two delivery classes keep frequency and
 * symbol rate as integers and pack them as BCD digits through private helpers. The LCN and service
 * list classes keep fixed-size arrays plus a count. The System.ComponentModel attributes only
 * shape how properties appear in a property grid.
 */
using System;

namespace DVB.TS.table.descriptor
{
    /// <summary>
    /// Outer container for the descriptor classes below. None of them reads instance state of
    /// ClsDescriptor; each is created and used on its own.
    /// </summary>
    public class ClsDescriptor:ClsTS
    {
        public ClsDescriptor()
        { }
        /// <summary>
        /// Holds one CA descriptor in one of two modes fixed at construction. An input instance
        /// keeps the channel it was built with and is filled by parsing bytes. An output instance
        /// is filled through Add and can also produce muxDescriptor. 0x1FFF in the PID fields marks
        /// an empty entry, and Descriptor returns an empty array while PID holds it.
        /// </summary>
        public class ClsCAdescriptor
        {
            /// <summary>
            /// PID written into the descriptor. Only its low 13 bits are kept, and 0x1FFF means no
            /// entry.
            /// </summary>
            private UInt16 _PID;
            /// <summary>
            /// PID the entry came from. For input instances it follows the parsed PID; for output
            /// instances Add sets it to the same value as PID.
            /// </summary>
            private UInt16 _Src_PID;
            public UInt16 _CA_system_id;
            private byte[] private_data;
            /// <summary>
            /// Source channel. muxDescriptor packs it into the top three bits of a 16-bit word
            /// above Src_PID, so only values 0 to 7 come through unchanged.
            /// </summary>
            public byte SrcCH;
            /// <summary>
            /// Fixed by the constructor. It decides whether Add accepts data, whether parsing
            /// copies the PID into Src_PID, and whether muxDescriptor produces anything.
            /// </summary>
            private bool isInput;
            /// <summary>
            /// An output instance starts with channel 0 whatever ch is. Clear runs last, so both
            /// PID fields start at 0x1FFF.
            /// </summary>
            public ClsCAdescriptor(byte ch,bool IsInput)
            {
                if (IsInput) SrcCH = ch;
                else SrcCH = 0;
                isInput = IsInput;
                Clear();
            }
            /// <summary>
            /// Returns the instance to the empty state. An input instance keeps SrcCH, because that
            /// identifies the source rather than the entry.
            /// </summary>
            public void Clear()
            {
                if (!isInput) SrcCH = 0;
                _PID = 0x1FFF;
                _Src_PID=0x1fff;
                _CA_system_id = 0xffff;
                private_data = new byte[0];
            }
            /// <summary>
            /// Returns false for input instances and for a PID whose low 13 bits are 0x1FFF. PID
            /// and Src_PID go through their range-checked setters. A value outside 0x20..0x1FFE,
            /// for example 0x10, therefore leaves them unchanged, while Add still copies the CA
            /// system id and data and returns true.
            /// </summary>
            public bool  Add(byte srcCH,UInt16 ca_system_id, UInt16 ecm_emm_pid, byte[] data)
            {
                bool bRet = false;
                // Because of the 13-bit mask, 0xFFFF is refused here. 0xE100 passes this test but
                // is then rejected by the PID setter, since it is not below 0x1FFF.
                if ((ecm_emm_pid&0x1fff)<0x1fff)
                {
                    if (!isInput)
                    {
                        _CA_system_id = ca_system_id;
                        PID = ecm_emm_pid;
                        Src_PID = ecm_emm_pid;
                        if (!isInput) SrcCH = srcCH;
                        // The caller's bytes are copied, so later changes to data do not reach the
                        // descriptor. Null gives an empty private part.
                        if (data != null)
                        {
                            Array.Resize<byte>(ref private_data, data.Length);
                            data.CopyTo(private_data, 0);
                        }
                        else
                        {
                            Array.Resize<byte>(ref private_data, 0);
                        }
                        bRet = true;
                    }
                }
                return bRet;
            }
            [System.ComponentModel.Category("Data")]
            [System.ComponentModel.Description("CA system id")]
            [System.ComponentModel.DisplayName("CA system id")]
            public UInt16 CA_system_id
            {
                get
                {
                    return this._CA_system_id;
                }
            }
            [System.ComponentModel.Browsable(false)]
            [System.ComponentModel.Category("Data")]
            [System.ComponentModel.DisplayName("Source EMM/ECM PID")]
            [System.ComponentModel.Description("Source EMM/ECM PID")]
            public UInt16 Src_PID
            {
                get
                {
                    return this._Src_PID;
                }
                // Values below 0x20, and values of 0x1FFF or more, are dropped silently and the
                // old value stays.
                set
                {
                    if (value >= 0x20 && value<0x1fff)
                    {
                        _Src_PID = value;
                    }
                }
            }
            [System.ComponentModel.Category("Data")]
            [System.ComponentModel.Description("EMM/ECM PID")]
            [System.ComponentModel.DisplayName("EMM/ECM PID")]
            public UInt16 PID
            {
                get
                {
                    return this._PID;
                }
                // Accepts the same window as Src_PID, 0x20 to 0x1FFE. Since 0x1FFF is refused
                // here, only Clear can put back the empty marker.
                set
                {
                    if (value >= 0x20 && value < 0x1fff)
                    {
                        _PID = value;
                    }
                }
            }
            [System.ComponentModel.Category("Data")]
            [System.ComponentModel.Browsable(false)]
            [System.ComponentModel.DisplayName("CA Descriptor")]
            [System.ComponentModel.Description("CA Descriptor")]
            public byte[] Descriptor
            {
                // Writes tag 0x09, a length byte, the CA system id high byte first, the PID with
                // its top three bits set, and then the private data. Example: CA system id 0x1234,
                // PID 0x0100 and no private data give 09 04 12 34 E1 00. The length byte counts
                // the four fixed bytes plus the private data.
                get
                {
                    byte[] data = new byte[0];
                    if (_PID<0x1fff)
                    {
                        int j = 0;
                        Array.Resize<byte>(ref data, 6 + private_data.Length);
                        data[j++] = 0x9;

                        // Cast to byte. With more than 251 private bytes the length byte wraps,
                        // while the array keeps its full size.
                        data[j++] = (byte)(private_data.Length + 4);
                        data[j++] = (byte)(CA_system_id >> 8);
                        data[j++] = (byte)(CA_system_id);
                        // OR-ing 0xE000 sets the three bits above the 13-bit PID. The low byte
                        // needs no mask, because the cast drops the high bits.
                        data[j++] = (byte)((_PID | 0xe000) >> 8);
                        data[j++] = (byte)((_PID));
                        private_data.CopyTo(data, j);
                    }
                    return data;
                }
                // Null or fewer than six bytes is ignored and the current state stays. Any longer
                // input clears first, so a tag other than 0x09 leaves the instance empty.
                set
                {
                    try
                    {
                        if (value == null || value.Length < 6) return;
                        byte tag = value[0];
                        byte len = value[1];
                        Clear();
                        if (tag == 0x9)
                        {
                            _CA_system_id = value[2];
                            _CA_system_id <<= 8;
                            _CA_system_id |= value[3];
                            _PID = value[4];
                            _PID <<= 8;
                            _PID |= value[5];
                            // Only 13 bits are kept, which drops the bits the getter sets. _PID is
                            // assigned directly, so a parsed PID below 0x20 is kept even though
                            // the PID setter would refuse it.
                            _PID &= 0x1fff;
                            // Input instances copy the parsed PID into Src_PID through its
                            // range-checked setter. An out-of-range PID therefore leaves Src_PID
                            // at 0x1FFF.
                            if (isInput) Src_PID = _PID;
                            
                            // The private length comes from the length byte, not from the array
                            // size. A length below 4 makes Resize throw, and a too-short array
                            // makes Copy throw. Either way the catch empties the instance.
                            Array.Resize<byte>(ref private_data, len - 4);
                            Array.Copy(value, 6, private_data, 0, private_data.Length);
                        }
                    }
                    catch
                    {
                        Clear();
                    }
                }
            }
            [System.ComponentModel.Category("Data")]
            [System.ComponentModel.Description("Set/Get Multiplexer System Descriptor(private data)")]
            [System.ComponentModel.Browsable(false)]
            [System.ComponentModel.DisplayName("user_descriptor")]
            public byte[] muxDescriptor
            {
                // Produces eight bytes only for output instances that have a source PID. The bytes
                // are tag 0x09, length 6, channel and source PID packed into 16 bits, the CA
                // system id, and the PID without the top bits set. Example: SrcCH 2 and Src_PID
                // 0x0100 give 0x4100, written as 41 00.
                get
                {
                    byte[] data = new byte[0];
                    if (_Src_PID < 0x1fff && !isInput)
                    {
                        UInt16 i = SrcCH; 
                        // Shifting a 16-bit value left by 13 keeps only the low three bits of
                        // SrcCH, so channel 9 ends up as 1.
                        i <<= 13;
                        i |= _Src_PID;
                        Array.Resize<byte>(ref data,8);

                        data[0] = 0x9;
                        data[1] = 0x6;
                        data[2] = (byte)(i>>8);
                        data[3] = (byte)(i);
                        data[4] = (byte)(_CA_system_id>>8);
                        data[5] = (byte)(_CA_system_id);
                        data[6] = (byte)(_PID >> 8);
                        data[7] = (byte)(_PID);
                    }
                    return data;
                }
            }


        }

        /// <summary>
        /// Holds one descriptor with any tag and a raw payload. A length of zero means empty, and
        /// Add works only on an empty instance.
        /// </summary>
        public class ClsPrivateDescriptor
        {
            private byte _descriptor_tag;
            /// <summary>
            /// Payload length, kept apart from _data. Clear and Add test it to decide whether the
            /// instance is empty.
            /// </summary>
            private byte _descriptor_len;
            private byte[] _data=new byte[0];
            
            public ClsPrivateDescriptor()
            {
                _descriptor_tag = 0xfe;
                Clear();
            }
            /// <summary>
            /// Always sets the tag back to 0xFE but drops the payload only when there is one. The
            /// return value tells whether anything was removed.
            /// </summary>
            public bool Clear()
            {
                bool bRet = false;
                _descriptor_tag = 0xfe;
                if (_descriptor_len > 0)
                {
                    _descriptor_len = 0;
                    Array.Resize<byte>(ref _data, 0);
                    bRet = true;
                }
                return bRet;
            }
            /// <summary>
            /// Refuses while a payload is held, so Clear has to come first. data must not be null.
            /// The length is cast to byte, so a 300-byte payload records length 44 while _data
            /// keeps all 300 bytes.
            /// </summary>
            public bool Add(byte tag,byte[] data)
            {
                bool bRet = false;
                if (_descriptor_len ==0)
                {
                    _descriptor_tag =tag;
                    _descriptor_len = (byte)data.Length;
                    Array.Resize<byte>(ref _data, data.Length);
                    if(data.Length>0)data.CopyTo(_data, 0);
                    bRet = true;
                }
                return bRet;
            }
            [System.ComponentModel.DisplayName("private descriptor")]
            [System.ComponentModel.Description("private descriptor")]
            [System.ComponentModel.Browsable(false)]
            [System.ComponentModel.Category("Data")]
            public byte[] Descriptor
            {
                // Returns the tag, the payload length and the payload. When empty it still returns
                // two bytes, the tag and 0, so a cleared instance gives FE 00. The CA, delivery
                // and DVB-T2 classes return an empty array in that case.
                get
                {
                    byte[] data = new byte[0];
                    if(_descriptor_len==0)
                    {
                        Array.Resize<byte> (ref data,2);
                        data[0] = _descriptor_tag;
                        data[1] = (byte)_data.Length;
                    }
                    else
                    {
                        Array.Resize<byte>(ref data, _data.Length + 2);
                        int j = 0;
                        data[j++] = _descriptor_tag;
                        // The length byte is taken from _data.Length, so payloads longer than 255
                        // bytes wrap it.
                        data[j++] = (byte)_data.Length;
                        _data.CopyTo(data,j);
                        j += _data.Length;
                    }
                    return data;
                }
                // Null or empty input gives tag 0xFF and no payload. A single byte is kept as the
                // tag. Two or more bytes give the first as the tag and everything after the second
                // as the payload.
                set
                {
                    try
                    {
                        int i = 0;
                        if(value==null||value.Length<2)
                        {
                            if (value == null || value.Length == 0) _descriptor_tag = 0xff;
                            else _descriptor_tag = value[0];
                            _descriptor_len = 0;  
                            Array.Resize<byte>(ref _data, 0);
                        }
                        else
                        {
                            _descriptor_tag = value[i++];
                            // The payload length comes from the array size, and the incoming
                            // length byte is passed over. For example, 05 03 AA BB CC gives tag
                            // 0x05 and three payload bytes.
                            _descriptor_len =(byte) (value.Length - 2);
                            i++;
                            Array.Resize<byte>(ref _data, _descriptor_len);
                            if (_descriptor_len > 0) Array.Copy(value, i, _data, 0, _descriptor_len);
                            i += _descriptor_len;
                        }
                    }
                    catch
                    {
                        Clear();
                    }
                }
            }
            [System.ComponentModel.DisplayName("descriptor tag")]
            [System.ComponentModel.Category("descriptor_tag")]
            [System.ComponentModel.Browsable(false)]
            [System.ComponentModel.Description("descriptor rag")]
            public byte descriptorTag
            {
                get
                { 
                    return this._descriptor_tag;
                }
            }
            [System.ComponentModel.DisplayName("descriptor length")]
            [System.ComponentModel.Description("descriptor length")]
            [System.ComponentModel.Browsable(false)]
            [System.ComponentModel.Category("Data")]
            public byte descriptorLen
            {
                get
                {
                    return this._descriptor_len;
                }
            }
        }

        /// <summary>
        /// Cable delivery descriptor with tag 0x44. Frequency is stored as the MHz value times
        /// 1000. Frequency and symbol rate are both written as packed BCD digits, each with one
        /// extra trailing digit added by multiplying by ten.
        /// </summary>
        public class ClsDVBC_delivery
        {
            private byte _descriptor_tag;
            private byte _descriptor_len;
            private UInt32 _frequency;
            private byte _FEC_outer;
            private byte _modulator;
            private UInt32 _symbol_rate;
            private byte _FEC_inner;
            public ClsDVBC_delivery()
            {
                _descriptor_tag = 0x44;
                Clear();
            }
            /// <summary>
            /// Resets the fields to defaults and the length to 0. No bytes are produced until Add
            /// or the setter gives a nonzero length.
            /// </summary>
            public void Clear()
            {
                _descriptor_len = 0;
                _frequency = 0;

                _FEC_outer = 0x2;
                _modulator = 0x3;
                _symbol_rate = 6875;
                _FEC_inner = 0xf;
            }
            //频率 符号率 调制类型
            public bool Add(Decimal Frequency )
            {
                // Only on an empty instance: stores the frequency, sets length 11 and puts the
                // other fields at the same defaults as Clear. Frequency 474 becomes _frequency
                // 474000; anything below 0.001 is cut off by the cast.
                bool bAdd = false;
                if (_descriptor_len == 0)
                {
                    _descriptor_len = 11;
                    _frequency = (UInt32)(Frequency * 1000);
                    _FEC_outer = 2;
                    _modulator = 3;
                    _symbol_rate = 6875;
                    _FEC_inner = 0xf;
                    bAdd = true;
                }
                return bAdd;
            }
            /// <summary>
            /// Packs decimal digits into nibbles from the number's text. The low four bits of each
            /// digit character are that digit, so 68750 becomes 0x00068750. Numbers with more than
            /// eight digits lose their leading digits as they are shifted out of the 32 bits.
            /// </summary>
            private UInt32 UInt32ToBCD(UInt32 UInt32_Data)
            {
                byte[] NumberBytes = System.Text.Encoding.Default.GetBytes(UInt32_Data.ToString());                            
                UInt32 BCD_Data = 0;
                for (int i = 0; i < NumberBytes.Length; i++)
                {
                    BCD_Data <<= 4;
                    BCD_Data |=(UInt32)( 0x0f & NumberBytes[i]);
                }
                return BCD_Data;
            }
            /// <summary>
            /// Reverses UInt32ToBCD by turning each nibble into a digit character and parsing the
            /// eight-character string. The loop runs backwards because BitConverter gives the low
            /// byte first on little-endian machines. 0x04740000 gives "04740000" and then 4740000.
            /// A nibble above 9 gives a non-digit character, and Convert.ToUInt32 throws a
            /// FormatException.
            /// </summary>
            private UInt32 BCDtoUInt32(UInt32 BCD_Data)
            {                            
                byte[] NumberBytes;
                NumberBytes = System.BitConverter.GetBytes(BCD_Data);
                byte[] BCD_Bytes = new byte[NumberBytes.Length * 2];
                int index = 0;
                for (int i = NumberBytes.Length - 1; i >= 0; i--)
                {
                    BCD_Bytes[index++] = (byte)(((NumberBytes[i] & 0xF0) >> 4) + 0x30);                    
                    BCD_Bytes[index++] =(byte) ((NumberBytes[i] & 0x0F) + 0x30);                   
                }
                string BCD_String = System.Text.Encoding.Default.GetString(BCD_Bytes);                
                UInt32 temp = Convert.ToUInt32(BCD_String);
                return temp;
            }

            //网络信息表部分
            [System.ComponentModel.Browsable(false)]
            [System.ComponentModel.Description("QAM delivery desriptor ")]
            [System.ComponentModel.Category("Data")]
            [System.ComponentModel.DisplayName("QAM delivery desriptor")]
            public byte[] Desriptor
            {
                // Writes 13 bytes: tag, length, four BCD frequency bytes, a 0xFF byte, FEC outer
                // in a low nibble under 0xF0, the modulation byte, seven BCD symbol rate digits,
                // and FEC inner in the last nibble. The length byte is whatever _descriptor_len
                // holds, which is 11 after Add.
                get
                {
                    byte[] data = new byte[0];
                    if (_descriptor_len>0)
                    {
                        
                        Array.Resize<byte> (ref data,13);
                        int j = 0;
                        data[j++] = _descriptor_tag;
                        data[j++] = _descriptor_len;
                        // Frequency 474 is stored as 474000. BCD_Frequency packs 4740000 as
                        // 0x04740000, written as 04 74 00 00.
                        UInt32 temp = BCD_Frequency;
                        data[j++] = (byte)(temp >> 24);
                        data[j++] = (byte)(temp >> 16);
                        data[j++] = (byte)(temp >> 8);
                        data[j++] = (byte)(temp);
                        data[j++] = 0xff;
                       
                        data[j++] = (byte)(0xf0 |_FEC_outer);
                        data[j++] =_modulator;
                        // Symbol rate 6875 becomes 68750, or BCD 0x00068750. The shifts by 20, 12
                        // and 4 give bytes 00, 68 and 75. The last digit, 0, goes into the high
                        // nibble of the final byte next to FEC inner, which gives 0F with the
                        // default FEC inner of 0xF.
                        temp = BCD_symbol_rate;
                        data[j++] = (byte)(temp >>20);
                        data[j++] = (byte)(temp >>12);
                        data[j++] = (byte)(temp >>4);
                        data[j] = (byte)(_FEC_inner|((temp & 0xf) << 4));
                    }
                    return data;
                }
                // Clears first, then reads fixed offsets. The tag byte is read only to step past
                // it, and the stored tag stays 0x44. A short array throws, and the catch clears
                // again.
                set
                {
                    Clear();
                    try
                    {
                        int i = 0;
                        byte tag = value[i++];
                        // The incoming length byte is stored as is and is what the getter writes
                        // back.
                        _descriptor_len= (value[i++]);
                        UInt32 temp = value[i++];
                        temp <<= 8;
                        temp |= value[i++];
                        temp <<= 8;
                        temp |= value[i++];
                        temp <<= 8;
                        temp |= value[i++];
                        // Eight BCD digits are decoded, then divided by ten to remove the digit
                        // the getter appends. 0x04740000 gives 4740000, then 474000, which
                        // frequency reports as 474.
                        _frequency = BCDtoUInt32(temp);
                        _frequency /= 10;
                        // Skips the byte the getter fills with 0xFF.
                        i++;
                        _FEC_outer = (byte)(0xf & value[i++]);
                        _modulator = (value[i++]);
                        temp = value[i++];
                        temp <<= 8;
                        temp |= value[i++];
                        temp <<= 8;
                        temp |= value[i++];
                        temp <<= 8;
                        temp |= value[i];
                        // Dropping the FEC inner nibble leaves seven digits. 00 68 75 0F gives
                        // 0x0068750F, shifted to 0x0068750, decoded to 68750 and divided to 6875.
                        temp >>= 4;                        
                        _symbol_rate = BCDtoUInt32(temp);
                        _symbol_rate /= 10;
                        _FEC_inner = (byte)(0xf & value[i]);

                    }
                    catch
                    {
                        Clear();
                    }
                }
            }
            [System.ComponentModel.DisplayName("descriptor tag")]
            [System.ComponentModel.Description("descriptor tag")]
            [System.ComponentModel.Browsable(false)]
            [System.ComponentModel.Category("Data")]
            public byte descriptorTag
            {
                get
                {
                    return this._descriptor_tag;
                }
            }
            [System.ComponentModel.Category("Data")]
            [System.ComponentModel.DisplayName("descriptor length")]
            [System.ComponentModel.Description("descriptor length")]
            [System.ComponentModel.Browsable(false)]
            public byte descriptorLen
            {
                get
                {
                    return this._descriptor_len;
                }
            }
            [System.ComponentModel.DisplayName("Frequency(MHz)")]
            [System.ComponentModel.Description("Frequency")]
            [System.ComponentModel.Category("Data")]
            public Decimal frequency
            {
                get
                {
                    Decimal frequency = (Decimal)(_frequency) / 1000;
                    return frequency;
                }
                set
                {
                    // Values above 100000 are ignored. The cast drops anything below 0.001, and a
                    // negative value makes the decimal-to-UInt32 cast throw an OverflowException.
                    if (value <= 100000)
                    {
                        _frequency = (UInt32)(value*1000);                
                    }
                }
            }

            [System.ComponentModel.Description("Frequency(BCD Code)")]
            [System.ComponentModel.Browsable(false)]
            [System.ComponentModel.DisplayName("BCD frequency")]
            [System.ComponentModel.Category("Data")]
            private UInt32 BCD_Frequency
            {
                get
                {
                    // Multiplying by ten appends a zero digit, so 474000 is packed as 4740000. A
                    // _frequency above 9999999 gives more than eight digits, and UInt32ToBCD loses
                    // the leading ones.
                    return UInt32ToBCD(_frequency *10);
                }
            }

            [System.ComponentModel.DisplayName("FEC outer")]
            [System.ComponentModel.Category("Data")]
            [System.ComponentModel.Description("FEC outer")]
            public int FEC_outer
            {
                get
                {
                    return this._FEC_outer;
                }
                set
                {
                    // Stored with no range check. Only values 0 to 15 land cleanly in the low
                    // nibble that Desriptor ORs with 0xF0.
                    _FEC_outer = (byte)value;
                }
            }
            [System.ComponentModel.Category("Data")]
            [System.ComponentModel.Description("modulator:QAM16 QAM32 QAM64 QAM128 QAM256\nQAM模式")]
            [System.ComponentModel.DisplayName("modulator")]
            public int modulator
            {
                get
                {
                    // Stored values above 5 read as 0 here, but Desriptor writes the raw stored
                    // byte.
                    if (_modulator <= 5)return this._modulator;
                    else return 0;
                }
                set
                {
                    _modulator = (byte)value;
                }
            }
            [System.ComponentModel.Description("sysmbol rate(K)")]
            [System.ComponentModel.Category("Data")]
            [System.ComponentModel.DisplayName("symbol rate")]
            public UInt32 symbol_rate
            {
                get
                {
                    return this._symbol_rate;
                }
                set
                {
                    // Values above 999000 are ignored. 999000 times ten is 9990000, seven digits,
                    // which is exactly what the 28-bit symbol rate field holds.
                    if (value <= 999000)
                    {
                        _symbol_rate = value;
                    }
                }
            }

            [System.ComponentModel.Category("Data")]
            [System.ComponentModel.Description("sysmbol rate(BCD Code)")]
            [System.ComponentModel.DisplayName("BCD symbol rate")]
            [System.ComponentModel.Browsable(false)]
            private UInt32 BCD_symbol_rate
            {
                get
                {
                    // The multiply by ten adds one decimal digit, matching the divide by ten in
                    // the setter.
                    return UInt32ToBCD(_symbol_rate * 10);
                }
            }

            [System.ComponentModel.DisplayName("5:FEC_inner")]
            [System.ComponentModel.Category("DVB-C")]
            [System.ComponentModel.Description("FEC_inner:1/2 2/3 3/4 5/6 7/8.\n卷积码")]
            public int FEC_inner
            {
                get
                {
                    return this._FEC_inner;
                }
                set
                {
                    // Stored raw. Desriptor ORs it into the low nibble of the last byte, so values
                    // above 15 spill into the final symbol rate digit.
                    _FEC_inner = (byte)value;
                }
            }
        }

        /// <summary>
        /// Extension descriptor with the fixed tag 0x7F and extension tag 0x04 around a raw
        /// payload. The stored length counts payload bytes only, and zero means empty.
        /// </summary>
        public class ClsDvbt2Descriptor
        {
            private byte _descriptor_len;
            private byte[] _data = new byte[0];

            public ClsDvbt2Descriptor()
            {
                Clear();
            }

            /// <summary>
            /// Returns true only when a payload was actually removed.
            /// </summary>
            public bool Clear()
            {
                bool bRet = false;
                if (_descriptor_len > 0)
                {
                    _descriptor_len = 0;
                    Array.Resize<byte>(ref _data, 0);
                    bRet = true;
                }
                return bRet;
            }

            /// <summary>
            /// Accepts only a non-null, non-empty array on an empty instance. The byte cast of the
            /// length wraps above 255.
            /// </summary>
            public bool Add( byte[] data)
            {
                bool bRet = false;
                if (_descriptor_len == 0 && data!=null && data.Length>0)
                {
                    _descriptor_len = (byte)data.Length;
                    Array.Resize<byte>(ref _data, data.Length);
                    if (data.Length > 0) data.CopyTo(_data, 0);
                    bRet = true;
                }
                return bRet;
            }

            [System.ComponentModel.Category("tag")]
            [System.ComponentModel.Browsable(false)]
            [System.ComponentModel.DisplayName("dvb-t2 descriptor")]
            [System.ComponentModel.Description("dvb-t2 descriptor")]
            public byte descriptorTag
            {
                get
                {
                    return 0x7f;
                }
            }
            [System.ComponentModel.Category("Data")]
            [System.ComponentModel.Description("descriptor length")]
            [System.ComponentModel.Browsable(false)]
            [System.ComponentModel.DisplayName("descriptor length")]
            public byte descriptorLen
            {
                get
                {
                    return this._descriptor_len;
                }
            }
            [System.ComponentModel.Browsable(false)]
            [System.ComponentModel.Description("dvb-t2 descriptor")]
            [System.ComponentModel.Category("extened_tag")]
            [System.ComponentModel.DisplayName("dvb-t2 descriptor")]
            public byte extened_tag
            {
                get
                {
                    return 0x4;
                }
            }
            [System.ComponentModel.Description("private descriptor")]
            [System.ComponentModel.Category("Data")]
            [System.ComponentModel.Browsable(false)]
            [System.ComponentModel.DisplayName("private descriptor")]
            public byte[] Descriptor
            {
                // Layout is tag, length, extension tag, then payload. The length byte counts the
                // extension tag too, so a 5-byte payload gives 7F 06 04 followed by the five
                // bytes.
                get
                {
                    byte[] tdata = new byte[0];
                    if (_descriptor_len > 0)
                    {
                        Array.Resize<byte>(ref tdata, _data.Length + 2 + 1);
                        int j = 0;
                        tdata[j++] = descriptorTag;
                        tdata[j++] = (byte)(_data.Length + 1);
                        tdata[j++] = extened_tag;
                        _data.CopyTo(tdata, j);
                        j += _data.Length;
                    }
                    return tdata;
                }
                // Accepts only arrays of at least six bytes with the right tag and extension tag
                // and a length byte of at least 4. Anything else empties the instance. The payload
                // is everything after the third byte.
                set
                {
                    try
                    {
                        int i = 0;
                        if(value!=null && value.Length>=6 && value[i]==descriptorTag && value[1]>=4 && value[2]==extened_tag)
                        {
                            i++;
                            // The payload size comes from the array and not from value[1]. For
                            // example, a 9-byte array stores six payload bytes whatever the length
                            // byte says.
                            _descriptor_len = (byte)(value.Length - 3);
                            i++;
                            i++;
                            Array.Resize<byte>(ref _data, _descriptor_len);
                            if (_descriptor_len > 0) Array.Copy(value, i, _data, 0, _descriptor_len);
                            i += _descriptor_len;
                        }
                        else
                        {
                            _descriptor_len = 0;
                            Array.Resize<byte>(ref _data, 0);
                        }
                        
                    }
                    catch
                    {
                        Clear();
                    }
                }
            }
        }

        /// <summary>
        /// Satellite delivery descriptor with tag 0x43. Its layout matches the cable one except for
        /// the three bytes after the frequency, which here hold two BCD orbital position bytes and
        /// a flags byte. Frequency is stored as the MHz value times 1000 and written as the BCD
        /// digits of that value divided by ten. Orbital position is kept in tenths.
        /// </summary>
        public class ClsDVBS_delivery
        {
            private byte _descriptor_tag;
            private byte _descriptor_len;
            private UInt32  _frequency;
            private UInt16 _orbital_position;
            private byte _west_east_flag;
            private byte _polarization;
            private byte _modulator;
            private UInt32 _symbol_rate;
            private byte _FEC_inner;

            public ClsDVBS_delivery()
            {
                _descriptor_tag = 0x43;
                Clear();
            }
            /// <summary>
            /// The defaults include orbital position 193 tenths, which orbitalPosition reports as
            /// 19.3, and symbol rate 27000. The length is 0, so nothing is written until Add or the
            /// setter runs.
            /// </summary>
            public void Clear()
            {
                _descriptor_len = 0;
                _frequency = 0;

                _orbital_position = 0xC1;
                _west_east_flag = 0x0;
                _polarization = 0x0;
                _modulator = 0x1;
                _symbol_rate = 27000;
                _FEC_inner = 0x3;
            }
            //频率 符号率 调制类型 经纬度
            public bool Add(Decimal Frequency)
            {
                // Only on an empty instance. Unlike Clear, it sets orbital position to 0; it also
                // sets length 11 and the other defaults.
                bool bAdd = false;
                if (_descriptor_len == 0)
                {
                    _descriptor_len = 11;
                    _frequency = (UInt32)(Frequency * 1000);
                    _orbital_position = 0;
                    _west_east_flag = 0x0;
                    _polarization = 0x0;
                    _modulator = 0x1;
                    _symbol_rate = 27000;
                    _FEC_inner = 0x3;
                    bAdd = true;
                }
                return bAdd;
            }
            //网络信息表部分
            [System.ComponentModel.Description("DVBS delivery desriptor ")]
            [System.ComponentModel.Category("Data")]
            [System.ComponentModel.Browsable(false)]
            [System.ComponentModel.DisplayName("Desriptor")]
            public byte[] Descriptor
            {
                // Writes 13 bytes: tag, length, four BCD frequency bytes, two BCD orbital position
                // bytes, the flags byte, and then symbol rate and FEC inner packed as in the cable
                // descriptor.
                get
                {
                    byte[] data = new byte[0];
                    if (_descriptor_len > 0)
                    {
                        Array.Resize<byte>(ref data,13);
                        int j = 0;
                        data[j++] = _descriptor_tag;
                        data[j++] = _descriptor_len;
                        // 12188 MHz is stored as 12188000. BCD_Frequency divides by ten and packs
                        // 1218800 as 0x01218800, written as 01 21 88 00.
                        UInt32 temp = BCD_Frequency;
                        data[j++] = (byte)(temp >> 24);
                        data[j++] = (byte)(temp >> 16);
                        data[j++] = (byte)(temp >> 8);
                        data[j++] = (byte)(temp);

                        // Orbital position 193 packs to 0x0193, written as 01 93. Only four digits
                        // fit, so values above 9999 tenths lose their leading digits.
                        temp = UInt32ToBCD(_orbital_position);
                        data[j++] = (byte)(temp >>8);
                        data[j++] = (byte)(temp);

                        // Bit 7 holds the west/east flag, bits 6 and 5 the polarization, and the
                        // low bits the modulator read through its getter. Flag 1, polarization 2
                        // and modulator 1 give 0x80 | 0x40 | 0x01 = 0xC1.
                        data[j++] = (byte)((_west_east_flag<<7)|(_polarization<<5)|(this.modulator));
                        
                        // 27000 becomes 270000, or BCD 0x00270000. That gives bytes 02, 70 and 00,
                        // and a final byte of 03 with the default FEC inner of 3.
                        temp = BCD_symbolRate;
                        data[j++] = (byte)(temp >> 20);
                        data[j++] = (byte)(temp >> 12);
                        data[j++] = (byte)(temp >> 4);
                        data[j] = (byte)(_FEC_inner | ((temp & 0xf) << 4));
                    }
                    return data;
                }
                // Clears first and reads fixed offsets; the tag byte is only stepped over. A short
                // array or a non-digit nibble throws, and the catch clears again.
                set
                {
                    Clear();
                    try
                    {
                        int i = 0;
                        byte tag = value[i++];
                        _descriptor_len = (value[i++]);
                        UInt32 temp = value[i++];
                        temp <<= 8;
                        temp |= value[i++];
                        temp <<= 8;
                        temp |= value[i++];
                        temp <<= 8;
                        temp |= value[i++];
                        _frequency = BCDtoUInt32(temp);
                        // Multiplying by ten reverses the divide in BCD_Frequency. 0x01218800
                        // decodes to 1218800 and becomes 12188000, so the last stored digit always
                        // comes back as zero.
                        _frequency *= 10;
                        temp = value[i++];
                        temp <<= 8;
                        temp |= value[i++];
                        _orbital_position = (UInt16)BCDtoUInt32(temp);
                        // Splits the flags byte back into its three fields. The modulator keeps
                        // five bits here, so values 2 to 31 can be stored; the getter reads them
                        // as 0.
                        _west_east_flag = (byte)((value[i] >> 7)& 0x1);
                        _polarization = (byte)((value[i] >> 5) & 0x3);
                        _modulator = (byte)(value[i++] &0x1f);

                        temp = value[i++];
                        temp <<= 8;
                        temp |= value[i++];
                        temp <<= 8;
                        temp |= value[i++];
                        temp <<= 8;
                        temp |= value[i];
                        // Drops the FEC inner nibble to leave seven digits, as in the cable class.
                        // 02 70 00 03 gives 0x0270000, which decodes to 270000 and is divided to
                        // 27000.
                        temp >>= 4;
                        _symbol_rate = BCDtoUInt32(temp);
                        _symbol_rate /= 10;
                        _FEC_inner = (byte)(0xf & value[i]);

                    }
                    catch
                    {
                        Clear();
                    }
                }
            }
            /// <summary>
            /// Same digit packing as the cable class's helper. 1218800 becomes 0x01218800, and more
            /// than eight digits lose the leading ones.
            /// </summary>
            private UInt32 UInt32ToBCD(UInt32 UInt32_Data)
            {
                byte[] NumberBytes = System.Text.Encoding.Default.GetBytes(UInt32_Data.ToString());
                UInt32 BCD_Data = 0;
                for (int i = 0; i < NumberBytes.Length; i++)
                {
                    BCD_Data <<= 4;
                    BCD_Data |= (UInt32)(0x0f & NumberBytes[i]);
                }
                return BCD_Data;
            }
            /// <summary>
            /// Same decoding as the cable class. It reads the nibbles from the high byte down and
            /// parses them as text, and it throws a FormatException on a nibble above 9.
            /// </summary>
            private UInt32 BCDtoUInt32(UInt32 BCD_Data)
            {
                byte[] NumberBytes;
                NumberBytes = System.BitConverter.GetBytes(BCD_Data);
                byte[] BCD_Bytes = new byte[NumberBytes.Length * 2];
                int index = 0;
                for (int i = NumberBytes.Length - 1; i >= 0; i--)
                {
                    BCD_Bytes[index++] = (byte)(((NumberBytes[i] & 0xF0) >> 4) + 0x30);
                    BCD_Bytes[index++] = (byte)((NumberBytes[i] & 0x0F) + 0x30);
                }
                string BCD_String = System.Text.Encoding.Default.GetString(BCD_Bytes);
                UInt32 temp = Convert.ToUInt32(BCD_String);
                return temp;
            }
            [System.ComponentModel.Description("descriptor tag")]
            [System.ComponentModel.Browsable(false)]
            [System.ComponentModel.DisplayName("descriptor tag")]
            [System.ComponentModel.Category("Data")]
            public byte descriptorTag
            {
                get
                {
                    return this._descriptor_tag;
                }
            }
            [System.ComponentModel.Browsable(false)]
            [System.ComponentModel.Description("descriptor length")]
            [System.ComponentModel.DisplayName("descriptor length")]
            [System.ComponentModel.Category("Data")]
            public byte descriptorLen
            {
                get
                {
                    return this._descriptor_len;
                }
            }
            [System.ComponentModel.Description("Frequency(MHz)")]
            [System.ComponentModel.Category("Data")]
            [System.ComponentModel.DisplayName("Frequency")]
            public Decimal frequency
            {
                get
                {
                    Decimal frequency = (Decimal)(_frequency) / 1000;
                    return frequency;
                }
                set
                {
                    // Values above 100000 are ignored, and a negative value makes the decimal cast
                    // throw an OverflowException.
                    if (value <= 100000)
                    {
                        _frequency = (UInt32)(value * 1000);
                    }
                }
            }
            [System.ComponentModel.DisplayName("BCD_Frequency")]
            [System.ComponentModel.Category("Data")]
            [System.ComponentModel.Description("Frequency (BCD Code)")]
            [System.ComponentModel.Browsable(false)]
            private UInt32 BCD_Frequency
            {
                get
                {
                    // Dividing by ten drops the last stored digit. 12188005 is written as 1218800
                    // and reads back as 12188000.
                    return UInt32ToBCD(_frequency/10);
                }
            }


            [System.ComponentModel.Category("Data")]
            [System.ComponentModel.Description("oribital position")]
            [System.ComponentModel.DisplayName("oribital position")]
            public Decimal orbitalPosition
            {
                get
                {
                    // Stored in tenths, so 193 reads as 19.3.
                    Decimal orbital =(Decimal)_orbital_position /10;
                    return orbital;
                }
                set
                {
                    // 19.25 times ten is 192.5, which the cast cuts to 192. Results outside the
                    // UInt16 range, negatives included, make the cast throw an OverflowException.
                    _orbital_position = (UInt16)(value * 10);
                }
            }

            [System.ComponentModel.Category("Data")]
            [System.ComponentModel.Browsable(false)]
            [System.ComponentModel.DisplayName("BCD oribital position")]
            [System.ComponentModel.Description("oribital position")]
            private UInt32 BCD_orbitalPosition
            {
                get
                {
                    return UInt32ToBCD(_orbital_position);
                }
            }

            [System.ComponentModel.DisplayName("west east flag")]
            [System.ComponentModel.Category("Data")]
            [System.ComponentModel.Description("west east flag")]
            public int westEastFlag
            {
                get
                {
                    // Stored values above 2 read as 2.
                    if (_west_east_flag <= 2) return _west_east_flag;
                    else return 2;
                }
                set
                {
                    // Only 0 and 1 pass for non-negative input. A negative int also passes, and
                    // the byte cast wraps it, so -1 is stored as 255 and reads back as 2.
                    if (value <= 1)
                    {
                        _west_east_flag = (byte)value;
                    }
                }
            }
            [System.ComponentModel.Description("polarization")]
            [System.ComponentModel.Category("Data")]
            [System.ComponentModel.DisplayName("polarization")]
            public int polarization
            {
                get
                {
                    // Reads above 4 clamp to 4. Writes accept only values up to 3, which fit the
                    // two bits the flags byte gives polarization.
                    if (_polarization <= 4) return _polarization;
                    else return 4;
                }
                set
                {
                    if (value <= 3)
                    {
                        _polarization = (byte)value;
                    }
                }
            }
            [System.ComponentModel.DisplayName("modulator")]
            [System.ComponentModel.Category("Data")]
            [System.ComponentModel.Description("modulator")]
            public int modulator
            {
                get
                {
                    // Only 0 and 1 come back. Any other stored value reads as 0, and that is also
                    // what Descriptor writes for it.
                    if (_modulator <= 1)return this._modulator;
                    else return 0;
                }
                set
                {
                    if (value <= 1)
                    {
                        _modulator = (byte)value;
                    }
                }
            }
            [System.ComponentModel.DisplayName("symbol")]
            [System.ComponentModel.Category("Data")]
            [System.ComponentModel.Description("sysmbol rate(K)")]
            public UInt32 symbolRate
            {
                get
                {
                    return this._symbol_rate;
                }
                set
                {
                    // Values above 999000 are ignored. 999000 times ten still fits the seven BCD
                    // digits of the 28-bit field.
                    if (value <= 999000)
                    {
                        _symbol_rate = value;
                    }
                }
            }
            [System.ComponentModel.Browsable(false)]
            [System.ComponentModel.Category("Data")]
            [System.ComponentModel.DisplayName("BCD symbol rate")]
            [System.ComponentModel.Description("sysmbol (BCD Code)")]
            private UInt32 BCD_symbolRate
            {
                get
                {
                    // The multiply by ten adds one decimal digit, matching the divide by ten in
                    // the setter.
                    return UInt32ToBCD(_symbol_rate * 10);
                }
            }
            [System.ComponentModel.Description("inner:1/2 2/3 3/4 5/6 7/8")]
            [System.ComponentModel.Category("Data")]
            [System.ComponentModel.DisplayName("inner")]
            public int Inner
            {
                get
                {
                    // Stored values above 5 read as 0, but Descriptor writes the raw stored nibble
                    // next to the last symbol rate digit.
                    if (_FEC_inner <= 5) return this._FEC_inner;
                    else return 0;
                }
                set
                {
                    _FEC_inner = (byte)value;
                }
            }
        }

         
        /// <summary>
        /// Extension descriptor with tag 0x7F and extension tag 0x13. It carries a linkage type, a
        /// URI string, a two-byte minPoll for linkage types 0 and 1 only, and trailing private
        /// bytes. A nonzero _tagLen marks the instance as filled; Add or parsing sets it.
        /// </summary>
        public class ClsUriLinkageDescriptor
        {
            private byte _tag;
            /// <summary>
            /// The length as counted after the tag and length bytes. Descriptor only tests it for
            /// zero and works out the written length again from the current fields.
            /// </summary>
            private byte _tagLen;
            private byte _extTag;
            private byte _linkageType;
            private string _uriChar;
            //希望两次获取linkage_info()间得的最小时间(秒)
            private ushort _minPoll;
            private byte[] _private;
            public ClsUriLinkageDescriptor()
            {
                _tag = 0x7f;
                _tagLen = 0;
                _extTag = 0x13;
                _linkageType = 0;
                _uriChar = null;    
                _minPoll = 0;
                _private = null;
            }
            /// <summary>
            /// Sets the linkage type to 0xFF, where the constructor uses 0. The tag and extension
            /// tag are left as they are.
            /// </summary>
            public void Clear()
            {
                _tagLen = 0;
                _minPoll = 0;
                _linkageType = 0xff;
                _private = null;
                _uriChar = null;
            }
            /// <summary>
            /// Works only when empty, and keeps references to the given string and array rather
            /// than copies. The length is 3 for the extension tag, linkage type and URI length
            /// byte, plus the URI bytes in Encoding.Default, plus 2 for minPoll when the type is 0
            /// or 1, plus the private bytes. Example: a 10-byte URI with type 0 and no private data
            /// gives 15.
            /// </summary>
            public bool Add(byte link_type, string uri_char,ushort min_poll,byte[] private_data)
            {
                if(_tagLen==0)
                {
                     _linkageType=link_type;
                     _uriChar=uri_char;
                     _minPoll=min_poll;
                     _private=private_data;
                    // Reads through UriChar and privateData, which turn null into empty. The byte
                    // cast wraps totals above 255.
                    _tagLen = (byte)(3 + ((UriChar == null|| UriChar.Length == 0) ? 0 : System.Text.Encoding.Default.GetBytes(UriChar).Length) + ((_linkageType == 0x0 || _linkageType == 0x1) ? 2 : 0) + ((privateData == null) ? 0 : privateData.Length));
                     return true;
                }
                return false;
            }
            [System.ComponentModel.Description("descriptorTag")]
            [System.ComponentModel.DisplayName("descriptorTag")]
            [System.ComponentModel.Category("Data")]
            public byte descriptorTag
            {
                get
                {
                    return _tag;
                }
            }
            [System.ComponentModel.Category("Data")]
            [System.ComponentModel.DisplayName("externDescriptorTag")]
            [System.ComponentModel.Description("externDescriptorTag")]
            public byte extDescriptorTag
            {
                get
                {
                    return _extTag;
                }
            }
            [System.ComponentModel.DisplayName("descriptor length")]
            [System.ComponentModel.Description("descriptor length")]
            [System.ComponentModel.Browsable(false)]
            [System.ComponentModel.Category("Data")]
            public byte descriptorLen
            {
                get
                {
                    return _tagLen;
                }
            }
            [System.ComponentModel.DisplayName("linkageType")]
            [System.ComponentModel.Category("Data")]
            [System.ComponentModel.Description("linkageType")]
            public byte linkageType
            {
                get
                {
                    return _linkageType;
                }
                set
                {
                    _linkageType=value;
                }
            }

            [System.ComponentModel.DisplayName("URI")]
            [System.ComponentModel.Description("URI")]
            [System.ComponentModel.Category("Data")]
            public String UriChar
            {
                // Null is returned as an empty string, so Descriptor can encode the URI without
                // its own null test.
                get
                {
                    if(_uriChar==null)return "";
                    return this._uriChar;
                }
                // Changing the URI after Add does not update descriptorLen, but Descriptor works
                // out its length from the current value.
                set
                {
                    _uriChar=value;
                }
            }
            [System.ComponentModel.DisplayName("minPoll")]
            [System.ComponentModel.Description("minPoll")]
            [System.ComponentModel.Category("Data")]
            public ushort minPoll
            {
                get
                {
                    return this._minPoll;
                }
                set
                {
                    _minPoll=value;
                }
            }

            [System.ComponentModel.Category("Data")]
            [System.ComponentModel.DisplayName("privateData")]
            [System.ComponentModel.Description("privateData")]
            public byte[] privateData
            {
                // Returns the stored array itself, or a new empty array when none is set.
                get
                {
                    if(_private==null)return new byte[0];
                    return this._private;
                }
                set
                {
                    _private=value;
                }
            }
            [System.ComponentModel.DisplayName("Descriptor")]
            [System.ComponentModel.Description("Descriptor")]
            [System.ComponentModel.Category("Data")]
            public byte[] Descriptor
            {
                // Writes nothing unless Add or parsing has set a length. The size is 5 fixed bytes
                // (tag, length, extension tag, linkage type, URI length), plus the URI bytes, plus
                // 2 for minPoll with types 0 and 1, plus the private data. The length byte is that
                // size minus 2, so a 10-byte URI of type 0 gives 17 bytes with length 15.
                get
                {
                    byte[] data;
                    if(descriptorLen>0)
                    {
                        if ((_linkageType == 0x0 || _linkageType == 0x1)) data = new byte[5 + System.Text.Encoding.Default.GetBytes(UriChar).Length + 2 + privateData.Length];
                        else data = new byte[5 + System.Text.Encoding.Default.GetBytes(UriChar).Length + privateData.Length]; 
                        int j = 0;
                        data[j++] = descriptorTag;
                        data[j++] = (byte)(data.Length - 2);
                        data[j++] = extDescriptorTag;
                        data[j++] = linkageType;
                        // With an empty URI, the length byte is 0 and no URI bytes follow.
                        byte[] uri = System.Text.Encoding.Default.GetBytes(UriChar);
                        if (uri != null && uri.Length >0)
                        {
                            data[j++] = (byte)(uri.Length );
                            uri.CopyTo(data, j);
                            j += uri.Length;
                        }
                        else
                        {
                            data[j++] = 0;
                        }
                        if ((_linkageType == 0x0 || _linkageType == 0x1))
                        {
                            // minPoll is written high byte first.
                            data[j++] = (byte)(minPoll>>8);
                            data[j++] = (byte)minPoll;
                        }
                        if(privateData.Length>0)
                        {
                            privateData.CopyTo(data, j);
                            j += privateData.Length;
                        }
                    }
                    else
                    {
                        data = new byte[0];
                    }
                    return data;
                }
                // Input that fails the size, tag, length or extension tag test is ignored, and the
                // current contents stay. Accepted input clears first. The private length is the
                // length byte minus 3 minus the URI length, less 2 for minPoll when the type is 0
                // or 1 and at least two bytes remain.
                set
                {
                    try
                    {
                        if (value != null && value.Length >= 5 && value[0] == descriptorTag && value[1]>=0x3 && value[2] == extDescriptorTag)
                        {
                            Clear();
 
                            int j = 0;
                            j++;
                            _tagLen = value[j++];
                            j++;
                            _linkageType = value[j++];
                            int uriLen = value[j++];
                            if (uriLen > 0)
                            {
                                byte[] uri=new byte[uriLen];
                                Array.Copy(value,j,uri,0,uri.Length);
                                j += uri.Length;
                                _uriChar = System.Text.Encoding.Default.GetString(uri);
                            }
                            // Example: length 15 with a 10-byte URI leaves 2. Type 0 spends these
                            // on minPoll and keeps no private data; type 5 would keep both as
                            // private data.
                            int privateLen=_tagLen-3-uriLen;
                            if ((_linkageType == 0x0 || _linkageType == 0x1) && privateLen>=0x2)
                            {
                                _minPoll = value[j++];
                                _minPoll <<= 8;
                                _minPoll |= value[j++];
                                privateLen-=2;
                            }
                            if (privateLen > 0)
                            {
                                byte[] private_data=new byte[privateLen];
                                Array.Copy(value,j,private_data,0,private_data.Length);
                                j+=private_data.Length;
                                _private = private_data;
                            }
                        }
                    }
                    catch
                    {
                        // A length byte that claims more bytes than the array holds makes
                        // Array.Copy or an index throw, and the instance ends up empty.
                        Clear();
                        _tagLen = 0;
                    }
                }            
            }
        }
     

        /// <summary>
        /// Logical channel number descriptor with the fixed tag 0x83. It holds up to 63 slots, of
        /// which the first serviceNum are in use, and writes each as four bytes. The length is not
        /// stored; it comes from serviceNum.
        /// </summary>
        public class ClsLcnDesciptor
        {
            [System.ComponentModel.Category("Data")]
            [System.ComponentModel.Browsable(false)]
            [System.ComponentModel.DisplayName("descriptor tag")]
            [System.ComponentModel.Description("descriptor tag")]
            public byte descriptorTag
            {
                get
                {
                    return 0x83;
                }
            }
            [System.ComponentModel.Browsable(false)]
            [System.ComponentModel.DisplayName("descriptor lenght")]
            [System.ComponentModel.Description("descriptor lenght")]
            [System.ComponentModel.Category("Data")]
            public byte descriptorLen
            {
                get
                {
                    // Four bytes per service. At 63 services this is 252, so the byte cast does
                    // not wrap for any count the array can hold.
                    return (byte)(serviceNum*4);
                }
            }
            [System.ComponentModel.Description("descriptor")]
            [System.ComponentModel.Browsable(false)]
            [System.ComponentModel.DisplayName("descriptor")]
            [System.ComponentModel.Category("Data")]
            public byte[] Descriptor
            {
                // Each entry is the service id high byte first, then a 16-bit word: bit 15 for
                // visibility, bits 14 to 10 set to 1, and the 10-bit channel number. Example:
                // service 0x0101, visible, channel 5 gives 01 01 FC 05.
                get
                {
                    byte[] data;
                    if (descriptorLen > 0)
                    {
                        data = new byte[2 + descriptorLen];
                        UInt16 temp = 0;
                        int i = 0;
                        int j = 0;
                        data[i++] = descriptorTag;
                        data[i++] = descriptorLen;
                        // Reads serviceList[j] for each j below serviceNum, so those slots must be
                        // non-null. addLCN, both delLCN overloads and the setter keep them that
                        // way.
                        while (i < data.Length && j < serviceNum)
                        {
                            temp = serviceList[j].ServiceID;
                            data[i++] = (byte)(temp >> 8);
                            data[i++] =(byte)(temp);
                            temp = 0x7c00;
                            if (serviceList[j].Visible) temp |= 0x8000;
                            temp |= serviceList[j].logicalChannelNumber;
                            data[i++] = (byte)(temp >> 8);
                            data[i++] = (byte)(temp);
                            j++;
                        }
                        // Returns an empty array when nothing was written or the payload would
                        // pass 255 bytes.
                        if (i <= 2 || (i - 2) > 0xff) Array.Resize<byte>(ref data, 0);
                    }
                    else
                    {
                        data = new byte[0];
                    }
                    return data;
                }
                set
                {
                    // Accepts only tag 0x83 with a length byte equal to the array size minus two,
                    // and a payload of whole four-byte entries of at most 255 bytes. Anything else
                    // is ignored and the list stays as it was. Accepted input overwrites slots
                    // from 0 and sets serviceNum to the number decoded; older objects beyond that
                    // stay in the array but outside serviceNum.
                    if (value != null && value.Length > 2 && (value.Length-2) <= 0xff && ((value.Length - 2) % 4) ==0 && value[0] == descriptorTag && ((value[1] + 2) == value.Length))
                    {
                        UInt16 temp = 0;
                        int j = 0;
                        for (int i = 2; i < value.Length && j < serviceList.Length; j++)
                        {
                            ClsLcnService lcn = new ClsLcnService();
                            temp = value[i++];
                            temp <<= 8;
                            temp |= value[i++];
                            lcn.ServiceID = temp;
                            temp = value[i++];
                            temp <<= 8;
                            temp |= value[i++];
                            if ((temp & 0x8000) >0) lcn.Visible = true;
                            else lcn.Visible = false;
                            // Drops the five fixed bits and keeps 10 bits of channel number. The
                            // ServiceID and logicalChannelNumber setters do nothing with 0, so a
                            // zero id or channel stays at the new object's default of 0.
                            lcn.logicalChannelNumber = (UInt16)(temp&0x3ff);
                            serviceList[j] = lcn;
                        }
                        serviceNum = j;
                    }
                }
            }
            /// <summary>
            /// One entry of the list: a service id, a visibility flag and a channel number held to
            /// 10 bits.
            /// </summary>
            public class ClsLcnService
            {
                private UInt16 _ServiceID;
                private bool _Visible;
                private UInt16  _logicChannelNumber;
                public ClsLcnService()
                {
                    _ServiceID = 0;
                    _logicChannelNumber = 0;
                    _Visible = false;
                }
                public void clear()
                {
                    _ServiceID = 0;
                    _logicChannelNumber = 0;
                    _Visible = false;
                }
                
                [System.ComponentModel.Category("Data")]
                [System.ComponentModel.Browsable(false)]
                [System.ComponentModel.DisplayName("service id")]
                [System.ComponentModel.Description("service id")]
                public UInt16 ServiceID
                {
                    get
                    {
                        return this._ServiceID;
                    }
                    set
                    {
                        if (value > 0) _ServiceID = value;
                        else _ServiceID = 0;
                    }
                }
                
                [System.ComponentModel.DisplayName("Visible")]
                [System.ComponentModel.Description("Visible")]
                [System.ComponentModel.Browsable(false)]
                [System.ComponentModel.Category("Data")]
                public bool Visible
                {
                    get
                    {
                        return this._Visible;
                    }
                    set
                    {
                        _Visible = value;
                    }
                }

                [System.ComponentModel.Description("Visible")]
                [System.ComponentModel.Category("Data")]
                [System.ComponentModel.Browsable(false)]
                [System.ComponentModel.DisplayName("Visible")]
                public UInt16 logicalChannelNumber
                {
                    get
                    {
                        // Masking on read as well as on write keeps results in 0..1023.
                        return (UInt16)(this._logicChannelNumber&0x3ff);
                    }
                    set
                    {
                         // 0x0400 masks to 0 and is ignored, leaving the previous channel; 0x0405
                         // is stored as 5.
                         UInt16 temp = (UInt16)(value&0x3ff);
                         if (temp > 0) _logicChannelNumber = temp;
                    }
                }
            }

            /// <summary>
            /// Number of slots in use, counted from index 0. It is public, so code that changes it
            /// directly must keep those slots non-null.
            /// </summary>
            public int serviceNum;
            /// <summary>
            /// Fixed capacity. addLCN fills at most 62 slots because it needs serviceNum + 1 below
            /// the length, while the setter can fill all 63.
            /// </summary>
            public ClsLcnService[] serviceList = new ClsLcnService[63];
            public ClsLcnDesciptor()
            {
                serviceNum = 0;
            }
            /// <summary>
            /// Returns whether any entries were in use. It nulls every slot, including objects an
            /// earlier parse left beyond serviceNum.
            /// </summary>
            public bool Clear()
            {
                bool returnValue;
                if (serviceNum > 0) returnValue = true; else returnValue = false;
                serviceNum = 0;
                for (int i = 0; i < serviceList.Length; i++)
                {
                    serviceList[i] =null;
                }

                return returnValue;
            }
            /// <summary>
            /// Appends at index serviceNum. It rejects id 0, channel 0 and a full list. A channel
            /// such as 0x0400 passes the lcn &gt; 0 test but masks to 0, so that entry keeps
            /// channel 0.
            /// </summary>
            public bool addLCN(UInt16 service_id,bool visible,UInt16 lcn)
            {
                if ((serviceNum + 1) < serviceList.Length && service_id>0 && lcn>0)
                {
                    ClsLcnService serviceInfo = new ClsLcnService();
                    serviceInfo.ServiceID=service_id;
                    serviceInfo.Visible=visible;
                    serviceInfo.logicalChannelNumber=lcn;
                    serviceList[serviceNum++]=serviceInfo;
                    return true;
                }
                else
                {                    
                    return false;
                }
            }
            /// <summary>
            /// Removes the first entry with the given id by moving later entries down one slot and
            /// nulling the last used slot. Example: ids A, B, C with B removed leave A, C and
            /// serviceNum 2. If no id matches, the search stops at serviceNum, the move loop does
            /// not run, and the result is false. An int argument selects the other overload, so
            /// delLCN(5) removes by index; pass a UInt16 to remove by id.
            /// </summary>
            public bool delLCN(UInt16 service_id)
            {
                int i = 0;
                for (i = 0; i < serviceNum; i++)
                {   
                    if (service_id == serviceList[i].ServiceID)
                    {
                        break;
                    }
                }
                bool returnValue = false;
                for (; i < serviceNum; i++)
                {
                    returnValue = true;
                    if (i + 1 < serviceNum) serviceList[i] = serviceList[i + 1];
                    else serviceList[i] = null;
                }
                if (returnValue && serviceNum > 0) serviceNum--;
                return returnValue;
            }
            /// <summary>
            /// Moves entries down the same way, starting at index. An index at or past serviceNum
            /// returns false. A negative index reaches serviceList[-1] and throws an
            /// IndexOutOfRangeException.
            /// </summary>
            public bool delLCN(int index)
            {
                bool returnValue = false;
                for (int i = index; i < serviceNum; i++)
                {
                    returnValue = true;
                    if (i + 1 < serviceNum) serviceList[i] = serviceList[i + 1];
                    else serviceList[i] = null;
                }
                if (returnValue && serviceNum > 0) serviceNum--;
                return returnValue;
            }
        }

        /// <summary>
        /// Service list descriptor with tag 0x41. It has 100 slots of three-byte entries (service
        /// id and type), with _descriptor_len kept at three bytes per entry. The 255-byte length
        /// limit in addService caps the list at 85 entries.
        /// </summary>
        public class ClsServiceTypeDescriptor
        {
            private byte _descriptor_tag;
            private byte _descriptor_len;
            public byte serviceNum;
            public ClsServiceDescriptor[] serviceList = new ClsServiceDescriptor[100];
            public ClsServiceTypeDescriptor()
            {
                _descriptor_tag = 0x41;
                Clear();
            }
            /// <summary>
            /// Always returns true, sets the length and count to zero, and nulls every slot.
            /// </summary>
            public bool Clear()
            {
                _descriptor_len = 0;
                serviceNum = 0;
                for (int i = 0; i < serviceList.Length; i++)
                {
                    serviceList[i] = null;
                }
                return true;
            }
            /// <summary>
            /// Moves later entries down from Index, nulls the last used slot and shortens the
            /// length by three. An Index at or past serviceNum changes nothing and returns false.
            /// </summary>
            public bool delService(int Index)
            {
                bool bRet = false;
                for (int i = Index; i < serviceNum; i++)
                {
                    bRet = true;
                    if (i + 1 < serviceNum) serviceList[i] = serviceList[i + 1];
                    else serviceList[i] = null;
                }
                if (bRet && _descriptor_len >= 3) _descriptor_len -= 3;
                if (bRet && serviceNum > 0) serviceNum--;
                return bRet;
            }
            /// <summary>
            /// New entries get service type 1 from ClsServiceDescriptor.Add. That method refuses id
            /// 0, so nothing is appended and the result is false.
            /// </summary>
            public bool addService(UInt16 ServiceID)
            {
                bool bRet = false;
                if (serviceNum < serviceList.Length && _descriptor_len + 3 <= 0xff)
                {
                    ClsServiceDescriptor service = new ClsServiceDescriptor();
                    bRet = service.Add(ServiceID);
                    if (bRet)
                    {
                        serviceList[serviceNum++] = service;
                        _descriptor_len += 3;
                    }
                }
                return bRet;
            }
            [System.ComponentModel.Category("Data")]
            [System.ComponentModel.Description("descriptor tag")]
            [System.ComponentModel.Browsable(false)]
            [System.ComponentModel.DisplayName("descriptor tag")]
            public byte descriptorTag
            {
                get
                {
                    return this._descriptor_tag;
                }
            }
            [System.ComponentModel.Category("Data")]
            [System.ComponentModel.Description("descriptor length")]
            [System.ComponentModel.Browsable(false)]
            [System.ComponentModel.DisplayName("descriptor length")]
            public byte descriptorLen
            {
                get
                {
                    return this._descriptor_len;
                }
            }
            [System.ComponentModel.Description("descriptor")]
            [System.ComponentModel.Browsable(false)]
            [System.ComponentModel.DisplayName("descriptor")]
            [System.ComponentModel.Category("Data")]
            public byte[] Descriptor
            {
                // Writes the tag and length, then each entry's three bytes in list order. Entries
                // with id 0 are skipped, which leaves zero bytes at the end, since the array size
                // comes from _descriptor_len. Example: ids 0x0001 and 0x0002 with type 1 give 41
                // 06 00 01 01 00 02 01.
                get
                {
                    byte[] data = new byte[0];
                    if (_descriptor_len >= 3)
                    {
                        Array.Resize<byte>(ref data, _descriptor_len + 2);
                        int j = 0;
                        data[j++] = _descriptor_tag;
                        data[j++] = _descriptor_len;
                        for (int i = 0; i < serviceNum; i++)
                        {
                            if (serviceList[i].serviceID > 0 && j < data.Length)
                            {
                                serviceList[i].Descriptor.CopyTo(data, j);
                                // Descriptor builds a new array on each read, so this second read
                                // only supplies the length, which is always 3.
                                j += serviceList[i].Descriptor.Length;
                            }
                        }
                    }
                    return data;
                }
                // Clears, then reads the tag and length. For the matching tag it takes three bytes
                // per entry while the index is below length + 2. A length that is not a multiple
                // of three makes the last entry read past the stated length, and reading past the
                // array throws and clears everything.
                set
                {
                    int i = 0;
                    Clear();
                    try
                    {
                        byte tag = value[i++];
                        _descriptor_len = value[i++];
                        if (tag == _descriptor_tag)
                        {
                            while (i < _descriptor_len + 2 && serviceNum < serviceList.Length)
                            {
                                byte[] serviceData = new byte[3];
                                serviceData[0] = value[i++];
                                serviceData[1] = value[i++];
                                serviceData[2] = value[i++];
                                ClsServiceDescriptor service = new ClsServiceDescriptor();
                                service.Descriptor = serviceData;
                                serviceList[serviceNum++] = service;
                            }
                        }
                    }
                    catch
                    {
                        Clear();
                    }
                }
            }
            /// <summary>
            /// One service entry: a 16-bit id and a one-byte type. A _descriptor_len of 3 marks it
            /// as filled.
            /// </summary>
            public class ClsServiceDescriptor
            {
                #region 内部类
                private byte _descriptor_len;
                private UInt16 _service_id;
                private byte _service_type;
                public ClsServiceDescriptor()
                {
                    Clear();
                }
                /// <summary>
                /// Acts only on a filled entry. A new instance therefore keeps the field defaults,
                /// including service type 0, until Add or the setter runs.
                /// </summary>
                public bool Clear()
                {
                    bool bRet = false;
                    if (_descriptor_len > 0)
                    {
                        _descriptor_len = 0;
                        _service_id = 0;
                        _service_type = 0x1;
                        bRet = true;
                    }
                    return bRet;
                }
                /// <summary>
                /// Fills an empty entry with the id and type 1. Id 0 or an already filled entry
                /// returns false.
                /// </summary>
                public bool Add(UInt16 ServiceID)
                {
                    bool bRet = false;
                    if (_descriptor_len == 0 && ServiceID > 0)
                    {
                        _descriptor_len = 3;
                        _service_id = ServiceID;
                        _service_type = 0x1;
                        bRet = true;
                    }
                    return bRet;
                }

                [System.ComponentModel.DisplayName("descriptor lenght")]
                [System.ComponentModel.Description("descriptor lenght")]
                [System.ComponentModel.Category("Data")]
                [System.ComponentModel.Browsable(false)]
                public byte descriptorLen
                {
                    get
                    {
                        return _descriptor_len;
                    }
                }

                [System.ComponentModel.Description("service id:1-65535")]
                [System.ComponentModel.Category("Data")]
                [System.ComponentModel.DisplayName("service id")]
                public UInt16 serviceID
                {
                    get
                    {
                        return _service_id;
                    }
                    set
                    {
                        // 0 is ignored, so this setter cannot clear the id.
                        if (value > 0) _service_id = value;
                    }
                }
                [System.ComponentModel.DisplayName("service type")]
                [System.ComponentModel.Category("Data")]
                [System.ComponentModel.Description("service type")]
                public int serviceType
                {
                    get
                    {
                        // Types above 0x0C read as 0, while Descriptor writes the stored byte.
                        if (_service_type <= 0xc) return _service_type;
                        else return 0;
                    }
                    set
                    {
                        _service_type = (byte)value;
                    }
                }

                [System.ComponentModel.DisplayName("descriptor")]
                [System.ComponentModel.Category("Data")]
                [System.ComponentModel.Browsable(false)]
                [System.ComponentModel.Description("descriptor")]
                public byte[] Descriptor
                {
                    // Always three bytes, id high byte first, even for an entry that is not
                    // filled.
                    get
                    {
                        byte[] data =new byte[3];
                        int j = 0;
                        data[j++] = (byte)(_service_id >> 8);
                        data[j++] = (byte)_service_id;
                        data[j] =_service_type;
                        return data;
                    }
                    set
                    {
                        try
                        {
                            int j = 0;
                            // The entry is marked filled before any byte is read. If a short array
                            // then throws, Clear sees a filled entry and resets the id to 0 and
                            // the type to 1.
                            _descriptor_len = 3;
                            _service_id = (value[j++]);
                            _service_id <<= 8;
                            _service_id |= value[j++];
                            _service_type = value[j];
                        }
                        catch
                        {
                            Clear();
                        }
                    }
                }
                #endregion
            }
        }

        /// <summary>
        /// Descriptor that carries a name, with its tag chosen at construction. The text is turned
        /// into bytes by NameConvertBytes and may be preceded by one character-code byte; a code of
        /// 0xFF means no such byte is written.
        /// </summary>
        public class ClsNameDescriptor
        {
            private byte _descriptor_tag;
            private string _name;
            /// <summary>
            /// Code found in parsed bytes. _forceCharCode, set through charCode, overrides it
            /// whenever it is not 0xFF.
            /// </summary>
            private byte _charCode = 0xff;
            private byte _forceCharCode = 0xff;

            public ClsNameDescriptor(byte tag)
            {
                _descriptor_tag = tag;
                Clear();
            }
            /// <summary>
            /// Resets the parsed code and sets the name to "default", but keeps any forced code and
            /// the tag. A cleared instance therefore still writes the name "default".
            /// </summary>
            public void Clear()
            {
                _charCode = 0xff;
                _name = "default";
            }
            /// <summary>
            /// Uses the effective charCode. For gb2312 the text passes through
            /// ClsCharCode.ToSimplified, for big5 through ToTraditional, and otherwise it is kept
            /// as given, so set charCode before the name. Null returns false and leaves the name
            /// unchanged.
            /// </summary>
            public bool set_name(string name)
            {
                bool returnValue = false;
                if (name!=null)
                {
                    if (charCode == (byte)wfControl.ClsCharCode.CharCode.gb2312)
                    {
                        _name = wfControl.ClsCharCode.ToSimplified(name);
                    }
                    else if (charCode == (byte)wfControl.ClsCharCode.CharCode.big5)
                    {
                        _name = wfControl.ClsCharCode.ToTraditional(name);
                    }
                    else
                    {
                        _name = name;
                    }
                    returnValue = true;
                }
                return returnValue;
            }
            [System.ComponentModel.Category("Char Encoding")]
            [System.ComponentModel.Browsable(false)]
            [System.ComponentModel.DisplayName("Char Encoding")]
            [System.ComponentModel.Description("Char Encoding")]
            public byte charCode
            {
                // The forced code wins unless it is 0xFF.
                get
                {
                    if (_forceCharCode == 0xff) return this._charCode;
                    else return _forceCharCode;
                }
                set
                {
                    _forceCharCode = value;
                }
            }
            [System.ComponentModel.Browsable(false)]
            [System.ComponentModel.Category("Data")]
            [System.ComponentModel.DisplayName("network name descriptor")]
            [System.ComponentModel.Description("network name descriptor")]
            public byte[] Descriptor
            {
                // The length is the encoded name size, plus one when a code byte is present.
                // Example: a 4-byte encoded name with code byte c gives the tag, 05, c and the
                // four bytes. An empty name gives an empty array, and a 255-byte name with a code
                // byte wraps the length byte to 0.
                get
                {
                    byte[] data = new byte[0];
                    if (_name != null && _name.Length >0)
                    {
                        int j = 0;
                        byte[] temName = NameConvertBytes(charCode, _name);
                        byte nameLen = (byte)temName.Length;
                        if (charCode != 0xff) nameLen++;
                        Array.Resize<byte>(ref data, 2 + nameLen);
                        data[j++] = _descriptor_tag;
                        data[j++] = nameLen;
                        if (charCode != 0xff) data[j++] = charCode;
                        temName.CopyTo(data, j);
                        return data;
                    }
                    return data;
                }
                // Clears first, so a wrong tag leaves the name "default". If the first payload
                // byte equals one of the five code values listed, it is taken as the code and not
                // as text. Any other first byte stays part of the name.
                set
                {
                    Clear();
                    try
                    {
                        int i = 0;
                        byte tag = value[i++];
                        byte _descriptor_len = value[i++];
                        if (tag == _descriptor_tag)
                        {
                            if (value[i] == (byte)wfControl.ClsCharCode.CharCode.big5 || value[i] == (byte)wfControl.ClsCharCode.CharCode.gb2312 || value[i] == (byte)wfControl.ClsCharCode.CharCode.utf16 || value[i] == (byte)wfControl.ClsCharCode.CharCode.ksc5601 || value[i] == (byte)wfControl.ClsCharCode.CharCode.utf8)
                            {
                                _charCode = value[i++];
                                _descriptor_len--;
                            }
                            // A length byte larger than the bytes present makes Array.Copy throw,
                            // and the catch resets to the defaults.
                            byte[] temName=new byte[_descriptor_len];
                            Array.Resize<byte>(ref temName, _descriptor_len);
                            Array.Copy(value, i, temName, 0, _descriptor_len);
                            // Decodes with the effective code, so a forced code overrides the one
                            // just read.
                            _name = NameConvertString(charCode,temName);
                            i += _descriptor_len;
                        }
                    }
                    catch 
                    {
                        Clear();
                    }
                }
            }
            [System.ComponentModel.DisplayName("descriptor tag")]
            [System.ComponentModel.Browsable(false)]
            [System.ComponentModel.Description("descriptor tag")]
            [System.ComponentModel.Category("Data")]
            public byte descriptorTag
            {
                get
                {
                    return this._descriptor_tag;
                }
            }
            [System.ComponentModel.Category("name")]
            [System.ComponentModel.DisplayName("desrciptor name")]
            [System.ComponentModel.Description("desrciptor name")]
            public String descritptorName
            {
                get
                {
                    return (_name==null)?"":this._name;
                }
            }
        }
    }
}
