// Stand-in for the home-automation controller that MaxTool configures. It is not the device and
// holds nothing of its firmware: it answers the program's LAN protocol from memory so that the
// program can be run and tried without the hardware.
//
// It listens on TCP 127.0.0.1:<port> (the port of settings.xml's ipport) and speaks the protocol
// of src/Com/General.cs and its copies: every job is one connection; it starts with a 16-byte intro
// [0xED, code letter 1, code letter 2, control byte, address high, address low, count, 0xFF x 7,
// 0xAF, 0xAF], data follows, and each reply record goes out as its own 32-byte frame (padded with
// 0xFF), because the program takes every 32-byte read as one record. It never closes a connection
// before the program does.
//
// State (memory only): the two EEPROM banks (control bytes 0xA0 and 0xA2, erased = 0xFF), the
// module data of M0/m0, the clock, and what is typed on the console (scan events and readings).
// Values the device originates that the program maps back through Form1.Converteer (clock k0,
// firmware v0) are sent in the encoding of the conversion.xml given on the command line.
//
// Usage: mono ControllerStandIn.exe [port] [path/to/conversion.xml]   (port defaults to 10001)

using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Xml;

namespace ControllerStandIn
{
    /// <summary>
    /// An EEPROM-mapped table: its write code stores records, its read code streams them back.
    /// </summary>
    class Table
    {
        public string Write, Read;  // command codes; null when the table has no such command
        public byte Bank;           // control byte: 0xA0 = EEPROM 1, 0xA2 = EEPROM 2
        public int Start, Length;   // region of the table in its bank (used for a warning only)
        public int[] Records;       // layout of a read, as pairs {record size, record count}
        public bool EndMarker;      // a read stops after the record whose first byte is 0xFF

        public Table(string write, string read, byte bank, int start, int length, bool endMarker, params int[] records)
        {
            Write = write; Read = read; Bank = bank; Start = start; Length = length;
            EndMarker = endMarker; Records = records;
        }
    }

    class Conn
    {
        public int Id;
        public Socket Sock;
        public readonly object SendLock = new object();
        // Running summary of the write records of this connection, logged as one line.
        public string WCode;
        public byte WBank;
        public int WCount, WFirst, WEnd;
    }

    static class Program
    {
        // Layouts as the program's LAN code writes and reads them. A read starts at the address of
        // its intro (u1: the module's own 192 bytes) and sends the records in this order.
        static readonly Table[] Tables =
        {
            new Table("A0", "a0", 0xA0, 0x0000, 36, false, 18, 2),              // Config.cs: 18 addresses, then 18 types
            new Table(null, "z0", 0xA0, 0x0000, 36, false, 18, 2),              // Config.cs: module scan, answered like a0 unless a bus is typed
            new Table("K1", "k1", 0xA0, 0x0024, 2, false, 2, 1),                // Com/Diagnose.cs: clock correction
            new Table("D0", "d0", 0xA0, 0x0100, 41 * 8, false, 8, 41),          // Com/Drukknoppen.cs: push buttons
            new Table("N0", "n0", 0xA0, 0x0800, 100 * 16, false, 16, 100),      // Com/BenamingSferen.cs: scene names
            new Table("N1", "n1", 0xA0, 0x0E40, 100 * 16, false, 16, 100),      // Com/BenamingProg.cs: program names
            new Table("N2", "n2", 0xA0, 0x1480, 40 * 16, false, 16, 40),        // Com/BenamingTempsferen.cs
            new Table("N3", "n3", 0xA0, 0x1800, 96 * 16, false, 16, 96),        // MaxTemp/code/groepSendLan.cs, groepReceiveLan.cs
            new Table("S0", "s0", 0xA0, 0x2000, 511 * 16, true, 16, 511),       // Com/Sferen.cs: scenes
            new Table("T0", "t0", 0xA0, 0x4000, 40 * 6, true, 6, 40),           // Com/Tempsferen.cs
            new Table("G1", "g1", 0xA0, 0x4400, 240 * 16, false, 16, 240),      // Com/Groepen.cs: group names
            new Table("P0", "p0", 0xA0, 0x6000, 255 * 32, true, 32, 255),       // Com/Prog.cs: programs
            new Table("U1", "u1", 0xA0, 0x8000, 18 * 192, false, 16, 12),       // Configuratie.cs: outputs of one module
            new Table("T2", "t2", 0xA2, 0x0000, 0x1480, false,                  // MaxTemp/TempUser.cs: room data
                      32, 24, 2, 32, 16, 168, 8, 168, 16, 24),
            new Table("T4", "t4", 0xA2, 0x1800, 96 * 8, false, 8, 96),          // MaxTemp/code/sfeerSendLan.cs, General.cs
            new Table("D4", "d4", 0xA2, 0x8000, 256 * 64, true, 64, 256),       // Dallas/DallasKnoppen.cs: 2 frames per record
        };

