/*
 * Classifies an IPv4 address as multicast, broadcast or unicast and, for the first two, writes the
 * matching Ethernet MAC into the caller's six-byte mac buffer.
 */
namespace xDistributor.Lib
{
    public static class IPMac
    {
        public static NetTrans_e CheckTransByIp(byte[] ip, ref byte[] mac)
        {
            if ((ip[0] & 0xF0) == multicastFlag)
            {
                /*multicast*/
                mac[0] = 0x01;
                mac[1] = 0x00;
                mac[2] = 0x5e;
                mac[3] = (byte)(ip[1] & 0x7F);
                mac[4] = ip[2];
                mac[5] = ip[3];
                return NetTrans_e.MULTICAST;
            }
            else if ((ip[0] < 127 && ip[1] == 255 && ip[2] == 255 && ip[3] == 255) ||
                (ip[0] >= 127 && ip[0] < 191 && ip[2] == 255 && ip[3] == 255) ||
                (ip[0] >= 191 && ip[0] < 223 && ip[3] == 255))
            {
                /*broadcast*/
                for (int i = 0; i < 6; i++)
                {
                    mac[i] = 0xFF;
                }
                return NetTrans_e.BROADCAST;
            }
            else
            {
                // mac is left unchanged for unicast.
                return NetTrans_e.UNICAST;
            }
        }
        private static byte multicastFlag = 0xE0;
    }
}
