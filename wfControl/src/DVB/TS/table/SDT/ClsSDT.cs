/*
 * Models a DVB Service Description Table as up to 100 service entries, converts it to and from
 * transport stream packets on PID 0x11, and lets the caller edit entries by service_id or by
 * position. Each ClsSDTServiceDescriptor holds one service loop entry as parsed fields plus up to
 * five extra descriptors. Its Service_descriptor property works both ways: setting it parses raw
 * loop bytes, and getting it rebuilds them. The ts setter clears the table and feeds each parsed
 * loop entry through addService, while the ts getter reads every entry back as bytes and packs
 * them into sections. Only the first serviceNum slots hold live entries, and reordering and
 * deletion move entries by serialising and re-parsing them.
 */
using System;
using System.Collections.Generic;


using DVB.TS.table.descriptor;

namespace DVB.TS.table.SDT
{
    public class ClsSDT:ClsTS
    {
        #region sdt table
        /// <summary>
        /// Filled by ParseSDT when a buffer is parsed and passed to GreatSDT_Table for every
        /// generated section.
        /// </summary>
        public UInt16 networkID;
        public UInt16 ts_id;
        /// <summary>
        /// Overwritten by each parsed section, so the version of the last section read is kept and
        /// reused for all output sections.
        /// </summary>
        public byte Ver;           
        /// <summary>
        /// Count of live entries at the front of ServiceList; every lookup, edit and serialisation
        /// loop stops here.
        /// </summary>
        public int serviceNum;

        /// <summary>
        /// Fixed capacity of 100. The constructor fills every slot, so later code never meets a
        /// null entry, and adding stops once all slots are live.
        /// </summary>
        public ClsSDTServiceDescriptor[] ServiceList = new ClsSDTServiceDescriptor[100];

        public ClsSDT()
        {
            // The constructor starts networkID at 0x40, while Clear sets it to 1, so a cleared
            // table or one whose parse failed carries 1.
            networkID = 0x40;
            ts_id = 1;
            Ver = 0;           
            serviceNum = 0;

            for (int i = 0; i < ServiceList.Length; i++)
            {
                ServiceList[i] = new ClsSDTServiceDescriptor();
            }

        }

        public void Clear()
        {
            networkID = 1;
            ts_id = 1;
            Ver = 0;            
            serviceNum = 0;

            // Entries are reset in place rather than replaced, so existing references to them keep
            // pointing at the same objects.
            for (int i = 0; i < ServiceList.Length; i++)
            {
                ServiceList[i].Remove();
            }

        }

        /// <summary>
        /// Linear search over the live entries, where the first match wins, so a duplicate id hides
        /// later entries. A miss returns "Unknown", while a matching entry with a null name gives
        /// "" through the ProgramName getter.
        /// </summary>
        public string getProgramName(UInt16 service_id)
        {
            string name = "Unknown";

            for (int i = 0; i < serviceNum; i++)
            {
                if (service_id == ServiceList[i].service_id)
                {
                    name = ServiceList[i].ProgramName;

                    break;
                }
            }

            return name;
        }

        /// <summary>
        /// Same search as getProgramName, but a miss returns an empty string.
        /// </summary>
        public string getProvider(UInt16 service_id)
        {
            string name = "";

            for (int i = 0; i < serviceNum; i++)
            {
                if (service_id == ServiceList[i].service_id)
                {
                    name = ServiceList[i].Provider;

                    break;
                }
            }

            return name;
        }

        /// <summary>
        /// A miss returns 0xffff rather than -1. With serviceNum 3 and no match, the loop leaves
        /// index at 3, which is then replaced by 0xffff.
        /// </summary>
        public int getIndexOfServiceID(UInt16 service_id)
        {
            int index = 0;

            for (; index < serviceNum; index++)
            {
                if (service_id == ServiceList[index].service_id)
                {
                    break;
                }
            }

            if (index >= serviceNum) index = 0xffff;
            return index;
        }