        // Device state. Gate guards all of it; Scans has its own lock.
        static readonly object Gate = new object();
        static readonly byte[] Eeprom1 = Filled(0x10000, 0xFF);
        static readonly byte[] Eeprom2 = Filled(0x10000, 0xFF);
        static readonly byte[][] Modules = new byte[18][];                  // M0/m0 data of modules A..R
        static TimeSpan clockOffset = TimeSpan.Zero;                        // clock = PC time + offset (K0)
        static readonly int[] Firmware = { 1, 0, 0, 1, 1, 1 };              // v0: version, subversion, revision, build, day, month
        static readonly Dictionary<int, int> TempTyped = new Dictionary<int, int>();  // t1 value per (address, output byte), typed
        static readonly Dictionary<int, int> TempSet = new Dictionary<int, int>();    // t1 value set by C1 (action 99 clears it)
        static readonly byte[] RoomActual = new byte[48];                   // t3: [fraction/status, whole °C] for 24 rooms
        static readonly byte[] RoomSetpoint = Filled(24, 254);              // t3: tenths of °C - 50; 254 = none
        static readonly byte[] RoomLed = Filled(24, 240);                   // t3: LED state; 240 = "-"
        static int ldr = -1, ldrMax, ldrMin;                                // last LDR reading (-1 = none yet)
        static readonly byte[] LdrLog = new byte[48];                       // l4: the last 48 readings, oldest first
        static readonly List<byte[]> Wire = new List<byte[]>();             // x0: devices on the 1-wire bus, [id x 8, channel]
        static readonly int[] Bus = { -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1 }; // z0: type of module A..R on the bus, -1 = none
        static readonly List<KeyValuePair<string, Conn>> Scans = new List<KeyValuePair<string, Conn>>(); // open d1/d3/l1/d5 scans
        static readonly List<int> ConvOf = new List<int>(), ConvTo = new List<int>();

        const string HelpLine = "commands: button N | module L N | ldr V | key HEX16 | wire HEX16 [CH] | wire clear | " +
                                "temp L N T|- | sensor R T|- | setpoint R T|- | bus L T | bus clear | help | quit";

        static int Main(string[] args)
        {
            int port = 10001;
            string conversion = null;
            foreach (string a in args)
            {
                int p;
                if (int.TryParse(a, out p)) port = p; else conversion = a;
            }
            if (!LoadConversion(conversion)) return 1;
            for (int i = 0; i < 24; i++) RoomActual[2 * i] = 240;   // "-": no reading yet

            var listener = new TcpListener(IPAddress.Loopback, port);
            try { listener.Start(); }
            catch (SocketException e) { Log("cannot listen on 127.0.0.1:" + port + ": " + e.Message); return 1; }
            Log("controller stand-in listening on 127.0.0.1:" + port);
            Log(HelpLine);
            new Thread(() => Accept(listener)) { IsBackground = true }.Start();

            string line;
            while ((line = Console.ReadLine()) != null) Command(line);
            Thread.Sleep(Timeout.Infinite);   // no console input (e.g. started in the background): keep serving
            return 0;
        }

        // ------------------------------------------------------------------ connections

        static void Accept(TcpListener listener)
        {
            int next = 0;
            while (true)
            {
                Socket s = listener.AcceptSocket();
                s.NoDelay = true;
                var c = new Conn { Id = ++next, Sock = s };
                new Thread(() => Serve(c)) { IsBackground = true }.Start();
            }
        }

        /// <summary>
        /// Handles intro after intro until the program closes the connection.
        /// </summary>
        static void Serve(Conn c)
        {
            try
            {
                byte[] intro;
                while ((intro = ReadExact(c, 16)) != null)
                {
                    if (intro[0] != 0xED || intro[14] != 0xAF || intro[15] != 0xAF)
                    {
                        Log(c, "not an intro, ignored: " + Hex(intro));
                        continue;
                    }
                    string code = "" + (char)intro[1] + (char)intro[2];
                    if (code != c.WCode) FlushWrites(c);
                    if (!Handle(c, code, intro[3], intro[4], intro[5], intro[6])) break;
                }
            }
            catch (Exception e)
            {
                Log(c, "connection ended: " + e.Message);
            }
            finally
            {
                FlushWrites(c);
                lock (Scans) Scans.RemoveAll(s => s.Value == c);
                c.Sock.Close();
            }
        }

