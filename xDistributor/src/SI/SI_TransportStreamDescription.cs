/*
 * Models a service entry, a service id with its own Descriptors set, held in a collection that
 * takes at most one service. ServiceInfos finds an entry by building a probe ServiceInfo and
 * calling Contains, which uses Equals on sid. Find then gets the stored instance. Add creates the
 * service or merges descriptors into it. Remove deletes the whole service or only the listed
 * descriptors. The return codes follow the same scheme as Descriptors.
 */
using System;

namespace xDistributor.SI
{
    public class ServiceInfo
    {
        /*public method*/
        /// <summary>
        /// class ServiceInfo constructor.
        /// </summary>
        /// <param name="sid">service id</param>
        public ServiceInfo(ushort sid)
        {
            this.sid = sid;
            this.descriptors = new Descriptors();
        }
        /// <summary>
        /// ServiceInfo에 descriptor 추가.
        /// </summary>
        /// <param name="tag">User Private 영역 이후를 권장(50<=tag)</param>
        /// <param name="len">descriptor 속성 데이터 길이</param>
        /// <param name="bytes">descriptor 속성 데이터</param>
        /// <returns>Descriptors.Add()의 return 코드를 그대로 리턴</returns>
        public int AddDescriptor(byte tag, byte len, byte[] bytes)
        {
            // Forwards to Descriptors.Add and returns its 0, -1 or -2 code.
            return this.descriptors.Add(tag, len, bytes);
        }
        /// <summary>
        /// ServiceInfo의 descriptor 삭제.
        /// </summary>
        /// <param name="tag">User Private 영역 이후를 권장(50<=tag)</param>
        /// <param name="len">descriptor 속성 데이터 길이.</param>
        /// <param name="bytes">descriptor 속성 데이터.</param>
        /// <returns>Descriptors.Remove()의 return 코드를 그대로 리턴</returns>
        public int RemoveDescriptor(byte tag, byte len, byte[] bytes)
        {
            return this.descriptors.Remove(tag, len, bytes);
        }
        /*method overriding*/
        public override bool Equals(Object obj)
        {
            // Services are equal when their sids match. Their descriptors are not compared.
            ServiceInfo info = (ServiceInfo)obj;
            if (info.sid == this.sid )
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
            // The hash is the sid itself, which agrees with Equals.
            return this.sid;
        }

        /*public property*/
        public ushort sid;
        public Descriptors descriptors;
    }

    /// <summary>
    /// ServiceInfo 구조체의 집합.
    /// </summary>
    public class ServiceInfos
    {
        /*public method*/
        /// <summary>
        /// class ServiceInfos constructor.
        /// </summary>
        public ServiceInfos()
        {
            this.sumOfServiceInfo = 0;
            this.serviceInfo = new System.Collections.Generic.List<ServiceInfo>();
        }
        /// <summary>
        /// ServiceInfo 추가. 이미 존재하는 항목이면 descriptor만 추가함.
        /// </summary>
        /// <param name="sid">service id</param>
        /// <param name="descriptors">Descriptor struct의 List</param>
        /// <returns>0(성공), -1(초과)</returns>
        public int Add(ushort sid, System.Collections.Generic.List<Descriptor> descriptors)
        {
            ServiceInfo serviceInfo;
            ServiceInfo info;
            serviceInfo = new ServiceInfo(sid);
            // If the sid is already stored, the descriptors are merged into the stored service.
            if (this.serviceInfo.Contains(serviceInfo))
            {
                info = this.serviceInfo.Find(delegate(ServiceInfo info2) { return (info2.sid == sid); });
                foreach (Descriptor desc in descriptors)
                {
                    // AddDescriptor results are ignored. Descriptors that are duplicates or over
                    // the 8-descriptor limit are skipped, and 0 is returned.
                    info.AddDescriptor(desc.tag, desc.len, desc.bytes);
                }
                return 0;
            }
            else
            {
                // maxOfServiceInfo is 1. Once one service is stored, a different sid gets -1, but
                // the same sid still merges descriptors.
                if (this.sumOfServiceInfo == maxOfServiceInfo)
                {
                    return -1;
                }
                // The descriptors list must not be null, because it is enumerated here and in the
                // merge branch.
                foreach (Descriptor desc in descriptors)
                {
                    serviceInfo.AddDescriptor(desc.tag, desc.len, desc.bytes);
                }
                this.serviceInfo.Add(serviceInfo);
                this.sumOfServiceInfo++;
                return 0;
            }
        }
        /// <summary>
        /// ServiceInfo 제거.
        /// </summary>
        /// <param name="sid">service id</param>
        /// <param name="descriptors">삭제할 Descriptor struct의 List. null일 경우 항목 전체를 삭제함.</param>
        /// <returns>0(성공), -1(내용없음), -2(삭제하려는 항목이 존재하지 않음)</returns>
        public int Remove(ushort sid, System.Collections.Generic.List<Descriptor> descriptors)
        {
            // An empty collection gives -1. An unknown sid gives -2 further down.
            if (this.sumOfServiceInfo == 0)
            {
                return -1;
            }
            ServiceInfo serviceInfo;
            ServiceInfo info;
            serviceInfo = new ServiceInfo(sid);
            if (this.serviceInfo.Contains(serviceInfo))
            {
                info = this.serviceInfo.Find(delegate(ServiceInfo info2) { return (info2.sid == sid); });
                // A null list removes the service itself, which frees the single slot for another
                // sid.
                if(descriptors == null)
                {
                    this.serviceInfo.Remove(info);
                    this.sumOfServiceInfo--;
                    return 0;
                }
                else
                {
                    foreach (Descriptor desc in descriptors)
                    {
                        // Descriptors that are not found are skipped, and the service stays even
                        // if none remain.
                        info.RemoveDescriptor(desc.tag, desc.len, desc.bytes);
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
        public ushort sumOfServiceInfo;
        /// <summary>
        /// Add and Remove keep sumOfServiceInfo equal to serviceInfo.Count, and the limit check
        /// uses the counter.
        /// </summary>
        public System.Collections.Generic.List<ServiceInfo> serviceInfo;

        /*private property*/
        static ushort maxOfServiceInfo = 1;
    }
}
