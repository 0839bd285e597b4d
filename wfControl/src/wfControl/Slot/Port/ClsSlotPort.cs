/*
 * Models one input or output channel port of a slot-based device: its type byte, program and
 * bit-rate limits, slot location and optional IP-over-TS endpoints. The constructor takes the type
 * lookup tables and label formats from a ClsSlotIniInfo. Configure packs and unpacks the type,
 * limits and slot location as one 32-bit word. Setting Configure or portType recomputes sectorFlag
 * from the ini's sector type list. Name then turns the current values into a display label.
 */
using System;
using System.Net;

namespace wfControl.Slot.Port
{
    public class ClsSlotPort
    {
        public enum DisSetBitRatePortType
        {
            devQAM = 0x4,          // QAM device
        }

        /// <summary>
        /// The ini values overwrite the field initializers, so the two label formats that Name uses
        /// come from the ini rather than from the defaults declared below.
        /// </summary>
        public ClsSlotPort(int chid, bool isOut, ClsSlotIniInfo iniInfo)
        {
            portTypeOpt = iniInfo.portTypeOpt;
            portTypeVal = iniInfo.portTypeVal;
            portIsSector = iniInfo.portIsSector;
            UndefinedPortText = iniInfo.UndefinedPortText;
            inSlotNameText = iniInfo.inSlotNameText;

            _isChout = isOut;
            _sectorFlag = false;
            _ch_id = chid;
            _type = 0x0;
            // Both limits start at 100 until a Configure write replaces them.
            MaxProgramNumber = 100;
            MaxOutBitRate = 100;
            // With the endpoints null or zero, Name falls through to the type-based label until
            // one of the IP-over-TS setters is used.
            _IPoTSsrcIP = null;
            _IPoTSsrcPort = 0;
            _slot_id = 0;
            _slot_port = 0;
        }
        /// <summary>
        /// Chooses the OUT or IN prefix in Name, and keeps output ports out of the slot-input label
        /// form.
        /// </summary>
        [System.ComponentModel.DisplayName("isChout")]
        [System.ComponentModel.Category("Data")]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description("isChout")]
        public bool isChout
        {
            get
            {
                return _isChout;
            }
        }
        //-------------------------------------------------
        /// <summary>
        /// Get slot id
        /// </summary>
        [System.ComponentModel.Category("Data")]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DisplayName("Slot ID")]
        [System.ComponentModel.Description("Get slot id")]
        public byte slot_id
        {
            // The setter stores the full byte, but Configure packs only the low 4 bits, so ids
            // above 15 do not survive a pack and unpack.
            get
            {
                return _slot_id;
            }
            set
            {
                _slot_id = value;
            }
        }
        //-------------------------------------------------
        /// <summary>
        /// Get slot port
        /// </summary>
        [System.ComponentModel.Category("Data")]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DisplayName("Slot port")]
        [System.ComponentModel.Description("Get slot port")]
        public byte slot_port
        {
            get
            {
                return _slot_port;
            }
            set
            {
                _slot_port = value;
            }
        }
        //-------------------------------------------------
        /// <summary>
        /// Get channel id
        /// </summary>
        [System.ComponentModel.Category("Data")]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DisplayName("channel id")]
        [System.ComponentModel.Description("Get channel id")]
        public int ch_id
        {
            get
            {
                return _ch_id;
            }
        }
        //-----------------------------------------------
        /// <summary>
        /// Set IP over TS Source IP Address
        /// </summary>
        [System.ComponentModel.Category("Data")]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DisplayName("Source IP")]
        [System.ComponentModel.Description("Set/Get IP over TS Source IP Address")]
        public IPAddress IPoTSSourceIP
        {
            // The IP-over-TS endpoint properties are write-only; only Name reads the stored values
            // back.
            set
            {
                _IPoTSsrcIP = value;
            }
        }
        //-------------------------------------------------
        /// <summary>
        /// Set IP over TS port
        /// </summary>
        [System.ComponentModel.Category("Data")]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DisplayName("Source port")]
        [System.ComponentModel.Description("Set/Get IP over TS port")]
        public int IPoTSSourcePort
        {
            set
            {
                _IPoTSsrcPort = value;
            }
        }
        //----------------------------------------------
        /// <summary>
        /// Set IP over TS Destination IP Address
        /// </summary>
        [System.ComponentModel.Category("Data")]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DisplayName("Destination IP")]
        [System.ComponentModel.Description("Set/Get IP over TS Destination IP Address")]
        public IPAddress IPoTSdestIP
        {
            set
            {
                _IPoTSdestIP = value;
            }
        }
        [System.ComponentModel.Category("Data")]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DisplayName("Destination port")]
        [System.ComponentModel.Description("Set/Get IP over TS destination port")]
        public int IPoTSdestPort
        {
            set
            {
                _IPoTSdestPort = value;
            }
        }
        //-------------------------------------------------
        /// <summary>
        /// port name
        /// </summary>
        [System.ComponentModel.Category("Data")]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DisplayName("port name")]
        [System.ComponentModel.Description("port name")]
        public string Name
        {
            get
            {
                string desp;
                int index;
                // A null value table gives index -1, which forces the undefined-type text below.
                if (portTypeVal == null)
                {
                    index = -1;
                }
                else
                {
                    // Converting the byte to int makes it compare against the int[] elements.
                    index = Array.IndexOf(portTypeVal, Convert.ToInt32(_type));
                }
                // portTypeVal and portTypeOpt are parallel arrays, so the index found in one names
                // the entry in the other. The extra bound covers a name list shorter than the
                // value list. For example, with values {1,4}, names {"A","B"} and type 4, the
                // index is 1 and the label is "B".
                if (index >= 0 && index < portTypeVal.Length && portTypeOpt != null && index < portTypeOpt.Length)
                {
                    desp = portTypeOpt[index];
                }
                else
                {
                    // Unknown types are formatted with their number; with the default text, type 9
                    // gives "Undefined Port<9>".
                    desp = string.Format(UndefinedPortText, (int)_type);
                }
                // A source endpoint takes precedence over everything else and discards the type
                // label. For example, output channel 0 with source port 1234 yields "OUT1:
                // <address>@1234".
                if (_IPoTSsrcPort > 0 && _IPoTSsrcIP != null)
                {
                    desp = string.Format(isChout ? "OUT{0:D}: {1:S}@{2:S}" : "IN{0:D}: {1:S}@{2:S}", ch_id + 1, _IPoTSsrcIP.ToString(), _IPoTSsrcPort.ToString());
                }
                else if (_IPoTSdestPort > 0 && _IPoTSdestIP != null)
                {
                    desp = string.Format(isChout ? "OUT{0:D}: {1:S}@{2:S}" : "IN{0:D}: {1:S}@{2:S}", ch_id + 1, _IPoTSdestIP.ToString(), _IPoTSdestPort.ToString());
                }
                else if (slot_id > 0 && slot_port > 0 && !(isChout)) // slot system input
                {
                    desp = string.Format(inSlotNameText, ch_id + 1, slot_id, slot_port, desp);
                }
                else
                {
                    // ch_id is zero-based, so it is shown plus one; ch_id 0 as an input gives
                    // "IN1: " followed by the type label.
                    desp = string.Format(isChout ? "OUT{0:D}: " : "IN{0:D}: ", ch_id + 1) + desp;
                }
                return desp;
            }
        }
        //---------------------------------------------------
        /// <summary>
        /// Channel Number/port type and Max input program number
        /// </summary>
        [System.ComponentModel.Category("Data")]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DisplayName("port Properties")]
        [System.ComponentModel.Description("Channel Number/port type and Max input program number")]
        public UInt32 Configure
        {
            get
            {
                // The layout is type in bits 31-24, MaxProgramNumber in 23-16, MaxOutBitRate in
                // 15-8, slot id in 7-4 and slot port in 3-0. For example, type 4, 10 programs,
                // rate 100, slot 2 and port 3 pack to 0x040A6423.
                UInt32 packed = _type;
                packed <<= 8;
                packed |= MaxProgramNumber;
                packed <<= 8;
                packed |= MaxOutBitRate;
                packed <<= 4;
                packed |= (byte)((_slot_id) & 0xf);
                packed <<= 4;
                packed |= (byte)(slot_port & 0xf);
                return (packed);
            }
            set
            {
                // Each byte cast keeps only the low 8 bits of the shifted word, which extracts one
                // field.
                _type = (byte)(value >> 24);
                MaxProgramNumber = (byte)(value >> 16);
                // A zero program count is stored as 1 and a zero bit rate as 100. Writing
                // 0x04000023 therefore reads back as 0x04016423.
                if (MaxProgramNumber == 0)
                    MaxProgramNumber = 1;
                MaxOutBitRate = (byte)(value >> 8);
                if (MaxOutBitRate == 0)
                    MaxOutBitRate = 100;
                // The slot id and slot port are masked to their nibbles, so both come back in the
                // range 0 to 15.
                _slot_id = (byte)((value >> 4) & 0xF);
                _slot_port = (byte)(value & 0xF);
                // The flag is cleared first, then set only when the new type appears in the ini
                // sector list. The portType setter repeats this logic, so the two must stay in
                // step.
                _sectorFlag = false;
                if (portIsSector != null && portIsSector.Length > 0)
                {
                    int index = Array.IndexOf(portIsSector, Convert.ToInt32(_type));
                    if (index >= 0 && index < portIsSector.Length)
                    {
                        _sectorFlag = true;
                    }
                }
            }
        }
        //-----------------------------------------------
        /// <summary>
        /// port type
        /// </summary>
        [System.ComponentModel.Category("Data")]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DisplayName("port type")]
        [System.ComponentModel.Description("port type")]
        public byte portType
        {
            get
            {
                return _type;
            }
            set
            {
                // Unlike Configure, this setter changes only the type and the sector flag; the
                // limits and slot location keep their values.
                _type = value;
                _sectorFlag = false;
                if (portIsSector != null && portIsSector.Length > 0)
                {
                    int index = Array.IndexOf(portIsSector, Convert.ToInt32(_type));
                    if (index >= 0 && index < portIsSector.Length)
                    {
                        _sectorFlag = true;
                    }
                }
            }
        }
        //-----------------------------------------------
        /// <summary>
        /// get slot port type
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("Data")]
        [System.ComponentModel.DisplayName("port type")]
        [System.ComponentModel.Description("get slot port type")]
        public byte Type
        {
            // A read-only view of the same byte that portType exposes.
            get
            {
                return _type;
            }
        }
        //-----------------------------------------------
        /// <summary>
        /// whether the port type is a sector type
        /// </summary>
        [System.ComponentModel.Category("Data")]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DisplayName("input buffer")]
        [System.ComponentModel.Description("set slot input parameter buffer, use outBuf when input and output parameter format same")]
        public bool sectorFlag
        {
            // Starts false and changes only through the Configure and portType setters; writing
            // _type any other way would leave it stale.
            get
            {
                return _sectorFlag;
            }
        }
        private byte _type;					// port type
        /// <summary>
        /// MaxProgramNumber and MaxOutBitRate are public fields, so direct writes bypass the zero
        /// replacement that Configure applies.
        /// </summary>
        public byte MaxProgramNumber; 		// max input program number
        public byte MaxOutBitRate;
        private IPAddress _IPoTSsrcIP;					// IP over TS Source IP Address
        private int _IPoTSsrcPort;						// IP over TS port
        private IPAddress _IPoTSdestIP;					// IP over TS destination IP address
        private int _IPoTSdestPort;						// IP over TS destination port
        private byte _slot_id;								// slot system
        private byte _slot_port;								// slot system
        private int _ch_id;
        private bool _sectorFlag;
        private bool _isChout;
        /// <summary>
        /// portTypeOpt holds the display names that match portTypeVal by index, and portIsSector
        /// lists the types that set sectorFlag.
        /// </summary>
        private string[] portTypeOpt = null;
        private int[] portTypeVal = null;
        private int[] portIsSector = null;
        /// <summary>
        /// These defaults are replaced by the ini values in the constructor. The {3} slot in
        /// inSlotNameText receives the type label built in Name.
        /// </summary>
        private string UndefinedPortText = "Undefined Port<{0:D}>";
        private string inSlotNameText = "IN{0:D}({1:D}-{2:D}){3:S}";
    }
}
