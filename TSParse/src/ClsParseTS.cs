/*
 * Parses the PAT, PMT and SDT tables from a buffer of MPEG transport-stream packets into a program
 * list of fixed capacity. Assigning ts_buf drives the whole process: it clears plist, detects 188-
 * or 204-byte packets, repacks extra PMT sections, reads the PAT, feeds each program's PMT packets
 * through pmt_ts, and then takes names from the SDT. GetTSFromBuf extracts packets and TStoTable
 * reassembles payloads for every table parser. plist.number counts only programs whose PMT parsed,
 * and an exception that reaches the ts_buf setter clears plist.
 */
namespace TS.Parse
{
	using System;
	using System.ComponentModel;

	public class ClsParseTS
	{
		/// <summary>ts节目流的描述符信息</summary>
		public struct DESCRIPTOR
		{
			/// <summary>描述符标志</summary>
			public byte tag;
			/// <summary>描述符长度</summary>
			public byte len;
			/// <summary>描述符内容，具体各类描述符规定不一样</summary>
			public byte[] bytes;
		}

		/// <summary>ts节目流的流描述信息</summary>
		public struct ESLIST
		{
			/// <summary>流类型</summary>
			public byte type;
			/// <summary>流pid</summary>
			public ushort pid;
			/// <summary>流的描述信息链表</summary>
			public DESCRIPTOR[] descriptor;
		}

		/// <summary>ts传送流的节目库信息</summary>
		public struct PLIST
		{
			/// <summary>先流节目数</summary>
			public ushort number;
			/// <summary>节目库链表</summary>
			public PROG[] program;
		}

		/// <summary>ts传送流的节目信息</summary>
		public struct PROG
		{
			/// <summary>节目名称</summary>
			public string name;
			/// <summary>节目ID</summary>
			public ushort sid;
			/// <summary>节目定义表PMT的pid</summary>
			public ushort pmt_pid;
			/// <summary>节目时钟参考PCR所用的pid</summary>
			public ushort pcr_pid;
			/// <summary>节目流的流数萑</summary>
			public ushort stream_num;
			/// <summary>节目流描述链表</summary>
			public ESLIST[] stream;
		}

		/// <summary>
		/// Holds the result of the last ts_buf assignment. The arrays are allocated once and
		/// reused, and only the first plist.number programs are valid.
		/// </summary>
		public PLIST plist;

		/// <summary>初始化类变量</summary>
		public ClsParseTS()
		{
			// Capacity is fixed at 100 programs of 20 streams each. 0x1FFF, the transport-stream
			// null-packet PID, marks a PID that has not been filled in.
			int i,j;

			plist.number = 0;
			plist.program = new PROG[100];

			for(i=0;i<plist.program.Length;++i){
				plist.program[i].name = "Unknown";
				plist.program[i].sid = 0;
				plist.program[i].pcr_pid = 0x1FFF;
				plist.program[i].stream_num = 0;
				plist.program[i].stream = new ESLIST[20];			
				for(j=0;j<plist.program[i].stream.Length;++j){
					plist.program[i].stream[j].type = 0;
					plist.program[i].stream[j].pid = 0x1FFF;
					plist.program[i].stream[j].descriptor = new DESCRIPTOR[0];		
				}
			}	
		}