        /// <summary>
        /// Answers one intro. Returns false when the program closed the connection meanwhile.
        /// </summary>
        static bool Handle(Conn c, string code, byte ctrl, byte hi, byte lo, byte n)
        {
            int addr = hi << 8 | lo;
            if (code == "z0" && BusScan(c)) return true;
            foreach (Table t in Tables)
            {
                if (code == t.Write) return WriteRecord(c, t, ctrl, addr, n);
                if (code == t.Read) { ReadTable(c, t, code, ctrl, addr); return true; }
            }
            switch (code)
            {
                case "S1": case "S2": case "C1": case "C3": case "K0":
                    return Action(c, code);
                case "t1":
                    return Temperature(c);
                case "k0":
                    SendFrame(c, ClockBytes());
                    Log(c, "k0 clock read");
                    return true;
                case "v0":
                    var fw = new byte[6];
                    for (int i = 0; i < 6; i++) fw[i] = Conv(Firmware[i]);
                    SendFrame(c, fw);
                    Log(c, "v0 firmware read");
                    return true;
                case "l4":
                    byte[] log;
                    lock (Gate) log = (byte[])LdrLog.Clone();
                    SendFrame(c, log, 0, 24);
                    SendFrame(c, log, 24, 24);
                    Log(c, "l4 LDR log read");
                    return true;
                case "t3":
                    byte[] act, set, led;
                    lock (Gate) { act = (byte[])RoomActual.Clone(); set = (byte[])RoomSetpoint.Clone(); led = (byte[])RoomLed.Clone(); }
                    SendFrame(c, act, 0, 24);
                    SendFrame(c, act, 24, 24);
                    SendFrame(c, set);
                    SendFrame(c, led);
                    Log(c, "t3 room status read");
                    return true;
                case "E0": case "E1": case "E2": case "E3":
                    Erase(c, code);
                    return true;
                case "x0":
                    List<byte[]> wire;
                    lock (Gate) wire = new List<byte[]>(Wire);
                    foreach (byte[] r in wire) SendFrame(c, r);
                    SendFrame(c, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 2);   // channel 2 ends the list
                    Log(c, "x0 1-wire search: " + wire.Count + " device(s), then the end record");
                    return true;
                case "M0":
                    return ModuleWrite(c, ctrl, hi * 255 + lo);
                case "m0":
                    ModuleRead(c, ctrl, hi * 255 + lo);
                    return true;
                case "d1": case "d3": case "l1": case "d5":
                    StartScan(c, code);
                    return true;
                case "d2":
                    StopScan(c, code, "d1", "d3");
                    return true;
                case "l2": case "l3":
                    StopScan(c, code, "l1");
                    return true;
                case "d6":
                    StopScan(c, code, "d5");
                    return true;
                default:
                    Log(c, "unknown code '" + code + "' (intro " + ctrl.ToString("X2") + " " + hi.ToString("X2") + " " +
                        lo.ToString("X2") + " " + n.ToString("X2") + "), no answer");
                    return true;
            }
        }

        // ------------------------------------------------------------------ EEPROM tables

        /// <summary>
        /// Stores the n data bytes at the intro's bank and address and answers their 8-bit sum.
        /// </summary>
        static bool WriteRecord(Conn c, Table t, byte ctrl, int addr, int n)
        {
            byte[] data = ReadExact(c, n);
            if (data == null) return false;
            byte[] bank = BankOf(ctrl);
            if (bank == null)
            {
                Log(c, t.Write + ": control byte " + ctrl.ToString("X2") + " is no EEPROM bank; nothing stored, no answer");
                return true;
            }
            if (ctrl != t.Bank || addr < t.Start || addr + n > t.Start + t.Length)
                Log(c, "warning: " + t.Write + " writes " + ctrl.ToString("X2") + ":" + addr.ToString("X4") + " outside its table");
            int sum = 0;
            lock (Gate)
                for (int i = 0; i < n; i++)
                {
                    bank[(addr + i) & 0xFFFF] = data[i];
                    sum += data[i];
                }
            SendFrame(c, (byte)(sum & 0xFF));
            if (c.WCode == null) { c.WCode = t.Write; c.WBank = ctrl; c.WFirst = addr; c.WEnd = addr + n; }
            c.WCount++;
            c.WFirst = Math.Min(c.WFirst, addr);
            c.WEnd = Math.Max(c.WEnd, addr + n);
            return true;
        }

