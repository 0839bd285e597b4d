/*
 * Keeps the program and PID state of one multiplexer output channel and turns it into
 * transport-stream packets. Programs are ClsPMT entries packed into the first pmtNum slots of pmt.
 * Every output PID they use is registered through addPID or handAddPID in two parallel arrays:
 * newPIDs holds the output PID and oldPIDs the packed pid type, source channel and source PID.
 * Adding, deleting or editing programs, streams and CA entries updates those arrays, the SDT and
 * the CAT together. Deletions drop a PID only after findAllPID shows no remaining program uses it.
 * GetTs writes CAT, SDT, BAT, NIT, PMTs, the PAT and configuration tables on PID 0x1FFF, which the
 * ts_buf setter reads back.
 */
using System;
using System.Collections.Generic;
using DVB.TS;
using DVB.TS.table.PMT;
using DVB.TS.table.CAT;
namespace wfControl.MUX.Output
{
    public partial class ClsMUXOutput : DVB.TS.ClsTS
    {
        /// <summary>
        /// Output channel number given to the constructor; it is also passed to the CAT
        /// constructor.
        /// </summary>
        public byte ch;
        /// <summary>
        /// Fixed-capacity program table: only slots below pmtNum hold programs, and they stay
        /// packed at the front because delProgram shifts later entries down. Capacity is 60 until
        /// MaxProgramNumber resizes it.
        /// </summary>
        public DVB.TS.table.PMT.ClsPMT[] pmt = new DVB.TS.table.PMT.ClsPMT[60];
        /// <summary>
        /// Version written into the output PAT by GetTs; ts_buf restores it from the parsed PAT.
        /// </summary>
        public byte PAT_Ver;
        /// <summary>
        /// When true, GetTs puts a PAT entry for program 0 on PID 0x10 ahead of the programs;
        /// ts_buf sets it when it finds such an entry.
        /// </summary>
        public bool PATincludeNIT;
        /// <summary>
        /// CRC32 of the PAT read by ts_buf; the constructor and Clear reset it to zero.
        /// </summary>
        public uint PrePATCRC32;
        /// <summary>
        /// Output CAT; addCA, delCA and modifyPID keep its descriptor PIDs in step with the PID
        /// map.
        /// </summary>
        public DVB.TS.table.CAT.ClsCAT cat;
        public DVB.TS.table.SDT.ClsSDT sdt = new DVB.TS.table.SDT.ClsSDT();
        public DVB.TS.table.NIT.ClsNIT nit = new DVB.TS.table.NIT.ClsNIT();
        public DVB.TS.table.BAT.ClsBAT bat = new DVB.TS.table.BAT.ClsBAT();
        /// <summary>
        /// Output PIDs in use. Index i pairs with oldPIDs[i], and every add or delete resizes both
        /// arrays together so their lengths stay equal.
        /// </summary>
        public ushort[] newPIDs = new ushort[0];
        /// <summary>
        /// Source entry for newPIDs at the same index: bits 0-12 hold the source PID, bits 13-19
        /// the source channel (6 bits used) and bits 20 and up the pid type. Lookups mask with
        /// 0x07FFFF, so they compare channel and PID but not type. Example: type 1, channel 2, PID
        /// 0x100 packs to 0x104100 and is matched on 0x4100.
        /// </summary>
        public uint[] oldPIDs = new uint[0];

        /// <summary>
        /// Count of used pmt slots; every loop over programs stops here.
        /// </summary>
        public int pmtNum;

        /// <summary>
        /// The send flags are packed into the siSend byte (NIT 0x80, SDT 0x40, BAT 0x20, CAT 0x10,
        /// TDT 0x08, otoSend 0x04), which GetTs writes into its configuration tables.
        /// </summary>
        public bool sdtSend;
        public bool nitSend;
        public bool catSend;
        public bool batSend;
        public bool tdtSend;
        public bool otoSend;

        /// <summary>
        /// Output bit rate in thousandths of the Mbps value shown by outBitRate, so the default
        /// 38000 reads as 38.
        /// </summary>
        public uint _outBitRate;
        /// <summary>
        /// Upper limit, in Mbps, that the outBitRate setter clamps to.
        /// </summary>
        public int MaxOutBitRate;

        public ClsMUXOutput(byte chid)
        {
            ch = chid;
            cat = new DVB.TS.table.CAT.ClsCAT(chid, false); ;
            pmtNum = 0;
            // By default only NIT and SDT sending are on, which gives siSend 0xC0.
            sdtSend = true;
            nitSend = true;

            catSend = false;
            batSend = false;
            tdtSend = false;
            otoSend = false;
            PAT_Ver = 0x00;
            PATincludeNIT = false;
            PrePATCRC32 = 0x00;

            _outBitRate = 38000;
            MaxOutBitRate = 216;
        }

        /// <summary>
        /// Empties programs, PID mappings, CAT, SDT and NIT and resets the PAT state; send flags,
        /// bit rate and bat are left as they are. The ts_buf setter calls it before loading and
        /// again if parsing throws.
        /// </summary>
        public void Clear()
        {
            cat.Clear();
            for (int i = 0; i < pmt.Length; i++)
            {
                // Nulls every slot, not only the first pmtNum, so no stale reference remains past
                // the count.
                pmt[i] = null;
            }
            pmtNum = 0;
            PAT_Ver = 0x00;
            PATincludeNIT = false;
            PrePATCRC32 = 0x00;
            Array.Resize(ref newPIDs, 0);
            Array.Resize(ref oldPIDs, 0);
            sdt.Clear();
            nit.Clear();
        }

        /// <summary>
        /// Returns true when any program uses pid as its PMT PID, PCR PID, a program-level CA PID,
        /// a stream PID or a stream CA PID. The search stops at the first hit.
        /// </summary>
        public bool is_stream_pid(UInt16 pid)
        {
            bool findPID = false;
            for (int p_num = 0; (!findPID) && (p_num < pmtNum); p_num++)
            {
                if ((pid == pmt[p_num].PMT_PID) || (pid == pmt[p_num].PCR_PID))
                {
                    findPID = true;
                    break;
                }
                for (int p_index = 0; (!findPID) && (p_index < pmt[p_num].programLoop.caNum); p_index++)
                {
                    if (pid == pmt[p_num].programLoop.CA[p_index].PID)
                    {
                        findPID = true;
                        break;
                    }
                }
                for (int s_index = 0; (!findPID) && (s_index < pmt[p_num].streamNum); s_index++)
                {
                    if (pid == pmt[p_num].streamList[s_index].PID)
                    {
                        findPID = true;
                        break;
                    }
                    for (int p_index = 0; (!findPID) && (p_index < pmt[p_num].streamList[s_index].esDescriptor.caNum); p_index++)
                    {
                        if (pid == pmt[p_num].streamList[s_index].esDescriptor.CA[p_index].PID)
                        {
                            findPID = true;
                            break;
                        }
                    }
                }
            }
            return findPID;
        }

        /// <summary>
        /// Linear search by output program number. Returns the slot index, or ushort.MaxValue
        /// (0xFFFF) when no program has that number, which callers must check before indexing pmt.
        /// </summary>
        public UInt16 getProgramIndex(UInt16 service_id)
        {
            UInt16 i = 0;
            for (; i < pmtNum; i++)
            {
                if (pmt[i].programNumber == service_id) break;
            }
            if (i >= pmtNum) i = ushort.MaxValue;
            return i;
        }

