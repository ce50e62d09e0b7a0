// Stand-in for Sanford.Multimedia.Midi (ports): the message types that travel through the
// stand-in ports. Written for this project from what its callers use; not the real library.
using System;

namespace Sanford.Multimedia.Midi
{
    /// <summary>The kind of a channel message: the high nibble of its status byte.</summary>
    public enum ChannelCommand
    {
        NoteOff = 0x80,
        NoteOn = 0x90,
        PolyPressure = 0xA0,
        Controller = 0xB0,
        ProgramChange = 0xC0,
        ChannelPressure = 0xD0,
        PitchWheel = 0xE0
    }

    /// <summary>A channel message: command, channel 0-15 and one or two data bytes 0-127.</summary>
    public sealed class ChannelMessage
    {
        public ChannelMessage(ChannelCommand command, int midiChannel, int data1)
            : this(command, midiChannel, data1, 0)
        {
        }

        public ChannelMessage(ChannelCommand command, int midiChannel, int data1, int data2)
        {
            if (((int)command & 0x8F) != 0x80 || (int)command > 0xE0)
            {
                throw new ArgumentOutOfRangeException(nameof(command));
            }
            Check(midiChannel, 15, nameof(midiChannel));
            Check(data1, 127, nameof(data1));
            Check(data2, 127, nameof(data2));
            Command = command;
            MidiChannel = midiChannel;
            Data1 = data1;
            Data2 = data2;
        }

        public ChannelCommand Command { get; }

        public int MidiChannel { get; }

        public int Data1 { get; }

        public int Data2 { get; }

        private static void Check(int value, int max, string name)
        {
            if (value < 0 || value > max)
            {
                throw new ArgumentOutOfRangeException(name, value, "must be 0 to " + max);
            }
        }
    }

    /// <summary>A whole System Exclusive message, F0 ... F7.</summary>
    public sealed class SysExMessage
    {
        private readonly byte[] data;

        public SysExMessage(byte[] message)
        {
            if (message == null)
            {
                throw new ArgumentNullException(nameof(message));
            }
            if (message.Length < 2 || message[0] != 0xF0 || message[message.Length - 1] != 0xF7)
            {
                throw new ArgumentException("A SysEx message starts with F0 and ends with F7.", nameof(message));
            }
            data = (byte[])message.Clone();
        }

        /// <summary>A copy of the message's bytes.</summary>
        public byte[] GetBytes()
        {
            return (byte[])data.Clone();
        }
    }

    public class ChannelMessageEventArgs : EventArgs
    {
        public ChannelMessageEventArgs(ChannelMessage message)
        {
            Message = message;
        }

        public ChannelMessage Message { get; }
    }

    public class SysExMessageEventArgs : EventArgs
    {
        public SysExMessageEventArgs(SysExMessage message)
        {
            Message = message;
        }

        public SysExMessage Message { get; }
    }
}