        /// <summary>
        /// Returns the rebuilt loop bytes of the first matching entry. When nothing matches, len
        /// stays 0 and the buffer is resized to an empty array.
        /// </summary>
        public byte[] getDescriptorOfPorgram(UInt16 service_id)
        {
            byte[] buff = new byte[1024];
            int len = 0;
            for (int i = 0; i < serviceNum; i++)
            {
                if (service_id == ServiceList[i].service_id)
                {
                    // Each read of Service_descriptor serialises the entry afresh, so edits made
                    // through the setters appear here.
                    byte[] desc = ServiceList[i].Service_descriptor;
                    desc.CopyTo(buff, 0);
                    len += desc.Length;
                    break;
                }
            }

            Array.Resize <byte>(ref buff, len);
            return buff;
        }

        //下面是修改编辑的表
        public bool setProgramName(byte charCode, UInt16 service_id, string program_name)
        {
            // Only the first entry with this id is renamed. A charCode of 0xff keeps the entry's
            // current character table, and any other code replaces it for both the name and the
            // provider.
            bool bOK = false;

            for (int i = 0; i < serviceNum; i++)
            {
                if (service_id == ServiceList[i].service_id)
                {
                    ServiceList[i].setProgramName(charCode, program_name);

                    bOK = true;
                    break;
                }
            }

            return bOK;
        }

        public bool setProvider(byte charCode, UInt16 service_id, string provider)
        {
            // Mirrors setProgramName for the provider string and returns false when no live entry
            // has the id.
            bool bOK = false;

            for (int i = 0; i < serviceNum; i++)
            {
                if (service_id == ServiceList[i].service_id)
                {
                    ServiceList[i].setProvider(charCode, provider);

                    bOK = true;
                    break;
                }
            }

            return bOK;
        }

        public bool setServiceID(UInt16 old_service_id, UInt16 new_service_id)
        {
            // Changes the first matching entry. The entry's service_id setter ignores 0, so a new
            // id of 0 leaves the old id in place even though true is returned.
            bool bOK = false;

            for (int i = 0; i < serviceNum; i++)
            {
                if (old_service_id == ServiceList[i].service_id)
                {
                    ServiceList[i].service_id = new_service_id;

                    bOK = true;
                    break;
                }
            }


            return bOK;
        }        

        public bool addService(byte[] loop_descriptor)
        {
            // Parses the raw loop bytes into the next free slot through the Service_descriptor
            // setter. The post-increment writes slot serviceNum before the count grows. That
            // setter catches parse errors and leaves defaults, so unparsable bytes still count as
            // an added service.
            bool bOK = false;

            if (serviceNum < ServiceList.Length)
            {
                ServiceList[serviceNum++].Service_descriptor = loop_descriptor;
                bOK = true;
            }

            return bOK;
        }

        public bool addService(byte[] loop_descriptor,UInt16 new_service_id)
        {
            // The id is applied after parsing, so it overrides the id inside the bytes, except for
            // 0, which the setter ignores.
            bool bOK = false;

            if (serviceNum < ServiceList.Length)
            {
                ServiceList[serviceNum].Service_descriptor = loop_descriptor;
                ServiceList[serviceNum++].service_id = new_service_id;

                bOK = true;
            }

            return bOK;
        }

       
        public bool delService(int index)
        {
            // Removes by shifting: each slot from index onward is reset, then re-parsed from the
            // next slot's serialised bytes, and the last live slot is only reset. Example: with
            // serviceNum 3 and index 1, slot 1 takes slot 2's bytes, slot 2 is cleared, and
            // serviceNum becomes 2.
            bool bOK = false;
            if ((index < serviceNum) && (serviceNum > 0))
            {
                for (int i = index; i < serviceNum;i++ )
                {
                    ServiceList[i].Remove();

                    // The last live slot has no successor, so it keeps the defaults set by Remove.
                    if (i < (serviceNum - 1))
                    {
                        // Slot i+1 is read before the next pass resets it, which is what lets the
                        // upward loop move each entry without losing it.
                        ServiceList[i].Service_descriptor = ServiceList[i + 1].Service_descriptor;
                    }
                }

                serviceNum--;

                bOK = true;
            }

            return bOK;
        }

        public bool delService(UInt16 service_id)
        {
            // An unknown id leaves index equal to serviceNum, which delService(int) rejects, so
            // the result is false.
            int index = 0;

            for (; index < serviceNum;index++)
            {
                if (ServiceList[index].service_id == service_id)
                {
                    break;
                }
            }

            return delService(index);

        }