        /// <summary>
        /// Same search as getProgramIndex, but it only reports whether the output program number
        /// exists.
        /// </summary>
        public bool ExistingProgram(UInt16 service_id)
        {
            bool existed = false;
            for (int p_index = 0; p_index < pmtNum; p_index++)
            {
                if (pmt[p_index].programNumber == service_id)
                {
                    existed = true;
                    break;
                }
            }
            return existed;
        }

        /// <summary>
        /// 向Ws输出添加节目
        /// </summary>
        ///<param name ="charCode">字符编码</param>
        /// <param name="new_pmt">要添加的PMT的ClsPMT类对象</param>
        /// <param name="sdt_service_loop_descriptor">sdt中对应节目的描述符</param>
        /// <param name="OtherPIDs">Other PID list</param>
        /// <returns>数据保存成功返回真,否则返回假</returns>
        public bool addProgram(byte charCode, DVB.TS.table.PMT.ClsPMT new_pmt, byte[] sdt_service_loop_descriptor, ushort[] OtherPIDs)
        {
            // A program counts as already added when source channel, source program number and
            // checkCode all match an existing entry. The same source program with a different
            // checkCode is accepted as a new one.
            bool isSuccess = false;
            bool existed = false;
            for (int p_index = 0; p_index < pmtNum; p_index++)
            {
                if ((new_pmt.source_ch == pmt[p_index].source_ch) && (new_pmt.SourceProgramNumber == pmt[p_index].SourceProgramNumber)
                    && (new_pmt.checkCode == pmt[p_index].checkCode))
                {
                    existed = true;
                    break;
                }
            }
            // Fails without changing anything when pmt is full or the program is a duplicate.
            if ((pmtNum < pmt.Length) && (!existed))
            {
                // The output program is a new ClsPMT, so the number and PID rewrites below change
                // pmt_new and leave new_pmt as it was.
                DVB.TS.table.PMT.ClsPMT pmt_new = new DVB.TS.table.PMT.ClsPMT(false, new_pmt.source_ch);
                pmt_new.ts = new_pmt.ts;
                pmt_new.source_ch = new_pmt.source_ch;
                pmt_new.SourceProgramNumber = new_pmt.SourceProgramNumber;
                pmt_new.checkCode = new_pmt.checkCode;
                // Starts from the program number pmt_new holds at this point and moves up to the
                // first number no current program uses.
                pmt_new.programNumber = allocProgramNumber(pmt_new.programNumber);
                // The PMT PID is registered as type 0x02, which always takes a fresh output PID
                // and records its source PID as 0x1FFF, so two programs never share a PMT PID.
                pmt_new.PMT_PID = addPID(pmt_new.source_ch, pmt_new.PMT_PID, 0x02, OtherPIDs);
                // PCR and stream PIDs are type 0. Lookups ignore the type, so a PCR PID equal to a
                // stream PID from the same source channel maps to that stream's output PID instead
                // of a second one.
                pmt_new.PCR_PID = addPID(pmt_new.source_ch, pmt_new.PCR_PID, 0x00, OtherPIDs);
                for (int l_index = 0; l_index < pmt_new.programLoop.caNum; l_index++)
                {
                    // Program-level CA PIDs are type 0x03; a CA PID already mapped for this source
                    // channel reuses its output PID.
                    pmt_new.programLoop.CA[l_index].PID = addPID(pmt_new.source_ch, pmt_new.programLoop.CA[l_index].PID, 0x03, OtherPIDs);
                }
                for (int s_index = 0; s_index < pmt_new.streamNum; s_index++)
                {
                    pmt_new.streamList[s_index].PID = addPID(pmt_new.source_ch, pmt_new.streamList[s_index].PID, 0x00, OtherPIDs);
                    for (int l_index = 0; l_index < pmt_new.streamList[s_index].esDescriptor.caNum; l_index++)
                    {
                        pmt_new.streamList[s_index].esDescriptor.CA[l_index].PID = addPID(pmt_new.source_ch, pmt_new.streamList[s_index].esDescriptor.CA[l_index].PID, 0x03, OtherPIDs);
                    }
                }
                // The SDT entry is keyed by the new output program number, so it must come after
                // allocProgramNumber.
                sdt.addService(sdt_service_loop_descriptor, pmt_new.programNumber);
                // Writes the service's current name back with the given character code.
                sdt.setProgramName(charCode, pmt_new.programNumber, sdt.getProgramName(pmt_new.programNumber));
                // Appending at pmtNum keeps the used slots packed.
                pmt[pmtNum++] = pmt_new;
                isSuccess = true;
            }
            return isSuccess;
        }

        /// <summary>
        /// Creates an empty program with no source: a generated PMT whose source channel, source
        /// program number and checkCode are zero, a fresh program number and PMT PID, and an SDT
        /// entry named program_name.
        /// </summary>
        public bool GreatNewProgram(string program_name, ushort[] OtherPIDs)
        {
            bool isSuccess = false;
            if ((pmtNum < pmt.Length))
            {
                // Builds a PMT section from fixed arguments and packetizes it; pmt_new.ts is set
                // from these packets before its program number and PMT PID are read.
                byte[] new_pmt = DVB.TS.ClsTS.GreatMPEG2_PMT_Table(0x01, 0x01, 0, 0, 0x1FFF, 0x1fff, 0x1FFF);
                byte[] new_pmt_ts = DVB.TS.ClsTS.TableToTS(new_pmt, false, new_pmt.Length, 32);
                DVB.TS.table.PMT.ClsPMT pmt_new = new DVB.TS.table.PMT.ClsPMT(false, 0);
                pmt_new.ts = new_pmt_ts;
                pmt_new.source_ch = 0x00;
                pmt_new.SourceProgramNumber = 0;
                pmt_new.checkCode = 0;
                pmt_new.programNumber = allocProgramNumber(pmt_new.programNumber);
                // Type 0x02 always allocates a new output PID, starting at the PMT PID read from
                // pmt_new, or at 0x20 if that is 0x1FFF.
                pmt_new.PMT_PID = addPID(0x00, pmt_new.PMT_PID, 0x02, OtherPIDs);
                // Casting IndexOf's -1 to ushort gives 65535, so an index at or above the array
                // length means not found; this test recurs throughout the class.
                ushort index = (ushort)Array.IndexOf(newPIDs, pmt_new.PMT_PID);
                // Sets the source-PID bits of the new entry to 0x1FFF, marking the PMT PID as
                // having no source PID.
                if (index < newPIDs.Length) oldPIDs[index] |= 0x1FFF;//NULL
                // Fills slot serviceNum only when it is not the last slot of ServiceList;
                // otherwise the program is added without an SDT entry.
                if (sdt.serviceNum < (sdt.ServiceList.Length - 1))
                {
                    // The reused slot is reset with Remove before its id and name are set.
                    sdt.ServiceList[sdt.serviceNum].Remove();
                    sdt.ServiceList[sdt.serviceNum].service_id = pmt_new.programNumber;
                    sdt.ServiceList[sdt.serviceNum++].ProgramName = program_name;
                }
                pmt[pmtNum++] = pmt_new;
                isSuccess = true;
            }
            return isSuccess;
        }

