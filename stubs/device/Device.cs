// Stand-in for a DVB device of AlroNo (stubs/device), not a simulator of its hardware: it answers
// the program's UDP messages (format: AlroNo/src/SNMP/ClsSnmp.cs) on 127.0.0.1. It keeps every
// parameter it is sent, per channel, and returns it when asked; it starts from the parameters and
// status lines of a small config file and acknowledges each SET and SCAN the way the program checks.
// A slot card's (TT) command gets the answer kept for its channel under A0 (from the config or a
// SET), else the card's "command not supported" reply. When a slot parameter (88) that is kept and
// the one a SET brings are both runs of blocks (tag F0-F3, 2-byte length of the data that follows,
// data), the kept blocks that the SET does not carry stay: it reads back whole, the sent blocks in
// their place. With "dnz4as" in its config it is instead a DNZ-4AS V2 device with the config's
// programs (AnswerDnz4as).
// usage: mono device.exe <udp port> [config file, default device.conf beside device.exe]
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;

static class Device
{
    const int SectorLen = 1024;
    // GBK "配置成功" (configured) and "搜索完成" (search complete), the acks the program accepts.
    static readonly byte[] AckSet = { 0xC5, 0xE4, 0xD6, 0xC3, 0xB3, 0xC9, 0xB9, 0xA6 };
    static readonly byte[] AckScan = { 0xCB, 0xD1, 0xCB, 0xF7, 0xCD, 0xEA, 0xB3, 0xC9 };
    // Parameters that always travel in sectors: [currNum][lastNum][data].
    static readonly List<int> Paged = new List<int> { 0x81, 0x82, 0x90, 0x94, 0x95 };
    static readonly Dictionary<string, byte[]> param = new Dictionary<string, byte[]>();
    static readonly Dictionary<string, List<byte>> inSectors = new Dictionary<string, List<byte>>();
    // Channels whose slot parameter (0x88) is written in sectors.
    static readonly List<int> sectored = new List<int>();
    static string status = "", status2 = "";
    // The DNZ-4AS V2 device: the channel it answers on (-1: not one), and its programs.
    static int dnz4as = -1;
    static readonly List<Dnz4asProgram> programs = new List<Dnz4asProgram>();

    class Dnz4asProgram
    {
        public int number, pcr, volume;
        public string name;
        public List<int> video, audio;
    }