        public bool UpService(int Index)
        {
            // Swaps entry Index with the one above it by exchanging serialised bytes; Index 0 or
            // an index outside the live range returns false.
            bool bOK = false;

            if (Index > 0 && Index < serviceNum)
            {
                byte[] UpDesc = new byte[ServiceList[Index-1].Service_descriptor.Length];
                byte[] DnDesc = new byte[ServiceList[Index].Service_descriptor.Length];


                // Both entries are captured before either is written, because each
                // Service_descriptor set first resets its entry.
                ServiceList[Index - 1].Service_descriptor.CopyTo(UpDesc, 0);
                ServiceList[Index].Service_descriptor.CopyTo(DnDesc, 0);

                ServiceList[Index].Service_descriptor = UpDesc;
                ServiceList[Index - 1].Service_descriptor = DnDesc;

                bOK = true;
            }

            return bOK;
        }

        public bool DownService(int Index)
        {
            // Swaps entry Index with the one below it; false when Index is the last live entry or
            // beyond.
            bool bOK = false;

            if ((Index + 1) < serviceNum)
            {
                byte[] UpDesc = new byte[ServiceList[Index].Service_descriptor.Length];
                byte[] DnDesc = new byte[ServiceList[Index + 1].Service_descriptor.Length];


                ServiceList[Index].Service_descriptor.CopyTo(UpDesc, 0);
                ServiceList[Index+1].Service_descriptor.CopyTo(DnDesc, 0);

                ServiceList[Index + 1].Service_descriptor = UpDesc;
                ServiceList[Index].Service_descriptor = DnDesc;

                bOK = true;
            }

            return bOK;
        }
       


        #endregion

        #region ts transfer
        /// <summary>
        /// Setting parses an SDT from a raw TS buffer into this object, and getting builds fresh TS
        /// packets from the current entries. Browsable(false) keeps the raw buffer out of the
        /// property grid.
        /// </summary>
        [System.ComponentModel.Category("Data")]
        [System.ComponentModel.DisplayName("ts buffer")]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Description("sdt ts buffer")]
        public byte[] ts
        {
            set
            {
                // Both counters start at 0 so the loop runs at least once. lastSection is then
                // read from the first section, which extends the loop to cover all sections.
                byte section = 0;
                byte lastSection = 0;

                try
                {
                    // Clearing first lets the services of every section accumulate into an empty
                    // list.
                    Clear();

                
                    bool bSync_FirstIndex;
                    // If no sync byte is found, nothing is parsed and the table stays cleared.
                    if (TS_SYNC_Search(value, out bSync_FirstIndex))
                    {
                        //开始解包ts
                        for (; section <= lastSection; section++)
                        {
                            // PID 0x11 and table_id 0x42 select the SDT of the actual transport
                            // stream, and section picks the section number to gather.
                            byte[] table = GetTSFromBuf(value, bSync_FirstIndex, 0x11, 0x42, section, 0);


                            table = TStoTable(table, table.Length);
                            uint crc;
                            GetVerAndCRC32(table, out Ver, out crc);
                            // Byte 7 of a PSI section header is last_section_number.
                            lastSection = table[7];
                            // ts_id and networkID come from the section header, and sdt is its
                            // service loop.
                            byte[] sdt = ParseSDT(table, out ts_id, out networkID);

                            // 解析service_descriptor                                

                            int index = 0;
                            // Stops at capacity, or when parseServiceLoop yields an empty entry,
                            // which ends this section's loop.
                            while (serviceNum < ServiceList.Length)
                            {
                                byte[] service;
                                parseServiceLoop(sdt, out service, index++);

                                if (service.Length == 0)
                                {
                                    break;
                                }

                                addService(service);
                            }
                        }
                    }
                }
                catch 
                {
                    // Any exception leaves an empty table instead of a partly parsed one.
                    Clear();
                }

            }
            get
            {
                // Room for 50 packets of 188 bytes; the result is trimmed to the bytes actually
                // written.
                byte[] buf = NewTSbuf(9400);
                int len = 0;


                //计算最后一个section
                int secLen = 0;
                // The first pass only counts sections. When adding an entry would push a section
                // past 970 bytes of loop data, a new section starts and the same entry is counted
                // again there. Example: entries of 600 and 500 bytes give 600, then 1100 > 970, so
                // lastSection becomes 1 and the 500 starts section 1.
                int serIndex=0;
                byte lastSection=0;
                while (serIndex < serviceNum)
                {
                    secLen += ServiceList[serIndex].Service_descriptor.Length;
                    if (secLen > 970)
                    {
                        secLen = 0;
                        lastSection++;
                    }
                    else
                    {
                        serIndex++;
                    }
                }

                //生成section
                serIndex = 0;
                // With no services, lastSection stays 0 and a single section with an empty loop is
                // still emitted.
                for (byte section = 0; section <= lastSection;section++)
                {                    
                    byte[] sec = new byte[1024];
                    secLen = 0;

                    // Fills the section with whole entries until the next entry would exceed 970
                    // bytes. This is the same rule as the counting pass, so the section numbers
                    // agree with lastSection.
                    while (serIndex < serviceNum)
                    {
                        byte[] ser = ServiceList[serIndex].Service_descriptor;                        

                        if ((secLen + ser.Length) > 970)
                        {
                           //遇到一下个不够的包，就跳出
                            break;
                        }

                        //放入专区包
                        ser.CopyTo(sec, secLen);
                        secLen += ser.Length;
                        serIndex++;

                    }

                   Array.Resize<byte>(ref sec,secLen);

                   // Every section carries the same ts_id, networkID and Ver, plus its own number
                   // and lastSection.
                   byte[] table = GreatSDT_Table(ts_id,networkID,Ver, section, lastSection, sec);
                   table = TableToTS(table,false,table.Length,0x11);


                   // When the result is whole 188-byte packets, this points at byte 3 of the final
                   // packet; for a 376-byte result the offset is 3 + 188 = 191. In a TS header,
                   // the low four bits of that byte are continuity_counter, which the OR sets to
                   // all ones.
                   secLen = 3;
                   if (table.Length >= 188) secLen += (table.Length - 188);

                   table[secLen] |= 0x0f;   //填满

                   // The packets of successive sections are appended back to back.
                   table.CopyTo(buf, len);
                   len += table.Length;
                }

                Array.Resize<byte>(ref buf,len);

                return buf;
            }
        }
        #endregion