        static void FlushWrites(Conn c)
        {
            if (c.WCode == null) return;
            Log(c, c.WCode + " write: " + c.WCount + " record(s) stored at " + c.WBank.ToString("X2") + ":" +
                c.WFirst.ToString("X4") + "-" + (c.WEnd - 1).ToString("X4") + ", each acknowledged with its checksum");
            c.WCode = null;
            c.WCount = 0;
        }

        /// <summary>
        /// Streams the table from the intro's bank and address, one record per frame (records over
        /// 32 bytes in 32-byte pieces), stopping after an end-marker record where the table has one.
        /// </summary>
        static void ReadTable(Conn c, Table t, string code, byte ctrl, int addr)
        {
            byte[] bank = BankOf(ctrl);
            if (bank == null)
            {
                Log(c, code + ": control byte " + ctrl.ToString("X2") + " is no EEPROM bank; no answer");
                return;
            }
            if (ctrl != t.Bank || addr < t.Start || addr >= t.Start + t.Length)
                Log(c, "warning: " + code + " reads " + ctrl.ToString("X2") + ":" + addr.ToString("X4") + " outside its table");
            int a = addr, records = 0, frames = 0;
            for (int s = 0; s < t.Records.Length; s += 2)
            {
                int size = t.Records[s];
                for (int k = 0; k < t.Records[s + 1]; k++)
                {
                    var rec = new byte[size];
                    lock (Gate)
                        for (int i = 0; i < size; i++) rec[i] = bank[(a + i) & 0xFFFF];
                    for (int off = 0; off < size; off += 32, frames++)
                        SendFrame(c, rec, off, Math.Min(32, size - off));
                    a += size;
                    records++;
                    if (t.EndMarker && rec[0] == 0xFF) goto done;
                }
            }
        done:
            Log(c, code + " read: " + records + " record(s) from " + ctrl.ToString("X2") + ":" + addr.ToString("X4") +
                " in " + frames + " frame(s)");
        }

        /// <summary>
        /// z0 with modules typed on the bus: the 18 addresses of the modules found, in letter order,
        /// then their 18 types; empty slots are '*' with type 42, as the program marks them. False
        /// when no module was typed, and z0 then answers like a0 with the stored configuration.
        /// </summary>
        static bool BusScan(Conn c)
        {
            byte[] adr = Filled(18, 42), typ = Filled(18, 42);
            int n = 0;
            lock (Gate)
                for (int m = 0; m < 18; m++)
                    if (Bus[m] >= 0) { adr[n] = (byte)('A' + m); typ[n++] = (byte)Bus[m]; }
            if (n == 0) return false;
            SendFrame(c, adr);
            SendFrame(c, typ);
            Log(c, "z0 bus scan: " + n + " module(s) reported");
            return true;
        }

        static void Erase(Conn c, string code)
        {
            bool first = code == "E0" || code == "E2";          // E0/E2: EEPROM 1, E1/E3: EEPROM 2
            int steps = code == "E0" || code == "E1" ? 16 : 32; // 24LC512 board: 16 steps, 24LC1025: 32
            lock (Gate)
            {
                byte[] bank = first ? Eeprom1 : Eeprom2;
                for (int i = 0; i < bank.Length; i++) bank[i] = 0xFF;
            }
            for (int i = 0; i < steps; i++) SendFrame(c, 0xFF);
            Log(c, code + " erase: EEPROM " + (first ? "1 (A0)" : "2 (A2)") + " set to 0xFF, " + steps + " steps reported");
        }

        static byte[] BankOf(byte ctrl)
        {
            return ctrl == 0xA0 ? Eeprom1 : ctrl == 0xA2 ? Eeprom2 : null;
        }

        // ------------------------------------------------------------------ module data (M0 / m0)

        /// <summary>
        /// Module data of module m, made on first use. A module not yet written holds 42 ('*', the
        /// program's "no action" mark); a temperature module (type 2 in the configuration at
        /// A0:0000) holds 0, since the program reads its bytes as hours and minutes. 255 would make
        /// the program treat the module as never read in. A simulation module (type 7) holds at
        /// 125..132 what SimuUser reads as "no condition" and a sensitivity its list offers (2).
        /// Call with Gate held.
        /// </summary>
        static byte[] Module(int m)
        {
            if (Modules[m] == null)
            {
                byte fill = 42, type = 0xFF;
                for (int i = 0; i < 18; i++)
                    if (Eeprom1[i] == 'A' + m) { type = Eeprom1[18 + i]; if (type == 2) fill = 0; break; }
                Modules[m] = Filled(1024, fill);
                if (type == 7) Array.Copy(new byte[] { 60, 0, 25, 0, 25, 1, 42, 2 }, 0, Modules[m], 125, 8);
            }
            return Modules[m];
        }

