/*
 * Plays the client end of a channel over one loopback TCP connection. Every message in both
 * directions is a frame: a four-byte length in BitConverter's byte order, followed by that many
 * bytes. One connection is accepted on a background thread. Its first frame is taken as the
 * channel name, and each later frame is answered in turn; file transfers follow their
 * acknowledgement as raw chunk frames. Requests and received chunk sizes are collected under locks
 * for the test to take, and Saved signals a finished save. OpenFileDialog must be set before an
 * openfiledialogfilter request arrives, since its result is the reply.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace RDPFileLib.Tests
{
    /// <summary>
    /// The client end of the channel on 127.0.0.1: reads the framed requests the DVCCommunication
    /// stand-in sends (UTF-16 "command|param"), works on this machine's files as the client
    /// program would and answers. The open-file dialog's answer is set by the test.
    /// </summary>
    public sealed class ClientPeer
    {
        private readonly TcpListener listener;
        private readonly List<string> requests = new List<string>();
        private readonly List<int> received_chunks = new List<int>();

        public ClientPeer()
        {
            // Port 0 lets the system pick a free port, and Address reports the one chosen.
            listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            Address = "127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port;
            // A background thread does not keep the test process alive after the tests end.
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public string Address { get; }
        public string ChannelName { get; private set; }
        public Func<string, string> OpenFileDialog { get; set; }

        /// <summary>Set when a file sent with rdpsavefile is written whole on this end.</summary>
        public AutoResetEvent Saved { get; } = new AutoResetEvent(false);

        /// <summary>
        /// Returns the requests seen since the last call and clears them, under the same lock the
        /// serving thread appends with.
        /// </summary>
        public List<string> TakeRequests()
        {
            lock (requests)
            {
                var copy = new List<string>(requests);
                requests.Clear();
                return copy;
            }
        }

        /// <summary>
        /// Does the same for the sizes of the frames received during rdpsavefile.
        /// </summary>
        public List<int> TakeChunks()
        {
            lock (received_chunks)
            {
                var copy = new List<int>(received_chunks);
                received_chunks.Clear();
                return copy;
            }
        }

        private void Serve()
        {
            using (TcpClient client = listener.AcceptTcpClient())
            using (NetworkStream stream = client.GetStream())
            {
                // Only one client is ever accepted; its first frame names the channel and is not
                // recorded as a request.
                ChannelName = Encoding.Unicode.GetString(ReadFrame(stream));
                while (true)
                {
                    string request = Encoding.Unicode.GetString(ReadFrame(stream));
                    lock (requests)
                    {
                        // Each request is recorded before it is handled, so a test sees it even if
                        // handling fails.
                        requests.Add(request);
                    }
                    // The command is everything before the first '|'; the rest is the parameter,
                    // which may itself contain '|'.
                    int bar = request.IndexOf('|');
                    string command = request.Substring(0, bar);
                    string param = request.Substring(bar + 1);
                    switch (command)
                    {
                        case "setlanguage":
                            Reply(stream, "setlanguageok");
                            break;
                        case "openfiledialogfilter":
                            Reply(stream, OpenFileDialog(param));
                            break;
                        case "fileprop":
                            var fi = new FileInfo(param);
                            // The reply is fileprop|full path|length|last write time in en-US
                            // format|1 if read-only else 0, or a not-found text.
                            Reply(stream, fi.Exists
                                ? "fileprop|" + fi.FullName + "|" + fi.Length + "|" + fi.LastWriteTime.ToString(new CultureInfo("en-US")) + "|" + (fi.IsReadOnly ? 1 : 0)
                                : "Nie znaleziono pliku " + param);
                            break;
                        case "uploadfile":
                            Reply(stream, "uploadfileok");
                            // After the acknowledgement the file follows in frames of 1600 bytes,
                            // ended by an empty frame: a 4000-byte file goes as 1600, 1600, 800,
                            // then 0.
                            byte[] content = File.ReadAllBytes(param);
                            for (int i = 0; i < content.Length; i += 1600)
                            {
                                byte[] chunk = new byte[Math.Min(1600, content.Length - i)];
                                Array.Copy(content, i, chunk, 0, chunk.Length);
                                WriteFrame(stream, chunk);
                            }
                            WriteFrame(stream, new byte[0]);
                            break;
                        case "rdpsavefile":
                            // The parameter is path;length. Frames are written until the file
                            // reaches the declared length, so bytes past that length in the last
                            // frame are still written.
                            string[] p = param.Split(';');
                            Reply(stream, "rdpsavefileok");
                            long length = long.Parse(p[1]);
                            using (var fs = File.Create(p[0]))
                            {
                                while (fs.Length < length)
                                {
                                    byte[] data = ReadFrame(stream);
                                    lock (received_chunks)
                                    {
                                        received_chunks.Add(data.Length);
                                    }
                                    fs.Write(data, 0, data.Length);
                                }
                            }
                            // Set only after the file is closed, so a waiting test can read it
                            // whole.
                            Saved.Set();
                            break;
                        case "copyfile":
                            string[] paths = param.Split(';');
                            try
                            {
                                // File.Copy without overwrite fails on an existing target; the
                                // exception text is sent back after copyfileerror|.
                                File.Copy(paths[0], paths[1]);
                                Reply(stream, "copyfileok");
                            }
                            catch (Exception ex)
                            {
                                Reply(stream, "copyfileerror|" + ex.Message);
                            }
                            break;
                        case "deletefile":
                            File.Delete(param);
                            Reply(stream, "deletefileok");
                            break;
                        default:
                            Reply(stream, "unknown command " + command);
                            break;
                    }
                }
            }
        }

        private static void Reply(NetworkStream stream, string text)
        {
            WriteFrame(stream, Encoding.Unicode.GetBytes(text));
        }

        private static void WriteFrame(NetworkStream stream, byte[] data)
        {
            stream.Write(BitConverter.GetBytes(data.Length), 0, 4);
            stream.Write(data, 0, data.Length);
        }

        private static byte[] ReadFrame(NetworkStream stream)
        {
            // The length prefix is read in the machine's byte order, matching WriteFrame.
            int length = BitConverter.ToInt32(ReadExactly(stream, 4), 0);
            return ReadExactly(stream, length);
        }

        private static byte[] ReadExactly(NetworkStream stream, int count)
        {
            byte[] buffer = new byte[count];
            int read = 0;
            while (read < count)
            {
                // Read may return fewer bytes than asked, so the loop goes on; 0 means the other
                // end closed the connection.
                int n = stream.Read(buffer, read, count - read);
                if (n == 0)
                {
                    throw new IOException("channel closed");
                }
                read += n;
            }
            return buffer;
        }
    }
}