        ///<summary>
        ///删除输出Ws中指定的节目
        /// </summary>
        /// <param name="index">program index</param>
        /// <returns></returns>
        public bool delProgram(int index)
        {
            // Collects the program's distinct PIDs, shifts later programs down, then deletes from
            // the PID map only the PIDs no remaining program still references. Finally it drops
            // the program's SDT service.
            bool isSuccess = false;
            // Room for 1024 distinct PIDs, with del_pidNum as the used count. IndexOf searches the
            // whole array, including unused zero slots, so a hit at or beyond del_pidNum counts as
            // not yet collected; this is what lets PID 0 be collected once.
            UInt16[] del_pids = new UInt16[1024];
            int del_pidNum = 0;
            UInt16 find_pid = 0x00;
            if (index < pmtNum)
            {
                //获取该PMT中所有的输出PID
                find_pid = (UInt16)Array.IndexOf(del_pids, pmt[index].PMT_PID);
                if (find_pid >= del_pidNum) del_pids[del_pidNum++] = pmt[index].PMT_PID;
                find_pid = (UInt16)Array.IndexOf(del_pids, pmt[index].PCR_PID);
                if (find_pid >= del_pidNum) del_pids[del_pidNum++] = pmt[index].PCR_PID;
                for (int l_index = 0; l_index < pmt[index].programLoop.caNum; l_index++)
                {
                    find_pid = (UInt16)Array.IndexOf(del_pids, pmt[index].programLoop.CA[l_index].PID);
                    if (find_pid >= del_pidNum) del_pids[del_pidNum++] = pmt[index].programLoop.CA[l_index].PID;
                }
                for (int s_index = 0; s_index < pmt[index].streamNum; s_index++)
                {
                    find_pid = (UInt16)Array.IndexOf(del_pids, pmt[index].streamList[s_index].PID);
                    if (find_pid >= del_pidNum) del_pids[del_pidNum++] = pmt[index].streamList[s_index].PID;
                    for (int l_index = 0; l_index < pmt[index].streamList[s_index].esDescriptor.caNum; l_index++)
                    {
                        find_pid = (UInt16)Array.IndexOf(del_pids, pmt[index].streamList[s_index].esDescriptor.CA[l_index].PID);
                        if (find_pid >= del_pidNum) del_pids[del_pidNum++] = pmt[index].streamList[s_index].esDescriptor.CA[l_index].PID;
                    }
                }
            }
            // Trims the list to the collected PIDs so findAllPID and delPID see no filler zeros.
            Array.Resize<ushort>(ref del_pids, del_pidNum);

            UInt16 p_num = pmt[index].programNumber;
            // Shifts each later program one slot down and nulls the last used slot. isSuccess
            // becomes true only if index was below pmtNum.
            for (int i = index; i < pmtNum; i++)
            {
                if ((i + 1) < pmtNum)
                    pmt[i] = pmt[i + 1];
                else pmt[i] = null;
                isSuccess = true;
            }
            if (isSuccess)
            {
                // The program is already out of pmt here, so findAllPID counts only references
                // from the programs that remain. Example: two programs share PCR PID 0x100;
                // deleting one marks 0x100 as 0x1FFF in del_pids, and delPID keeps it.
                pmtNum--;
                findAllPID(del_pids);
                delPID(del_pids);
                sdt.delService(p_num);
            }

            return isSuccess;
        }

        /// <summary>
        /// upProgram
        /// </summary>
        /// <param name="index">program index</param>
        /// <returns>is success</returns>
        public bool upProgram(int index)
        {
            // Swaps the program at index with the one before it. Order in pmt is the order of the
            // PMTs and PAT entries GetTs writes.
            bool isSuccess = false;
            if (index > 0)
            {
                DVB.TS.table.PMT.ClsPMT old_pmt = pmt[index - 1];
                DVB.TS.table.PMT.ClsPMT new_pmt = pmt[index];
                pmt[index - 1] = new_pmt;
                pmt[index] = old_pmt;
                isSuccess = true;
            }
            return isSuccess;
        }

        /// <summary>
        /// downProgram
        /// </summary>
        /// <param name="index">program index</param>
        /// <returns>is success</returns>
        public bool downProgram(int index)
        {
            // Swaps with the next program; this succeeds only when index is below the last used
            // slot.
            bool isSuccess = false;
            if (index < (pmtNum - 1))
            {
                DVB.TS.table.PMT.ClsPMT old_pmt = pmt[index];
                DVB.TS.table.PMT.ClsPMT new_pmt = pmt[index + 1];
                pmt[index] = new_pmt;
                pmt[index + 1] = old_pmt;
                isSuccess = true;
            }
            return isSuccess;
        }

        /// <summary>
        /// Finds the first program whose output number is ServiceID and returns one value per
        /// stream: streamType in the upper 16 bits and output PID in the lower 16. At most 30
        /// streams are returned, and the result is empty if no program matches. Example: type 0x1B
        /// on PID 0x101 gives 0x001B0101.
        /// </summary>
        public UInt32[] GetStreamPIDs(UInt16 ServiceID)
        {
            UInt32[] stream_pids = new UInt32[30];
            int num = 0;
            for (int p = 0; p < pmtNum; p++)
            {
                if(pmt[p].programNumber == ServiceID)
                {
                    for(int i = 0;i< pmt[p].streamNum;i++)
                    {
                        if (num >= stream_pids.Length) break;
                        stream_pids[num] = pmt[p].streamList[i].streamType;
                        stream_pids[num] <<= 16;
                        stream_pids[num++] |= pmt[p].streamList[i].PID;
                    }
                    break;
                }
            }
            Array.Resize(ref stream_pids, num);
            return stream_pids;
        }

        /// <summary>
        /// 查找节目节目单是否使用了指定的pid
        /// </summary>
        /// <param name="pid"></param>
        /// <returns></returns>
        public bool findAllPID(UInt16 pid)
        {
            // Returns true when any program still references pid. A hit overwrites the local pid
            // with 0x1FFF, which also ends the remaining loops; for the same reason, passing
            // 0x1FFF itself returns true, so callers never delete it.
            bool isSuccess = false;
            for (int p_index = 0; p_index < pmtNum; p_index++)
            {
                if (pid == 0x1FFF) break;
                if (pid == pmt[p_index].PMT_PID)
                {
                    pid = 0x1FFF;
                    break;
                }
                if (pid == pmt[p_index].PCR_PID)
                {
                    pid = 0x1FFF;
                    break;
                }
                for (int l_index = 0; l_index < pmt[p_index].programLoop.caNum; l_index++)
                {
                    if ((pid == 0x1FFF) || (pid == pmt[p_index].programLoop.CA[l_index].PID))
                    {
                        pid = 0x1FFF;
                        break;
                    }
                }
                for (int s_index = 0; s_index < pmt[p_index].streamNum; s_index++)
                {
                    if ((pid == 0x1FFF) || (pid == pmt[p_index].streamList[s_index].PID))
                    {
                        pid = 0x1FFF;
                        break;
                    }
                    for (int l_index = 0; l_index < pmt[p_index].streamList[s_index].esDescriptor.caNum; l_index++)
                    {
                        if ((pid == 0x1FFF) || (pid == pmt[p_index].streamList[s_index].esDescriptor.CA[l_index].PID))
                        {
                            pid = 0x1FFF;
                            break;
                        }
                    }
                }
            }
            if (pid == 0x1FFF) isSuccess = true;
            return isSuccess;
        }

