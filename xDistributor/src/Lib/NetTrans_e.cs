using System.Net.Sockets;

/// <summary>
/// 网络传输函数
/// </summary>
namespace xDistributor.Lib
{
    /// <summary>
    /// Ways a destination can be addressed.
    /// </summary>
    public enum NetTrans_e
    {
        UNICAST, // 单播
        MULTICAST, //组播
        BROADCAST //广播
    };
}