		/// <summary>把一段存有1-N个ts包的缓冲放到这些类变量中，只能存一段</summary>
		[Description("ts buffer")]
		[DisplayName("ts buffer")]
		[Browsable(false)]
		public byte[] ts_buf{
			// The order of steps matters. CheckPMT_MulTable appends repacked PMT sections to value
			// before the PMT lookups need them, and ParseSDT runs last because it matches names
			// against sids that ParsePMT stored.
			set{
				Clear();
				//解析时，如果出现数组下标越界异常，程序会自动切掉此异常
				try{
					int i;
					bool TS_MODE;
					byte[] packets,section;
					ushort tsId;
					uint[] pats;
					// TS_MODE is true for 204-byte packets. Without a sync byte at the start
					// nothing is parsed and plist stays cleared.
					if(TS_SYNC_Search(value,out TS_MODE)){
						//查找并补充不全的pat或pmt表
						CheckPMT_MulTable(ref value,TS_MODE);
						packets = GetTSFromBuf(value,TS_MODE,0,0,0,0);
						section = TStoTable(packets,packets.Length);
						pats = ParsePAT(section,out tsId);
						//有效节目数，callback指针数
						for(i=0;(i<pats.Length) && (plist.number<pats.Length) && (plist.number<plist.program.Length);++i){
							//如果是pmt定义的pat映射表，那么就跳过
							if((pats[i] & 0xFFFF1FFF) == 0x10)	
								continue;

							// Each PAT entry is program_number << 16 | PID bytes, so the low 13
							// bits give the PMT PID and the high 16 bits the program number.
							// Entries with program 0 and PID 0x10 were skipped above.
							packets = GetTSFromBuf(value,TS_MODE,(ushort)(pats[i]&0x1FFF),2,0,(ushort)(pats[i]>>16));
							if(packets.Length > 0)
								pmt_ts = packets;
						}
						//SDT表，获得节目名称
						ParseSDT(value,TS_MODE);
					}
				}
				catch{
					Clear();
				}
			}
		}

		/// <summary>
		/// 解析PMT，并填入PROG结构中，只能存入一个pmt ts buff
		/// </summary>
		[Description("pmt ts buffer")]
		[DisplayName("pmt ts buffer")]
		[Browsable(false)]
		private byte[] pmt_ts{
			// Fills the next free slot n. plist.number advances only when ParsePMT succeeds, so a
			// failed PMT leaves its slot to be overwritten.
			set{
				//缓冲区已经溢出，不存入数据
				ushort n = plist.number;			
				if(n >= plist.program.Length)
					return;
				try{
					// The PMT PID comes from header bytes 1 and 2. For example, 0x41 0x00 gives
					// (0x41 & 0x1F) << 8 | 0x00 = 0x0100.
					plist.program[n].pmt_pid =(byte)(value[1] & 0x1F);
					plist.program[n].pmt_pid <<= 8;
					plist.program[n].pmt_pid |= value[2];
						
					byte[] ptr = TStoTable(value,value.Length);	
					if(ParsePMT(ptr,ref plist.program[n]))
						++plist.number;
				}
				catch{
					plist.number = n;
				}
			}
		}
		/// <summary>
		/// 返回含1-n个包的TS流片段
		/// </summary>
		/// <param name="TS_Number">TS流包数</param>
		/// <returns>[返回]返回TS流缓冲字符串</returns>
		private byte[] NewTSbuf(int TS_Number)
		{
			// Builds null packets filled with 0xFF, with header 0x47 0x1F 0xFF 0x10, that is PID
			// 0x1FFF and payload only. TStoTable uses one as a 188-byte scratch packet.
			byte[] buf = new byte[TS_Number*188];
			int i;

			for(i=0;i<buf.Length;++i)
				buf[i] = 0xFF;

			for(i=0;i<buf.Length;i+=188){			
				buf[i]   = 0x47;
				buf[i+1] = 0x1F;
				buf[i+3] = 0x10;
			}
			return buf;
		}
				