        #region SDT ServiceDescriptor

        /// <summary>
        /// One service loop entry. The header fields and the 0x48 service_descriptor are kept as
        /// separate values, and other descriptors go to Private, at most five. charCode is the
        /// character-table byte written before both names; 0xff means no such byte.
        /// </summary>
        public class ClsSDTServiceDescriptor:ClsTS
        {
            private UInt16 _service_id;
            private bool _EIT_schedule_flag;
            private bool _EIT_present_following_flag;
            private byte _Running_status;                            //3位
            private bool _free_CA_mode;
            private byte _ServiceType;
            private string _ProgramName;
            private string _Provider;

            public ClsDescriptor.ClsPrivateDescriptor[] Private = new ClsDescriptor.ClsPrivateDescriptor[5];
            /// <summary>
            /// Count of used Private slots; after Remove every slot is null.
            /// </summary>
            public int privateNum = 0;
            private byte charCode = 0xff;

            public ClsSDTServiceDescriptor()
            {
                _service_id = 0;                         
                _EIT_schedule_flag = false;               
                _EIT_present_following_flag = false;       
                // Running status is stored as its raw 3-bit value, and the Running_status property
                // shows the default 0x04 as 3.
                _Running_status = 0x04;                   
                _free_CA_mode = false;                    
                _ServiceType=0x01;
                _ProgramName = "Unknown";
                // A null provider reads back as an empty string through the Provider getter.
                _Provider = null;
                privateNum = 0;
            }

            public void Remove()
            {
                // Resets every field to the constructor's defaults and drops all private
                // descriptors. charCode is not reset here, so a character table set earlier
                // survives a plain Remove.
                _service_id = 0;                         
                _EIT_schedule_flag = false;               
                _EIT_present_following_flag = false;       
                _Running_status = 0x04;                   
                _free_CA_mode = false;
                _ServiceType = 0x01;
                _ProgramName = "Unknown";
                _Provider = null;
                privateNum = 0;

               for (int i = 0; i < Private.Length;i++ )
               {
                    Private[i] = null;
               }
            }