        /// <summary>
        /// findAllPID
        /// </summary>
        /// <param name="del_pids"></param>
        public void findAllPID(ushort[] del_pids)
        {
            // Marks in place, as 0x1FFF, each entry of del_pids that some remaining program still
            // uses; delPID(array) then skips those entries, so only unreferenced PIDs are removed.
            // Only the first matching entry is marked, which covers callers that build del_pids
            // without duplicates.
            for (int p_index = 0; p_index < pmtNum; p_index++)
            {
                ushort pid;
                pid = (ushort)Array.IndexOf(del_pids, pmt[p_index].PMT_PID);
                if (pid < del_pids.Length) del_pids[pid] = 0x1FFF;
                pid = (ushort)Array.IndexOf(del_pids, pmt[p_index].PCR_PID);
                if (pid < del_pids.Length) del_pids[pid] = 0x1FFF;
                for (int l_index = 0; l_index < pmt[p_index].programLoop.caNum; l_index++)
                {
                    pid = (ushort)Array.IndexOf(del_pids, pmt[p_index].programLoop.CA[l_index].PID);
                    if (pid < del_pids.Length) del_pids[pid] = 0x1FFF;
                }
                for (int s_index = 0; s_index < pmt[p_index].streamNum; s_index++)
                {
                    pid = (ushort)Array.IndexOf(del_pids, pmt[p_index].streamList[s_index].PID);
                    if (pid < del_pids.Length) del_pids[pid] = 0x1FFF;
                    for (int l_index = 0; l_index < pmt[p_index].streamList[s_index].esDescriptor.caNum; l_index++)
                    {
                        pid = (ushort)Array.IndexOf(del_pids, pmt[p_index].streamList[s_index].esDescriptor.CA[l_index].PID);
                        if (pid < del_pids.Length) del_pids[pid] = 0x1FFF;
                    }
                }
            }
        }

        /// <summary>
        /// delStream
        /// </summary>
        /// <param name="pmtIndex"></param>
        /// <param name="streamIndex"></param>
        /// <returns></returns>
        public bool delStream(int pmtIndex, int streamIndex)
        {
            // Removes one stream from a program and deletes its PID and its CA PIDs from the PID
            // map, unless another stream or program still uses them.
            bool isSuccess = false;
            if (streamIndex < pmt[pmtIndex].streamNum)
            {
                // The stream PID takes the first slot, leaving room for 20 distinct CA PIDs;
                // further distinct CA PIDs are not collected.
                ushort[] del_pids = new ushort[21];
                int del_pidNum = 0;
                ushort pid = 0x00;
                del_pids[del_pidNum++] = pmt[pmtIndex].streamList[streamIndex].PID;
                for (int l_index = 0; l_index < pmt[pmtIndex].streamList[streamIndex].esDescriptor.caNum; l_index++)
                {
                    pid = (ushort)Array.IndexOf(del_pids, pmt[pmtIndex].streamList[streamIndex].esDescriptor.CA[l_index].PID);
                    if ((pid >= del_pidNum) && (del_pidNum < del_pids.Length))
                        del_pids[del_pidNum++] = pmt[pmtIndex].streamList[streamIndex].esDescriptor.CA[l_index].PID;
                }
                pid = (ushort)Array.IndexOf(del_pids, pmt[pmtIndex].streamList[streamIndex].PID);
                if ((pid >= del_pidNum) && (del_pidNum < del_pids.Length))
                    del_pids[del_pidNum++] = pmt[pmtIndex].streamList[streamIndex].PID;
                Array.Resize(ref del_pids, del_pidNum);
                // The stream is deleted from the PMT before findAllPID runs, so its own references
                // do not count as remaining uses.
                pmt[pmtIndex].delStream(streamIndex);
                findAllPID(del_pids);
                delPID(del_pids);
                isSuccess = true;
            }
            return isSuccess;
        }

        /// <summary>
        /// delProgramLoopECM
        /// </summary>
        /// <param name="pmtIndex"></param>
        /// <param name="ecmIndex"></param>
        /// <returns></returns>
        public bool delProgramLoopECM(int pmtIndex, int ecmIndex)
        {
            bool isSuccess = false;
            // The PID is read before delCA because the entry is gone afterwards. It is removed
            // from the map only if no program still references it.
            ushort pid = pmt[pmtIndex].programLoop.CA[ecmIndex].PID;
            isSuccess = pmt[pmtIndex].programLoop.delCA(ecmIndex);
            if (isSuccess) if (!findAllPID(pid)) delPID(pid);
            return isSuccess;
        }

        /// <summary>
        /// delProgramLoopPrivate
        /// </summary>
        /// <param name="pmt_i"></param>
        /// <param name="private_i"></param>
        /// <returns></returns>
        public bool delProgramLoopPrivate(int pmt_i, int private_i)
        {
            // Nothing in the PID map changes here.
            return pmt[pmt_i].programLoop.delPrivate(private_i);
        }

        /// <summary>
        /// delStreamECM
        /// </summary>
        /// <param name="pmtIndex"></param>
        /// <param name="streamIndex"></param>
        /// <param name="ecmIndex"></param>
        /// <returns></returns>
        public bool delStreamECM(int pmtIndex, int streamIndex, int ecmIndex)
        {
            bool isSuccess = false;
            // Same order as delProgramLoopECM: read the PID, delete the entry, then drop the PID
            // only if it is unreferenced.
            ushort pid = pmt[pmtIndex].streamList[streamIndex].esDescriptor.CA[ecmIndex].PID;
            isSuccess = pmt[pmtIndex].streamList[streamIndex].esDescriptor.delCA(ecmIndex);
            if (isSuccess) if (!findAllPID(pid)) delPID(pid);
            return isSuccess;
        }

        /// <summary>
        /// delStreamPrivate
        /// </summary>
        /// <param name="pmtIndex"></param>
        /// <param name="streamIndex"></param>
        /// <param name="privateIndex"></param>
        /// <returns></returns>
        public bool delStreamPrivate(int pmtIndex, int streamIndex, int privateIndex)
        {
            return pmt[pmtIndex].streamList[streamIndex].esDescriptor.delPrivate(privateIndex);
        }

        /// <summary>
        /// addCAdescriptor
        /// </summary>
        /// <param name="ca_system_id"></param>
        /// <param name="EMM_PID"></param>
        /// <param name="private_data"></param>
        /// <returns></returns>
        public bool addCA(byte srcCH, ushort ca_system_id, ushort EMM_PID, byte[] private_data, ushort[] OtherPIDs, bool isAddDescriptor)
        {
            // Adds a CA descriptor to the CAT. On success the descriptor at casNum - 1, taken as
            // the one just added, gets its PID: EMM_PID unchanged when isAddDescriptor is true,
            // otherwise an output PID allocated or reused through addPID as type 0x03 for source
            // channel srcCH.
            bool isSuccess = cat.addCAdescriptor(srcCH, ca_system_id, EMM_PID, private_data);
            if (isSuccess)
                if (cat.casNum > 0)
                {
                    int caNum = cat.casNum - 1;
                    if (isAddDescriptor)
                        cat.ca_descriptor[caNum].PID = EMM_PID;
                    else
                        cat.ca_descriptor[caNum].PID = addPID(srcCH, EMM_PID, 0x03, OtherPIDs);
                }
            return isSuccess;
        }