		/// <summary>
		/// 把TS中的表获取出来
		/// </summary>
		/// <param name="TSbuf">含有表的流</param>
		/// <param name="TSlen">流的长度</param>
		/// <returns>[返回]获取表的缓冲</returns>
		private byte[] TStoTable(byte[] TSbuf,int TSlen){
			// Reassembles a section from 188-byte packets of one PID. A packet with
			// payload_unit_start_indicator restarts the copy after its pointer field, and later
			// packets append their whole payload. TSlen must be a multiple of 188, as GetTSFromBuf
			// output is. The result is trimmed to the bytes copied, so it is empty when no start
			// packet is seen.
			byte[] t = new byte[1500];
			int i=0;
			t[0] = 0xFF;
			t[1] = 0xF0;
			t[2] = 0;
			byte[] buf = NewTSbuf(1);

			int len = 0;
			bool table = false;
			int n=0;

			for(n=0;n<TSlen;n+=buf.Length){
				Array.Copy(TSbuf,n,buf,0,buf.Length);

				len = 4;
				if(buf[0]==0x47){
					// If an adaptation field is present, its length byte and body are skipped. For
					// example, length 7 puts the payload at 4 + 8 = 12.
					if((buf[3] & 0x20) >0)
						len += buf[4]+1;
					if(len >= 182)
						continue;

					//数据段起始位置
					if((buf[1] &0x40)==0x40){
						len += buf[len]+1;
						if(len >= 182)
							continue;
						// Resetting i here means a later start packet replaces what was gathered,
						// so the result holds the last section started.
						i = 0;
						table = true;
						int k = 188-len;
						Array.Copy(buf,len,t,i,k);
						i+=k;
					}
					else if(table){				
						int k = 188-len;
						Array.Copy(buf,len,t,i,k);
						i+=k;
					}
				}
			}
			Array.Resize(ref t,i);
			return t;
		}
		/// <summary>
		/// Splits a section into packets on PID. The first packet sets payload_unit_start_indicator
		/// and a zero pointer field, and the last packet is padded with 0xFF. For example, a
		/// 30-byte section yields one packet with 30 data bytes and 153 bytes of 0xFF. In 204-byte
		/// mode bytes 188 to 203 stay zero.
		/// </summary>
		private byte[] TableToTS(byte[] Table,bool ts_mode,int TableLen,ushort PID)
		{
			byte[] ts = new byte[1500];
			int j=0;
			//188字节模式和204字节模式两种
			byte[] t;
			if(ts_mode)
				t = new byte[204];
			else
				t = new byte[188];
			bool first = true;
			PID &= 0x1FFF;
			//把数据轮回打包成TS流
			for(int i=0;i<TableLen;){
				for(int k=0;k<188;++k){
					switch(k){
						case 0:
							t[k] = 0x47;
							break;
						case 1:
							t[k] = (byte)(PID>>8);
							if(first)
								t[k] |= 0x40;
							break;
						case 2:
							t[k] = (byte)PID;
							break;
						case 3:
							t[k] = 0x10;
							break;
						case 4:
							//最后一个包的短数据，必须用0Xff填满TS剩余空间
							if(first){
								t[k] = 0;
								first = false;
							}
							else
								t[k] = Table[i++];
							break;
						default://5-187
							if(i<TableLen)
								t[k] = Table[i++];
							else
								t[k] = 0xFF;
							break;

					}	
				}
				//从第6个字节开始可变长度
				t.CopyTo(ts,j);
				j+=t.Length;
			}
			Array.Resize(ref ts,j);
			return ts;
		}
		/// <summary>
		/// Skips the 8-byte header and packs each 4-byte loop entry into a uint. For example,
		/// section_length 13 gives len 16, and 16 - 8 - 4 = 4 bytes make one entry before the CRC.
		/// A table_id other than 0, or an index error, yields an empty array.
		/// </summary>
		private uint[] ParsePAT(byte[] table,out ushort TransportStreamID)
		{
			int i=0;
			TransportStreamID = 1;
			uint[] retTxt = new uint[0];
			try{
				int len,num;
				if(table[i++]==0x0){
					len = (byte)(0x0F & table[i++]);
					len <<= 8;
					len |= table[i++];
					//长度是自身起始点到CRC结束点的总长度，所以要加3
					len+=3;//后面-i
					//transport_stream_id 传送流标识ID
					TransportStreamID = table[i++];
					TransportStreamID <<= 8;
					TransportStreamID |= table[i++];
					i+=3;
					//数据结束，CRC前的内容大小
					len = len - i - 4;
					//简单计算
					Array.Resize(ref retTxt,len>>2);
					for(num=0;num<retTxt.Length;++num){
						retTxt[num] = table[i++];
						retTxt[num] <<=8;
						retTxt[num] |= table[i++];
						retTxt[num] <<=8;
						retTxt[num] |= table[i++];
						retTxt[num] <<=8;
						retTxt[num] |= table[i++];
					}
				}
			}
			catch{
				Array.Resize(ref retTxt,0);
			}
			return retTxt;
		}