            public void setProgramName(byte CharCODE,string name)
            {
                // A gb2312 code converts the text to simplified characters, big5 converts it to
                // traditional, and any other code stores it unchanged. The code is then kept
                // unless it is 0xff, and because charCode is shared it also applies to the
                // provider.
                if (CharCODE == (byte)wfControl.ClsCharCode.CharCode.gb2312)
                {
                    _ProgramName = wfControl.ClsCharCode.ToSimplified(name);
                }
                else if (CharCODE == (byte)wfControl.ClsCharCode.CharCode.big5)
                {
                    _ProgramName = wfControl.ClsCharCode.ToTraditional(name);
                }
                else
                {
                    _ProgramName = name;
                }

                if (CharCODE != 0xff) charCode = CharCODE;
            }

            public void setProvider(byte CharCODE, string name)
            {
                // Same conversion and charCode rule as setProgramName, applied to the provider.
                if (CharCODE == (byte)wfControl.ClsCharCode.CharCode.gb2312)
                {
                    _Provider = wfControl.ClsCharCode.ToSimplified(name);
                }
                else if (CharCODE == (byte)wfControl.ClsCharCode.CharCode.big5)
                {
                    _Provider = wfControl.ClsCharCode.ToTraditional(name);
                }
                else
                {
                    _Provider = name;
                }

                if (CharCODE != 0xff) charCode = CharCODE;
            }

            public bool addDescriptor(byte[] data)
            {
                // Walks tag-length pairs in data and wraps each descriptor whose tag is not 0x48,
                // until data ends or five are held. Returns the result of the last Add, or false
                // if a read past the end throws; descriptors stored before the throw are kept.
                bool bOK = false;
                try
                {
                    int index = 0;
                    while (index < data.Length && privateNum < Private.Length)
                    {
                        byte desTag = data[index++];

                        byte _len = data[index++];

                        if (desTag != 0x48)
                        {
                            byte[] _desc = new byte[_len];
                            if (_len > 0)
                                System.Array.Copy(data, index, _desc, 0, _desc.Length);
                            index += _len;

                            ClsDescriptor.ClsPrivateDescriptor pd = new ClsDescriptor.ClsPrivateDescriptor();
                            bOK = pd.Add(desTag, _desc);
                            // A failed Add does not take a slot.
                            if (bOK) Private[privateNum++] = pd;
                        }
                    }
                }
                catch
                {
                    bOK = false;
                }
                return bOK;
            }

            public bool delDescriptor(int Index)
            {
                // Shifts later descriptors up one slot and nulls the freed last slot. Example:
                // with privateNum 3 and Index 0, slots 0 and 1 take 1 and 2, slot 2 becomes null,
                // and privateNum becomes 2. An Index at or past privateNum changes nothing and
                // returns false.
                bool bOK = false;
                //将其下面的往上顶
                for (int i = Index; i < privateNum; i++)
                {
                    if ((i + 1) < privateNum) Private[i] = Private[i + 1];
                    else Private[i] = null;
                    bOK = true;
                }

                if (bOK) privateNum--;

                return bOK;
            }


            #region service_descriptor public
            [System.ComponentModel.Category("SDT")]
            [System.ComponentModel.DisplayName("1:service_id")]
            [System.ComponentModel.Browsable(true)]
            [System.ComponentModel.Description("service_id")]
            public UInt16 service_id
            {
                get
                {
                    return _service_id;
                }
                set
                {
                    // Zero is ignored, so this property never sets the id back to 0, although
                    // Remove and the byte setter can.
                    if (value > 0)
                    {
                        _service_id = value;
                    }
                }
            }
            /// <summary>
            /// Exposed as 0 or 1, and any nonzero value sets the flag; the same mapping is used for
            /// EIT_present_following_flag and free_CA_mode.
            /// </summary>
            [System.ComponentModel.Category("SDT")]
            [System.ComponentModel.DisplayName("2:EIT_schedule_flag")]
            [System.ComponentModel.Browsable(true)]
            [System.ComponentModel.Description("EIT_schedule_flag")]
            public int EIT_schedule_flag
            {
                get
                {
                    if (_EIT_schedule_flag == false)
                    {
                        return 0;
                    }
                    else
                    {
                        return 1;
                    }
                }
                set
                {
                    if (value == 0)
                    {
                        _EIT_schedule_flag = false;
                    }
                    else
                    {
                        _EIT_schedule_flag = true;
                    }
                }
            }

