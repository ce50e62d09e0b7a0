// Stand-in for the instrument at the far end of the stand-in MIDI ports (see Devices.cs).
// Written for this project; it holds no canned data: it answers with what was written to it.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;

namespace Sanford.Multimedia.Midi.StandIn
{
    /// <summary>
    /// A Roland-style instrument with the device ID 0x10 (17 in the program's settings). DT1
    /// (0x12) writes data bytes into an address map, RQ1 (0x11) is answered with DT1 messages
    /// read from that map (unwritten addresses read 0, at most 128 data bytes per message), and
    /// the universal identity request F0 7E dev 06 01 F7, to its ID or to the broadcast ID 0x7F,
    /// is answered with F0 7E 10 06 02 41 6B 01 00 00 00 00 00 00 F7 (manufacturer 41 = Roland,
    /// family 6B 01, family number 00 00, revision 00 00 00 00: made-up values). Messages to
    /// another device ID, and a Roland message with a wrong checksum, get no answer and change
    /// nothing; channel messages get no answer. Answers reach the recording input ports from the
    /// instrument's own thread.
    /// </summary>
    public static class Instrument
    {
        public const string PortName = "XLib Instrument";
        public const byte DeviceId = 0x10;
        private const byte BroadcastId = 0x7F;
        private static readonly byte[] IdentityData = { 0x41, 0x6B, 0x01, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };

        private const byte DT1 = 0x12;
        private const byte RQ1 = 0x11;
        private const int MaxAnswerBytes = 128;
        private const int MaxRequestSize = 1 << 20;

        private static readonly Dictionary<int, byte> memory = new Dictionary<int, byte>();
        private static readonly BlockingCollection<SysExMessage> answers = new BlockingCollection<SysExMessage>();

        static Instrument()
        {
            var worker = new Thread(SendAnswers) { IsBackground = true, Name = PortName };
            worker.Start();
        }

        internal static void Receive(byte[] m)
        {
            if (m.Length == 6 && m[1] == 0x7E && (m[2] == DeviceId || m[2] == BroadcastId) && m[3] == 0x06 && m[4] == 0x01)
            {
                var reply = new List<byte> { 0xF0, 0x7E, DeviceId, 0x06, 0x02 };
                reply.AddRange(IdentityData);
                reply.Add(0xF7);
                answers.Add(new SysExMessage(reply.ToArray()));
            }
            else if (m.Length >= 9 && m[1] == 0x41 && m[2] == DeviceId)
            {
                ReceiveRoland(m);
            }
        }

        /// <summary>F0 41 dev model... cmd addr(4) data... checksum F7.</summary>
        private static void ReceiveRoland(byte[] m)
        {
            int c = CommandIndex(m);
            int last = m.Length - 2;          // index of the checksum
            if (c < 0 || last - (c + 1) < 4)
            {
                return;
            }
            int sum = 0;
            for (int i = c + 1; i <= last; i++)
            {
                sum += m[i];
            }
            if (sum % 128 != 0)
            {
                return;
            }
            int address = ToNumber(m, c + 1);
            if (m[c] == DT1)
            {
                lock (memory)
                {
                    for (int i = c + 5; i < last; i++)
                    {
                        memory[(address + i - c - 5) & 0x0FFFFFFF] = m[i];
                    }
                }
            }
            else if (last - (c + 1) == 8)
            {
                int size = ToNumber(m, c + 5);
                if (size <= MaxRequestSize)
                {
                    Answer(m, c, address, size);
                }
            }
        }

        /// <summary>
        /// The index of the command byte. Roland model IDs are 00-prefixed when longer than one
        /// byte (00 10, 00 00 6B), so the ID ends at its first non-zero byte; -1 when no command
        /// follows it.
        /// </summary>
        private static int CommandIndex(byte[] m)
        {
            int i = 3;
            while (i < m.Length && m[i] == 0)
            {
                i++;
            }
            i++;
            return i < m.Length && IsCommand(m[i]) ? i : -1;
        }

        private static bool IsCommand(byte b)
        {
            return b == DT1 || b == RQ1;
        }

        /// <summary>Answers an RQ1 with DT1 messages of at most 128 data bytes each.</summary>
        private static void Answer(byte[] request, int c, int address, int size)
        {
            for (int offset = 0; offset < size; offset += MaxAnswerBytes)
            {
                int count = Math.Min(MaxAnswerBytes, size - offset);
                int start = (address + offset) & 0x0FFFFFFF;
                var msg = new byte[c + 7 + count];
                Array.Copy(request, msg, c);             // F0 41 dev model...
                msg[c] = DT1;
                FromNumber(start, msg, c + 1);
                lock (memory)
                {
                    for (int i = 0; i < count; i++)
                    {
                        memory.TryGetValue((start + i) & 0x0FFFFFFF, out msg[c + 5 + i]);
                    }
                }
                int sum = 0;
                for (int i = c + 1; i < c + 5 + count; i++)
                {
                    sum += msg[i];
                }
                msg[c + 5 + count] = (byte)((128 - sum % 128) % 128);
                msg[c + 6 + count] = 0xF7;
                answers.Add(new SysExMessage(msg));
            }
        }

        /// <summary>Four 7-bit bytes as one 28-bit number.</summary>
        private static int ToNumber(byte[] m, int at)
        {
            return m[at] << 21 | m[at + 1] << 14 | m[at + 2] << 7 | m[at + 3];
        }

        private static void FromNumber(int n, byte[] m, int at)
        {
            m[at] = (byte)((n >> 21) & 0x7F);
            m[at + 1] = (byte)((n >> 14) & 0x7F);
            m[at + 2] = (byte)((n >> 7) & 0x7F);
            m[at + 3] = (byte)(n & 0x7F);
        }

        /// <summary>The instrument's thread: sends the answers, in order, to the input ports.</summary>
        private static void SendAnswers()
        {
            foreach (SysExMessage answer in answers.GetConsumingEnumerable())
            {
                InputDevice.Deliver(answer);
            }
        }
    }
}
