/*
 * Models the elementary stream entries of a program, each a stream type and PID with its own
 * Descriptors set, held in a list of at most 8. EsInfos builds a probe EsInfo from the caller's
 * values and checks with Contains, which uses EsInfo.Equals. It then gets the stored instance with
 * Find, because the probe is a separate object. Add either creates an entry or merges descriptors
 * into an existing one. Remove either drops a whole entry or only the listed descriptors.
 */
using System;

namespace xDistributor.SI
{
    public class EsInfo
    {
        /*public method*/
        /// <summary>
        /// class EsInfo constructor.
        /// </summary>
        /// <param name="StreamType">stream_type(8bit)</param>
        /// <param name="pid">Elementary stream PID(13bit)</param>
        public EsInfo(byte StreamType,ushort pid)
        {
            this.stream_type = StreamType;
            this.pid = pid;
            this.descriptors = new Descriptors();
        }
        /// <summary>
        /// EsInfo에 descriptor 추가.
        /// </summary>
        /// <param name="tag">User Private 영역 이후를 권장(50<=tag)</param>
        /// <param name="len">descriptor 속성 데이터 길이</param>
        /// <param name="bytes">descriptor 속성 데이터</param>
        /// <returns>Descriptors.Add()의 return 코드를 그대로 리턴</returns>
        public int AddDescriptor(byte tag, byte len, byte[] bytes)
        {
            // Forwards to Descriptors.Add, so the same 0, -1 and -2 codes apply.
            return this.descriptors.Add(tag, len, bytes);
        }
        /// <summary>
        /// EsInfo의 descriptor 삭제.
        /// </summary>
        /// <param name="tag">User Private 영역 이후를 권장(50<=tag)</param>
        /// <param name="len">descriptor 속성 데이터 길이.</param>
        /// <param name="bytes">descriptor 속성 데이터.</param>
        /// <returns>Descriptors.Remove()의 return 코드를 그대로 리턴</returns>
        public int DeleteDescriptor(byte tag, byte len, byte[] bytes)
        {
            return this.descriptors.Remove(tag, len, bytes);
        }
        /*method overriding*/
        public override bool Equals(Object obj)
        {
            // An entry's identity is its stream type and PID only. Contains in EsInfos therefore
            // finds an entry whatever descriptors it holds.
            EsInfo info = (EsInfo)obj;
            if (info.stream_type == this.stream_type && info.pid == this.pid)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        public override int GetHashCode()
        {
            // Summing the two keys keeps equal entries on equal hashes. For example, type 2 with
            // PID 0x100 hashes to 258.
            return this.stream_type + this.pid;
        }

        /*public property*/
        public byte stream_type;
        public ushort pid;
        public Descriptors descriptors;
    }

    /// <summary>
    /// EsInfo 구조체의 집합.
    /// </summary>
    public class EsInfos
    {
        /*public method*/
        /// <summary>
        /// class EsInfos constructor.
        /// </summary>
        public EsInfos()
        {
            this.sumOfEsInfo = 0;
            this.esInfo = new System.Collections.Generic.List<EsInfo>();
        }
        /// <summary>
        /// EsInfo 추가. 이미 존재하는 항목이면 descriptor만 추가함.
        /// </summary>
        /// <param name="stream_type">stream_type(8bit)</param>
        /// <param name="pid">Elementary stream PID(13bit)</param>
        /// <param name="descriptors">Descriptor struct의 List</param>
        /// <returns>0(성공), -1(초과)</returns>
        public int Add(byte stream_type,ushort pid, System.Collections.Generic.List<Descriptor> descriptors)
        {
            EsInfo esInfo;
            EsInfo info;
            esInfo = new EsInfo(stream_type, pid);
            // A match here means the pair is already stored, so the descriptors are merged into it
            // and no new entry is made.
            if(this.esInfo.Contains(esInfo))
            {
                info = this.esInfo.Find(delegate(EsInfo info2) { return ((info2.stream_type == stream_type) && (info2.pid == pid)); });
                // The descriptors list must not be null, since it is enumerated directly. An empty
                // list adds an entry with no descriptors.
                foreach(Descriptor desc in descriptors)
                {
                    // The result of AddDescriptor is not checked. A descriptor that is a duplicate
                    // or over the 8-descriptor limit is skipped, and Add still returns 0.
                    info.AddDescriptor(desc.tag, desc.len, desc.bytes);
                }
                return 0;
            }
            else
            {
                // The 8-entry limit applies only to new pairs. Merging into an existing entry
                // works even when the list is full.
                if (this.sumOfEsInfo == maxOfEsInfo)
                {
                    return -1;
                }
                foreach(Descriptor desc in descriptors)
                {
                    esInfo.AddDescriptor(desc.tag, desc.len, desc.bytes);
                }
                // The entry is stored only after its descriptors are attached, so a rejected new
                // pair leaves the list unchanged.
                this.esInfo.Add(esInfo);
                this.sumOfEsInfo++;
                return 0;
            }
        }
        /// <summary>
        /// EsInfo 제거.
        /// </summary>
        /// <param name="stream_type">stream_type(8bit)</param>
        /// <param name="pid">Elementary stream PID(13bit)</param>
        /// <param name="descriptors">삭제할 Descriptor struct의 List. null일 경우 항목 전체를 삭제함.</param>
        /// <returns>0(성공), -1(내용없음), -2(삭제하려는 항목이 존재하지 않음)</returns>
        public int Remove(byte stream_type, ushort pid, System.Collections.Generic.List<Descriptor> descriptors)
        {   
            // An empty list gives -1 before any lookup. A missing pair in a non-empty list gives
            // -2.
            if (this.sumOfEsInfo == 0)
            {
                return -1;
            }   
            EsInfo esInfo;
            EsInfo info;
            esInfo = new EsInfo(stream_type, pid);
            if (this.esInfo.Contains(esInfo))
            {
                info = this.esInfo.Find(delegate(EsInfo info2) { return ((info2.stream_type == stream_type) && (info2.pid == pid)); });
                // A null list means the whole entry is removed and the count goes down.
                if(descriptors == null)
                {
                    this.esInfo.Remove(info);
                    this.sumOfEsInfo--;
                    return 0;
                }
                else
                {
                    foreach(Descriptor desc in descriptors)
                    {
                        // Descriptors that are not found are skipped, and 0 is still returned. The
                        // entry stays in the list even if no descriptors remain.
                        info.DeleteDescriptor(desc.tag, desc.len, desc.bytes);
                    }
                    return 0;
                }
            }
            else
            {
                return -2;
            }
        }

        /*public property*/
        public ushort sumOfEsInfo;
        /// <summary>
        /// Add and Remove keep sumOfEsInfo equal to esInfo.Count, and the limit check reads the
        /// counter.
        /// </summary>
        public System.Collections.Generic.List<EsInfo> esInfo;

        /*private property*/
        static ushort maxOfEsInfo = 8;
    }
}
