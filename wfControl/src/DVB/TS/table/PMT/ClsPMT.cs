/*
 * Models an MPEG-2 transport stream program map table (PMT): a program-level descriptor loop plus
 * up to 20 elementary stream entries, each with its own descriptor loop, all held in fixed arrays
 * whose counters mark the valid prefix. The ts setter parses PMT packets into these structures
 * through helpers inherited from ClsTS, and the ts getter and GetTs rebuild a section with
 * GreatPMT_Table and split it into 188-byte packets on PMT_PID. GetTs also drops CA descriptors
 * whose CA_system_id is in a supplied list and writes new program-level CA descriptors from that
 * list. For input instances, parsing also derives checkCode. For other instances, source_TS takes
 * source channel, number and checkCode from an 11-byte tag 0x09 record in the layout that
 * sourceDescriptor produces.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using DVB.TS.table.descriptor;

namespace DVB.TS.table.PMT
{
	/// <summary>
	/// PMT model built on ClsTS; streamList[0..streamNum-1] and programLoop hold the parsed or
	/// edited content, and the list order is the order streams are written out.
	/// </summary>
	public class ClsPMT : ClsTS
	{
		/// <summary>
		/// Descriptor loop split into CA descriptors and all other descriptors; each array holds at
		/// most 20 entries, and only indexes below caNum or privateNum are valid.
		/// </summary>
		public class ClsPmtTag
		{
            public ClsDescriptor.ClsPrivateDescriptor[] privateList = new ClsDescriptor.ClsPrivateDescriptor[20];
			public int privateNum;
            public ClsDescriptor.ClsCAdescriptor[] CA = new ClsDescriptor.ClsCAdescriptor[20];
			public int caNum;
			
			public ClsPmtTag()
			{
				privateNum = 0;
				caNum = 0;
			}
			
			public void Clear()
			{
				privateNum = 0;
				caNum = 0;
				
				for(int i=0;i<privateList.Length;i++)
				{
					privateList[i] = null;
				}
				for(int i = 0; i < CA.Length; i++)
				{
					CA[i] = null;
				}
			}
			
			/// <summary>
			/// Appends only when a slot is free and ClsPrivateDescriptor.Add accepts the tag and
			/// data; otherwise the list is unchanged and false is returned.
			/// </summary>
			public bool addPrivate(byte tag,byte[] data)
			{
				bool iret = false;
				if(privateNum<privateList.Length)
				{
                    ClsDescriptor.ClsPrivateDescriptor Node = new ClsDescriptor.ClsPrivateDescriptor();
					iret = Node.Add(tag,data);
					if(iret) privateList[privateNum++] = Node;
				}
				return iret;
			}
			
			/// <summary>
			/// Unlike the tag overload, stores the raw descriptor bytes without any check, so it
			/// succeeds whenever a slot is free.
			/// </summary>
			public bool addPrivate(byte[] private_data)
			{
				bool iret = false;
				if(privateNum<privateList.Length)
				{
                    ClsDescriptor.ClsPrivateDescriptor Node = new ClsDescriptor.ClsPrivateDescriptor();
					Node.Descriptor = private_data;
					privateList[privateNum++] = Node;
					iret = true;
				}
				return iret;
			}
			
			/// <summary>
			/// Shifts every later entry down by one and nulls the last used slot. For example, with
			/// privateNum 3 and Index 1, slot 1 takes slot 2, slot 2 becomes null and privateNum
			/// drops to 2. An Index at or past privateNum runs no iterations and returns false.
			/// </summary>
			public bool delPrivate(int Index)
			{
				bool iret = false;
				
				for(int i=Index;i<privateNum;i++)
				{
					if((i+1)<privateNum) privateList[i] = privateList[i+1];
					else privateList[i] = null;
					
					iret = true;
				}
				
				if(iret) privateNum--;
				
				return iret;
			}
			
			/// <summary>
			/// Builds a CA descriptor from the source channel, CA system id, ECM/EMM PID and data,
			/// and stores it only if its Add succeeds and caNum is below 20.
			/// </summary>
			public bool addCA(byte srcCH,ushort ca_system_id,ushort ecm_emm_pid,byte[] data)
			{
				bool iret = false;
				if(caNum < CA.Length)
				{
                    ClsDescriptor.ClsCAdescriptor Node = new ClsDescriptor.ClsCAdescriptor(0, false);
					iret = Node.Add(srcCH,ca_system_id,ecm_emm_pid,data);
					if(iret) CA[caNum++] = Node;
				}
				return iret;
			}
			
			/// <summary>
			/// Same shift-down removal as delPrivate, applied to the CA array; Index at or past
			/// caNum returns false with nothing changed.
			/// </summary>
			public bool delCA(int Index)
			{
				bool iret = false;
				
				for(int i=Index;i<caNum;i++)
				{
					if((i+1)<caNum) CA[i] = CA[i+1];
					else CA[i] = null;
					
					iret = true;
				}

				if(iret && caNum > 0) caNum--;
				
				return iret;
			}
			/// <summary>
			/// Serialized descriptor loop. The getter writes all CA descriptors first and then all
			/// other descriptors, so the original interleaving is lost. The setter splits a raw
			/// loop back into the two arrays.
			/// </summary>
			[Category("Data")]
			[Description("descriptor")]
			[DisplayName("descriptor")]
			public byte[] Descripror
			{
				get
				{
					// Working buffer of 1024 bytes, so the combined descriptors must fit in it; it
					// is trimmed to the used length below.
					byte[] stream = new byte[1024];
					int len = 0;
					
					for(int i=0;i<caNum;i++)
					{
                        byte[] caDescriptor = CA[i].Descriptor;
						if(caDescriptor.Length>0)
						{
							caDescriptor.CopyTo(stream,len);
							len = len + caDescriptor.Length;
						}
					}
					for(int i=0;i<privateNum;i++)
					{
                        byte[] stDescriptor = privateList[i].Descriptor;
						if(stDescriptor.Length>0)
						{
							stDescriptor.CopyTo(stream,len);
							len = len + stDescriptor.Length;
						}
					}
					
					Array.Resize(ref stream,len);
					
					return stream;
				}
				set
				{
					try
					{
						int point = 0;
							
						// Existing descriptors are always dropped first, so a failed parse leaves
						// an empty loop rather than a mix.
						Clear();
							
						while(point < value.Length)
						{
							// Each record is tag, length, then length bytes. desc copies the whole
							// record including its two header bytes: 09 04 0B 00 E1 00 gives tag
							// 0x09, dlen 4 and a 6-byte desc, and point then advances to 6.
							byte tag = value[point++];
							byte dlen = value[point++];
							byte[] desc = new byte[dlen+2];
								
							Array.Copy(value,point-2,desc,0,desc.Length);
								
							// Tag 0x09 goes to the CA array. Records with zero length are skipped
							// entirely, and records beyond the 20-entry capacity of either array
							// are silently discarded.
							if(tag == 0x09 && dlen > 0 && caNum < CA.Length)
							{
                                ClsDescriptor.ClsCAdescriptor caDescribed = new ClsDescriptor.ClsCAdescriptor(0, false);
								caDescribed.Descriptor = desc;
								CA[caNum++] = caDescribed;
							}
							else if(dlen > 0 && privateNum < privateList.Length)
							{
                                ClsDescriptor.ClsPrivateDescriptor stDescribed = new ClsDescriptor.ClsPrivateDescriptor();
								stDescribed.Descriptor = desc;
								privateList[privateNum++] = stDescribed;
							}
								
							point += dlen;
						}
					}
					catch
					{
						// A truncated record makes Array.Copy throw, and the whole loop is then
						// discarded.
						Clear();
					}
				}
			}
		}
		
		/// <summary>
		/// One elementary stream entry: stream_type, 13-bit PID and its ES descriptor loop. A PID
		/// of 0x1FFF marks the entry as empty.
		/// </summary>
		public class ClsPmtStream
		{
			private byte _streamType;
			private ushort _PID;
            public ClsPmtTag esDescriptor = new ClsPmtTag();

			public void Clear()
			{
				_streamType = 0x00;
				_PID = 0x1FFF;
				esDescriptor.Clear();
			}
			
			/// <summary>
			/// Rejects only a masked PID of 0x1FFF. The PID setter additionally ignores values
			/// below 0x20, so such a pid leaves PID at its previous value while Add still returns
			/// true. The descriptors are kept by parsing es_descriptor through Descripror.
			/// </summary>
			public bool Add(byte stream_type,ushort pid,byte[] es_descriptor)
			{
				ushort len = 0;
				bool iret = false;
				if((pid & 0x1FFF) < 0x1FFF)
				{
					PID = (ushort)(pid & 0x1FFF);
					streamType = stream_type;
					if(es_descriptor != null) len = (ushort)es_descriptor.Length;
					
					int point = 0;
					byte[] stream = new byte[5+len];
					stream[point++] = stream_type;
					stream[point++] = (byte)((pid | 0xE000) >> 8);
					stream[point++] = (byte)pid;
					stream[point++] = (byte)((len | 0xF000) >> 8);
					stream[point++] = (byte)len;
					if(len > 0) es_descriptor.CopyTo(stream,point);
					if(len > 0) esDescriptor.Descripror = es_descriptor;
					
					iret = true;
				}
				return iret;
			}
			
			[Category("Data")]
			[Description("stream type")]
			[DisplayName("stream type")]
			[Browsable(false)]
			public byte streamType
			{
				get
				{
					return _streamType;
				}
				set
				{
					_streamType = value;
				}
			}
			/// <summary>
			/// Accepts only 0x20 to 0x1FFE; any other value is ignored without an error.
			/// </summary>
			[Category("Data")]
			[Description("stream pid")]
			[DisplayName("stream pid")]
			public ushort PID
			{
				get
				{
					return _PID;
				}
				set
				{
					if(value >= 0x20 && value < 0x1FFF)
					{
						_PID = value;
					}
				}
			}
			/// <summary>
			/// ES loop entry bytes. The getter returns an empty array while _PID is 0x1FFF.
			/// Otherwise it writes stream_type, 0xE000 ORed into the PID, and 0xF0 ORed into the
			/// 12-bit ES_info_length, then the descriptors. For example, type 0x1B, PID 0x100 and 6
			/// descriptor bytes give 1B E1 00 F0 06 followed by those 6 bytes.
			/// </summary>
			[Category("Data")]
			[Description("stream descriptor")]
			[DisplayName("stream descriptor")]
			[Browsable(false)]
			public byte[] Descriptor
			{
				get
				{
					int point = 0;
					byte[] Desc = esDescriptor.Descripror;
					byte[] stream = new byte[0];
					if(_PID < 0x1FFF)
					{
						Array.Resize(ref stream,5+Desc.Length);
						
						stream[point++] = _streamType;
						stream[point++] = (byte)((_PID | 0xE000) >> 8);
						stream[point++] = (byte)(_PID);
						stream[point++] = (byte)((Desc.Length >> 8) | 0xf0);
						stream[point++] = (byte)(Desc.Length);
					
						Desc.CopyTo(stream,point);
					}
					return stream;
				}
				set
				{
					Clear();
					
					int point = 0;
					
					try
					{
						_streamType = value[point++];
						// The setter masks off the reserved bits and writes _PID directly, so the
						// 0x20 lower bound of the PID setter is not applied here.
						_PID = (byte)(value[point++] & 0x1F);
						_PID <<= 8;
						_PID |= value[point++];
						ushort dlen = (byte)(value[point++] & 0x0f);
						dlen <<= 8;
						dlen |= value[point++];
						byte[] stream = new byte[dlen];
						// Throws when value holds fewer than dlen bytes after the header, and the
						// catch then resets the entry to empty.
						Array.Copy(value,point,stream,0,dlen);
						if(dlen > 0) esDescriptor.Descripror = stream;
						point += dlen;
					}
					catch
					{
						Clear();
					}
				}
			}
		}
		
		/// <summary>
		/// Program-level (program_info) descriptor loop.
		/// </summary>
		public ClsPmtTag programLoop = new ClsPmtTag();
		/// <summary>
		/// Fixed capacity of 20 streams; streamNum counts the filled prefix.
		/// </summary>
		public ClsPmtStream[] streamList = new ClsPmtStream[20];
		/// <summary>
		/// Chosen at construction. It decides whether parsing computes checkCode, whether Clear
		/// keeps source_ch, and whether source_TS does anything.
		/// </summary>
		private bool InputFlag = false;
		public byte source_ch = 0;
		public ushort SourceProgramNumber = 0;
		/// <summary>
		/// For input instances, a sum derived from the parsed PMT with the descriptor count in its
		/// low byte; otherwise a 32-bit value read by source_TS.
		/// </summary>
		public uint checkCode = 0;

		private ushort _PMT_PID = 0x1FFF;
		private ushort _Program_number = 0x0000;
		private ushort _PCR_PID = 0x1FFF;
		public byte PMT_Ver = 0;
		/// <summary>
		/// Filled by the ts setter through GetVerAndCRC32 and reset by Clear.
		/// </summary>
		private uint PreCRC32 = 0x00000000;
		public int streamNum = 0;
		
		
		/// <summary>
		/// source_ch keeps src_ch_num only for input instances; otherwise it starts at 0.
		/// </summary>
		public ClsPMT(bool input_flag,byte src_ch_num) : base()
		{
			InputFlag = input_flag;
			source_ch = 0;
			streamNum = 0;
			checkCode = 0;
			if(InputFlag) source_ch = src_ch_num; else source_ch = 0;
			SourceProgramNumber = 0;
		}
		
		/// <summary>
		/// Resets to an empty table with 0x1FFF (unused) PIDs. For input instances source_ch
		/// survives, because it came from the constructor.
		/// </summary>
		public void Clear()
		{
			_PMT_PID = 0x1FFF;
			_Program_number = 0x0000;
			_PCR_PID = 0x1FFF;
			PreCRC32 = 0x00000000;
			PMT_Ver = 0;
			if(!InputFlag) source_ch = 0;
			SourceProgramNumber = 0;
			streamNum = 0;
			checkCode = 0;
			programLoop.Clear();
			for(int i=0;i<streamList.Length;i++)
			{
				streamList[i] = null;
			}
		}

		/// <summary>
		/// Writes the field directly because the PCR_PID setter rejects 0x1FFF.
		/// </summary>
		public void delPcrPID()
		{
			_PCR_PID = 0x1fff;
		}
		
		/// <summary>
		/// Returns the PIDs of the streams in list order, duplicates included.
		/// </summary>
		public ushort[] GetStreamPID()
		{
			ushort[] pids = new ushort[streamNum];
		
			for (int i=0; i<streamNum; i++)
			{
				pids[i] = streamList[i].PID;
			}
			return pids;
		}
		
		/// <summary>
		/// Collects the PMT PID, PCR PID, program CA PIDs, stream PIDs and ES CA PIDs, skipping
		/// 0x1FFF, into at most 100 slots. The PMT and PCR PIDs are added without the duplicate
		/// check.
		/// </summary>
		public ushort[] GetPMTAllPID()
		{
			ushort[] pids = new ushort[100];
			
			int index = 0;
			if(PMT_PID < 0x1FFF)
				pids[index++] = PMT_PID;
			if(PCR_PID < 0x1FFF)
				pids[index++] = PCR_PID;
			int i, j;
			
			for (i=0; i<programLoop.caNum; i++)
			{
				if(programLoop.CA[i].PID < 0x1FFF)
				{
					// Duplicate test: when a PID is absent, IndexOf returns -1, which the ushort
					// cast turns into 65535, so it passes the test. A PID already stored at a slot
					// below index fails the test and is skipped.
					if((ushort)Array.IndexOf(pids, programLoop.CA[i].PID) >= index)
					{
						pids[index++] = programLoop.CA[i].PID;
					}
				}
			}
			
			for (i=0; i<streamNum; i++)
			{
				if(streamList[i].PID < 0x1FFF)
				{
					if((ushort)Array.IndexOf(pids, streamList[i].PID) >= index)
					{
						pids[index++] = streamList[i].PID;
					}
				}
				for (j=0; j<streamList[i].esDescriptor.caNum; j++)
				{
					if(streamList[i].esDescriptor.CA[j].PID < 0x1FFF)
					{
						if((ushort)Array.IndexOf(pids, streamList[i].esDescriptor.CA[j].PID) >= index)
						{
							pids[index++] = streamList[i].esDescriptor.CA[j].PID;
						}
					}
				}
			}

			Array.Resize(ref pids,index);

			return pids;
		}
		
		/// <summary>
		/// Same duplicate-free collection as GetPMTAllPID, restricted to the stream PIDs.
		/// </summary>
		public ushort[] GetPMT_AVPID()
		{
			ushort[] pids = new ushort[100];
			
			int index = 0;
			for (int i=0; i<streamNum; i++)
			{
				if(streamList[i].PID < 0x1FFF)
				{
					if((ushort)Array.IndexOf(pids, streamList[i].PID) >= index)
					{
						pids[index++] = streamList[i].PID;
					}
				}
			}

			Array.Resize(ref pids,index);

			return pids;
		}
		
		/// <summary>
		/// Appends a new stream only when a slot is free and ClsPmtStream.Add accepts the PID.
		/// </summary>
		public bool addStream(byte streamType,ushort pid,byte[] es_descriptor)
		{
			bool iret = false;
			
			if(streamNum < streamList.Length)
			{
				ClsPmtStream stream = new ClsPmtStream();
				iret = stream.Add(streamType,pid,es_descriptor);
				if(iret) streamList[streamNum++] = stream;
			}
			
			return iret;
		}
		
		/// <summary>
		/// Removes by shifting later streams down, like delPrivate; an Index at or past streamNum
		/// returns false.
		/// </summary>
		public bool delStream(int Index)
		{
			bool iret = false;
			
			for(int i=Index;i<streamNum;i++)
			{
				if((i+1)<streamNum) streamList[i] = streamList[i+1];
				else streamList[i] = null;
				
				iret = true;
			}
			
			if(iret) streamNum--;
			
			return iret;
		}
		
		/// <summary>
		/// Swaps the entry with its predecessor, which changes its position in the generated PMT;
		/// Index 0 and out-of-range indexes return false.
		/// </summary>
		public bool upStream(int Index)
		{
			bool iret = false;
			
			if(Index > 0 && Index < streamNum)
			{
				ClsPmtStream prevItem = streamList[Index - 1];
				ClsPmtStream curItem = streamList[Index];
				streamList[Index] = prevItem;
				streamList[Index - 1] = curItem;
				iret = true;
			}
			
			return iret;
		}
		
		/// <summary>
		/// Swaps the entry with its successor; the last entry cannot move down.
		/// </summary>
		public bool downStream(int Index)
		{
			bool iret = false;
			
			if((Index + 1) < streamNum)
			{
				ClsPmtStream curItem = streamList[Index];
				ClsPmtStream nextItem = streamList[Index + 1];
				streamList[Index] = nextItem;
				streamList[Index + 1] = curItem;
				iret = true;
			}
			
			return iret;
		}
		
		
		/// <summary>
		/// Builds PMT packets with CA replacement. Each CAS_ID_ECM_PID entry packs a CA_system_id
		/// in its upper 16 bits and an ECM PID in its lower bits. Existing CA descriptors with a
		/// listed system id are left out, and one new CA descriptor per entry leads the program
		/// loop. A null or empty list keeps every CA descriptor and adds none.
		/// </summary>
		public byte[] GetTs(uint[] CAS_ID_ECM_PID)
		{
			byte[] pmtCont = new byte[1024];
			int point = 0;
			
			int i =0;
			
			for(i=0;i<streamNum;i++)
			{
				pmtCont[point++] = streamList[i].streamType;
				pmtCont[point++] = (byte)(0xE0 | (streamList[i].PID>>8));
				pmtCont[point++] = (byte)(streamList[i].PID);
				
				// The two ES_info_length bytes are reserved here and filled in once the stream's
				// descriptors have been copied.
				int lenIndex = point;
				point += 2;
				
				// CA descriptor
				int j;
				for(j=0;j<streamList[i].esDescriptor.caNum;j++)
				{
					bool zeroMacth = false;
					// Matching is by CA_system_id alone; the ECM PID of the existing descriptor is
					// not compared.
					if(CAS_ID_ECM_PID != null && CAS_ID_ECM_PID.Length>0)
					{
						foreach (uint csa_ecm in CAS_ID_ECM_PID)
						{
							ushort curCaId = (ushort)(csa_ecm>>16);
							
							if(curCaId == streamList[i].esDescriptor.CA[j].CA_system_id)
							{
								zeroMacth = true;
								break;
							}
						}
					}
					
					if(!zeroMacth)
					{
						Array.Copy(streamList[i].esDescriptor.CA[j].Descriptor,0,pmtCont,point,streamList[i].esDescriptor.CA[j].Descriptor.Length);
						point += streamList[i].esDescriptor.CA[j].Descriptor.Length;
					}
				}
				// private descriptor
				for(j=0;j<streamList[i].esDescriptor.privateNum;j++)
				{
					// Only descriptors of at least two bytes are copied, and any tag 0x09 stored
					// in the private list is left out.
					if(streamList[i].esDescriptor.privateList[j].Descriptor.Length >= 2 && streamList[i].esDescriptor.privateList[j].descriptorTag != 0x09)
					{
						Array.Copy(streamList[i].esDescriptor.privateList[j].Descriptor,0,pmtCont,point,streamList[i].esDescriptor.privateList[j].Descriptor.Length);
						point += streamList[i].esDescriptor.privateList[j].Descriptor.Length;
					}
				}
				
				// stream info len
				int infolen = point - (lenIndex + 2);
				// Back-fills ES_info_length with 0xF0 as the reserved high bits; for example, 12
				// descriptor bytes give F0 0C.
				pmtCont[lenIndex++] = (byte)(0xF0 | (infolen>>8));
				pmtCont[lenIndex] = (byte)(infolen);
			}
			
			Array.Resize(ref pmtCont,point);
			
			
			byte[] programDesc = new byte[1024];
			point = 0;
			
			if(CAS_ID_ECM_PID != null && CAS_ID_ECM_PID.Length>0)
			{
				byte[] cadesc = new byte[CAS_ID_ECM_PID.Length*6];
				for(i=0;i<CAS_ID_ECM_PID.Length;i++)
				{
					// This modifies the caller's array in place, setting the reserved bits above
					// the ECM PID. Entry 0x0B000100 then yields the descriptor 09 04 0B 00 E1 00.
					CAS_ID_ECM_PID[i] |= 0xE000;
					
					cadesc[point++] = 0x09;
					cadesc[point++] = 0x04;
					cadesc[point++] = (byte)(CAS_ID_ECM_PID[i] >> 24);
					cadesc[point++] = (byte)(CAS_ID_ECM_PID[i] >> 16);
					cadesc[point++] = (byte)(CAS_ID_ECM_PID[i] >> 8);
					cadesc[point++] = (byte)(CAS_ID_ECM_PID[i]);
				}
				Array.Copy(cadesc,0,programDesc,0,cadesc.Length);
			}
			
			
			// Original program CA descriptors follow the new ones, minus any whose system id was
			// replaced.
			for(i=0;i<programLoop.caNum;i++)
			{
				bool zeroMacth = false;
				if(CAS_ID_ECM_PID != null && CAS_ID_ECM_PID.Length>0)
				{
					foreach (uint csa_ecm in CAS_ID_ECM_PID)
					{
						ushort curCaId = (ushort)(csa_ecm>>16);
						
						if(curCaId == programLoop.CA[i].CA_system_id)
						{
							zeroMacth = true;
							break;
						}
					}
				}
				
				if(!zeroMacth)
				{
					Array.Copy(programLoop.CA[i].Descriptor,0,programDesc,point,programLoop.CA[i].Descriptor.Length);
					point += programLoop.CA[i].Descriptor.Length;
				}
			}
			for(i=0;i<programLoop.privateNum;i++)
			{
				if(programLoop.privateList[i].Descriptor.Length >= 2 && programLoop.privateList[i].descriptorTag != 0x09)
				{
					Array.Copy(programLoop.privateList[i].Descriptor,0,programDesc,point,programLoop.privateList[i].Descriptor.Length);
					point += programLoop.privateList[i].Descriptor.Length;
				}
			}
			Array.Resize(ref programDesc,point);
			
			
			// The section is assembled by the inherited GreatPMT_Table from these parts and then
			// packetized on the PMT PID by TableToTS.
			byte[] PMT_table = GreatPMT_Table(_Program_number,PMT_Ver,0x00,0x00,_PCR_PID,programDesc,pmtCont);
			
			byte[] newPat_ts = TableToTS(PMT_table,false,PMT_table.Length,_PMT_PID);
			
			point = 0;
			// temp is the packet count minus one.
			int temp = (newPat_ts.Length / 188);
			if(temp > 0) temp --;
			
			for(i=0;i<newPat_ts.Length;i+=188)
			{
				// The low nibble of header byte 3 (the continuity counter) is set to (temp << 2) |
				// packet index. One packet gets 0, and two packets get 4 and 5.
				newPat_ts[i+3] &= 0xF0;
				newPat_ts[i+3] |= (byte)((temp<<2) | point);
				point ++;
			}
			
			return newPat_ts;
		}
		
		/// <summary>
		/// Each entry packs CA_system_id in its upper 16 bits and an ECM PID in its low 13 bits.
		/// Every CA descriptor in the program loop and in every ES loop whose system id and PID
		/// both match is removed. Entries whose PID is outside 0x20 to 0x1FFE remove nothing.
		/// </summary>
		public void delScramblerCA(uint[] caid_ecmpid_lst)
		{
			if(caid_ecmpid_lst == null || caid_ecmpid_lst.Length == 0) return;
			
			int i=0;
			ushort caid = 0;
			ushort ecmpid = 0x1FFF;
			
			for(int k=0;k<caid_ecmpid_lst.Length;k++)
			{
				caid = (ushort)(caid_ecmpid_lst[k]>>16);
				ecmpid = (ushort)(caid_ecmpid_lst[k]&0x1FFF);
				
				i=0;
				while( i < programLoop.caNum )
				{
					// i advances only when nothing is removed, because delCA shifts the next
					// descriptor into slot i.
					if(ecmpid>=0x20 && ecmpid<0x1FFF && programLoop.CA[i].CA_system_id == caid && programLoop.CA[i].PID == ecmpid)
						programLoop.delCA(i);
					else
						i++;
				}
				
				for(i=0;i<streamNum;i++)
				{
					int ssid = 0;
					while( ssid<streamList[i].esDescriptor.caNum )
					{
						if(ecmpid>=0x20 && ecmpid<0x1FFF && streamList[i].esDescriptor.CA[ssid].CA_system_id == caid && streamList[i].esDescriptor.CA[ssid].PID == ecmpid)
							streamList[i].esDescriptor.delCA(ssid);
						else
							ssid++;
					}
				}
			}
		}

		/// <summary>
		/// Zero is ignored, so once set the program number cannot be cleared through this setter.
		/// </summary>
		[Category("Data")]
		[Description("program number")]
		[DisplayName("program number")]
		[Browsable(false)]
		public ushort programNumber
		{
			get
			{
				return _Program_number;
			}
			set
			{
				if(value>0)
				{
					_Program_number = value;
				}
			}
		}
		/// <summary>
		/// Accepts only 32 to 0x1FFE; other values leave the PID unchanged.
		/// </summary>
		[Category("Data")]
		[Description("PMT PID")]
		[DisplayName("PMT PID")]
		[Browsable(false)]
		public ushort PMT_PID
		{
			get
			{
				return _PMT_PID;
			}
			set
			{
				if(value>31 && value<0x1fff)
				{
					_PMT_PID = value;
				}
			}
		}
		[Category("Data")]
		[Description("PCR PID")]
		[DisplayName("PCR PID")]
		[Browsable(false)]
		public ushort PCR_PID
		{
			get
			{
				return _PCR_PID;
			}
			set
			{
				if(value>31 && value<0x1fff)
				{
					_PCR_PID = value;
				}
			}
		}

		/// <summary>
		/// The getter differs from GetTs: it writes every stream entry as stored and the program
		/// loop unchanged, and adds no CA descriptors. The packets get the same continuity counter
		/// stamping as in GetTs.
		/// </summary>
		[Category("Data")]
		[Description("PMT TS")]
		[DisplayName("PMT TS")]
		[Browsable(false)]
		public byte[] ts
		{
			get
			{
				byte[] pmtCont = new byte[1024];
				int point = 0;
				
				int i =0;
				for(i=0;i<streamNum;i++)
				{
                    byte[] stream = streamList[i].Descriptor;
					if(stream.Length>0)
					{
						stream.CopyTo(pmtCont,point);
						point = point + stream.Length;
					}
				}
				Array.Resize(ref pmtCont,point);
				
				byte[] PMT_table = GreatPMT_Table(_Program_number,PMT_Ver,0x00,0x00,_PCR_PID,programLoop.Descripror,pmtCont);
			
				byte[] newPat_ts = TableToTS(PMT_table,false,PMT_table.Length,_PMT_PID);
				
				point = 0;
				int temp = (newPat_ts.Length / 188);
				if(temp > 0) temp --;
				
				for(i=0;i<newPat_ts.Length;i+=188)
				{
					newPat_ts[i+3] &= 0xF0;
					newPat_ts[i+3] |= (byte)((temp<<2) | point);
					point ++;
				}
				
				return newPat_ts;
			}
			set
			{
				try
				{
					Clear();
					// Takes the PMT PID from the 13-bit PID field in bytes 1 and 2 of the first
					// packet header, bypassing the PMT_PID setter's range check.
					_PMT_PID = (byte)(value[1]&0x1F);
					_PMT_PID <<= 8;
					_PMT_PID |= value[2];
					
					byte[] PMT_table = TStoTable(value,value.Length);
				
					GetVerAndCRC32(PMT_table,out PMT_Ver,out PreCRC32);
				
					byte[] programDesc = new byte[0];
					byte[] pmtCont = new byte[0];
				
					// ParsePMT writes _Program_number and _PCR_PID through out parameters, so the
					// setter range checks do not apply to them either.
					ParsePMT(PMT_table,out _Program_number,out _PCR_PID,out programDesc,out pmtCont);
					
					programLoop.Descripror = programDesc;
					
					// Stream entries are taken one by one until parseServiceLoop returns an empty
					// entry or all 20 slots are full; any further streams are dropped.
					while(streamNum < streamList.Length)
					{
						byte[] stream;
						parseServiceLoop(pmtCont,out stream,streamNum);
						if(stream.Length == 0) break;
						
						ClsPmtStream st = new ClsPmtStream();
						st.Descriptor = stream;
						streamList[streamNum++] = st;
					}
					
					
					// checkCode is the sum of the program number, PCR PID, every CA PID, and each
					// stream's PID times stream_type cut to 16 bits. That sum is shifted left 8
					// and ORed with descNum, which is 1 plus the number of CA descriptors and
					// streams. For example, program 1, PCR 0x100 and one stream with PID 0x101 and
					// type 2 give the sum 0x303, descNum 2 and checkCode 0x30302.
					if(InputFlag)
					{
						ushort descNum = 0;
						SourceProgramNumber = _Program_number;
						checkCode = _Program_number;
						checkCode += _PCR_PID;
						descNum ++;
	
						int i=0;
						
						for(i=0;i<programLoop.caNum;i++)
						{
							checkCode += programLoop.CA[i].PID;
							descNum ++;
						}
						for(i=0;i<streamNum;i++)
						{
							checkCode += (ushort)(streamList[i].PID*streamList[i].streamType);
							descNum ++;
							
							for(int j=0;j<streamList[i].esDescriptor.caNum;j++)
							{
								checkCode += streamList[i].esDescriptor.CA[j].PID;
								descNum ++;
							}
						}
						
						checkCode <<= 8;
						checkCode |= descNum;
					}
				}
				catch
				{
					Clear();
				}
			}
		}

		/// <summary>
		/// Write-only. It reassembles a table and walks the descriptor bytes returned by ParseCAT
		/// for the record that describes this program. It does nothing for input instances.
		/// </summary>
		[Category("PMT_TS")]
		[DisplayName("PMT_TS")]
		[Browsable(false)]
		[Description("PMT_TS")]
		public byte[] source_TS
		{
			set
			{
				try
				{
					byte[] PMT_table = TStoTable(value,value.Length);
	
					byte[] caList = ParseCAT(PMT_table);
					
					int pos = 0;
					
					while(!InputFlag && pos < caList.Length)
					{
						byte tag = caList[pos++];
						byte tlen = caList[pos++];
						
						// The record must carry at least nine data bytes, in the layout
						// sourceDescriptor writes: channel, service id, source program number,
						// then a four-byte checkCode.
						if(tag == 0x09 && tlen >= 9)
						{
							byte ch = caList[pos];
							
							ushort _serviceId = caList[pos+1];
							_serviceId <<= 8;
							_serviceId |= caList[pos+2];
							
							// This local shadows the _PMT_PID field, so the instance's PMT PID is
							// not changed here; the value read becomes SourceProgramNumber.
							ushort _PMT_PID = caList[pos+3];
							_PMT_PID <<= 8;
							_PMT_PID |= caList[pos+4];
							
							// Only the first record whose service id equals programNumber is used.
							if(programNumber == _serviceId)
							{
								SourceProgramNumber = _PMT_PID;
								source_ch = ch;
								checkCode = caList[pos+5];
								checkCode <<= 8;
								checkCode |= caList[pos+6];
								checkCode <<= 8;
								checkCode |= caList[pos+7];
								checkCode <<= 8;
								checkCode |= caList[pos+8];
								break;
							}
						}
						
						pos += tlen;
					}
				}
				catch
				{
					// A malformed table resets only the three source fields; the rest of the PMT
					// is left as it was.
					SourceProgramNumber = 0;
					source_ch = 0;
					checkCode = 0;
				}
			}
		}
		
		/// <summary>
		/// Packs source_ch, program number, SourceProgramNumber and checkCode big-endian after tag
		/// 0x09 and length 9, the layout source_TS searches for.
		/// </summary>
		[Category("Data")]
		[Description("source descriptor")]
		[DisplayName("source descriptor")]
		[Browsable(false)]
		public byte[] sourceDescriptor
		{
			get
			{
				byte[] desc = new byte[11];
				desc[0] = 0x09;
				desc[1] = 0x09;
				desc[2] = source_ch;
				desc[3] = (byte)(_Program_number>>8);
				desc[4] = (byte)(_Program_number);
				desc[5] = (byte)(SourceProgramNumber>>8);
				desc[6] = (byte)(SourceProgramNumber);
				desc[7] = (byte)(checkCode>>24);
				desc[8] = (byte)(checkCode>>16);
				desc[9] = (byte)(checkCode>>8);
				desc[10]= (byte)(checkCode);
				return desc;
			}
		}
	}
}
