/*
 * Models descriptors as a tag, a length and data bytes, and keeps them in a set of at most 8. Add
 * and Remove build a probe Descriptor from their arguments. List.Contains and List.Remove then
 * match it through Descriptor.Equals by content. Both methods return status codes instead of
 * throwing. sumOfDescriptor is kept in step with the list by these two methods.
 */
using System;

namespace xDistributor.SI
{
    public class Descriptor
    {
        public byte tag;
        public byte len;
        public byte[] bytes;
        /// <summary>
        /// Compares the tag and length first, then only the first len bytes of each array.
        /// </summary>
        public override bool Equals(Object obj)
        {
            Descriptor desc = (Descriptor)obj;
            if (desc.tag == this.tag && desc.len == this.len)
            {
                for (byte i = 0; i < this.len; i++)
                {
                    if (desc.bytes[i] != this.bytes[i])
                        return false;
                }
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Tag plus length matches Equals, because equal descriptors share both values. Descriptors
        /// that differ only in their data collide.
        /// </summary>
        public override int GetHashCode()
        {
            return this.tag + this.len;
        }
    }

    /// <summary>
    /// Descriptor 구조체의 집합.
    /// </summary>
    public class Descriptors
    {
        /*public method*/
        /// <summary>
        /// descriptors class.
        /// </summary>
        public Descriptors()
        {
            sumOfDescriptor = 0;
            descriptor = new System.Collections.Generic.List<Descriptor>();
        }
        /// <summary>
        /// descriptor 추가.
        /// </summary>
        /// <param name="tag">User Private 영역 이후를 권장(50<=tag)</param>
        /// <param name="len">descriptor 속성 데이터 길이</param>
        /// <param name="bytes">descriptor 속성 데이터</param>
        /// <returns>0(성공), -1(초과), -2(추가하려는 항목이 이미 존재함)</returns>
        public int Add(byte tag, byte len, byte[] bytes)
        {
            // With 8 descriptors already stored, the call returns -1 before anything is built.
            if (this.sumOfDescriptor == maxOfDescriptor)
            {
                return -1;
            }
            Descriptor desc = new Descriptor();
            desc.tag = tag;
            desc.len = len;
            desc.bytes = new byte[len];
            // The data is copied into a new array of length len, so later changes to the caller's
            // array do not reach the stored descriptor. CopyTo throws if bytes is longer than len.
            // A shorter array leaves zero bytes at the end.
            bytes.CopyTo(desc.bytes, 0);
            // A descriptor with the same tag, length and data is treated as already present and
            // gives -2.
            if (this.descriptor.Contains(desc))
            {
                return -2;
            }
            this.descriptor.Add(desc);
            this.sumOfDescriptor++;
            return 0;
        }
        /// <summary>
        /// descriptor 제거.
        /// </summary>
        /// <param name="tag">User Private 영역 이후를 권장(50<=tag)</param>
        /// <param name="len">descriptor 속성 데이터 길이.</param>
        /// <param name="bytes">descriptor 속성 데이터.</param>
        /// <returns>0(성공), -1(내용없음), -2(삭제하려는 항목이 존재하지 않음)</returns>
        public int Remove(byte tag, byte len, byte[] bytes)
        {
            if (this.sumOfDescriptor == 0)
            {
                return -1;
            }
            Descriptor desc = new Descriptor();
            desc.tag = tag;
            desc.len = len;
            desc.bytes = new byte[len];
            bytes.CopyTo(desc.bytes, 0);
            // List.Remove finds the first descriptor that is equal by content and reports whether
            // one was removed.
            if (this.descriptor.Remove(desc) == true)
            {
                this.sumOfDescriptor--;
                return 0;
            }
            else
            {
                return -2;
            }
        }
        /*method overriding*/
        public override bool Equals(Object obj)
        {
            // Descriptors are compared pairwise in list order. Two sets holding the same
            // descriptors in a different order are not equal.
            Descriptors desc = (Descriptors)obj;
            if (desc.sumOfDescriptor == this.sumOfDescriptor)
            {
                for (ushort i = 0; i < desc.sumOfDescriptor; i++)
                {
                    if (desc.descriptor[i].Equals(this.descriptor[i]) == false)
                        return false;
                }
                return true;
            }
            else
            {
                return false;
            }
        }
        public override int GetHashCode()
        {
            return this.sumOfDescriptor;
        }

        /*public property*/
        public ushort sumOfDescriptor;
        /// <summary>
        /// Add and Remove keep sumOfDescriptor equal to descriptor.Count. Editing this public list
        /// directly breaks that, along with the limit check and Equals.
        /// </summary>
        public System.Collections.Generic.List<Descriptor> descriptor;

        /*private property*/
        static ushort maxOfDescriptor = 8;
    }
}