        /// <summary>
        /// delCAdescriptor
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public bool delCA(int index)
        {
            // The PID defaults to 0x1FFF, which delPID ignores, so an out-of-range index never
            // removes a PID.
            bool isSuccess = false;
            ushort find_pid = 0x1FFF;
            if (index < cat.casNum) find_pid = cat.ca_descriptor[index].PID;
            isSuccess = cat.delCAdescriptor(index);
            if (isSuccess)
            {
                // If another remaining CAT descriptor uses the same PID, find_pid becomes 0x1FFF
                // and the mapping stays.
                for (int i = 0; i < cat.casNum; i++)
                {
                    if (cat.ca_descriptor[i].PID == find_pid)
                    {
                        find_pid = 0x1FFF;
                        break;
                    }
                }
                delPID(find_pid);
            }
            return isSuccess;
        }
        #region add or del pid
        /// <summary>
        /// addPID
        /// </summary>
        /// <param name="input_pid"></param>
        /// <param name="OtherPIDs">Other PID list</param>
        /// <returns>if auto allocate,the func return false.</returns>
        public bool addPID(byte ch, UInt16 input_pid, byte pidtype, out UInt16 NewPID, UInt16[] OtherPIDs)
        {
            // Maps source PID input_pid of channel ch to an output PID returned in NewPID. It
            // returns false only when an existing mapping for the same channel and source PID is
            // reused. It returns true when a new entry is added, and also when input_pid is 0x1FFF
            // with a non-PSI type, in which case NewPID stays 0x1FFF and nothing is added.
            bool isNew = true;
            int otherPIDNum;
            if (OtherPIDs == null) otherPIDNum = 0; else otherPIDNum = OtherPIDs.Length;
            // Collision set: this output's PIDs followed by OtherPIDs. New output PIDs must avoid
            // both, while existing mappings are looked up in oldPIDs only.
            UInt16[] tempOutpuPIDs = new ushort[newPIDs.Length + otherPIDNum];
            if (newPIDs.Length > 0) Array.Copy(newPIDs, 0, tempOutpuPIDs, 0, newPIDs.Length);
            if (otherPIDNum > 0) Array.Copy(OtherPIDs, 0, tempOutpuPIDs, newPIDs.Length, otherPIDNum);//创建用于查找PID的集合

            // Packs the lookup key the same way as oldPIDs: (pidtype << 7 | ch) << 13 | input_pid.
            // Example: type 0, channel 1, PID 0x100 gives 0x2100.
            input_pid &= 0x1FFF;
            NewPID = input_pid;
            ch &= 0x3f;
            uint temp = pidtype; //pid type(00b audio,01b video, 10b PSI/SI, 11b other)
            temp <<= 7;
            temp |= ch;
            temp <<= 13;
            temp |= input_pid;
            uint[] findPIDs = new uint[oldPIDs.Length];
            //                0=from LOCAL
            //                1=from CA
            //                2=from VMUX
            //                3=from other device
            for (int i = 0; i < findPIDs.Length; i++)
            {
                // Dropping bits 19 and up removes the type, so a channel's source PID matches
                // whatever type it was first added with.
                findPIDs[i] = oldPIDs[i] & 0x07FFFF;
            }
            ushort newPidIndex = (ushort)Array.IndexOf(findPIDs, temp & 0x07FFFF);
            // A NULL source PID with PSI type asks for a new table PID: the first free PID from
            // 0x20 upward is taken and stored with source bits 0x1FFF.
            if ((input_pid == 0x1FFF) && (pidtype == 0x02))
            {//NULL packet pid
                NewPID = 0x20;
                while (true)
                {
                    newPidIndex = (ushort)Array.IndexOf(tempOutpuPIDs, NewPID);
                    if (newPidIndex < tempOutpuPIDs.Length)
                    {
                        // The search starts at 0x20 and wraps to 0x20 past 0x1FFF, so no PID
                        // below 0x20 is used.
                        NewPID++;
                        NewPID &= 0x1fff;
                        if (NewPID < 0x20) NewPID = 0x20;
                        continue;
                    }
                    else
                    {
                        newPidIndex = (ushort)newPIDs.Length;
                        Array.Resize(ref newPIDs, newPidIndex + 1);
                        Array.Resize(ref oldPIDs, newPidIndex + 1);
                        newPIDs[newPidIndex] = NewPID;
                        temp |= 0x1fff;
                        oldPIDs[newPidIndex] = temp;
                        break;
                    }
                }
            }
            else if (newPidIndex >= oldPIDs.Length && input_pid != 8191)
            {
                while (true)
                {
                    newPidIndex = (ushort)Array.IndexOf(tempOutpuPIDs, NewPID);
                    if (newPidIndex < tempOutpuPIDs.Length)
                    {
                        NewPID++;
                        NewPID &= 0x1fff;
                        if (NewPID < 0x20) NewPID = 0x20;
                        continue;
                    }
                    else
                    {
                        newPidIndex = (ushort)newPIDs.Length;
                        Array.Resize(ref newPIDs, newPidIndex + 1);
                        Array.Resize(ref oldPIDs, newPidIndex + 1);
                        newPIDs[newPidIndex] = NewPID;
                        oldPIDs[newPidIndex] = temp;
                        break;
                    }
                }
            }
            else if (input_pid != 0x1fff)
            {
                // Already mapped: reuse its output PID so the same source PID is carried only
                // once.
                NewPID = (ushort)(newPIDs[newPidIndex] & 0x1fff);
                isNew = false;
            }
            return isNew;
        }

        /// <summary>
        /// Returns the output PID for source PID input_pid of channel srcCH, or 0x1FFF when
        /// input_pid is 0x1FFF and the type is not PSI. Unlike the bool overload, type 0x02 always
        /// adds a new entry, searching upward from input_pid (or from 0x20 for 0x1FFF) and storing
        /// the source PID as 0x1FFF, so PSI PIDs are never shared.
        /// </summary>
        public ushort addPID(byte srcCH, UInt16 input_pid, byte pidtype, UInt16[] OtherPIDs)
        {
            ushort NewPID = 0x1FFF;
            int otherPIDNum;
            if (OtherPIDs == null) otherPIDNum = 0; else otherPIDNum = OtherPIDs.Length;
            UInt16[] tempOutpuPIDs = new ushort[newPIDs.Length + otherPIDNum];
            if (newPIDs.Length > 0) Array.Copy(newPIDs, 0, tempOutpuPIDs, 0, newPIDs.Length);
            if (otherPIDNum > 0) Array.Copy(OtherPIDs, 0, tempOutpuPIDs, newPIDs.Length, otherPIDNum);//创建用于查找PID的集合

            input_pid &= 0x1FFF;
            srcCH &= 0x3f;
            uint temp = pidtype; //pid type(00b audio,01b video, 10b PSI/SI, 11b other)
            temp <<= 7;
            temp |= srcCH;
            temp <<= 13;
            temp |= input_pid;
            uint[] findPIDs = new uint[oldPIDs.Length];
            //                0=from LOCAL
            //                1=from CA
            //                2=from VMUX
            //                3=from other device
            for (int i = 0; i < findPIDs.Length; i++)
            {
                findPIDs[i] = oldPIDs[i] & 0x07FFFF;
            }
            ushort newPidIndex = (ushort)Array.IndexOf(findPIDs, temp & 0x07FFFF);
            if (pidtype == 0x02)
            {//pid type(00b audio,01b video, 10b PSI/SI, 11b other)
                if (input_pid >= 0x1FFF)
                    NewPID = 0x20;
                else
                    NewPID = input_pid;
                while (true)
                {
                    newPidIndex = (ushort)Array.IndexOf(tempOutpuPIDs, NewPID);
                    if (newPidIndex < tempOutpuPIDs.Length)
                    {
                        NewPID++;
                        NewPID &= 0x1fff;
                        if (NewPID < 0x20) NewPID = 0x20;
                        continue;
                    }
                    else
                    {
                        newPidIndex = (ushort)newPIDs.Length;
                        Array.Resize(ref newPIDs, newPidIndex + 1);
                        Array.Resize(ref oldPIDs, newPidIndex + 1);
                        newPIDs[newPidIndex] = NewPID;
                        temp |= 0x1fff;
                        oldPIDs[newPidIndex] = temp;
                        break;
                    }
                }
            }
            else if (newPidIndex >= oldPIDs.Length && input_pid != 8191)
            {
                NewPID = input_pid;
                while (true)
                {
                    newPidIndex = (ushort)Array.IndexOf(tempOutpuPIDs, NewPID);
                    if (newPidIndex < tempOutpuPIDs.Length)
                    {
                        NewPID++;
                        // Wraps to 0x20 once the candidate leaves 0x20..0x1FFE; a free input PID
                        // below 0x20 is still kept as it is.
                        if (NewPID < 0x20 || NewPID >= 0x1FFF) NewPID = 0x20;
                        continue;
                    }
                    else
                    {
                        newPidIndex = (ushort)newPIDs.Length;
                        Array.Resize(ref newPIDs, newPidIndex + 1);
                        Array.Resize(ref oldPIDs, newPidIndex + 1);
                        newPIDs[newPidIndex] = NewPID;
                        oldPIDs[newPidIndex] = temp;
                        break;
                    }
                }

            }
            else if (input_pid != 0x1fff) NewPID = (ushort)(newPIDs[newPidIndex] & 0x1fff);
            return NewPID;
        }