            [System.ComponentModel.Category("SDT")]
            [System.ComponentModel.DisplayName("3:EIT_present_following_flag")]
            [System.ComponentModel.Browsable(true)]
            [System.ComponentModel.Description("EIT_present_following_flag")]
            public int EIT_present_following_flag
            {
                get
                {
                    if (_EIT_present_following_flag == false)
                    {
                        return 0;
                    }
                    else
                    {
                        return 1;
                    }
                }
                set
                {
                    if (value == 0)
                    {
                        _EIT_present_following_flag = false;
                    }
                    else
                    {
                        _EIT_present_following_flag = true;
                    }
                }
            }
            /// <summary>
            /// Offset by one from the stored value: stored 4 reads as 3, and writing 3 stores 4.
            /// Only the low three stored bits reach the output, because the getter shifts that byte
            /// left by 5.
            /// </summary>
            [System.ComponentModel.Category("SDT")]
            [System.ComponentModel.DisplayName("4:Running_Status")]
            [System.ComponentModel.Browsable(true)]
            [System.ComponentModel.Description("Running_Status\n节目运行状态")]
            public int Running_status
            {
                get
                {
                    return _Running_status-1;
                }
                set
                {
                    _Running_status = (byte)(value+1);
                }
            }

            [System.ComponentModel.Category("SDT")]
            [System.ComponentModel.DisplayName("5:free_CA_mode")]
            [System.ComponentModel.Browsable(true)]
            [System.ComponentModel.Description("free_CA_mode: ECM and ECM descriptor delected when free_CA_mode free\n节目加密状态。")]
            public int free_CA_mode
            {
                get
                {
                    if (_free_CA_mode == false)
                    {
                        return 0;
                    }
                    else
                    {
                        return 1;
                    }
                }
                set
                {
                    if (value == 0)
                    {
                        _free_CA_mode = false;
                    }
                    else
                    {
                        _free_CA_mode = true;
                    }
                }
            }            
            #endregion

            #region service_descriptor private
            /// <summary>
            /// Stored in one byte, so the cast keeps only the low eight bits; 0x101 becomes 0x01.
            /// </summary>
            [System.ComponentModel.Category("SDT")]
            [System.ComponentModel.DisplayName("6:Service_Type")]
            [System.ComponentModel.Browsable(true)]
            [System.ComponentModel.Description("Service_Type\n业务类型。")]
            public int ServiceType
            {
                get
                {
                    return _ServiceType;
                }
                set
                {
                    _ServiceType = (byte)value;
                }
            }

            [System.ComponentModel.Category("SDT")]
            [System.ComponentModel.DisplayName("7:Program Name")]
            [System.ComponentModel.Browsable(true)]
            [System.ComponentModel.Description("Program Name\n节目名称")]
            public string ProgramName
            {
                get
                {
                    // Null is replaced by an empty string on read, so callers and the serialiser
                    // never receive null.
                    if (_ProgramName == null) _ProgramName = "";
                    return _ProgramName;
                }
                set
                {
                    _ProgramName = value;

                }
            }

            [System.ComponentModel.Category("SDT")]
            [System.ComponentModel.DisplayName("8:Provider")]
            [System.ComponentModel.Browsable(true)]
            [System.ComponentModel.Description("Provider\n节目提供者")]
            public string Provider
            {
                get
                {
                    if (_Provider == null) _Provider = "";
                    return _Provider;
                }
                set
                {
                    _Provider = value;

                }
            } 
            #endregion