        /// <summary>
        /// M0: accept with 170, take the count data bytes (each followed by 170), end with 171.
        /// </summary>
        static bool ModuleWrite(Conn c, byte letter, int count)
        {
            int m = letter - 'A';
            if (m < 0 || m >= 18)
            {
                SendFrame(c, 238);
                Log(c, "M0 for module byte " + letter + ": no such module, refused with 238");
                return true;
            }
            SendFrame(c, 170);
            byte[] pairs = ReadExact(c, 2 * count);
            if (pairs == null) return false;
            lock (Gate)
            {
                byte[] d = Module(m);
                for (int j = 0; j < count && j < d.Length; j++) d[j] = pairs[2 * j];
            }
            SendFrame(c, 171);
            Log(c, "M0 module " + (char)letter + ": " + count + " byte(s) stored, answered 170 ... 171");
            return true;
        }

        /// <summary>
        /// m0: 170, then the count module bytes, one byte per frame.
        /// </summary>
        static void ModuleRead(Conn c, byte letter, int count)
        {
            int m = letter - 'A';
            if (m < 0 || m >= 18)
            {
                SendFrame(c, 238);
                Log(c, "m0 for module byte " + letter + ": no such module, refused with 238");
                return;
            }
            byte[] d;
            lock (Gate) d = (byte[])Module(m).Clone();
            SendFrame(c, 170);
            for (int j = 0; j < count; j++) SendFrame(c, j < d.Length ? d[j] : (byte)0xFF);
            Log(c, "m0 module " + (char)letter + ": 170, then " + count + " byte(s)");
        }

        // ------------------------------------------------------------------ actions and readings

        /// <summary>
        /// Commands without an answer: S1 (1 byte), S2 (none), C1 (3), C3 (9), K0 (7).
        /// </summary>
        static bool Action(Conn c, string code)
        {
            int n = code == "S1" ? 1 : code == "S2" ? 0 : code == "C1" ? 3 : code == "C3" ? 9 : 7;
            byte[] p = ReadExact(c, n);
            if (p == null) return false;
            switch (code)
            {
                case "S1": Log(c, "S1 start scene, index " + p[0]); break;
                case "S2": Log(c, "S2 reset scene timers"); break;
                case "C1": Switch(c, "C1", p, 0); break;
                case "C3": for (int i = 0; i < 9; i += 3) Switch(c, "C3", p, i); break;
                case "K0": SetClock(c, p); break;
            }
            return true;
        }

        /// <summary>
        /// One [address, output, action] triplet. For a module (address 'A'..'R') the action, mapped
        /// back through the conversion, becomes what t1 reports for that output, as the Touch
        /// temperature slider reads it back; action 99 (the temperature tab's "base") drops it again.
        /// Other addresses (scenes, ArtSound zones 160..163) are only logged.
        /// </summary>
        static void Switch(Conn c, string code, byte[] p, int i)
        {
            byte adr = p[i], outp = p[i + 1], act = p[i + 2];
            if (adr < 'A' || adr >= 'A' + 18)
            {
                Log(c, code + " address " + Addr(adr) + ", bytes " + outp + " " + act);
                return;
            }
            int value = Unconv(act);
            lock (Gate)
            {
                if (value == 99) TempSet.Remove(Key(adr, outp));
                else TempSet[Key(adr, outp)] = value;
            }
            Log(c, code + " module " + Addr(adr) + " output " + (Unconv(outp) + 1) + ", action " + value +
                " (bytes " + outp + " " + act + ")");
        }

        /// <summary>
        /// t1 [address, output, output]: one frame with the temperature in °C, or 238 (no reading).
        /// </summary>
        static bool Temperature(Conn c)
        {
            byte[] p = ReadExact(c, 3);
            if (p == null) return false;
            int v;
            lock (Gate)
                if (!TempSet.TryGetValue(Key(p[0], p[1]), out v) && !TempTyped.TryGetValue(Key(p[0], p[1]), out v)) v = 238;
            Log(c, "t1 address " + Addr(p[0]) + " output " + (Unconv(p[1]) + 1) + ": " + (v == 238 ? "238 (no reading)" : v + " °C"));
            SendFrame(c, (byte)v);
            return true;
        }