        public bool handAddPID(byte ch, UInt16 input_pid, byte pidtype, UInt16 NewPID, UInt16[] OtherPIDs,
            out bool inPidUsed, out bool outPidUsed)
        {
            // Records a caller-chosen output PID NewPID for source PID input_pid of channel ch;
            // NewPID 0x1FFF means keep input_pid. It adds nothing and returns false when the
            // source is already mapped (inPidUsed), the output PID is taken in newPIDs or
            // OtherPIDs (outPidUsed), or input_pid is 0x1FFF. Both flags are set independently, so
            // the caller can tell which one clashed.
            bool isSuccess = false;
            inPidUsed = false;
            outPidUsed = false;
            int otherPIDNum;

            if (OtherPIDs == null) otherPIDNum = 0; else otherPIDNum = OtherPIDs.Length;
            UInt16[] tempOutpuPIDs = new ushort[newPIDs.Length + otherPIDNum];
            if (newPIDs.Length > 0) Array.Copy(newPIDs, 0, tempOutpuPIDs, 0, newPIDs.Length);
            if (otherPIDNum > 0) Array.Copy(OtherPIDs, 0, tempOutpuPIDs, newPIDs.Length, otherPIDNum);//创建用于查找PID的集合

            NewPID &= 0x1FFF;
            input_pid &= 0x1FFF;
            ch &= 0x3f;
            uint temp = pidtype; //pid type(00b audio,01b video, 10b PSI/SI, 11b other)
            temp <<= 7;
            temp |= ch;
            temp <<= 13;
            temp |= input_pid;
            uint[] findPIDs = new uint[oldPIDs.Length];
            //                0=from LOCAL
            //                1=from CA
            //                2=from VMUX
            //                3=from other device
            for (int i = 0; i < findPIDs.Length; i++)
            {
                findPIDs[i] = oldPIDs[i] & 0x07FFFF;
            }

            if (NewPID == 8191) NewPID = input_pid;
            ushort newPidIndex = (ushort)Array.IndexOf(findPIDs, temp & 0x07FFFF);
            ushort OutputPidIndex = (ushort)Array.IndexOf(tempOutpuPIDs, NewPID);

            if (newPidIndex < findPIDs.Length) inPidUsed = true;
            if (OutputPidIndex < tempOutpuPIDs.Length) outPidUsed = true;

            // Empty branch: any clash leaves both arrays unchanged.
            if (inPidUsed || outPidUsed || (input_pid == 8191))
            {
            }
            else
            {
                newPidIndex = (ushort)newPIDs.Length;
                Array.Resize(ref newPIDs, newPidIndex + 1);
                Array.Resize(ref oldPIDs, newPidIndex + 1);
                newPIDs[newPidIndex] = NewPID;
                oldPIDs[newPidIndex] = temp;
                isSuccess = true;
            }
            return isSuccess;
        }

        /// <summary>
        /// delPID
        /// </summary>
        /// <param name="pid"></param>
        /// <returns>存在删除的话则返回真</returns>
        public bool delPID(UInt16 pid)
        {
            // Removes one output PID and its source entry, shifting later pairs down so the arrays
            // stay parallel. The lookup uses pid before masking, and 0x1FFF is never removed;
            // returns false when the PID is absent.
            bool isSuccess = false;
            UInt16 pidIndex = (ushort)Array.IndexOf(newPIDs, pid);
            pid &= 0x1fff;
            if ((pid != 8191) && (pidIndex < newPIDs.Length))
            {
                for (; pidIndex < (ushort)(newPIDs.Length - 1); pidIndex++)
                {
                    newPIDs[pidIndex] = newPIDs[pidIndex + 1];
                    oldPIDs[pidIndex] = oldPIDs[pidIndex + 1];
                }
                Array.Resize(ref newPIDs, newPIDs.Length - 1);
                Array.Resize(ref oldPIDs, oldPIDs.Length - 1);
                isSuccess = true;
            }
            return isSuccess;
        }

        /// <summary>
        /// Removes all listed output PIDs in one pass and resizes once at the end. pidNum is the
        /// logical length: each removal shifts later pairs down and writes 0x1FFF into the vacated
        /// last newPIDs slot, which the final resize cuts off. Entries equal to 0x1FFF, including
        /// those findAllPID marked as still used, are skipped.
        /// </summary>
        public void delPID(UInt16[] pid)
        {
            UInt16 pidNum = (ushort)newPIDs.Length;
            UInt16 temp_pid, find_pid;
            foreach (UInt16 item in pid)
            {
                temp_pid = item;
                if (temp_pid <= 0x1FFF) temp_pid = item;
                else temp_pid = (ushort)(item & 0x1fff);
                // The search covers the full array, but the tail beyond pidNum holds only 0x1FFF,
                // which is skipped, so any hit is a live entry.
                find_pid = (ushort)Array.IndexOf(newPIDs, temp_pid);
                if (temp_pid == 0x1FFF) continue;
                if (find_pid >= newPIDs.Length) continue;

                for (; find_pid < pidNum; find_pid++)
                {
                    if (find_pid == (pidNum - 1))
                    {
                        newPIDs[find_pid] = 0x1fff;
                        pidNum--;
                        continue;
                    }
                    newPIDs[find_pid] = newPIDs[find_pid + 1];
                    oldPIDs[find_pid] = oldPIDs[find_pid + 1];
                }
            }
            Array.Resize(ref newPIDs, pidNum);
            Array.Resize(ref oldPIDs, pidNum);
        }