    static int Main(string[] args)
    {
        if (args.Length < 1)
        {
            Console.Error.WriteLine("usage: mono device.exe <udp port> [config]");
            return 2;
        }
        string conf = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "device.conf");
        foreach (string raw in File.ReadAllLines(conf))
        {
            string line = raw.Trim();
            if (line.Length == 0 || line[0] == '#')
                continue;
            string[] w = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
            string rest = line.Substring(w[0].Length).Trim();
            if (w[0] == "status")
                status += (status.Length > 0 ? "\n" : "") + rest;
            else if (w[0] == "status2")
                status2 += (status2.Length > 0 ? "\n" : "") + rest;
            else if (w[0] == "sectored")
                for (int i = 1; i < w.Length; i++) sectored.Add(int.Parse(w[i]));
            else if (w[0] == "dnz4as")
                dnz4as = int.Parse(w[1]);
            else if (w[0] == "program")
                programs.Add(new Dnz4asProgram { number = int.Parse(w[1]), name = w[2], pcr = int.Parse(w[3]),
                    video = Pids(w[4]), audio = Pids(w[5]), volume = int.Parse(w[6]) });
            else // <channel> <param type, hex> <value, hex>
                param[w[0] + ":" + Convert.ToInt32(w[1], 16)] = Hex(string.Join("", w, 2, w.Length - 2));
        }
        UdpClient udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, int.Parse(args[0])));
        Console.WriteLine("device stand-in listening on 127.0.0.1:" + args[0]);
        while (true)
        {
            IPEndPoint from = null;
            byte[] rx = udp.Receive(ref from);
            byte[] tx = Answer(rx);
            if (tx != null)
                udp.Send(tx, tx.Length, from);
        }
    }

    static byte[] Hex(string s)
    {
        byte[] b = new byte[s.Length / 2];
        for (int i = 0; i < b.Length; i++)
            b[i] = Convert.ToByte(s.Substring(2 * i, 2), 16);
        return b;
    }

    // PIDs joined by '&', "-" for none.
    static List<int> Pids(string s)
    {
        return new List<int>(Array.ConvertAll(s.Split(new[] { '&', '-' }, StringSplitOptions.RemoveEmptyEntries), int.Parse));
    }

    static int Word(byte[] b, int i)
    {
        return (b[i] << 8) | b[i + 1];
    }

    static void AddWord(List<byte> b, int value)
    {
        b.Add((byte)(value >> 8)); b.Add((byte)value);
    }

    static void Put(List<byte> body, int type, byte[] value)
    {
        body.Add((byte)(type >> 8)); body.Add((byte)type);
        body.Add((byte)(value.Length >> 8)); body.Add((byte)value.Length);
        body.AddRange(value);
    }

    /// <summary>
    /// What a SET keeps: its value, or for a slot parameter (88) whose kept and new values are both
    /// runs of blocks, the kept blocks with those of the new value in their place, in tag order.
    /// </summary>
    static byte[] Keep(string key, int type, byte[] value)
    {
        byte[] stored;
        SortedDictionary<byte, byte[]> blocks = Blocks(value), kept = param.TryGetValue(key, out stored) ? Blocks(stored) : null;
        if (type != 0x88 || blocks == null || kept == null)
            return value;
        foreach (KeyValuePair<byte, byte[]> b in blocks)
            kept[b.Key] = b.Value;
        List<byte> run = new List<byte>();
        foreach (byte[] b in kept.Values)
            run.AddRange(b);
        return run.ToArray();
    }

    /// <summary>A run's blocks by tag, or null when the value is no run of F0-F3 blocks, each tag once.</summary>
    static SortedDictionary<byte, byte[]> Blocks(byte[] v)
    {
        SortedDictionary<byte, byte[]> blocks = new SortedDictionary<byte, byte[]>();
        for (int i = 0, n; i < v.Length; i += n)
        {
            if (i + 3 > v.Length || v[i] < 0xF0 || v[i] > 0xF3 || blocks.ContainsKey(v[i]))
                return null;
            n = 3 + ((v[i + 1] << 8) | v[i + 2]);
            if (i + n > v.Length)
                return null;
            blocks[v[i]] = new byte[n];
            Array.Copy(v, i, blocks[v[i]], 0, n);
        }
        return blocks.Count > 0 ? blocks : null;
    }

    /// <summary>The reply to one message: its header echoed, with the answering parameters.</summary>
    static byte[] Answer(byte[] rx)
    {
        if (rx.Length < 7)
            return null;
        if (dnz4as >= 0)
            return AnswerDnz4as(rx);
        int ch = rx[2], msgType = (rx[3] << 8) | rx[4], end = Math.Min(rx.Length, 7 + ((rx[5] << 8) | rx[6]));
        List<byte> body = new List<byte>();
        for (int i = 7; i + 4 <= end; )
        {
            int type = (rx[i] << 8) | rx[i + 1], len = (rx[i + 2] << 8) | rx[i + 3];
            byte[] value = new byte[Math.Max(0, Math.Min(len, end - i - 4))];
            Array.Copy(rx, i + 4, value, 0, value.Length);
            i += 4 + len;
            string key = ch + ":" + type;
            if (msgType == 0x0101) // SET: keep it
            {
                if ((Paged.Contains(type) || (type == 0x88 && sectored.Contains(ch))) && value.Length >= 2)
                {
                    if (value[0] == 0 || !inSectors.ContainsKey(key))
                        inSectors[key] = new List<byte>();
                    for (int k = 2; k < value.Length; k++) inSectors[key].Add(value[k]);
                    if (value[0] >= value[1])
                        param[key] = Keep(key, type, inSectors[key].ToArray());
                }
                else
                    param[key] = Keep(key, type, value);
            }
            else if (msgType == 0x0102) // GET: return it, a sector at a time when asked so
            {
                byte[] stored;
                if (!param.TryGetValue(key, out stored))
                    stored = new byte[0];
                if (value.Length >= 2)
                {
                    int curr = value[0], last = stored.Length == 0 ? 0 : (stored.Length - 1) / SectorLen;
                    int from = Math.Min(stored.Length, curr * SectorLen), n = Math.Min(SectorLen, stored.Length - from);
                    byte[] sector = new byte[2 + n];
                    sector[0] = (byte)curr; sector[1] = (byte)last;
                    Array.Copy(stored, from, sector, 2, n);
                    Put(body, type, sector);
                }
                else
                    Put(body, type, stored);
            }
            else if (msgType == 0x0103) // SCAN: keep its parameter too
                param[key] = value;
            else if (msgType == 0x0106) // TT: the card's kept answer, else the command is not supported
            {
                byte[] notSupported = { 0xFF, value.Length > 0 ? value[0] : (byte)0, 0x01 }, kept;
                Put(body, 0xA0, param.TryGetValue(ch + ":" + 0xA0, out kept) ? kept : notSupported);
                Put(body, 0x88, notSupported);
            }
        }
        if (msgType == 0x0101)
            Put(body, 0x6000, AckSet);
        else if (msgType == 0x0103)
            Put(body, 0x6000, AckScan);
        else if (msgType == 0x0105)
        {
            Put(body, 0x6001, Encoding.Default.GetBytes(status));
            Put(body, 0x6004, Encoding.Default.GetBytes(status2));
        }
        else if (msgType != 0x0102 && msgType != 0x0106)
            return null;
        byte[] tx = new byte[7 + body.Count];
        Array.Copy(rx, tx, 5);
        tx[5] = (byte)(body.Count >> 8); tx[6] = (byte)body.Count;
        body.CopyTo(tx, 7);
        return tx;
    }

    /// <summary>
    /// The reply of the DNZ-4AS V2 device, frame 70 80 channel type:2 len:2 params
    /// (AlroNo/src/DVBNM808): a read (0102) gets 0202 on its channel, a search (0211) 0212,
    /// program info (0213) 0214 with the program list, a set (0215) 0216 once the program's video
    /// and audio PID go first in its lists and its volume is kept.
    /// </summary>
    static byte[] AnswerDnz4as(byte[] rx)
    {
        int msgType = (rx[3] << 8) | rx[4];
        List<byte> body = new List<byte>();
        if (msgType == 0x0215 && rx.Length >= 17) // number, PCR PID, video PID, audio PID, volume
        {
            Dnz4asProgram p = programs.Find(q => q.number == Word(rx, 7));
            if (p != null)
            {
                p.video.Remove(Word(rx, 11)); p.video.Insert(0, Word(rx, 11));
                p.audio.Remove(Word(rx, 13)); p.audio.Insert(0, Word(rx, 13));
                p.volume = Word(rx, 15);
            }
        }
        else if (msgType == 0x0213)
        {
            // Param 0304: 4 bytes, the count, then each program: number, volume (where the set frame
            // has it), name (13 bytes, code page 936), PCR PID, and a count and PIDs of video and audio.
            List<byte> list = new List<byte> { 0, 0, 0, 0 };
            AddWord(list, programs.Count);
            foreach (Dnz4asProgram p in programs)
            {
                AddWord(list, p.number);
                AddWord(list, p.volume);
                byte[] name = new byte[13], text = Encoding.GetEncoding(936).GetBytes(p.name);
                Array.Copy(text, name, Math.Min(text.Length, name.Length));
                list.AddRange(name);
                AddWord(list, p.pcr);
                foreach (List<int> pids in new[] { p.video, p.audio })
                {
                    list.Add((byte)pids.Count);
                    foreach (int pid in pids) AddWord(list, pid);
                }
            }
            Put(body, 0x0304, list.ToArray());
        }
        else if (msgType != 0x0102 && msgType != 0x0211)
            return null;
        List<byte> tx = new List<byte> { 0x70, 0x80, (byte)dnz4as };
        Put(tx, msgType == 0x0102 ? 0x0202 : msgType + 1, body.ToArray());
        return tx.ToArray();
    }
}