        static void SetClock(Conn c, byte[] p)
        {
            var v = new int[7];   // second, minute, hour, day of week (1 = Sunday), day, month, year - 2000
            for (int i = 0; i < 7; i++) v[i] = Unconv(p[i]);
            try
            {
                var t = new DateTime(2000 + v[6], v[5], v[4], v[2], v[1], v[0]);
                lock (Gate) clockOffset = t - DateTime.Now;
                Log(c, "K0 clock set to " + t.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture));
            }
            catch (ArgumentOutOfRangeException)
            {
                Log(c, "K0 clock bytes " + Hex(p) + " are no valid time; ignored");
            }
        }

        static byte[] ClockBytes()
        {
            DateTime t;
            lock (Gate) t = DateTime.Now + clockOffset;
            return new[] { Conv(t.Second), Conv(t.Minute), Conv(t.Hour), Conv((int)t.DayOfWeek + 1),
                           Conv(t.Day), Conv(t.Month), Conv(t.Year % 100) };
        }

        // ------------------------------------------------------------------ scans

        static void StartScan(Conn c, string kind)
        {
            lock (Scans) Scans.Add(new KeyValuePair<string, Conn>(kind, c));
            Log(c, kind + " scan started; events come from the console");
            if (kind != "l1") return;
            byte[] f = null;
            lock (Gate) if (ldr >= 0) f = new[] { (byte)ldr, (byte)ldrMax, (byte)ldrMin };
            if (f != null) SendFrame(c, f);   // the current reading, as the LDR is read at once
        }

        /// <summary>
        /// The stop comes on a new connection: end the matching scans first (so no event reaches the
        /// program after it), then confirm with 0xFF. The scan connections stay open until the
        /// program closes them.
        /// </summary>
        static void StopScan(Conn c, string code, params string[] kinds)
        {
            int n;
            lock (Scans) n = Scans.RemoveAll(s => Array.IndexOf(kinds, s.Key) >= 0);
            if (code == "l3") lock (Gate) { ldrMax = ldrMin = Math.Max(ldr, 0); }   // l3 also resets max/min
            Log(c, code + " stop: " + n + " scan(s) ended, answering 0xFF");
            SendFrame(c, 0xFF);
        }

        static void Event(string kind, byte[] frame, string what)
        {
            int sent = 0;
            lock (Scans)
                foreach (var s in Scans.ToArray())
                {
                    if (s.Key != kind) continue;
                    try { SendFrame(s.Value, frame); sent++; }
                    catch (Exception) { Scans.Remove(s); }
                }
            Log(what + (sent > 0 ? ": sent to " + sent + " open " + kind + " scan(s)" : ": no " + kind + " scan open, nothing sent"));
        }

        // ------------------------------------------------------------------ console