        /// <summary>
        /// modifyPID
        /// </summary>
        /// <param name="oldOutpuPID"></param>
        /// <param name="newOutputPID"></param>
        /// <param name="OtherPIDs">Other PID list</param>
        /// <returns></returns>
        public bool modifyPID(UInt16 oldOutpuPID, UInt16 newOutputPID, UInt16[] OtherPIDs)
        {
            // Renames output PID oldOutpuPID to newOutputPID wherever it appears: newPIDs, each
            // program's PMT, PCR, CA and stream PIDs, and the CAT descriptors. oldPIDs is left
            // alone, so the source mapping carries over to the new number.
            bool isSuccess = false;
            int otherPIDNum;
            if (OtherPIDs == null) otherPIDNum = 0; else otherPIDNum = OtherPIDs.Length;
            UInt16[] tempOutpuPIDs = new ushort[newPIDs.Length + otherPIDNum];
            if (newPIDs.Length > 0) Array.Copy(newPIDs, 0, tempOutpuPIDs, 0, newPIDs.Length);
            if (otherPIDNum > 0) Array.Copy(OtherPIDs, 0, tempOutpuPIDs, newPIDs.Length, otherPIDNum);//创建用于查找PID的集合

            oldOutpuPID &= 0x1FFF;
            newOutputPID &= 0x1FFF;
            // Requires two different values, an old PID below 0x1FFF and a new PID in 1..0x1FFE.
            if ((oldOutpuPID != newOutputPID) && (oldOutpuPID < 0x1FFF)
                && (newOutputPID > 0) && (newOutputPID < 0x1FFF))
            {
                UInt16 newPidIndex = (ushort)Array.IndexOf(tempOutpuPIDs, newOutputPID);
                UInt16 oldPidIndex = (ushort)Array.IndexOf(newPIDs, oldOutpuPID);
                // The new PID must be unused by this output and by OtherPIDs, and the old one must
                // be one of this output's PIDs.
                if ((newPidIndex >= tempOutpuPIDs.Length) && (oldPidIndex < newPIDs.Length))
                {
                    // Type bits 20-21 of the source entry decide the allowed range: type 0x01 may
                    // take any new PID from 1, other types need 0x20 or higher. Example: a type-0
                    // PID cannot be moved to 0x10.
                    byte pidType = (byte)((oldPIDs[oldPidIndex] >> 20) & 0x03);
                    //pid type(00b audio,01b video, 10b PSI/SI, 11b other)
                    //                0=from LOCAL
                    //                1=from CA
                    //                2=from VMUX
                    //                3=from other device
                    if ((pidType == 0x01) || ((pidType != 0x01) && (newOutputPID >= 0x20)))
                    {//esPID video  or other pid
                        newPIDs[oldPidIndex] = newOutputPID;
                        for (int p_index = 0; p_index < pmtNum; p_index++)
                        {
                            if (pmt[p_index].PMT_PID == oldOutpuPID) pmt[p_index].PMT_PID = newOutputPID;
                            if (pmt[p_index].PCR_PID == oldOutpuPID) pmt[p_index].PCR_PID = newOutputPID;
                            for (int l_index = 0; l_index < pmt[p_index].programLoop.caNum; l_index++)
                            {
                                if (pmt[p_index].programLoop.CA[l_index].PID == oldOutpuPID)
                                    pmt[p_index].programLoop.CA[l_index].PID = newOutputPID;
                            }

                            for (int s_index = 0; s_index < pmt[p_index].streamNum; s_index++)
                            {
                                if (pmt[p_index].streamList[s_index].PID == oldOutpuPID)
                                    pmt[p_index].streamList[s_index].PID = newOutputPID;
                                for (int l_index = 0; l_index < pmt[p_index].streamList[s_index].esDescriptor.caNum; l_index++)
                                {
                                    if (pmt[p_index].streamList[s_index].esDescriptor.CA[l_index].PID == oldOutpuPID)
                                        pmt[p_index].streamList[s_index].esDescriptor.CA[l_index].PID = newOutputPID;
                                }
                            }
                        }
                        for (int c_index = 0; c_index < cat.casNum; c_index++)
                        {
                            if (cat.ca_descriptor[c_index].PID == oldOutpuPID)
                                cat.ca_descriptor[c_index].PID = newOutputPID;
                        }
                        isSuccess = true;
                    }
                }
            }
            return isSuccess;
        }
        #endregion

        #region hand set
        private ushort allocProgramNumber(ushort OutputProgram)
        {
            // Returns OutputProgram if no current program uses it, else the next free number
            // upward. 0 is never returned, because it is bumped to 1 at the start and skipped on
            // wraparound. Example: with 1, 2 and 4 in use, a request for 0 gives 3.
            if (OutputProgram == 0) OutputProgram++;
            ushort[] temp_list = new ushort[pmtNum];
            for (int p_index = 0; p_index < pmtNum; p_index++)
            {
                temp_list[p_index] = pmt[p_index].programNumber;
            }

            while (true)
            {
                ushort programIndex = (ushort)Array.IndexOf(temp_list, OutputProgram);
                if (programIndex >= temp_list.Length)
                {
                    break;
                }
                else
                {
                    OutputProgram++;
                    if (OutputProgram == 0) OutputProgram++;
                    continue;
                }
            }
            return OutputProgram;
        }

