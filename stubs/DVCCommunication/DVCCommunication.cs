// Stand-in for the server end of the remote-desktop dynamic virtual channel (DVCCommunication),
// written from its callers (038 RDPFileLib). No remote-desktop session exists here: the channel is
// a TCP connection to a peer on this machine (the program that plays the client end), at
// "host:port" from the setting DVCChannelAddress (app.config appSettings, or the environment
// variable DVC_CHANNEL_ADDRESS). Every message is a frame: its length (4 bytes, little-endian)
// and its bytes. On opening, the first frame carries the channel name (UTF-16).
//   VirtualChannelSendCommand: sends the request frame and reads the reply frame.
//   SetRawData: sends one frame of data (a file streamed to the client end).
//   GetRawDataPrepare / GetRawData: read the frames of data the client end streams; an empty
//   frame ends the data.
using System;
using System.Configuration;
using System.IO;
using System.Net.Sockets;
using System.Text;

namespace DVCCommunicationServer
{
    public class DVCCommunication
    {
        private readonly object sync = new object();
        private readonly TcpClient client;
        private readonly NetworkStream stream;
        private bool dataEnded;

        public DVCCommunication(string channelName)
        {
            ChannelName = channelName;
            string address = ConfigurationManager.AppSettings["DVCChannelAddress"] ?? Environment.GetEnvironmentVariable("DVC_CHANNEL_ADDRESS");
            if (string.IsNullOrEmpty(address))
            {
                throw new InvalidOperationException("Kanał " + channelName + " nie jest dostępny: brak ustawienia DVCChannelAddress.");
            }

            int colon = address.LastIndexOf(':');
            client = new TcpClient();
            client.NoDelay = true;
            client.Connect(address.Substring(0, colon), int.Parse(address.Substring(colon + 1)));
            stream = client.GetStream();
            WriteFrame(Encoding.Unicode.GetBytes(channelName));
        }

        public string ChannelName { get; }

        /// <summary>
        /// Sends a request and returns the client end's reply; with noReply the request goes
        /// without waiting for one and an empty reply is returned.
        /// </summary>
        public byte[] VirtualChannelSendCommand(byte[] request, bool noReply)
        {
            lock (sync)
            {
                WriteFrame(request);
                return noReply ? new byte[0] : ReadFrame();
            }
        }

        /// <summary>
        /// Sends one piece of data to the client end.
        /// </summary>
        public void SetRawData(byte[] data)
        {
            lock (sync)
            {
                WriteFrame(data);
            }
        }

        /// <summary>
        /// Starts reading a stream of data pieces from the client end.
        /// </summary>
        public void GetRawDataPrepare()
        {
            dataEnded = false;
        }

        /// <summary>
        /// The next piece of data from the client end; an empty array when the data has ended.
        /// </summary>
        public byte[] GetRawData()
        {
            if (dataEnded)
            {
                return new byte[0];
            }
            lock (sync)
            {
                byte[] data = ReadFrame();
                dataEnded = data.Length == 0;
                return data;
            }
        }

        private void WriteFrame(byte[] data)
        {
            byte[] frame = new byte[4 + data.Length];
            BitConverter.GetBytes(data.Length).CopyTo(frame, 0);
            data.CopyTo(frame, 4);
            stream.Write(frame, 0, frame.Length);
            stream.Flush();
        }

        private byte[] ReadFrame()
        {
            int length = BitConverter.ToInt32(ReadExactly(4), 0);
            return ReadExactly(length);
        }

        private byte[] ReadExactly(int count)
        {
            byte[] buffer = new byte[count];
            int read = 0;
            while (read < count)
            {
                int n = stream.Read(buffer, read, count - read);
                if (n == 0)
                {
                    throw new IOException("Kanał " + ChannelName + " został zamknięty przez drugą stronę.");
                }
                read += n;
            }
            return buffer;
        }
    }
}