            /// <summary>
            /// Raw service loop entry bytes. Setting resets the entry and parses the bytes, and a
            /// failure leaves the defaults. Getting rebuilds the bytes from the current fields, so
            /// the input itself is not kept.
            /// </summary>
            [System.ComponentModel.Category("SDT")]
            [System.ComponentModel.DisplayName("9:Service_descriptor")]
            [System.ComponentModel.Browsable(false)]
            [System.ComponentModel.Description("service_descriptor")]
            public byte[] Service_descriptor
            {
                set
                {
                    this.Remove();
                    try
                    {
                        // Header fields, type, names and charCode come from
                        // ParseServiceDescriptor; the loop below only collects the other
                        // descriptors.
                        ParseServiceDescriptor(value, out _service_id, out _EIT_schedule_flag, out _EIT_present_following_flag, out _Running_status, out _free_CA_mode, out _ServiceType, out charCode, out _Provider, out _ProgramName);
                       
                       int index = 5;
                        // descriptors_loop_length is the low 12 bits of bytes 3 and 4, and adding
                        // the 5 header bytes gives the end offset. Example: bytes 0x80 and 0x14
                        // give 20, so descriptors are read up to offset 25.
                        UInt16 _len = (byte)(value[3] & 0x0f);
                        _len <<= 8;
                        _len |= value[4];
                        _len += 5;

                        while ((index < value.Length) && (index < _len))
                        {
                            byte desTag = value[index++];


                            byte _tlen = value[index++];                            

                            // temp holds the tag, the length and the body, so addDescriptor
                            // receives one complete descriptor.
                            byte[] temp = new byte[_tlen + 2];                           
                            System.Array.Copy(value, index - 2, temp, 0, temp.Length);

                            // Empty descriptors and the 0x48 service_descriptor are skipped; the
                            // getter rebuilds the latter from the parsed fields.
                            if (((_tlen > 0) && (desTag != 0x48)) && (privateNum < Private.Length)) addDescriptor(temp);

                            index += _tlen;
                        }

                    }
                    catch
                    {
                        // An out-of-range read from truncated input resets the entry.
                        this.Remove();
                    }
                }
                get
                {
                    byte[] desc = new byte[1024];
                    int index = 0;

                    desc[index++] = (byte)(service_id >> 8);
                    desc[index++] = (byte)service_id;

                    // 0xFC sets the six reserved bits; EIT_schedule_flag is bit 1 and
                    // EIT_present_following_flag is bit 0.
                    desc[index] = 0xFC;
                    if (_EIT_schedule_flag) desc[index] |= 0x02;
                    if (_EIT_present_following_flag) desc[index] |= 0x01;
                    index++;

                    // Running status takes the top three bits and free_CA_mode takes bit 4. The
                    // low nibble receives the loop length's high bits at the end.
                    desc[index] = _Running_status;
                    desc[index] <<= 5;
                    if (_free_CA_mode) desc[index] |= 0x10;
                    index++;

                    // Placeholder for the low byte of descriptors_loop_length.
                    desc[index++] = 0;


                    byte[] pro = ClsTS.NameConvertBytes(charCode, Provider);
                    byte[] srn = ClsTS.NameConvertBytes(charCode, ProgramName);
                    byte[] provider;
                    byte[] serviceName;

                    // With a character table set, its byte is prefixed to both strings, making
                    // each one byte longer.
                    if (charCode != 0xff)
                    {
                        provider = new byte[pro.Length + 1];
                        serviceName = new byte[srn.Length + 1];
                        provider[0] = serviceName[0] = charCode;

                        pro.CopyTo(provider, 1);
                        srn.CopyTo(serviceName, 1);
                    }
                    else
                    {
                        provider = pro;
                        serviceName = srn;
                    }

                    // The descriptor length counts service_type plus the two name-length bytes,
                    // hence +3. Example: a 2-byte provider and a 4-byte name give 9, so the
                    // descriptor occupies 11 bytes.
                    desc[index++] = 0x48;
                    desc[index++] = (byte)(provider.Length + serviceName.Length + 3);
                    desc[index++] = _ServiceType;

                    desc[index++] = (byte)provider.Length;
                    provider.CopyTo(desc, index);
                    index += provider.Length;

                    desc[index++] = (byte)serviceName.Length;

                    serviceName.CopyTo(desc, index);
                    index += serviceName.Length;

                    // Private descriptors follow in stored order, and any tagged 0x48 are left out
                    // so the service descriptor appears only once.
                    int i = 0;
                    for (; i < privateNum; i++)
                    {
                        if (Private[i].descriptorTag != 0x48)
                        {
                            Private[i].Descriptor.CopyTo(desc, index);
                            index += Private[i].Descriptor.Length;
                        }
                    }
                    
                    Array.Resize<byte>(ref desc, index);

                    // The loop length is everything after the 5-byte header. Continuing the
                    // example with no private descriptors, index is 16 and the length is 11, so
                    // byte 3 gains 0 in its low nibble and byte 4 becomes 11.
                    i = index - 5;
                    desc[3] |= (byte)(i >> 8);
                    desc[4] = (byte)i;

                    return desc;
                }
                
            }



        }
        #endregion

    }
}
