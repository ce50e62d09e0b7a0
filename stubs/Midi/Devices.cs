// Stand-in for Sanford.Multimedia.Midi (ports): one input and one output port, both named
// "XLib Instrument", whose far end is the stand-in instrument (StandIn.Instrument) in this
// process. Written for this project from what its callers use; not the real library.
using System;
using System.Collections.Generic;
using Sanford.Multimedia.Midi.StandIn;

namespace Sanford.Multimedia.Midi
{
    public struct MidiInCaps
    {
        public string name;
    }

    public struct MidiOutCaps
    {
        public string name;
    }

    /// <summary>
    /// The input port. After StartRecording() it raises the events for what the instrument
    /// sends, on the instrument's own thread (not the caller's), until StopRecording() or Close().
    /// </summary>
    public sealed class InputDevice : IDisposable
    {
        private static readonly List<InputDevice> recordingDevices = new List<InputDevice>();
        private volatile bool recording;
        private volatile bool closed;

        public InputDevice(int deviceID)
        {
            if (deviceID < 0 || deviceID >= DeviceCount)
            {
                throw new ArgumentOutOfRangeException(nameof(deviceID), deviceID, "no such MIDI input port");
            }
        }

        public event EventHandler<ChannelMessageEventArgs> ChannelMessageReceived;

        public event EventHandler<SysExMessageEventArgs> SysExMessageReceived;

        public static int DeviceCount
        {
            get { return 1; }
        }

        public static MidiInCaps GetDeviceCapabilities(int id)
        {
            if (id < 0 || id >= DeviceCount)
            {
                throw new ArgumentOutOfRangeException(nameof(id));
            }
            return new MidiInCaps { name = Instrument.PortName };
        }

        public void StartRecording()
        {
            if (closed)
            {
                throw new ObjectDisposedException(nameof(InputDevice));
            }
            lock (recordingDevices)
            {
                recording = true;
                if (!recordingDevices.Contains(this))
                {
                    recordingDevices.Add(this);
                }
            }
        }

        public void StopRecording()
        {
            lock (recordingDevices)
            {
                recording = false;
                recordingDevices.Remove(this);
            }
        }

        public void Close()
        {
            StopRecording();
            closed = true;
        }

        public void Dispose()
        {
            Close();
        }

        /// <summary>Hands a message from the instrument to every recording input port.</summary>
        internal static void Deliver(SysExMessage message)
        {
            InputDevice[] targets;
            lock (recordingDevices)
            {
                targets = recordingDevices.ToArray();
            }
            foreach (InputDevice device in targets)
            {
                device.Raise(message);
            }
        }

        private void Raise(SysExMessage message)
        {
            if (recording && !closed)
            {
                SysExMessageReceived?.Invoke(this, new SysExMessageEventArgs(message));
            }
        }
    }

    public abstract class OutputDeviceBase : IDisposable
    {
        public static int DeviceCount
        {
            get { return 1; }
        }

        public static MidiOutCaps GetDeviceCapabilities(int id)
        {
            if (id < 0 || id >= DeviceCount)
            {
                throw new ArgumentOutOfRangeException(nameof(id));
            }
            return new MidiOutCaps { name = Instrument.PortName };
        }

        public abstract void Dispose();
    }

    /// <summary>The output port: what it sends goes to the instrument.</summary>
    public sealed class OutputDevice : OutputDeviceBase
    {
        private volatile bool closed;

        public OutputDevice(int deviceID)
        {
            if (deviceID < 0 || deviceID >= DeviceCount)
            {
                throw new ArgumentOutOfRangeException(nameof(deviceID), deviceID, "no such MIDI output port");
            }
        }

        public void Send(SysExMessage message)
        {
            CheckOpen();
            Instrument.Receive(message.GetBytes());
        }

        /// <summary>The instrument answers no channel message.</summary>
        public void Send(ChannelMessage message)
        {
            CheckOpen();
        }

        public void Close()
        {
            closed = true;
        }

        public override void Dispose()
        {
            Close();
        }

        private void CheckOpen()
        {
            if (closed)
            {
                throw new ObjectDisposedException(nameof(OutputDevice));
            }
        }
    }
}