        static void Command(string line)
        {
            string[] w = line.Trim().Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
            if (w.Length == 0) return;
            try
            {
                switch (w[0].ToLowerInvariant())
                {
                    case "button":
                    {
                        int b = Num(w[1], 1, 255);
                        Event("d1", new[] { (byte)b }, "button " + b);
                        break;
                    }
                    case "module":
                    {
                        int m = Letter(w[1]), b = Num(w[2], 1, 256);
                        Event("d3", new byte[] { 0xAA, (byte)('A' + m), (byte)(b - 1) }, "module " + (char)('A' + m) + " button " + b);
                        break;
                    }
                    case "ldr":
                    {
                        int v = Num(w[1], 0, 255);
                        byte[] f;
                        lock (Gate)
                        {
                            if (ldr < 0) ldrMax = ldrMin = v;
                            ldr = v;
                            ldrMax = Math.Max(ldrMax, v);
                            ldrMin = Math.Min(ldrMin, v);
                            Array.Copy(LdrLog, 1, LdrLog, 0, 47);
                            LdrLog[47] = (byte)v;
                            f = new[] { (byte)ldr, (byte)ldrMax, (byte)ldrMin };
                        }
                        Event("l1", f, "LDR " + v + " (max " + f[1] + ", min " + f[2] + ")");
                        break;
                    }
                    case "key":
                    {
                        byte[] id = Id(w[1]), f = new byte[9];
                        f[0] = 0xAA;   // any first byte but 0xBB/0xFF marks an id
                        Array.Copy(id, 0, f, 1, 8);
                        Event("d5", f, "key " + Hex(id));
                        break;
                    }
                    case "wire":
                        if (w[1].ToLowerInvariant() == "clear")
                        {
                            lock (Gate) Wire.Clear();
                            Log("1-wire list cleared");
                            break;
                        }
                        byte[] r = new byte[9];
                        Array.Copy(Id(w[1]), r, 8);
                        r[8] = (byte)(w.Length > 2 ? Num(w[2], 0, 1) : 0);
                        lock (Gate) Wire.Add(r);
                        Log("1-wire list: added " + Hex(r));
                        break;
                    case "bus":
                        if (w[1].ToLowerInvariant() == "clear")
                        {
                            lock (Gate) for (int m = 0; m < 18; m++) Bus[m] = -1;
                            Log("bus cleared");
                            break;
                        }
                        int bm = Letter(w[1]), bt = Num(w[2], 0, 255);
                        lock (Gate) Bus[bm] = bt;
                        Log("bus: module " + (char)('A' + bm) + " of type " + bt);
                        break;
                    case "temp":
                    {
                        int m = Letter(w[1]), o = Num(w[2], 1, 12);
                        int key = Key((byte)('A' + m), Conv(o - 1));
                        lock (Gate)
                        {
                            TempSet.Remove(key);
                            if (w[3] == "-") TempTyped.Remove(key); else TempTyped[key] = Num(w[3], 0, 255);
                        }
                        Log("t1 for module " + (char)('A' + m) + " output " + o + ": " + (w[3] == "-" ? "no reading" : w[3] + " °C"));
                        break;
                    }
                    case "sensor":
                    {
                        int room = Num(w[1], 1, 24) - 1;
                        byte frac = 240, whole = 0;   // 240: "-"
                        if (w[2] != "-")
                        {
                            double t = Dec(w[2]);
                            int tenths = (int)Math.Round(Math.Abs(t) * 10);
                            if (tenths / 10 > 255) throw new FormatException();
                            whole = (byte)(tenths / 10);
                            frac = t < 0 ? (byte)255 : (byte)(tenths % 10);   // 255 marks a negative value
                        }
                        lock (Gate) { RoomActual[2 * room] = frac; RoomActual[2 * room + 1] = whole; }
                        Log("t3 room " + (room + 1) + " actual: [" + frac + ", " + whole + "]");
                        break;
                    }
                    case "setpoint":
                    {
                        int room = Num(w[1], 1, 24) - 1, b = 254;
                        if (w[2] != "-")
                        {
                            b = (int)Math.Round(Dec(w[2]) * 10) - 50;
                            if (b < 0 || b > 253) throw new FormatException();
                        }
                        lock (Gate) RoomSetpoint[room] = (byte)b;
                        Log("t3 room " + (room + 1) + " setpoint byte: " + b);
                        break;
                    }
                    case "help":
                        Console.WriteLine(
                            "  button N         controller push button N (1-based) pressed: frame [N] to the open d1 scans\n" +
                            "  module L N       button N (1-based) of module L (A..R): frame [0xAA, L, N-1] to the open d3 scans\n" +
                            "  ldr V            LDR reads V (0..255): frame [current, max, min] to the open l1 scans; also the l4 log\n" +
                            "  key HEX16        1-wire key with this 8-byte id touched: frame [0xAA, id] to the open d5 scans\n" +
                            "  wire HEX16 [CH]  add a device (channel 0/1) to the 1-wire list that x0 reports; 'wire clear' empties it\n" +
                            "  temp L N T       t1 answers T °C (0..255) for module L output N (1-based); T '-' = no reading (238)\n" +
                            "                   (C1 to that output makes t1 answer its action instead, until C1 with action 99)\n" +
                            "  sensor R T       t3 actual temperature of room R (1..24), e.g. 21.5 or -3; '-' = none\n" +
                            "  setpoint R T     t3 setpoint of room R, 5.0 .. 30.3; '-' = none\n" +
                            "  bus L T          module L (A..R) of type T (0 relay, 1 dimmer, 2 temperature, ...) is on the bus;\n" +
                            "                   z0 reports the modules on the bus ('bus clear' empties it; empty: z0 answers like a0)\n" +
                            "  quit             stop the stand-in");
                        break;
                    case "quit":
                        Environment.Exit(0);
                        break;
                    default:
                        Log("unknown command; " + HelpLine);
                        break;
                }
            }
            catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is OverflowException)
            {
                Log("cannot read '" + line.Trim() + "'; type help");
            }
        }

        static int Num(string s, int min, int max)
        {
            int v = int.Parse(s, NumberStyles.Integer, CultureInfo.InvariantCulture);
            if (v < min || v > max) throw new FormatException();
            return v;
        }

        static double Dec(string s)
        {
            return double.Parse(s.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture);
        }

        static int Letter(string s)
        {
            if (s.Length != 1) throw new FormatException();
            int m = char.ToUpperInvariant(s[0]) - 'A';
            if (m < 0 || m >= 18) throw new FormatException();
            return m;
        }

        static byte[] Id(string s)
        {
            if (s.Length != 16) throw new FormatException();
            var id = new byte[8];
            for (int i = 0; i < 8; i++) id[i] = byte.Parse(s.Substring(2 * i, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
            return id;
        }

        // ------------------------------------------------------------------ conversion.xml

        /// <summary>
        /// Loads the program's of/to table (the same file the program loads). Without a path the
        /// mapping is the identity on 0..99.
        /// </summary>
        static bool LoadConversion(string path)
        {
            if (path == null)
            {
                for (int i = 0; i < 100; i++) { ConvOf.Add(i); ConvTo.Add(i); }
                Log("conversion: identity (no conversion.xml given)");
                return true;
            }
            try
            {
                var doc = new XmlDocument();
                doc.Load(path);
                if (doc.DocumentElement.GetAttribute("version") != "1.0") throw new FormatException("version is not 1.0");
                foreach (XmlNode n in doc.DocumentElement.SelectNodes("//conv"))
                {
                    ConvOf.Add(int.Parse(n.SelectSingleNode(".//of").InnerText.Trim(), CultureInfo.InvariantCulture));
                    ConvTo.Add(int.Parse(n.SelectSingleNode(".//to").InnerText.Trim(), CultureInfo.InvariantCulture));
                }
                if (ConvTo.Count < 100) throw new FormatException("fewer than 100 entries");
                Log("conversion: " + ConvTo.Count + " entries from " + path);
                return true;
            }
            catch (Exception e) when (e is IOException || e is XmlException || e is FormatException ||
                                      e is NullReferenceException || e is OverflowException || e is UnauthorizedAccessException)
            {
                Log("cannot use " + path + ": " + e.Message);
                return false;
            }
        }

        /// <summary>Value to wire byte, as the program's ConversieVars[v].To.</summary>
        static byte Conv(int v)
        {
            return (byte)(v >= 0 && v < ConvTo.Count ? ConvTo[v] : v);
        }

        /// <summary>Wire byte to value, as the program's Form1.Converteer: first of 100 entries, else 0.</summary>
        static int Unconv(byte b)
        {
            for (int i = 0; i < 100 && i < ConvTo.Count; i++)
                if (ConvTo[i] == b) return ConvOf[i];
            return 0;
        }

        // ------------------------------------------------------------------ helpers

        static byte[] ReadExact(Conn c, int n)
        {
            var b = new byte[n];
            for (int got = 0; got < n;)
            {
                int r = c.Sock.Receive(b, got, n - got, SocketFlags.None);
                if (r == 0) return null;
                got += r;
            }
            return b;
        }

        /// <summary>
        /// One record as one 32-byte frame, padded with 0xFF, then a short pause.
        /// </summary>
        static void SendFrame(Conn c, byte[] data, int off, int len)
        {
            byte[] f = Filled(32, 0xFF);
            Array.Copy(data, off, f, 0, Math.Min(len, 32));
            lock (c.SendLock) c.Sock.Send(f);
            Thread.Sleep(2);
        }

        static void SendFrame(Conn c, params byte[] data)
        {
            SendFrame(c, data, 0, data.Length);
        }

        static byte[] Filled(int n, byte v)
        {
            var b = new byte[n];
            for (int i = 0; i < n; i++) b[i] = v;
            return b;
        }

        static int Key(byte adr, byte outp)
        {
            return adr << 8 | outp;
        }

        static string Addr(byte a)
        {
            return a >= 'A' && a <= 'Z' ? ((char)a).ToString() : a.ToString();
        }

        static string Hex(byte[] b)
        {
            return BitConverter.ToString(b).Replace("-", "");
        }

        static void Log(string s)
        {
            lock (Console.Out) Console.WriteLine(DateTime.Now.ToString("HH:mm:ss", CultureInfo.InvariantCulture) + "  " + s);
        }

        static void Log(Conn c, string s)
        {
            Log("#" + c.Id + " " + s);
        }
    }
}