        /// <summary>
        /// setProgramNumber
        /// </summary>
        /// <param name="oldOutputProgramNumber"></param>
        /// <param name="newOutputProgramNumber"></param>
        /// <returns></returns>
        public bool setProgramNumber(ushort oldOutputProgramNumber, ushort newOutputProgramNumber)
        {
            bool isSuccess = false;
            // Renames an output program number in the PMT and the SDT. Fails when the numbers are
            // equal, the new one is 0, the new one is already used (isSuccess is borrowed as a
            // found flag and then reset to false), or no program has the old number.
            if ((oldOutputProgramNumber != newOutputProgramNumber) && (newOutputProgramNumber > 0))
            {
                for (int p_index = 0; p_index < pmtNum; p_index++)
                {
                    if (newOutputProgramNumber == pmt[p_index].programNumber)
                    {
                        isSuccess = true;//存在同样的节目号
                        break;
                    }
                }
                if (!isSuccess)
                {
                    for (int p_index = 0; p_index < pmtNum; p_index++)
                    {
                        if (oldOutputProgramNumber == pmt[p_index].programNumber)
                        {
                            pmt[p_index].programNumber = newOutputProgramNumber;
                            sdt.setServiceID(oldOutputProgramNumber, newOutputProgramNumber);
                            isSuccess = true;
                            break;
                        }
                    }
                }
                else
                {
                    isSuccess = false;//存在同样的节目号
                }
            }
            return isSuccess;
        }
        #endregion
        /// <summary>
        /// GetTs
        /// </summary>
        /// <returns></returns>
        public byte[] GetTs(ref wfControl.SCRAMBLER.ClsScrambler scrm, int outch)
        {
            // Serializes the whole output into one buffer of at most 18800 bytes (100 packets of
            // 188). Order: a configuration table on PID 0x1FFF, the CAT's stored source packets,
            // the output CAT, SDT, BAT, NIT, each PMT, a table of PMT source descriptors, and last
            // the PAT on PID 0. The ts_buf setter reads these tables back.
            byte[] ts = new byte[18800];
            int tsIndex = 0;
            // The high byte is siSend and the low byte the bit rate in whole Mbps, truncated by
            // the byte cast. Example: defaults 0xC0 and 38000 give 0xC026.
            UInt16 tempSiSend = siSend;
            tempSiSend <<= 8;
            tempSiSend |= (byte)outBitRate;

            byte[] temp_table, temp_ts;
            UInt64[] pidlistTemp = pidlist;

            uint[] program_list = new uint[256];
            int p_index = 0;
            for (int i = 0; i < pidlistTemp.Length; i++)
            {
                byte chaanel = (byte)((pidlistTemp[i] >> 33) & 0x03);
                byte PIDType = (byte)((pidlistTemp[i] >> 26) & 0x3f);
                if (PIDType < 8)
                {
                    program_list[p_index] = chaanel;
                    program_list[p_index] <<= 4;
                    program_list[p_index] |= PIDType;
                    program_list[p_index] <<= 26;
                    program_list[p_index] |= (uint)(pidlistTemp[i] & 0x3FFFFFF);
                    p_index++;
                }
            }
            Array.Resize(ref program_list, p_index);
            temp_table = DVB.TS.ClsTS.GreatPAT_Table(tempSiSend, 0x01, 0x00, 0x00, program_list);
            temp_ts = ClsTS.TableToTS(temp_table, false, temp_table.Length, 0x1fff);
            uint num;
            // Configuration payload: 5 big-endian bytes per pidlist entry (its low 40 bits),
            // followed by the 4-byte _outBitRate. Example: two entries fill bytes 0-9 and the bit
            // rate fills bytes 10-13; ts_buf recognizes the rate because the length leaves
            // remainder 4 when divided by 5.
            byte[] pid_temp = new byte[pidlistTemp.Length * 5 + 4];
            for (num = 0; num < (pid_temp.Length - 4); num += 5)
            {
                pid_temp[num] = (byte)(pidlistTemp[num / 5] >> 32);
                pid_temp[num + 1] = (byte)(pidlistTemp[num / 5] >> 24);
                pid_temp[num + 2] = (byte)(pidlistTemp[num / 5] >> 16);
                pid_temp[num + 3] = (byte)(pidlistTemp[num / 5] >> 8);
                pid_temp[num + 4] = (byte)(pidlistTemp[num / 5]);
            }
            pid_temp[num++] = (byte)(_outBitRate >> 24);
            pid_temp[num++] = (byte)(_outBitRate >> 16);
            pid_temp[num++] = (byte)(_outBitRate >> 8);
            pid_temp[num++] = (byte)(_outBitRate);
            // Wrapped as a PAT-format section and sent on PID 0x1FFF; ts_buf takes siSend from the
            // high byte of its id field.
            temp_table = DVB.TS.ClsTS.GreatPAT_Table(tempSiSend, 0x02, 0x01, 0x01, pid_temp);
            temp_ts = ClsTS.TableToTS(temp_table, false, temp_table.Length, 0x1fff);
            temp_ts.CopyTo(ts, tsIndex);
            tsIndex += temp_ts.Length;

            // With a scrambler, the output CAT is rebuilt from the scrambler's EMM PID and CAS id
            // list; otherwise the stored CAT_TS is sent.
            temp_ts = cat.source_TS;
            temp_ts.CopyTo(ts, tsIndex);
            tsIndex += temp_ts.Length;

            //需要发送 scrambler cat;
            if (scrm != null)
                temp_ts = cat.GetScrmCAT_TS(scrm.GetEmmPID_CasID());
            else
                temp_ts = cat.CAT_TS;
            temp_ts.CopyTo(ts, tsIndex);
            tsIndex += temp_ts.Length;

            temp_ts = sdt.ts;
            temp_ts.CopyTo(ts, tsIndex);
            tsIndex += temp_ts.Length;

            temp_ts = bat.ts;
            // BAT packets are included only when at least one full 188-byte packet exists.
            if (temp_ts != null && temp_ts.Length >= 188)
            {
                temp_ts.CopyTo(ts, tsIndex);
                tsIndex += temp_ts.Length;
            }

            temp_ts = nit.ts;
            temp_ts.CopyTo(ts, tsIndex);
            tsIndex += temp_ts.Length;

            byte[] pmt_temp = new byte[1024];
            uint pmt_index = 0;

            uint[] pat_program_list;
            uint pid_index = 0;
            int p_num = 0;
            // With PATincludeNIT, slot 0 holds the NIT entry: program 0 on PID 0x10 with the three
            // reserved bits set (0xE010). The programs then fill the slots from 1 on, and p_num
            // counts programs separately.
            if (PATincludeNIT)
            {
                pat_program_list = new uint[pmtNum + 1];
                pat_program_list[pid_index++] = 0xE010;
            }
            else
                pat_program_list = new uint[pmtNum];
            // Each PMT is written with this channel's ECM data for its program number when a
            // scrambler is given, or as its stored packets otherwise. Its sourceDescriptor bytes
            // are gathered into pmt_temp (1024 bytes), and its PAT entry is programNumber << 16 |
            // 0xE000 | PMT_PID. Example: program 3 on PID 0x100 gives 0x0003E100.
            for (; pid_index < pat_program_list.Length; pid_index++)
            {
                if (scrm != null)
                    temp_ts = pmt[p_num].GetTs(scrm.GetEcmPID_CasID_of_program(((byte)outch), pmt[p_num].programNumber));
                else
                    temp_ts = pmt[p_num].ts;
                temp_ts.CopyTo(ts, tsIndex);
                tsIndex += temp_ts.Length;

                temp_ts = pmt[p_num].sourceDescriptor;
                temp_ts.CopyTo(pmt_temp, (int)pmt_index);
                pmt_index += (uint)temp_ts.Length;

                pat_program_list[pid_index] = pmt[p_num].programNumber;
                pat_program_list[pid_index] <<= 16;
                pat_program_list[pid_index] |= (ushort)(pmt[p_num].PMT_PID | 0xE000);
                p_num++;
            }
            Array.Resize(ref pmt_temp, (int)pmt_index);
            // The gathered source descriptors are sent as a CAT-format section on PID 0x1FFF.
            temp_table = DVB.TS.ClsTS.GreatCAT_Table(0x00, 0x01, 0x01, pmt_temp);
            temp_ts = DVB.TS.ClsTS.TableToTS(temp_table, false, temp_table.Length, 0x1fff);
            temp_ts.CopyTo(ts, tsIndex);
            tsIndex += temp_ts.Length;

            // The PAT on PID 0 comes last and uses the SDT's ts_id and PAT_Ver.
            temp_table = DVB.TS.ClsTS.GreatPAT_Table(sdt.ts_id, PAT_Ver, 0x00, 0x00, pat_program_list);
            temp_ts = DVB.TS.ClsTS.TableToTS(temp_table, false, temp_table.Length, 0x0000);
            temp_ts.CopyTo(ts, tsIndex);
            tsIndex += temp_ts.Length;

            // Trims the buffer to the bytes written.
            Array.Resize(ref ts, tsIndex);
            return ts;
        }

        /// <summary>
        /// delScramblerCA
        /// </summary>
        /// <param name="caid_ecmpid_lst"></param>
        public void delScramblerCA(uint[] caid_ecmpid_lst)
        {
            // Passes the list to each used program's PMT.
            for(int p_index = 0; p_index<pmtNum; p_index++)
            {
                pmt[p_index].delScramblerCA(caid_ecmpid_lst);
            }
        }
    }
}