		/// <summary>
		/// Walks the tag/length/data loop twice, first to count descriptors and size the array,
		/// then to copy each body. Byte arrays whose length already matches are reused. An index
		/// error empties the array.
		/// </summary>
		private void ParseDescriptor(byte[] table,int startIndex,int len,ref ESLIST stream)
		{
			try{
				//确定描述个数
				int i=startIndex;
				int j=0;
				int tlen = 0;
				//数据段长度计数器
				int dataLen = startIndex+len;
				while(i<dataLen)
				{
					i++;
					tlen = table[i++];
					i+=tlen;
					++j;
				}
				if(j!=stream.descriptor.Length)
				{
					Array.Resize(ref stream.descriptor,j);
				}
				i=startIndex;
				j=0;
				while(i<dataLen)
				{
					stream.descriptor[j].tag = table[i++];
					stream.descriptor[j].len = table[i++];
					if((stream.descriptor[j].bytes==null) || (stream.descriptor[j].len != stream.descriptor[j].bytes.Length))
					{
						Array.Resize(ref stream.descriptor[j].bytes,stream.descriptor[j].len);
					}
					Array.Copy(table,i,stream.descriptor[j].bytes,0,stream.descriptor[j].len);
					i += stream.descriptor[j].len;
					++j;
				}
			}
			catch{
				Array.Resize(ref stream.descriptor,0);
			}
		}
		/// <summary>根据一个表结构，得到节目库信息的一个节目元素</summary>
		/// <param name="table">PMT节目定义表结构</param>
		/// <param name="prog">[输出参数]节目库pmt节目元素</param>
		/// <returns>true-一个完整的PMT；false-解析错误[数组越界异常]</returns>
		private bool ParsePMT(byte[] table,ref PROG prog)
		{
			bool retTxt = false;
			int i=0;
			int j=0;
			int tlen;
			// These fields are reset first, so a table that does not start with table_id 2 returns
			// false with sid 0 and pcr_pid 0x1FFF.
			prog.sid        = 0;
			prog.pcr_pid    = 0x1FFF;
			prog.stream_num = 0;
			try{
				ushort ProgInfoLen = 0;
				if(table[i++]==0x02)
				{
					tlen =(byte)(0x0F & table[i++]);
					tlen <<= 8;
					tlen |= table[i++];
					tlen += 3;//len -i
					prog.sid = table[i++];
					prog.sid <<= 8;
					prog.sid |= table[i++];
					i += 3;//到program_info_len
					prog.pcr_pid = (byte)(table[i++] & 0x1F);
					prog.pcr_pid <<= 8;
					prog.pcr_pid |= table[i++];
					//节目数据长度
					ProgInfoLen = (byte)(table[i++] & 0x0F);
					ProgInfoLen <<= 8;
					ProgInfoLen |= table[i++];
					i += ProgInfoLen;
					// tlen now marks the CRC_32 start. For example, section_length 23 gives 26 - 4
					// = 22, and elementary-stream entries are read while i < 22, up to the 20
					// stream slots.
					tlen -= 4;//CRC_32
					while(i < tlen && prog.stream_num < prog.stream.Length)
					{
						j = prog.stream_num;
						prog.stream[j].type = table[i++];
						prog.stream[j].pid = table[i++];
						prog.stream[j].pid <<= 8;
						prog.stream[j].pid |= table[i++];
						prog.stream[j].pid &= 0x1FFF;
						//节目流信息长度
						int tslen = table[i++];
						tslen <<= 8;
						tslen |= table[i++];			
						tslen &=0xFFF;
						//处理节目流信息
						ParseDescriptor(table,i,tslen,ref prog.stream[j]);
						i+=tslen;
						prog.stream_num++;
					}
					retTxt = true;
				}
			}
			catch{
				prog.name = "Unknown";
				prog.sid = 0;
				prog.pcr_pid = 0x1FFF;
				prog.stream_num = 0;
				retTxt = false;
			}
			return retTxt;
		}
		/// <summary>非标准数据，一般都放在节目流1、2层！</summary>
		/// <param name="ts">ts传送流</param>
		/// <param name="ts_mode">ts传送流模式，false-188字节模式，true-204字节模式</param>
		private void ParseSDT(byte[] ts,bool ts_mode)
		{
			// Requests SDT sections on PID 0x11 with table_id 0x42, starting at section 0. Byte 7,
			// last_section_number, sets the bound of the loop. A missing section gives an empty
			// array whose indexing throws, which ends the loop.
			byte i=0;
			byte LastSectionNumber=0;
			try{
				for(;i<=LastSectionNumber;++i)
				{
					//Actual_stream=0x42;sdt;Section_number
					byte[] packets,section;
					packets = GetTSFromBuf(ts,ts_mode,0x0011,0x42,i,0);
					section = TStoTable(packets,packets.Length);
					LastSectionNumber = section[7];
					ParseSdtTable(section);
				}
			}
			catch{
				i=0;
				LastSectionNumber=0;
			}
		}
		/// <summary>一个单独的SDT表</summary>
		/// <param name="table">311-in DVB SDT</param>
		private void ParseSdtTable(byte[] table)
		{
			int i=0;
			ushort ts=0;
			try{
				if(table[i++]!=0x42)
					return;

				int tlen=0;
				tlen = (byte)(0x0F & table[i++]);
				tlen <<= 8;
				tlen |= table[i++];
				tlen += 3;
				// Skips transport_stream_id, version, section numbers, original_network_id and the
				// reserved byte, which leaves i at 11, the first service entry.
				i+=8;
				tlen -= 4;
				ushort sid;
				ushort Descriptors_loop_length;
				while(i<tlen)
				{
					sid = table[i++];
					sid <<= 8;
					sid |= table[i++];
					//EIT_schedule_flag(1) EIT_present_following_flag(1) Running_status(3) Free_CA_mode(1)
					i++;
					Descriptors_loop_length = (byte)(0x0F & table[i++]);
					Descriptors_loop_length <<= 8;
					Descriptors_loop_length |= table[i++];
					//现在处理节目名消息，＝0x48
					int j = i;
					byte tag;
					byte ttlen;
					while(j-i<Descriptors_loop_length){
						tag = table[j++];
						ttlen = table[j++];
						int k=j;
						j+=ttlen;
						if(tag!=0x48)
							continue;
						// Service descriptor layout: service_type, then provider name length and
						// bytes, then service name length and bytes.
						k++;//service_type
						byte ProviderNameLen = table[k++];
						k += ProviderNameLen;
						byte NameLen = table[k++];
						if(NameLen==0)
							continue;
						byte[] pName;
						byte codeType;
						// A leading 0x12 to 0x15 selects the character set and is dropped from the
						// name. Any other first byte stays in the name, which is then decoded with
						// the default encoding.
						codeType=table[k];
						if((codeType==(byte)ClsCharCode.CharCode.ksc5601)
							||(codeType==(byte)ClsCharCode.CharCode.gb2312)
							||(codeType==(byte)ClsCharCode.CharCode.big5)
							||(codeType==(byte)ClsCharCode.CharCode.utf8))
						{
							NameLen-=1;
							k+=1;
						}
						else
						{
							codeType=0xFF;
						}
						pName = new byte[NameLen];
						Array.Copy(table,k,pName,0,NameLen);
						// The name goes to the first parsed program whose sid equals service_id.
						// Services with no matching program are ignored.
						for(int m=0;m<plist.number;++m){
							if(sid!=plist.program[m].sid)
								continue;
							plist.program[m].name=ClsCharCode.NameConvertString(codeType,pName);
							break;
						}
					}
					i += Descriptors_loop_length;
				}
			}
			catch{
				ts = 0;
			}
		}
		/// <summary>在原有的TS流中获得特定的一段TS流片段，通过PID，TableId和</summary>
		/// <param name="Buf">原有的TS流</param>
		/// <param name="ts_mode">原流的模式，false-188字节，true-204字节</param>
		/// <param name="PID">PID</param>
		/// <param name="TableID">Table_ID</param>
		/// <param name="SectionNum">section_number当表数据横跨多个流时，才有用</param>
		/// <param name="ProgNum">节目号</param>
		/// <returns>返回匹配的新的TS流</returns>
		private byte[] GetTSFromBuf(byte[] Buf,bool ts_mode,ushort PID,byte TableID,byte SectionNum,ushort ProgNum)
		{
			// Collects packets of PID that carry the section with TableID and SectionNum, and also
			// ProgNum from section bytes 3 and 4 when ProgNum is nonzero. Collection starts at the
			// matching start packet and stops at the next start packet, at 10 packets, or once the
			// section length is passed. Scanning stops at a packet without the 0x47 sync byte.
			int i=0;
			byte[] buf = new byte[1880];
			int ibuf = 0;

			ushort tlen = 0;
			//TSbuf:[0]=47 [1]=3F [2]=FF [3]=30 [4]=00 [5]=00 [6]=B0 [7]=0D....
			byte[] tsbuf = new byte[188];

			int plen;
			if(ts_mode)
				plen = 204;
			else
				plen = 188;
			ushort pid=0;
			byte start=0;
			bool first = false;
			ushort prog;
			PID &= 0x1FFF;
			while((i+plen)<=Buf.Length) {
				// Only the first 188 bytes of each packet are copied, so 204-byte input gives the
				// 188-byte packets that TStoTable expects.
				Array.Copy(Buf,i,tsbuf,0,188);
				i+=plen;
				//PID ? 13BIT 0-4,5-7
				pid=(byte)(tsbuf[1] & 0x1F);
				pid<<=8;
				pid |= tsbuf[2];

				if(tsbuf[0]!=0x47)
					break;
				if(pid==PID) {
					//Adaptation_field_control= 1,Payload unit start indicator= 0,Payload data offset=5
					start=4;
					if((tsbuf[3] & 0x20)>0)
						start+=(byte)(tsbuf[4]+1);
					if(start>=182)
						continue;
					//Payload_unit_start_indicator
					if((tsbuf[1] & 0x40)==0x40){
						if(first)
							break;
						//指针，指向节目开始位置
						start +=(byte)(tsbuf[start]+1);
						if(start>=182)
							continue;
						if(ProgNum==0)
							prog=0;
						else{
							prog=tsbuf[start+3];
							prog<<=8;
							prog|=tsbuf[start+4];
						}
						if((tsbuf[start] == TableID)&&(tsbuf[start+6] == SectionNum)
							&&(ProgNum==prog)) {
							tlen=(byte)(tsbuf[start+1] & 0x0F);
							tlen <<= 8;
							tlen += tsbuf[start+2];
							first=true;				
						}
					}//tsbuf[1] & 0x40
					//start+len
					if(first){
						tlen += start;
						if(ibuf>=buf.Length)
						{
							break;
						}	
						tsbuf.CopyTo(buf,ibuf);
						ibuf += tsbuf.Length;
						if(ibuf>tlen)
							break;
					}
				}
			}
			Array.Resize(ref buf,ibuf);
			return buf;
		}
		
