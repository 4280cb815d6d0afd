// DeviceStandIn: a plain stand-in for the networked people-counting camera unit, for runs and
// tests on loopback when no real unit is at hand. It speaks the byte protocol the tool uses in
// src/Command.cs over TCP and listens on 127.0.0.1 only.
//
// Request: FE, command, payload length (2 bytes big-endian), payload.
// Reply:   FE, status (00 = normal), data length (4 bytes big-endian), data; every reply is
//          exactly as long as the buffer Command.cs reads for that command.
//
// Console: DeviceStandIn.exe [options] [port...]   (default port 9600; one unit per port);
//          runs until killed.
// In-process: new DeviceServer(new DeviceUnit(0)) { ... }.Start(); read the unit's fields after.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace DeviceStandIn
{
    /// <summary>One unit's state. Everything the tool sets is stored here and read back.</summary>
    public class DeviceUnit
    {
        public const int ImageReplySize = 1997578;          // buffer size of Command.GetImage
        public const int ImageDataSize = ImageReplySize - 10; // encrypted area, a multiple of 8
        // The 8 fixed bytes the tool puts first in the 0x6C, 0x73, 0x74, 0x82 and 0xAF payloads.
        public static readonly byte[] FixedBytes = { 0x3F, 0x3D, 0x42, 0x3F, 0x3E, 0x38, 0x46, 0x33 };

        public int Port;                                   // network setting (0 = take a free port at Start)
        public byte[] Address = { 127, 0, 0, 1 };
        public byte[] Gateway = { 127, 0, 0, 1 };
        public byte[] Subnet = { 255, 0, 0, 0 };
        public byte[] Host = { 127, 0, 0, 1 };
        public int[][] Masks = new int[16][];              // {left, top, right, bottom}; -1 = unset (0xFFFF)
        public int InstallationHeight = 3000;
        public byte SavingTime = 5;
        public byte ActionMode;
        public byte LED = 0;
        public byte PIR;
        public byte[][] Custom = new byte[12][];           // 12 blocks of 200 bytes
        public int[] Center = Enumerable.Range(0, 18).Select(i => 100 + i).ToArray(); // 18 values for 0x6C
        public List<Point> Bodies = new List<Point>();     // up to 35 reported by 0x60
        public string Model = "UNIT-STANDIN";              // space-padded or cut to 12 bytes
        public byte Major = 1, Minor = 1, Micro = 1;
        public int Build = 15404;
        public bool Sleeping;                              // true: NACK (0x80) until a wake (0xE6)
        public bool ShortImage;                            // true: GetImage sends half its reply, then closes
        public readonly List<byte> Received = new List<byte>(); // command bytes, in order (lock it to read while running)
        public readonly List<int> ListenPorts = new List<int>(); // filled by DeviceServer

        public int ImageWidth { get; private set; }
        public int ImageHeight { get; private set; }
        private byte[] _pixels;
        private byte[] _imageReply;

        public DeviceUnit(int port = 9600)
        {
            Port = port;
            for (int i = 0; i < 16; i++) Masks[i] = new[] { -1, -1, -1, -1 };
            for (int i = 0; i < 12; i++) Custom[i] = new byte[200];
            SetPattern(720, 720);
        }

        /// <summary>Sets Major.Minor.Micro.Build from text such as "1.1.1.15404".</summary>
        public void SetVersion(string version)
        {
            var p = version.Split('.');
            if (p.Length != 4) throw new ArgumentException("version must be A.B.C.D: " + version);
            Major = byte.Parse(p[0]); Minor = byte.Parse(p[1]); Micro = byte.Parse(p[2]); Build = int.Parse(p[3]);
        }

        public bool WasReceived(byte command)
        {
            lock (Received) return Received.Contains(command);
        }

        /// <summary>Sets the picture: width*height grey bytes, row by row.</summary>
        public void SetImage(int width, int height, byte[] grey)
        {
            long n = (long)width * height;
            if (width < 1 || height < 1 || width > 65535 || height > 65535 || grey.Length < n
                || (n <= 1920000 ? 2 * n : n) > ImageDataSize)
                throw new ArgumentException("image does not fit the reply: " + width + "x" + height);
            lock (this) { ImageWidth = width; ImageHeight = height; _pixels = grey; _imageReply = null; }
        }

        /// <summary>A generated picture: a diagonal gradient with a grid every 40 pixels.</summary>
        public void SetPattern(int width, int height)
        {
            var g = new byte[width * height];
            for (int y = 0; y < height; y++)
                for (int x = 0; x < width; x++)
                    g[y * width + x] = (x % 40 == 0 || y % 40 == 0) ? (byte)255
                        : (byte)(30 + 180 * (x + y) / Math.Max(1, width + height - 2));
            SetImage(width, height, g);
        }

        /// <summary>Loads an image file with System.Drawing, scaled to width x height and made grey.</summary>
        public void LoadImage(string path, int width = 720, int height = 720)
        {
            var g = new byte[width * height];
            using (var src = new Bitmap(path))
            using (var bmp = new Bitmap(width, height, PixelFormat.Format24bppRgb))
            {
                using (var gr = Graphics.FromImage(bmp)) gr.DrawImage(src, 0, 0, width, height);
                var data = bmp.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
                var row = new byte[data.Stride];
                for (int y = 0; y < height; y++)
                {
                    System.Runtime.InteropServices.Marshal.Copy(data.Scan0 + y * data.Stride, row, 0, row.Length);
                    for (int x = 0; x < width; x++) // bytes are B, G, R
                        g[y * width + x] = (byte)((row[3 * x + 2] * 299 + row[3 * x + 1] * 587 + row[3 * x] * 114) / 1000);
                }
                bmp.UnlockBits(data);
            }
            SetImage(width, height, g);
        }

        /// <summary>The whole 0x82 reply; built once per picture and cached.</summary>
        public byte[] ImageReply()
        {
            lock (this)
            {
                if (_imageReply != null) return _imageReply;
                int n = ImageWidth * ImageHeight;
                var plain = new byte[ImageDataSize];
                Array.Copy(_pixels, 0, plain, 0, n);
                if (n <= 1920000) Array.Copy(_pixels, 0, plain, n, n); // second plane
                // Key, IV and byte order exactly as Command.GetImage decrypts.
                var blowfish = new BlowFishCS.BlowFish(Encoding.ASCII.GetBytes("BLOWFISH_KEY_PLACEHOLDER"))
                {
                    IV = new uint[] { 4275878552u, 1985229328u }.SelectMany(BitConverter.GetBytes).ToArray(),
                    NonStandardMethod = true,
                };
                var r = Reply(ImageReplySize, 0);
                Put16(r, 6, ImageWidth);
                Put16(r, 8, ImageHeight);
                var enc = blowfish.Encrypt_CBC(plain);
                Array.Copy(enc, 0, r, 10, enc.Length);
                return _imageReply = r;
            }
        }

        /// <summary>Answers one request. info gets a short text for the log.</summary>
        public byte[] Handle(byte cmd, byte[] p, out string info)
        {
            lock (Received) Received.Add(cmd);
            info = "";
            lock (this)
            {
                if (Sleeping && cmd != 0xE6) { info = "NACK (sleeping)"; return Reply(6, 0x80); }
                byte[] r;
                switch (cmd)
                {
                    case 0x00: // version: model 6-17, major 18, minor 19, micro 20, build 21-24
                        r = Reply(26, 0);
                        Encoding.ASCII.GetBytes((Model ?? "").PadRight(12).Substring(0, 12)).CopyTo(r, 6);
                        r[18] = Major; r[19] = Minor; r[20] = Micro;
                        Put32(r, 21, Build);
                        return r;
                    case 0x60: // body detect: count 8, x 10+4i, y 12+4i
                        r = Reply(150, 0);
                        int nb = Math.Min(Bodies.Count, 35);
                        r[8] = (byte)nb;
                        for (int i = 0; i < nb; i++) { Put16(r, 10 + 4 * i, Bodies[i].X); Put16(r, 12 + 4 * i, Bodies[i].Y); }
                        info = nb + " bodies";
                        return r;
                    case 0x61: // set mask: index, left, top, right, bottom
                        if (p.Length < 9 || p[0] > 15) return Error(out info);
                        for (int k = 0; k < 4; k++) Masks[p[0]][k] = (short)Get16(p, 1 + 2 * k);
                        info = p[0] + ": " + string.Join(",", Masks[p[0]]);
                        return Reply(6, 0);
                    case 0x62: // get mask: 4 values at 6, 8, 10, 12
                        if (p.Length < 1 || p[0] > 15) return Error(out info);
                        r = Reply(14, 0);
                        for (int k = 0; k < 4; k++) Put16(r, 6 + 2 * k, Masks[p[0]][k]);
                        info = p[0].ToString();
                        return r;
                    case 0x63:
                        if (p.Length < 2) return Error(out info);
                        InstallationHeight = Get16(p, 0); info = InstallationHeight.ToString();
                        return Reply(6, 0);
                    case 0x64: r = Reply(8, 0); Put16(r, 6, InstallationHeight); return r;
                    case 0x65: if (p.Length < 1) return Error(out info); SavingTime = p[0]; info = p[0].ToString(); return Reply(6, 0);
                    case 0x66: r = Reply(8, 0); r[6] = SavingTime; return r;
                    case 0x67: if (p.Length < 1) return Error(out info); ActionMode = p[0]; info = p[0].ToString(); return Reply(6, 0);
                    case 0x68: r = Reply(8, 0); r[6] = ActionMode; return r;
                    case 0x69: if (p.Length < 1) return Error(out info); LED = p[0]; info = p[0].ToString(); return Reply(6, 0);
                    case 0x6A: r = Reply(8, 0); r[6] = LED; return r;
                    case 0x6C: // centre: 18 values from 6
                        if (!HasFixed(p, 8)) return Error(out info);
                        r = Reply(42, 0);
                        for (int i = 0; i < 18; i++) Put16(r, 6 + 2 * i, Center[i]);
                        return r;
                    case 0x73: // set custom: fixed 8, index 8-9, 200 bytes from 10
                        if (!HasFixed(p, 210) || Get16(p, 8) > 11) return Error(out info);
                        Array.Copy(p, 10, Custom[Get16(p, 8)], 0, 200);
                        info = Get16(p, 8) + ": " + BitConverter.ToString(p, 10, 200);
                        return Reply(6, 0);
                    case 0x74: // get custom: fixed 8, index 8-9; reply 200 bytes from 6
                        if (!HasFixed(p, 10) || Get16(p, 8) > 11) return Error(out info);
                        r = Reply(206, 0);
                        Array.Copy(Custom[Get16(p, 8)], 0, r, 6, 200);
                        info = Get16(p, 8).ToString();
                        return r;
                    case 0x82:
                        if (!HasFixed(p, 8)) return Error(out info);
                        info = ImageWidth + "x" + ImageHeight + (ShortImage ? " (cut short)" : "");
                        return ShortImage ? ImageReply().Take(10 + ImageDataSize / 2).ToArray() : ImageReply();
                    case 0xAF: // software reset
                        if (!HasFixed(p, 8)) return Error(out info);
                        return Reply(6, 0);
                    case 0xE1: // network: port 0-1, address 2-5, gateway 6-9, mask 10-13
                        if (p.Length < 14) return Error(out info);
                        Port = Get16(p, 0);
                        Address = p.Skip(2).Take(4).ToArray();
                        Gateway = p.Skip(6).Take(4).ToArray();
                        Subnet = p.Skip(10).Take(4).ToArray();
                        info = string.Join(".", Address) + ":" + Port + " gw " + string.Join(".", Gateway) + " mask " + string.Join(".", Subnet);
                        return Reply(6, 0);
                    case 0xE2: // network: port 6-7, address 8-11, gateway 12-15, mask 16-19
                        r = Reply(20, 0);
                        Put16(r, 6, Port);
                        Address.CopyTo(r, 8); Gateway.CopyTo(r, 12); Subnet.CopyTo(r, 16);
                        return r;
                    case 0xE3: if (p.Length < 4) return Error(out info); Host = p.Take(4).ToArray(); info = string.Join(".", Host); return Reply(6, 0);
                    case 0xE4: r = Reply(10, 0); Host.CopyTo(r, 6); return r;
                    case 0xE6: Sleeping = false; return Reply(6, 0);
                    case 0xE7: if (p.Length < 1) return Error(out info); PIR = p[0]; info = p[0].ToString(); return Reply(6, 0);
                    case 0xE8: r = Reply(7, 0); r[6] = PIR; return r;
                    case 0xED: return Reply(6, 0); // system reset
                    default: return Error(out info);
                }
            }
        }

        static byte[] Error(out string info) { info = "ERROR"; return Reply(6, 0xE0); }

        static bool HasFixed(byte[] p, int minLength)
        {
            return p.Length >= minLength && p.Take(8).SequenceEqual(FixedBytes);
        }

        static byte[] Reply(int total, byte status)
        {
            var r = new byte[total];
            r[0] = 0xFE; r[1] = status;
            Put32(r, 2, total - 6);
            return r;
        }

        static int Get16(byte[] b, int i) { return b[i] << 8 | b[i + 1]; }
        static void Put16(byte[] b, int i, int v) { b[i] = (byte)(v >> 8); b[i + 1] = (byte)v; }
        static void Put32(byte[] b, int i, int v) { b[i] = (byte)(v >> 24); b[i + 1] = (byte)(v >> 16); b[i + 2] = (byte)(v >> 8); b[i + 3] = (byte)v; }
    }

    /// <summary>Listens on 127.0.0.1 for one or more units; each connection on its own thread.</summary>
    public class DeviceServer : IDisposable
    {
        public readonly List<DeviceUnit> Units;
        public int SearchPort { get; set; }     // 0 = none; the tool's network search probes 502
        public TextWriter Log { get; set; }     // null = quiet
        public bool SearchListening { get; private set; } // SearchPort was bound
        private readonly List<TcpListener> _listeners = new List<TcpListener>();
        private readonly List<TcpClient> _clients = new List<TcpClient>();
        private volatile bool _stopped;

        public DeviceServer(params DeviceUnit[] units)
        {
            Units = units.ToList();
        }

        /// <summary>Binds every unit's Port (0 = a free port, written back to Port) and SearchPort.</summary>
        public void Start()
        {
            foreach (var u in Units) Listen(u, u.Port);
            if (SearchPort > 0)
            {
                try { Listen(null, SearchPort); SearchListening = true; }
                catch (Exception e) { Write("search port " + SearchPort + " not bound: " + e.Message); }
            }
        }

        public DeviceUnit UnitOnPort(int port)
        {
            lock (_listeners) return Units.FirstOrDefault(u => u.ListenPorts.Contains(port));
        }

        private void Listen(DeviceUnit unit, int port)
        {
            var l = new TcpListener(IPAddress.Loopback, port);
            l.Start();
            port = ((IPEndPoint)l.LocalEndpoint).Port;
            lock (_listeners)
            {
                _listeners.Add(l);
                if (unit != null)
                {
                    if (unit.Port == 0) unit.Port = port;
                    unit.ListenPorts.Add(port);
                }
            }
            Write("listening on 127.0.0.1:" + port + (unit == null ? " (search probe)" : ""));
            new Thread(() => AcceptLoop(l, unit, port)) { IsBackground = true }.Start();
        }

        private void AcceptLoop(TcpListener l, DeviceUnit unit, int port)
        {
            while (!_stopped)
            {
                TcpClient c;
                try { c = l.AcceptTcpClient(); } catch { return; }
                if (unit == null) { c.Close(); continue; } // search probe: accept and close
                lock (_clients) _clients.Add(c);
                new Thread(() => Serve(c, unit, port)) { IsBackground = true }.Start();
            }
        }

        private void Serve(TcpClient c, DeviceUnit unit, int port)
        {
            try
            {
                c.NoDelay = true;
                var s = c.GetStream();
                var head = new byte[4];
                while (!_stopped && ReadFull(s, head))
                {
                    if (head[0] != 0xFE) { Write(":" + port + " bad start byte " + head[0].ToString("X2") + ", closing"); break; }
                    var payload = new byte[head[2] << 8 | head[3]];
                    if (!ReadFull(s, payload)) break;
                    string info;
                    var reply = unit.Handle(head[1], payload, out info);
                    Write(":" + port + " 0x" + head[1].ToString("X2") + " " + Name(head[1]) + " " + info + " -> " + reply[1].ToString("X2") + " (" + reply.Length + " bytes)");
                    s.Write(reply, 0, reply.Length);
                    if (head[1] == 0xE1 && reply[1] == 0) FollowNetwork(unit);
                    if (head[1] == 0x82 && reply.Length < DeviceUnit.ImageReplySize) break; // short image: close
                }
            }
            catch (Exception) { }
            finally
            {
                lock (_clients) _clients.Remove(c);
                c.Close();
            }
        }

        // After an UpdateNetwork to a loopback address, also listen on the new port.
        private void FollowNetwork(DeviceUnit unit)
        {
            int port;
            lock (unit) { if (unit.Address[0] != 127) return; port = unit.Port; }
            lock (_listeners) if (_stopped || port == 0 || unit.ListenPorts.Contains(port)) return;
            try { Listen(unit, port); }
            catch (Exception e) { Write("new port " + port + " not bound: " + e.Message); }
        }

        private static bool ReadFull(Stream s, byte[] buf)
        {
            for (int got = 0, n; got < buf.Length; got += n)
                if ((n = s.Read(buf, got, buf.Length - got)) <= 0) return false;
            return true;
        }

        private void Write(string line)
        {
            var log = Log;
            if (log != null) lock (log) log.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff") + " " + line);
        }

        static string Name(byte cmd)
        {
            switch (cmd)
            {
                case 0x00: return "GetVersion"; case 0x60: return "GetBodyDetect";
                case 0x61: return "SetMask"; case 0x62: return "GetMask";
                case 0x63: return "SetInstallationHeight"; case 0x64: return "GetInstallationHeight";
                case 0x65: return "SetSavingTime"; case 0x66: return "GetSavingTime";
                case 0x67: return "SetActionMode"; case 0x68: return "GetActionMode";
                case 0x69: return "SetLED"; case 0x6A: return "GetLED"; case 0x6C: return "GetCenter";
                case 0x73: return "SetCustom"; case 0x74: return "GetCustom"; case 0x82: return "GetImage";
                case 0xAF: return "SetSoftwareReset"; case 0xE1: return "UpdateNetwork"; case 0xE2: return "GetNetwork";
                case 0xE3: return "SetHost"; case 0xE4: return "GetHost"; case 0xE6: return "ReleasePowerSaving";
                case 0xE7: return "SetPIR"; case 0xE8: return "GetPIR"; case 0xED: return "SetSystemReset";
                default: return "unknown";
            }
        }

        public void Dispose()
        {
            _stopped = true;
            lock (_listeners) { foreach (var l in _listeners) l.Stop(); _listeners.Clear(); }
            lock (_clients) { foreach (var c in _clients) c.Close(); _clients.Clear(); }
        }
    }

    public static class Program
    {
        const string Usage = @"usage: DeviceStandIn.exe [options] [port...]   (default port 9600; one unit per port)
  --model NAME        model name, space-padded/cut to 12 (default UNIT-STANDIN)
  --version A.B.C.D   firmware version (default 1.1.1.15404)
  --image FILE        picture for GetImage, scaled and made grey (default: generated pattern)
  --size WxH          picture size (default 720x720)
  --bodies X,Y;X,Y    bodies reported by GetBodyDetect (up to 35)
  --short-image       GetImage sends half its reply, then closes the connection
  --no-search         do not listen on port 502 (the tool's network search probe)
  --quiet             no request log
Listens on 127.0.0.1 only. Runs until killed.";

        public static int Main(string[] args)
        {
            var stdout = new StreamWriter(Console.OpenStandardOutput()) { AutoFlush = true };
            Console.SetOut(stdout);
            string model = null, version = null, image = null, bodies = null;
            int w = 720, h = 720;
            bool search = true, quiet = false, shortImage = false;
            var ports = new List<int>();
            try
            {
                for (int i = 0; i < args.Length; i++)
                {
                    switch (args[i])
                    {
                        case "--model": model = args[++i]; break;
                        case "--version": version = args[++i]; break;
                        case "--image": image = args[++i]; break;
                        case "--size":
                            var wh = args[++i].ToLowerInvariant().Split('x');
                            w = int.Parse(wh[0]); h = int.Parse(wh[1]); break;
                        case "--bodies": bodies = args[++i]; break;
                        case "--short-image": shortImage = true; break;
                        case "--no-search": search = false; break;
                        case "--quiet": quiet = true; break;
                        case "-h": case "--help": Console.WriteLine(Usage); return 0;
                        default: ports.Add(int.Parse(args[i])); break;
                    }
                }
                if (ports.Count == 0) ports.Add(9600);
                var units = ports.Select(port => new DeviceUnit(port)).ToArray();
                foreach (var u in units)
                {
                    if (model != null) u.Model = model;
                    u.ShortImage = shortImage;
                    if (version != null) u.SetVersion(version);
                    if (image != null) u.LoadImage(image, w, h); else u.SetPattern(w, h);
                    if (!string.IsNullOrWhiteSpace(bodies))
                        u.Bodies = bodies.Split(';').Where(b => b.Trim() != "").Select(b => b.Split(','))
                            .Select(xy => new Point(int.Parse(xy[0]), int.Parse(xy[1]))).Take(35).ToList();
                }
                using (var server = new DeviceServer(units) { SearchPort = search ? 502 : 0, Log = quiet ? null : stdout })
                {
                    server.Start();
                    Console.WriteLine("ready: units on " + string.Join(", ", units.Select(u => u.Port))
                        + (search ? (server.SearchListening ? "; search probe on 502" : "; search port 502 NOT bound") : ""));
                    Thread.Sleep(Timeout.Infinite); // no stdin under CI: run until killed
                }
                return 0;
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("DeviceStandIn: " + e.Message);
                Console.Error.WriteLine(Usage);
                return 2;
            }
        }
    }
}
