using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace RDPFileLib.Tests
{
    /// <summary>
    /// RDPFile against a client end on this machine: the channel (one per process, as in
    /// RDPFile.DvcCommunication) goes to the peer named by DVC_CHANNEL_ADDRESS. "Client" paths are
    /// paths of this machine.
    /// </summary>
    public class RDPFileTests
    {
        private static readonly ClientPeer peer = StartPeer();

        private static ClientPeer StartPeer()
        {
            var p = new ClientPeer();
            Environment.SetEnvironmentVariable("DVC_CHANNEL_ADDRESS", p.Address);
            return p;
        }

        private static string NewDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "rdpfile-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>
        /// The open-file dialog on the client: the language first, then the request
        /// "index;initial path;filter"; the client's choice comes back and the chosen file is
        /// fetched over the channel piece by piece to a file here.
        /// </summary>
        [Fact]
        public void OpenFileDialogOnClientAndUploadChosenFile()
        {
            string client_dir = NewDir();
            string chosen = Path.Combine(client_dir, "faktura.pdf");
            byte[] content = Enumerable.Range(0, 5000).Select(i => (byte)(i % 251)).ToArray();
            File.WriteAllBytes(chosen, content);
            peer.OpenFileDialog = param => "openfiledialogfilterok|" + chosen + "|2";
            peer.TakeRequests();

            var rdp = new RDPFile();
            DialogResult result = rdp.ShowOpenFileDialog(out string file_name, "Pliki PDF|*.pdf", client_dir);
            string local = Path.Combine(NewDir(), "kopia.pdf");
            rdp.UploadFileFromRemoteClient(file_name, local);

            Assert.Equal("CALREBEX.TerminalFileSystemClient2", peer.ChannelName);
            Assert.Equal(DialogResult.OK, result);
            Assert.Equal(chosen, file_name);
            Assert.Equal(content, File.ReadAllBytes(local));
            Assert.Equal(new[]
            {
                "setlanguage|" + Thread.CurrentThread.CurrentUICulture.LCID,
                "openfiledialogfilter|-1;" + client_dir + ";Pliki PDF|*.pdf",
                "fileprop|" + chosen,
                "uploadfile|" + chosen,
            }, peer.TakeRequests());
        }

        /// <summary>
        /// A file fetched over an older, longer local copy replaces it whole; no tail of the old
        /// copy stays after the new data.
        /// </summary>
        [Fact]
        public void UploadFileFromRemoteClientReplacesLongerLocalFile()
        {
            string client_file = Path.Combine(NewDir(), "faktura.pdf");
            byte[] content = Enumerable.Range(0, 3000).Select(i => (byte)(i % 7)).ToArray();
            File.WriteAllBytes(client_file, content);
            string local = Path.Combine(NewDir(), "kopia.pdf");
            File.WriteAllBytes(local, Enumerable.Repeat((byte)1, 8000).ToArray());

            new RDPFile().UploadFileFromRemoteClient(client_file, local);

            Assert.Equal(content, File.ReadAllBytes(local));
        }

        /// <summary>
        /// A file of this machine saved on the client: its length is announced, then it goes in
        /// pieces of CHANNEL_CHUNK_LENGTH - 2 bytes.
        /// </summary>
        [Fact]
        public void SaveFileToRemoteClientSendsItInChunks()
        {
            string local = Path.Combine(NewDir(), "deklaracja.xml");
            byte[] content = Enumerable.Range(0, 4000).Select(i => (byte)(i % 13)).ToArray();
            File.WriteAllBytes(local, content);
            string remote = Path.Combine(NewDir(), "deklaracja.xml");
            peer.TakeRequests();
            peer.TakeChunks();

            new RDPFile().SaveFileToRemoteClient(remote, local);
            Assert.True(peer.Saved.WaitOne(10000));

            Assert.Equal(content, File.ReadAllBytes(remote));
            Assert.Equal(new[] { 1598, 1598, 804 }, peer.TakeChunks());
            Assert.Equal("rdpsavefile|" + remote + ";4000", peer.TakeRequests().Last());
        }

        /// <summary>
        /// A copy the client refuses (no source file) ends with the library's own message.
        /// </summary>
        [Fact]
        public void CopyFileRefusedByClientThrowsItsMessage()
        {
            string dir = NewDir();
            string source = Path.Combine(dir, "brak.pdf");
            string target = Path.Combine(dir, "kopia.pdf");

            var ex = Assert.Throws<Exception>(() => new RDPFile().CopyFile(source, target));

            Assert.Equal("Nie powiodło się kopiowanie " + source + " do " + target, ex.Message);
            Assert.False(File.Exists(target));
        }
    }
}
