// ControllerStandIn: a stand-in for the motion controller (a device), used by the example and the
// tests. It is NOT a real controller. It keeps a small model of one in memory - axes that move over
// a short time, soft limits, system parameters, speed tables, eight outputs looped back to eight
// inputs, the IP/port/subnet settings, option flags and two counter channels - and answers the
// StageControl wire protocol (STX command CR LF -> "status TAB echo TAB fields" CR LF) over TCP on
// 127.0.0.1, one client at a time.
//
// Usage: ControllerStandIn.exe [--port N] [--model NAME] [--version TEXT] [--axes N]
//                              [--options 8CHARS] [--refuse N,N]
// A line "EMG" on standard input latches the emergency state (every axis stops, moves are refused)
// until the library sends REM; a line "REM" on standard input releases it as well.

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace ControllerStandIn
{
    /// <summary>
    /// One motion of one axis: a straight run from Start to Target, or (Amplitude not 0) an
    /// oscillation Start -> +A -> Start -> -A -> Start repeated Cycles times. Speed is constant.
    /// </summary>
    class Move
    {
        public double Start, Target, T0, Duration, Amplitude, Cycles;
        public bool Origin;

        public double Fraction(double t) =>
            Duration <= 0 ? 1 : Math.Max(0, Math.Min(1, (t - T0) / Duration));

        public double PathLength => Amplitude == 0 ? Math.Abs(Target - Start) : 4 * Math.Abs(Amplitude) * Cycles;

        public double PositionAt(double t)
        {
            double f = Fraction(t);
            if (Amplitude == 0) return Start + (Target - Start) * f;
            double u = f * Cycles * 4;                 // in quarter swings
            double q = u - 4 * Math.Floor(u / 4);      // 0..4 within one swing
            double tri = q < 1 ? q : (q < 3 ? 2 - q : q - 4);
            return Start + Amplitude * tri;
        }
    }

    class Axis
    {
        public int No;
        public double Motor;            // motor pulse while standing
        public double EncoderOffset;    // encoder = motor + offset (the encoder follows the motor)
        public double Odometer;         // path length of the finished moves
        public Move Move;
        public bool Org;
        public int MpiPositioning, MpiSpeed, HomingSpeed, Saved;
        public Dictionary<int, int> Sys;
        public int[][] Tables;
    }

    class Channel
    {
        public int No, Status, Axis, LastAxis = 1, Pitch = 1, Reset = 1;
        public double ArmOdometer, CountFrom, CountTo, CstEnd, Origin;
        public long Latched;
        public int ReadNext = 1, ReadSize = 10;
        public List<int> Counts = new List<int>();
        public List<int> Times = new List<int>();
    }

    class Controller
    {
        const int MaxCounts = 100000;
        static readonly Stopwatch Clock = Stopwatch.StartNew();

        static readonly string[] AxisCommands = { "RDP", "RDE", "STR", "RSV", "APS", "RPS", "MPI", "ORG", "PMS",
            "PMH", "OSC", "RSY", "WSY", "RTB", "WTB", "WRP", "WRE" };

        static readonly int[] AriesSys = { 1, 0, 2, 4, 3, 500, 6, 0, 7, 0, 8, 0, 9, 2, 10, 0, 11, 0, 12, 0,
            13, 0, 14, 67108863, 15, -67108864, 16, 50000, 21, 0, 22, 0, 23, 0, 31, 4, 32, 0, 33, 1, 34, 1,
            35, 0, 36, 1, 37, 0, 41, 0, 42, 1, 43, 100, 44, 100, 51, 0, 52, 0, 53, 1, 54, 1, 55, 2, 56, 0,
            61, 1, 62, 0, 63, 0, 65, 0, 99, 0 };
        static readonly int[] CruxSys = { 1, 0, 2, 4, 3, 0, 4, 0, 5, 0, 6, 0, 7, 0, 8, 0, 21, 0, 22, 0, 23, 0,
            61, 1, 66, 2, 67, 0, 68, 2000 };
        static readonly int[] ScSys = { 1, 500, 2, 5000, 3, 24, 4, 24, 5, 0, 6, 0, 7, 0, 8, 0, 9, 4, 15, 0,
            16, 0, 17, 0, 18, 0, 19, 4, 20, 0, 21, 1, 22, 2, 23, 5, 24, 1, 25, 1, 26, 4, 27, 0, 28, 2, 29, 0,
            31, 100, 32, 100, 33, 0, 34, 0 };

        readonly string model, version, options;
        readonly HashSet<int> refused;
        readonly Axis[] axes;
        readonly Channel[] channels = { new Channel { No = 1 }, new Channel { No = 2 } };
        readonly int[] outputs = new int[8];
        readonly int[] triggerTypes = new int[2];
        // the network settings start as the address and port the stand-in listens on
        int[] ip = { 127, 0, 0, 1 };
        int[] subnet = { 255, 255, 255, 0 };
        int tcpPort;
        bool emergency;
        string echo;
        List<Axis> waitFor;

        public Controller(string model, string version, int axisCount, string options, HashSet<int> refused, int port)
        {
            tcpPort = port;
            this.model = model;
            this.version = version;
            this.options = options;
            this.refused = refused;
            axes = new Axis[axisCount];
            for (int i = 0; i < axisCount; i++)
            {
                axes[i] = new Axis { No = i + 1, Sys = DefaultSys(), Tables = DefaultTables() };
            }
        }

        static double Now() => Clock.Elapsed.TotalSeconds;

        bool AriesFamily => model == "ARIES" || model == "TAURUS" || model == "HTS-16C-4";

        bool Crux => model.StartsWith("CRUX");

        bool SC => model.StartsWith("SC-");

        Dictionary<int, int> DefaultSys()
        {
            int[] pairs = AriesFamily ? AriesSys : (Crux ? CruxSys : ScSys);
            var sys = new Dictionary<int, int>();
            for (int i = 0; i < pairs.Length; i += 2)
            {
                sys[pairs[i]] = pairs[i + 1];
            }
            if (model == "CRUX-A")
            {
                sys[66] = 0;    // micro-step and current are "unavailable" on CRUX-A
                sys[67] = -1;
            }
            if (model == "SC-210" || model == "SC-410" || model == "SC-800")
            {
                sys[48] = 0;
                sys[49] = 1;
                sys[50] = 0;
            }
            return sys;
        }

        // ARIES family: start, top, acc, dec, pattern (0..11). CRUX: start, top, acc, curve (0..9).
        // SC: start, top, acc, dec (1..11; table 0 is SYS 1..4).
        int[][] DefaultTables()
        {
            var tables = new int[Crux ? 10 : 12][];
            for (int k = 0; k < tables.Length; k++)
            {
                int top = 1000 * (k + 1), acc = 16 + 4 * k;
                if (Crux)
                {
                    tables[k] = new[] { 500, top, acc, 2 };
                }
                else if (k == 10)
                {
                    tables[k] = AriesFamily ? new[] { 10, 8000, 50, 15, 3 } : new[] { 10, 8000, 50, 15 };
                }
                else if (k == 11)
                {
                    tables[k] = AriesFamily ? new[] { 5, 4000, 25, 10, 3 } : new[] { 5, 200, 1, 1 };
                }
                else
                {
                    tables[k] = AriesFamily ? new[] { 500, top, acc, acc, 2 } : new[] { 500, top, acc, acc };
                }
            }
            return tables;
        }

        bool MotionTable(int no) => no >= 0 && no <= (Crux ? 9 : 11);

        int TopSpeed(Axis a, int table) => SC && table == 0 ? a.Sys[2] : a.Tables[table][1];

        int CwLimit(Axis a) => AriesFamily ? a.Sys[14] : (Crux ? 8388606 : 8388607);

        int CcwLimit(Axis a) => AriesFamily ? a.Sys[15] : -8388607;

        // |distance| / top speed, clamped to 0.2 .. 1.0 s so that every motion is short
        static double Duration(double distance, int topSpeed) =>
            Math.Max(0.2, Math.Min(1.0, distance / Math.Max(1, topSpeed)));

        static double PositionAt(Axis a, double t) =>
            a.Move == null ? a.Motor : (t >= a.Move.T0 ? a.Move.PositionAt(t) : a.Move.Start);

        static double OdometerAt(Axis a, double t) =>
            a.Odometer + (a.Move == null ? 0 : a.Move.PathLength * a.Move.Fraction(t));

        /// <summary>Counts per second of a channel at a main-axis position.</summary>
        static double Rate(int ch, double x)
        {
            double r = 1000 + 9000 * Math.Exp(-(x / 5000) * (x / 5000));
            return ch == 2 ? r / 2 : r;
        }

        Axis CountingAxis(Channel ch)
        {
            int no = ch.Axis != 0 ? ch.Axis : ch.LastAxis;
            return axes[Math.Min(no, axes.Length) - 1];
        }

        /// <summary>Counts between t1 and t2: rate(position) integrated over time (50 samples).</summary>
        int Integral(Channel ch, double t1, double t2)
        {
            if (t2 <= t1) return 0;
            Axis a = CountingAxis(ch);
            double dt = (t2 - t1) / 50, sum = 0;
            for (int i = 0; i < 50; i++)
            {
                sum += Rate(ch.No, PositionAt(a, t1 + (i + 0.5) * dt)) * dt;
            }
            return (int)Math.Round(sum);
        }

        void Store(Channel ch, int count, double t)
        {
            if (ch.Counts.Count < MaxCounts)
            {
                ch.Counts.Add(count);
                ch.Times.Add((int)Math.Round((t - ch.Origin) * 1000));
            }
        }

        static void ClearData(Channel ch, double now)
        {
            ch.Counts.Clear();
            ch.Times.Clear();
            ch.Origin = now;
            ch.ReadNext = 1;
        }

        /// <summary>
        /// Stores one datum each time the armed axis has travelled another latch pitch since it was
        /// armed: rate at the crossing position x the time the axis took for those pitch pulses.
        /// </summary>
        void Latch(Channel ch, double now)
        {
            Axis a = axes[ch.Axis - 1];
            Move m = a.Move;
            if (m == null || m.Duration <= 0 || m.PathLength <= 0) return;
            double v = m.PathLength / m.Duration;
            long due = (long)Math.Floor((OdometerAt(a, now) - ch.ArmOdometer) / ch.Pitch + 1e-9);
            while (ch.Latched < due)
            {
                if (ch.Counts.Count >= MaxCounts)
                {
                    ch.Latched = due;
                    break;
                }
                ch.Latched++;
                double tc = m.T0 + (ch.ArmOdometer + ch.Latched * (double)ch.Pitch - a.Odometer) / v;
                Store(ch, (int)Math.Round(Rate(ch.No, m.PositionAt(tc)) * ch.Pitch / v), tc);
                ch.CountFrom = tc;
            }
        }

        /// <summary>Ends a move: at its end when it has finished, else frozen where it is.</summary>
        static void Finish(Axis a, double now)
        {
            Move m = a.Move;
            bool done = now >= m.T0 + m.Duration;
            double x = done ? (m.Amplitude != 0 ? m.Start : m.Target) : m.PositionAt(now);
            a.Odometer += m.PathLength * m.Fraction(now);
            a.Motor = Math.Round(x);
            a.Move = null;
            if (done && m.Origin)
            {
                a.Org = true;
                a.EncoderOffset = 0;
            }
        }

        /// <summary>Brings the model up to the time now (counters first, then finished moves).</summary>
        void Update(double now)
        {
            foreach (Channel ch in channels)
            {
                if (ch.Status == 1) Latch(ch, now);
                if (ch.Status == 3 && now >= ch.CstEnd)
                {
                    Store(ch, Integral(ch, ch.CountFrom, ch.CstEnd), ch.CstEnd);
                    ch.Status = 0;
                    ch.CountFrom = ch.CountTo = ch.CstEnd;
                }
            }
            foreach (Axis a in axes)
            {
                if (a.Move != null && now >= a.Move.T0 + a.Move.Duration) Finish(a, now);
            }
        }

        void StopAll(double now)
        {
            foreach (Axis a in axes)
            {
                if (a.Move != null) Finish(a, now);
            }
        }

        public void Emergency(bool on)
        {
            lock (this)
            {
                double now = Now();
                Update(now);
                if (on) StopAll(now);
                emergency = on;
            }
        }

        /// <summary>Answers one command line; a move with reply type 0 is answered when it ends.</summary>
        public string Execute(string text)
        {
            string reply;
            List<Axis> wait;
            lock (this)
            {
                waitFor = null;
                try
                {
                    reply = Handle(text);
                }
                catch (Exception)
                {
                    reply = E(102);
                }
                wait = waitFor;
            }
            while (wait != null)
            {
                lock (this)
                {
                    Update(Now());
                    if (wait.All(a => a.Move == null)) break;
                }
                Thread.Sleep(5);
            }
            return reply;
        }

        string C(params object[] fields)
        {
            var sb = new StringBuilder("C\t").Append(echo);
            foreach (object f in fields)
            {
                sb.Append('\t').Append(Convert.ToString(f, CultureInfo.InvariantCulture));
            }
            return sb.ToString();
        }

        // Error codes: 100 unknown command (or not on this model), 101 no such PM/channel number,
        // 102 bad parameter, 103 axis busy, 104 emergency latched, 105 beyond limit, 106 refused.
        string E(int code) => "E\t" + echo + "\t" + code;

        string Moving(int replyType, params Axis[] moved)
        {
            if (replyType == 0) waitFor = moved.ToList();
            return C();
        }

        void StartMove(Axis a, Move m)
        {
            a.Move = m;
            a.Org = false;
        }

        static bool TryInt(string s, out int value) =>
            int.TryParse(s, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out value);

        /// <summary>Answers one command: letters, an optional PM number, then "/"-separated integers.</summary>
        string Handle(string text)
        {
            int k = 0;
            while (k < text.Length && char.IsLetter(text[k]))
            {
                k++;
            }
            string command = text.Substring(0, k).ToUpperInvariant();
            string[] parts = text.Substring(k).Split('/');
            echo = text.Substring(0, k) + parts[0];
            int pm;
            bool hasPm = TryInt(parts[0], out pm);
            var v = new int[parts.Length - 1];
            for (int i = 0; i < v.Length; i++)
            {
                if (!TryInt(parts[i + 1], out v[i])) return E(102);
            }
            double now = Now();
            Update(now);
            Axis a = hasPm && pm >= 1 && pm <= axes.Length ? axes[pm - 1] : null;
            if (AxisCommands.Contains(command) && a == null) return E(101);
            bool counter = "RCS CBI LSP CST CED LAT RCN".Split(' ').Contains(command);
            if (counter && model != "ARIES") return E(100);
            // channel 1 or 2; CBI, CST, CED and LAT also take 0 for both
            Channel ch = hasPm && (pm == 1 || pm == 2) ? channels[pm - 1] : null;
            IEnumerable<Channel> chs = hasPm && pm == 0 && "CBI CST CED LAT".Split(' ').Contains(command) ? channels
                : (ch != null ? new[] { ch } : null);
            if (counter && chs == null) return E(101);

            switch (command)
            {
                case "IDN":
                    return C(model, version);
                case "RDP":
                case "RDE":
                case "STR":
                case "RSV":
                    {
                        double x = PositionAt(a, now);
                        int busy = a.Move != null ? 1 : 0;
                        if (command == "RDP") return C((long)Math.Round(x));
                        if (command == "RDE") return C((long)Math.Round(x + a.EncoderOffset));
                        if (command == "RSV") return C(1, 1, 1 - busy, 0);
                        // busy, norg (near origin: within 1000 pulses of 0), org, cw, ccw, in-position, emergency
                        return C(busy, Math.Abs(x) <= 1000 ? 1 : 0, a.Org ? 1 : 0, x >= CwLimit(a) ? 1 : 0,
                            x <= CcwLimit(a) ? 1 : 0, 1 - busy, emergency ? 1 : 0);
                    }
                case "MPI":
                    if (v.Length < 2 || (v[0] != 0 && v[0] != 1) || !MotionTable(v[1])) return E(102);
                    a.MpiPositioning = v[0];
                    a.MpiSpeed = v[1];
                    return C();
                case "MPS":
                case "SPS":
                    {
                        // MPS pm1/p1/pm2/p2/.../rt ; SPS pm1/p1/pm2/p2/.../speed/rt
                        int tail = command == "MPS" ? 1 : 2;
                        if (!hasPm || v.Length < 1 + tail || (v.Length - tail) % 2 != 1) return E(102);
                        var moved = new List<Axis>();
                        var pulses = new List<int>();
                        for (int i = -1; i < v.Length - tail; i += 2)
                        {
                            int no = i < 0 ? pm : v[i];
                            if (no < 1 || no > axes.Length || moved.Contains(axes[no - 1])) return E(101);
                            moved.Add(axes[no - 1]);
                            pulses.Add(v[i + 1]);
                        }
                        int speed = command == "SPS" ? v[v.Length - 2] : 0;
                        if (command == "SPS" && !MotionTable(speed)) return E(102);
                        if (emergency) return E(104);
                        if (moved.Any(m => m.Move != null)) return E(103);
                        var targets = new double[moved.Count];
                        double longest = 0;
                        for (int i = 0; i < moved.Count; i++)
                        {
                            Axis m = moved[i];
                            if (command == "SPS")
                            {
                                targets[i] = pulses[i];
                                if (targets[i] > CwLimit(m) || targets[i] < CcwLimit(m)) return E(105);
                                double d = Math.Abs(targets[i] - m.Motor) / Math.Max(1, TopSpeed(m, speed));
                                longest = Math.Max(longest, d);
                            }
                            else
                            {
                                double t = m.MpiPositioning == 0 ? pulses[i] : m.Motor + pulses[i];
                                targets[i] = Math.Max(CcwLimit(m), Math.Min(CwLimit(m), t));
                            }
                        }
                        for (int i = 0; i < moved.Count; i++)
                        {
                            Axis m = moved[i];
                            double d = command == "SPS" ? Duration(longest, 1)
                                : Duration(Math.Abs(targets[i] - m.Motor), TopSpeed(m, m.MpiSpeed));
                            StartMove(m, new Move { Start = m.Motor, Target = targets[i], T0 = now, Duration = d });
                        }
                        return Moving(v[v.Length - 1], moved.ToArray());
                    }
                case "STP":
                    if (hasPm && pm == 0)
                    {
                        StopAll(now);
                        return C();
                    }
                    if (a.Move != null) Finish(a, now);
                    return C();
                case "RST":
                    StopAll(now);
                    return C();
                case "PMS":
                    if (!SC) return E(100);
                    if (v.Length < 1 || !MotionTable(v[0])) return E(102);
                    a.HomingSpeed = v[0];
                    return C();
                case "APS":
                case "RPS":
                case "ORG":
                case "PMH":
                case "OSC":
                    {
                        if (command == "ORG" ? SC : (command == "PMH" && !SC)) return E(100);
                        // APS, RPS speed/pulse/rt ; ORG speed/rt ; PMH (speed from PMS) ;
                        // OSC speed/pulse/count/pause/rt (ARIES family), 2/0/speed/1/pulse/count*2/0/0/rt (others)
                        bool longOsc = command == "OSC" && !AriesFamily;
                        int need = command == "ORG" ? 2 : (command == "PMH" ? 0 : (command != "OSC" ? 3 : (longOsc ? 9 : 5)));
                        int table = command == "PMH" ? a.HomingSpeed : v.ElementAtOrDefault(longOsc ? 2 : 0);
                        if (v.Length < need || !MotionTable(table)) return E(102);
                        if (emergency) return E(104);
                        if (a.Move != null) return E(103);
                        var m = new Move { Start = a.Motor, Target = a.Motor, T0 = now };
                        if (command == "APS" || command == "RPS")
                        {
                            // a target beyond the soft limits stops at the limit
                            double target = command == "APS" ? v[1] : a.Motor + v[1];
                            m.Target = Math.Max(CcwLimit(a), Math.Min(CwLimit(a), target));
                        }
                        else if (command == "OSC")
                        {
                            // pause is accepted and not modelled
                            m.Amplitude = v[longOsc ? 4 : 1];
                            m.Cycles = Math.Max(0, longOsc ? v[5] / 2.0 : v[2]);
                        }
                        else
                        {
                            m.Target = 0;
                            m.Origin = true;
                        }
                        m.Duration = Duration(m.PathLength, TopSpeed(a, table));
                        StartMove(a, m);
                        return Moving(need == 0 ? 1 : v[need - 1], a);
                    }
                case "RSY":
                case "WSY":
                    if (v.Length < (command == "RSY" ? 1 : 2) || !a.Sys.ContainsKey(v[0])) return E(102);
                    if (command == "RSY") return C(v[0], a.Sys[v[0]]);
                    if (refused.Contains(v[0])) return E(106);
                    a.Sys[v[0]] = v[1];
                    return C();
                case "RTB":
                case "WTB":
                    {
                        if (v.Length < 1 || v[0] < 0 || v[0] >= a.Tables.Length) return E(102);
                        // SC table 0 is SYS 1..4 (start, top, acc, dec)
                        bool sys = SC && v[0] == 0;
                        int[] t = sys ? new[] { a.Sys[1], a.Sys[2], a.Sys[3], a.Sys[4] } : a.Tables[v[0]];
                        if (command == "WTB")
                        {
                            if (v.Length < 1 + t.Length || v[2] < 1 || v[1] < 0) return E(102);
                            Array.Copy(v, 1, t, 0, t.Length);
                            for (int f = 0; sys && f < t.Length; f++)
                            {
                                a.Sys[f + 1] = t[f];
                            }
                            return C();
                        }
                        if (Crux) return C(v[0], t[0], t[1], t[2], t[3]);
                        if (SC) return C(v[0], 0, t[0], t[1], 0, 0, t[2], t[3]);
                        // acc/dec pulses as AxisControl.SetSelectedSpeedTableParam computes them
                        int accPulses = t[0] * t[2] / 100 + (t[1] - t[0]) * t[2] / 200;
                        int decPulses = t[0] * t[3] / 100 + (t[1] - t[0]) * t[3] / 200;
                        return C(v[0], t[0], t[1], t[2], t[3], t[4], accPulses, decPulses);
                    }
                case "WOT":
                    if (!hasPm || pm < 0 || pm > 7) return E(101);
                    if (v.Length < 1 || (v[0] != 0 && v[0] != 1)) return E(102);
                    outputs[pm] = v[0];
                    return C();
                case "ROT":
                case "RIN":
                    // the inputs read the outputs, as through a loopback plug (output n -> input n)
                    return C(outputs.Cast<object>().ToArray());
                case "REM":
                    emergency = false;
                    return C();
                case "SAV":
                    if (!Crux) return E(100);
                    foreach (Axis s in axes)
                    {
                        s.Saved = (int)Math.Round(PositionAt(s, now));
                    }
                    return C();
                case "WRP":
                case "WRE":
                    if (v.Length < 1) return E(102);
                    if (a.Move != null) return E(103);
                    if (command == "WRP")
                    {
                        double encoder = a.Motor + a.EncoderOffset;
                        a.Motor = v[0];
                        a.EncoderOffset = encoder - a.Motor;
                    }
                    else
                    {
                        a.EncoderOffset = v[0] - a.Motor;
                    }
                    return C();
                case "WIP":
                case "WSN":
                    {
                        int[] octets = hasPm && v.Length >= 3 ? new[] { pm, v[0], v[1], v[2] } : null;
                        if (octets == null || octets.Any(o => o < 0 || o > 255)) return E(102);
                        if (command == "WIP")
                        {
                            ip = octets;
                        }
                        else
                        {
                            subnet = octets;
                        }
                        return C();
                    }
                case "RIP":
                    return C(ip[0], ip[1], ip[2], ip[3]);
                case "RSN":
                    return C(subnet[0], subnet[1], subnet[2], subnet[3]);
                case "WPT":
                    if (!hasPm || pm < 1 || pm > 65535) return E(102);
                    tcpPort = pm;
                    return C();
                case "RPT":
                    return C(tcpPort);
                case "ROPT":
                    return C(options);
                case "TFR":
                    // one trigger pulse of pm milliseconds; nothing here observes it
                    return hasPm && pm >= 1 ? C() : E(102);
                case "TRS":
                    if (!hasPm || (pm != 1 && pm != 2)) return E(101);
                    if (v.Length < 1 || v[0] < 0 || v[0] > 3) return E(102);
                    triggerTypes[pm - 1] = v[0];
                    return C();

                // Counter channels (ARIES only)
                case "RCS":
                    return C(ch.No, ch.Status, ch.Counts.Count, ch.Axis, ch.Pitch, ch.Reset);
                case "CBI":
                    foreach (Channel c in chs)
                    {
                        ClearData(c, now);
                        c.Status = c.Axis = 0;
                        c.Pitch = c.Reset = 1;
                        c.CountFrom = c.CountTo = now;
                    }
                    return C();
                case "LSP":
                    {
                        if (v.Length < 3 || v[0] < 1 || v[1] < 0 || v[1] > axes.Length) return E(102);
                        ch.Pitch = v[0];
                        ch.Reset = v[2];
                        if (v[2] == 1) ClearData(ch, now);
                        ch.Axis = v[1];
                        if (v[1] == 0)
                        {
                            if (ch.Status == 1)
                            {
                                ch.Status = 0;
                                ch.CountTo = now;
                            }
                            return C();
                        }
                        ch.LastAxis = v[1];
                        ch.Status = 1;
                        ch.ArmOdometer = OdometerAt(axes[v[1] - 1], now);
                        ch.Latched = 0;
                        ch.CountFrom = now;
                        ch.CountTo = double.MaxValue;
                        return C();
                    }
                case "CST":
                    if (v.Length < 2 || v[1] < 0) return E(102);
                    foreach (Channel c in chs)
                    {
                        if (v[0] == 1) ClearData(c, now);
                        c.Reset = v[0];
                        c.Status = 3;
                        c.CountFrom = now;
                        c.CountTo = double.MaxValue;
                        c.CstEnd = now + Math.Max(1, v[1]) * 0.01;
                    }
                    return C();
                case "CED":
                case "LAT":
                    foreach (Channel c in chs)
                    {
                        // CED keeps a fixed-time count cut short as its datum; LAT stores the
                        // count since the last datum (up to when counting stopped) and goes on.
                        double end = c.Status == 0 ? Math.Min(now, c.CountTo) : now;
                        if (command == "LAT" || c.Status == 3)
                        {
                            Store(c, Integral(c, c.CountFrom, end), now);
                            c.CountFrom = end;
                        }
                        if (command == "CED" && c.Status != 0)
                        {
                            c.Status = 0;
                            c.CountTo = now;
                        }
                    }
                    return C();
                case "RCN":
                    {
                        if (v.Length < 2 || v[0] < -1) return E(102);
                        if (v[0] == -1) return C(ch.ReadNext, 1, 0, 0);
                        int start = v[0] == 0 ? ch.ReadNext : v[1];
                        int n = v[0] == 0 ? ch.ReadSize : Math.Min(10, v[0]);
                        if (start < 1) return E(102);
                        ch.ReadSize = n;
                        int from = Math.Min(start - 1, ch.Counts.Count);
                        int count = Math.Min(n, ch.Counts.Count - from);
                        ch.ReadNext = start + count;
                        var fields = new List<object> { ch.ReadNext, ch.ReadNext > ch.Counts.Count ? 1 : 0,
                            count > 0 ? ch.Times[from] : 0, count > 0 ? ch.Times[from + count - 1] : 0 };
                        fields.AddRange(ch.Counts.GetRange(from, count).Cast<object>());
                        return C(fields.ToArray());
                    }
                default:
                    return E(100);
            }
        }
    }

    class Program
    {
        static readonly string[] Models = { "ARIES", "TAURUS", "HTS-16C-4", "CRUX", "CRUX-A", "CRUX-D",
            "SC-020", "SC-200", "SC-210", "SC-400", "SC-410", "SC-800" };

        static int Main(string[] args)
        {
            int port = 12321, axisCount = 4;
            string model = "ARIES", version = "1.5.0", options = "00000000";
            var refused = new HashSet<int>();
            try
            {
                for (int i = 0; i < args.Length; i++)
                {
                    string value = i + 1 < args.Length ? args[i + 1] : null;
                    switch (args[i])
                    {
                        case "--port": port = int.Parse(value); break;
                        case "--model": model = value.ToUpperInvariant(); break;
                        case "--version": version = value; break;
                        case "--axes": axisCount = int.Parse(value); break;
                        case "--options": options = value; break;
                        case "--refuse":
                            foreach (string s in value.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                            {
                                refused.Add(int.Parse(s.Trim()));
                            }
                            break;
                        default: throw new ArgumentException("unknown argument " + args[i]);
                    }
                    i++;
                }
                if (!Models.Contains(model) || port < 1 || port > 65535 || axisCount < 1 || axisCount > 32
                    || options.Length != 8 || options.Any(c => c != '0' && c != '1'))
                {
                    throw new ArgumentException("bad value");
                }
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("ControllerStandIn: " + ex.Message);
                Console.Error.WriteLine("usage: ControllerStandIn.exe [--port N] [--model " + string.Join("|", Models)
                    + "] [--version TEXT] [--axes 1..32] [--options 8CHARS of 0/1] [--refuse N,N]");
                return 2;
            }

            var unit = new Controller(model, version, axisCount, options, refused, port);
            var listener = new TcpListener(IPAddress.Loopback, port);
            try
            {
                listener.Start();
            }
            catch (SocketException ex)
            {
                Console.Error.WriteLine("ControllerStandIn: cannot listen on 127.0.0.1:" + port + ": " + ex.Message);
                return 1;
            }
            Console.WriteLine("listening on 127.0.0.1:" + port);
            Console.Out.Flush();

            new Thread(() => ReadConsole(unit)) { IsBackground = true }.Start();

            while (true)
            {
                using (TcpClient client = listener.AcceptTcpClient())
                {
                    try
                    {
                        Serve(client, unit);
                    }
                    catch (IOException)
                    {
                        // the client went away; wait for the next one
                    }
                }
            }
        }

        /// <summary>Reads STX ... CR LF frames (a missing STX is ignored) and answers each.</summary>
        static void Serve(TcpClient client, Controller unit)
        {
            client.NoDelay = true;
            NetworkStream stream = client.GetStream();
            var line = new StringBuilder();
            var buffer = new byte[4096];
            int n;
            while ((n = stream.Read(buffer, 0, buffer.Length)) > 0)
            {
                for (int i = 0; i < n; i++)
                {
                    char c = (char)buffer[i];
                    if (c == '\x02')
                    {
                        line.Clear();
                    }
                    else if (c == '\r' || c == '\n')
                    {
                        string text = line.ToString().Trim();
                        line.Clear();
                        if (text.Length > 0)
                        {
                            byte[] reply = Encoding.ASCII.GetBytes(unit.Execute(text) + "\r\n");
                            stream.Write(reply, 0, reply.Length);
                        }
                    }
                    else
                    {
                        line.Append(c);
                    }
                }
            }
        }

        /// <summary>"EMG" on standard input latches the emergency state; "REM" releases it.</summary>
        static void ReadConsole(Controller unit)
        {
            try
            {
                string text;
                while ((text = Console.In.ReadLine()) != null)
                {
                    switch (text.Trim().ToUpperInvariant())
                    {
                        case "EMG":
                            unit.Emergency(true);
                            break;
                        case "REM":
                            unit.Emergency(false);
                            break;
                    }
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