		/// <summary>用于查找TS同步字节</summary>
		/// <param name="ts_buf">含有同步字节的ts流</param>
		/// <param name="TS_MODE">ts流的长度模式[188或204]</param>
		/// <returns>true-ok,找到同步字节；false-charm,没有找到同步字节</returns>
		private bool TS_SYNC_Search(byte[] ts_buf,out bool TS_MODE)
		{
			// The buffer is in 188-byte mode if it is exactly 188 bytes or has a sync byte at
			// offset 188. Otherwise the same test is applied at 204. For example, 408 bytes with
			// 0x47 at 0 and 204 but not at 188 return true with TS_MODE true. Null input returns
			// false.
			TS_MODE=false;
			bool retTxt=false;
			if(ts_buf!=null && ts_buf.Length>=188
				&& ts_buf[0]==0x47)
			{
				if(ts_buf.Length==188
					||(ts_buf.Length>=188*2 && ts_buf[188]==0x47))
				{
					retTxt=true;
				}
				else if(ts_buf.Length==204
					||(ts_buf.Length>=204*2 && ts_buf[204]==0x47))
				{
					retTxt=true;
					TS_MODE=true;
				}
			}
			return retTxt;
		}
		/// <summary>当TS流中有多个PMT表需要查找</summary>
		/// <param name="tsbuf">含有pat表和多个pmt表的ts流</param>
		/// <param name="ts_mode">ts流模式[false-188;true-204]</param>
		private void CheckPMT_MulTable(ref byte[] tsbuf,bool ts_mode)
		{
			// GetTSFromBuf matches a PMT only directly after a pointer field. Every PMT section
			// packed after the first one in a PID's payload is therefore repacked by TableToTS
			// into packets of its own and appended to tsbuf. The walk steps by section_length + 3
			// while at least 16 bytes remain and the byte at k is table_id 2.
			ushort t;
			byte[] buf =GetTSFromBuf(tsbuf,ts_mode,0,0,0,0);
			uint[] pats = ParsePAT(TStoTable(buf,buf.Length),out t);
			byte[] head = new byte[0];
			//多大能存一个PAT表？如果是一个存多个PMT的流，可以增大缓冲
			byte[] buff;
			int ibuf = 0;
			if(ts_mode)
				buff = new byte[20400];
			else
				buff = new byte[18800];

			foreach(uint pn in pats){
				if((pn >> 16)==0)//sid==0
					continue;
				buf=GetTSFromBuf(tsbuf,ts_mode,(ushort)pn,0x02,0,(ushort)(pn>>16));
				byte[] table = TStoTable(buf,buf.Length);
				ushort sectionLen;
				for(int k=0;(table.Length>=k+16)&&(table[k]==0x02) ;){
					sectionLen = (ushort)(table[k+1] & 0x0F);
					sectionLen <<= 8;
					sectionLen |= table[k+2];//整个表长度
					if(k>0 && k+sectionLen+3<=table.Length){
						Array.Resize(ref head,sectionLen+3);
						Array.Copy(table,k,head,0,head.Length);
						//转为标准pmt表
						byte[] nTS = TableToTS(head,ts_mode,head.Length,(ushort)pn);
						nTS.CopyTo(buff,ibuf);
						ibuf+=nTS.Length;
					}
					k += sectionLen+3;
				}
			}
			Array.Resize(ref buff,ibuf);
			Array.Resize(ref tsbuf,tsbuf.Length+buff.Length);
			buff.CopyTo(tsbuf,tsbuf.Length-ibuf);
		}
		
		/// <summary>清除类变量</summary>
		private void Clear()
		{
			// Resets counts, names, sids and PIDs in place without reallocating, and shrinks each
			// descriptor array to zero.
			plist.number = 0;
			for(int i=0;i<plist.program.Length;++i){
				plist.program[i].name = "Unknown";
				plist.program[i].sid = 0;
				plist.program[i].pcr_pid = 0x1FFF;
				plist.program[i].stream_num = 0;
				for(int j=0;j<plist.program[i].stream.Length;++j){
					plist.program[i].stream[j].type = 0;
					plist.program[i].stream[j].pid = 0x1FFF;
					Array.Resize(ref plist.program[i].stream[j].descriptor,0);		
				}
			}	
		}
	}
}
