/*
 * Exposes to COM a client that asks the program at the other end of a dynamic virtual channel to
 * work with its files, dialogs, certificates and processes. Most public methods turn a FileCommand
 * member and its arguments into the text "command|param", send it as UTF-16 through one lazily
 * created channel object shared by every instance, and split the UTF-16 reply on '|'; the first
 * field is a status token and later fields carry results. File contents travel separately as raw
 * blocks: SaveFile pushes a local stream after an announcing command, and UploadFile pulls blocks
 * until an empty one arrives. The signing, dialog and SAFStorage methods chain these steps through
 * temporary files on both ends and delete those files afterwards. Before the first command of each
 * instance, SendCommand sends the caller's UI culture once.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using System.Globalization;
using DVCCommunicationServer;
using System.Xml.Linq;

namespace RDPFileLib
{
    using FileCommand = RDPFileCommon.FileCommand;

    /// <summary>
    /// Registers the class for COM with IRDPFile as its default interface and no generated class
    /// interface, so COM callers reach it through the interfaces it implements; the class itself
    /// derives from TerminalNative.
    /// </summary>
    [Guid("acd5530e-2c83-4d6c-8d29-19de639bfed3")]
    [ComVisible(true)]
    [ComDefaultInterfaceAttribute(typeof(IRDPFile))]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    [ProgIdAttribute("CALREBEX.TerminalFileSystemServer")]
    public class RDPFile : TerminalNative, IRDPFile
    {

        /// <summary>
        /// Every instance goes through this property, so all commands and raw block transfers share
        /// one channel object.
        /// </summary>
        public static DVCCommunication DvcCommunication
        {
            get
            {
                // The channel is created on first access with a fixed channel name and is never
                // replaced afterwards in this class.
                if (dvcCommunication == null)
                    dvcCommunication = new DVCCommunication("CALREBEX.TerminalFileSystemClient2");
                return dvcCommunication;
            }
        }

        /// <summary>
        /// Held per instance, unlike the shared channel, so each new RDPFile sends its own language
        /// handshake before its first command, even when an earlier instance already did.
        /// </summary>
        private bool languageSet = false;
        private static DVCCommunication dvcCommunication = null;

        public RDPFile()
        {
        }

        /// <summary>
        /// Sends the given text as UTF-16 with no command prefix and without the language
        /// handshake, and returns the raw reply decoded the same way.
        /// </summary>
        public string TestDVC(string request)
        {
            byte[] requestBuf = System.Text.Encoding.Unicode.GetBytes(request);
            byte[] resultBuf = DvcCommunication.VirtualChannelSendCommand(requestBuf, false);
            // The whole reply buffer is decoded; no status token is checked, so error replies come
            // back as ordinary text.
            return System.Text.Encoding.Unicode.GetString(resultBuf);
        }

        #region Funkcje interfejsu IRDPFile

        /// <summary>
        /// Passes -1 as the filter index and discards the index chosen in the dialog; the file name
        /// is in/out exactly as in ShowSaveFileDialogFI.
        /// </summary>
        public DialogResult ShowSaveFileDialog(ref string SaveFileDialog_FileName, string SaveFileDialog_Filter)
        {
            int filterIndex = -1;
            return ShowSaveFileDialogFI(ref SaveFileDialog_FileName, SaveFileDialog_Filter, ref filterIndex);
        }

        public DialogResult ShowSaveFileDialogFI(ref string SaveFileDialog_FileName, string SaveFileDialog_Filter, ref int filterIndex)
        {
            string text;

            // Fields are joined with ';', so index 2, name "a.txt" and filter "Text|*.txt" send
            // "savefiledialogfilter|2;a.txt;Text|*.txt"; the filter's own '|' characters travel
            // inside the parameter.
            text = SendCommand(FileCommand.savefiledialogfilter, filterIndex.ToString() + ";" + SaveFileDialog_FileName + ";" + SaveFileDialog_Filter);
            // A successful reply has the form "savefiledialogfilterok|<chosen path>|<filter
            // index>"; a reply with fewer fields makes the indexing below throw
            // IndexOutOfRangeException.
            string[] s = text.Split('|');
            // Cleared before the status is examined, so after a cancel or an error reply the
            // caller's variable holds an empty string rather than the name it passed in.
            SaveFileDialog_FileName = "";
            if (s[0] == "savefiledialogfilterok")
            {
                SaveFileDialog_FileName = s[1];
                // The chosen index arrives as text and is written back to the caller's variable; a
                // non-numeric field throws FormatException after the file name has already been
                // set.
                filterIndex = Int32.Parse(s[2]);
                return DialogResult.OK;
            }
            if (s[0] == "savefiledialogfiltercancel")
                return DialogResult.Cancel;
            // Any status other than the ok and cancel tokens is treated as an error, and the whole
            // reply text becomes the exception message.
            throw new ApplicationException(text);
        }

        /// <summary>
        /// Wyświetlanie na serwerze wyboru katalogu.
        /// </summary>
        /// <param name="FolderBrowserDialogPath">Zwracana ścieżka na serwerze terminali.</param>
        /// <returns>Informacja czy ścieżka jest prawiłdowa.</returns>
        public DialogResult FolderBrowserDialog(ref string FolderBrowserDialogPath)
        {
            string text;

            // The starting path is sent unchanged as the only parameter.
            text = SendCommand(FileCommand.folderbrowserdialog, FolderBrowserDialogPath);
            string[] s = text.Split('|');
            // Cleared first, so only the ok reply leaves a path in the caller's variable; cancel
            // and errors leave it empty.
            FolderBrowserDialogPath = "";
            if (s[0] == "folderbrowserdialogok")
            {
                // Field 1 of "folderbrowserdialogok|<path>" is the chosen folder.
                FolderBrowserDialogPath = s[1];
                return DialogResult.OK;
            }
            if (s[0] == "folderbrowserdialogcancel")
                return DialogResult.Cancel;
            throw new ApplicationException(text);
        }

        /// <summary>
        /// Zapis pliku na serwerze terminali.
        /// </summary>
        /// <param name="RemoteClientFileName">Ścieżka docelowa.</param>
        /// <param name="LocalFile">Plik źródłowy.</param>
        public void SaveFileToRemoteClient(string RemoteClientFileName, string LocalFile)
        {
            string text;
            // The local file is opened read-only while still letting others read it, and it stays
            // open until every block has been pushed.
            using (FileStream fs = File.Open(LocalFile, FileMode.Open, System.IO.FileAccess.Read, FileShare.Read))
            {
                long length = fs.Length;
                // Sends the target path and byte count as "remote;length", for example
                // "C:\x.bin;1500" for a 1500-byte file, before any block of data.
                text = SendCommand(FileCommand.rdpsavefile, RemoteClientFileName + ";" + length.ToString());
                bool withCheck = false;   
                // Only the status "rdpsavefile2ok" sets the flag; any other reply, an error text
                // included, raises nothing here and the data is still pushed.
                if ("rdpsavefile2ok" == text.Split('|')[0])
                {
                    withCheck = true;
                }
                
                // Runs after the announcing command's reply has been read, so the raw blocks go
                // out only once that exchange is complete.
                SaveFile(fs, withCheck);
                fs.Close();
            }
        }

        /// <summary>
        /// Zapis pliku na serwerze terminali do lokalizacji tymczasowej.
        /// </summary>
        /// <param name="RemoteClientFileName">Zwracana ścieżka docelowa.</param>
        /// <param name="LocalFile">Plik źródłowy.</param>
        public void SaveTempFileToRemoteClient(out string RemoteClientFileName, string LocalFile)
        {
            string text;
            using (FileStream fs = File.Open(LocalFile, FileMode.Open, System.IO.FileAccess.Read, FileShare.Read))
            {
                long length = fs.Length;
                // Nothing is written before the ';', so no target name is given; the remote path
                // used comes back in field 1 of the reply.
                text = SendCommand(FileCommand.rdpsavefile, ";" + length.ToString());
                // Read before the status token is looked at, so a reply without any '|' throws
                // IndexOutOfRangeException here rather than an ApplicationException.
                RemoteClientFileName = text.Split('|')[1];
                bool withCheck = false;
                if ("rdpsavefile2ok" == text.Split('|')[0])
                {
                    withCheck = true;
                }
                
                // The same block push as SaveFileToRemoteClient, now aimed at the path the reply
                // chose.
                SaveFile(fs, withCheck);
                fs.Close();
            }
        }

        /// <summary>
        /// Przesłanie pliku z serwera terminali na stację roboczą.
        /// </summary>
        /// <param name="FileName">Zwracana ścieżka pliku na serwerze terminali.</param>
        /// <param name="OpenFileDialog_Filter">Filtr pliku.</param>
        /// <param name="InitialPath">Ścieżka początkowa na serwerze.</param>
        /// <returns>Informacja czy nie zostało anulowane okno wyboru plików.</returns>
        public DialogResult ShowOpenFileDialog(out string FileName, string OpenFileDialog_Filter, string InitialPath)
        {
            // Starts with filter index -1 and drops the index picked in the dialog; FileName comes
            // back empty after a cancel.
            int filterIndex = -1;
            return ShowOpenFileDialogFI(out FileName, OpenFileDialog_Filter, InitialPath, ref filterIndex);
        }

        /// <summary>
        /// Przesłanie pliku z serwera terminali na stację roboczą.
        /// </summary>
        /// <param name="FileName">Zwracana ścieżka pliku na serwerze terminali.</param>
        /// <param name="OpenFileDialog_Filter">Filtr pliku.</param>
        /// <param name="InitialPath">Ścieżka początkowa na serwerze.</param>
        /// <returns>Informacja czy nie zostało anulowane okno wyboru plików.</returns>
        public DialogResult ShowOpenFileDialogWithTitle(out string FileName, string OpenFileDialog_Filter, string InitialPath, string title)
        {
            int filterIndex = -1;
            // Same as ShowOpenFileDialog, but a window title is forwarded as a fourth field.
            return ShowOpenFileDialogFIWithTitle(out FileName, OpenFileDialog_Filter, InitialPath, ref filterIndex, title);
        }

        public DialogResult ShowOpenFileDialogFI(out string FileName, string OpenFileDialog_Filter, string InitialPath, ref int filterIndex)
        {
            string text;

            // Sent as "openfiledialogfilter|index;initialPath;filter"; for -1, "C:\data" and
            // "XML|*.xml" the text is "openfiledialogfilter|-1;C:\data;XML|*.xml".
            text = SendCommand(FileCommand.openfiledialogfilter, filterIndex.ToString() + ";" + InitialPath + ";" + OpenFileDialog_Filter);
            string[] s = text.Split('|');
            // On success field 1 is the chosen remote path and field 2 the filter index; the file
            // itself is not transferred, only its path is returned.
            if (s[0] == "openfiledialogfilterok")
            {
                FileName = s[1];
                filterIndex = Int32.Parse(s[2]);
                return DialogResult.OK;
            }
            if (s[0] == "openfiledialogfiltercancel")
            {
                // The out parameter must be assigned on every path that returns, so cancel sets it
                // to an empty string.
                FileName = "";
                return DialogResult.Cancel;
            }
            throw new ApplicationException(text);
        }

        public DialogResult ShowOpenFileDialogFIWithTitle(out string FileName, string OpenFileDialog_Filter, string InitialPath, ref int filterIndex, string title)
        {
            string text;

            // The title goes after the filter as a fourth ';' field; the reply is parsed exactly
            // like ShowOpenFileDialogFI.
            text = SendCommand(FileCommand.openfiledialogfilter, filterIndex.ToString() + ";" + InitialPath + ";" + OpenFileDialog_Filter + ";" + title);
            string[] s = text.Split('|');
            if (s[0] == "openfiledialogfilterok")
            {
                FileName = s[1];
                filterIndex = Int32.Parse(s[2]);
                return DialogResult.OK;
            }
            if (s[0] == "openfiledialogfiltercancel")
            {
                FileName = "";
                return DialogResult.Cancel;
            }
            throw new ApplicationException(text);
        }

        public DialogResult ShowOpenFileDialogMulti(out string[] FileNames, string OpenFileDialog_Filter, string InitialPath)
        {
            // Multi-selection variant with filter index -1; the chosen index is discarded.
            int filterIndex = -1;
            return ShowOpenFileDialogFIMulti(out FileNames, OpenFileDialog_Filter, InitialPath, ref filterIndex);
        }

        public DialogResult ShowOpenFileDialogFIMulti(out string[] FileNames, string OpenFileDialog_Filter, string InitialPath, ref int filterIndex)
        {
            string text;

            // The chosen names do not come back in the reply itself: on success field 1 names a
            // remote file that holds them as XML, and field 2 is the filter index.
            text = SendCommand(FileCommand.openfiledialogfiltermulti, filterIndex.ToString() + ";" + InitialPath + ";" + OpenFileDialog_Filter);
            string[] s = text.Split('|');
            if (s[0] == "openfiledialogfiltermultiok")
            {
                string fn = s[1];
                filterIndex = Int32.Parse(s[2]);

                // A fresh GUID keeps this local copy from colliding with other temporary files.
                string temp = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString() + ".tmp");
                // Pulls the list file through the same raw block transfer that
                // UploadFileFromRemoteClient uses for any remote file.
                UploadFileFromRemoteClient(fn, temp);
                string xmlStr = "";
                // Odczytanie wszystkich wpisów w pliku temp
                using (FileStream fs = File.Open(temp, FileMode.OpenOrCreate, System.IO.FileAccess.Read))
                {
                    byte[] data = new byte[fs.Length];
                    fs.Read(data, 0, data.Length);
                    fs.Close();

                    // The list file is decoded as UTF-16, so a list written in another encoding
                    // would not load as XML below.
                    xmlStr = System.Text.Encoding.Unicode.GetString(data);
                }
                XmlDocument xml = new XmlDocument();
                xml.LoadXml(xmlStr);
                List<string> listS = new List<string>();
                // The document's first child node is taken as the list element, and its children
                // are scanned.
                XmlNode xmlNode = xml.FirstChild;
                foreach (XmlNode nodeS in xmlNode.ChildNodes)
                {
                    // Only children named "file" in any letter case count, each contributing its
                    // inner text; other children are skipped, so a list without such children
                    // yields an empty array together with DialogResult.OK.
                    if (nodeS.Name.ToLower() == "file") 
                        listS.Add(nodeS.InnerText);
                }

                FileNames = listS.ToArray();

                // The remote list file and the local copy are removed only after parsing; if
                // loading or parsing throws, both stay where they are.
                DeleteFile(fn);
                File.Delete(temp);

                return DialogResult.OK;
            }
            if (s[0] == "openfiledialogfiltermulticancel")
            {
                // Cancel returns an empty array, never null.
                FileNames = new string[0];
                return DialogResult.Cancel;
            }
            throw new ApplicationException(text);
        }

        /// <summary>
        /// Przesłanie pliku z serwera terminali na stację roboczą
        /// </summary>
        /// <param name="RemoteClientFileName">Ścieżka pliku na serwerze terminali.</param>
        /// <param name="LocalFile">Docelowa ścieżka.</param>
        public void UploadFileFromRemoteClient(string RemoteClientFileName, string LocalFile)
        {
            // Fetches the remote file's properties first, a separate round trip that throws unless
            // the reply status is "fileprop", so a failed lookup stops the method before any data
            // moves.
            FileProperties fp = GetFileProperties(RemoteClientFileName);
            string ret = SendCommand(FileCommand.uploadfile, RemoteClientFileName);
            // On any reply other than "uploadfileok" an exception is raised and no local file
            // is created.
            if (ret.Split('|')[0] == "uploadfileok")
            {
                // Create truncates an existing local file, so no old tail remains after the new
                // data.
                using (FileStream fs = File.Open(LocalFile, FileMode.Create, System.IO.FileAccess.Write))
                {
                    // The size from the properties is handed over, but UploadFile stops on the
                    // first empty block rather than by counting bytes.
                    UploadFile(fp.FileSize, fs);
                    fs.Close();
                }
            }
            else
                throw new ApplicationException(ret);

        }

        /// <summary>
        /// Sprawdza czy plik istnieje w lokalizacji na serwerze terminali.
        /// </summary>
        /// <param name="RemoteClientFileName">Ścieżka do pliku.</param>
        /// <returns>True jeżeli plik istnieje, false w przeciwnym wypadku.</returns>
        public bool FileExist(string RemoteClientFileName)
        {
            // The reply has the form "fileexist|<n>": the status is the bare command name, not the
            // "ok"-suffixed form many other commands use.
            string ret = SendCommand(FileCommand.fileexist, RemoteClientFileName);
            string[] retS = ret.Split('|');
            if (retS[0] != FileCommand.fileexist.ToString())
                throw new ApplicationException(ret);
            // Any non-zero integer means the file exists; "fileexist|0" gives false, and a
            // non-numeric field throws FormatException.
            return Int32.Parse(retS[1]) != 0;
        }

        /// <summary>
        /// Sprawdza czy folder istnieje w lokalizacji na serwerze terminali.
        /// </summary>
        /// <param name="RemoteClientDirectoryFullPath">Ścieżka do folderu.</param>
        /// <returns>True jeżeli folder istnieje, false w przeciwnym wypadku.</returns>
        public bool DirectoryExist(string RemoteClientDirectoryFullPath)
        {
            // Same reply scheme as FileExist: "directoryexist|<n>", where a non-zero value means
            // the folder is present.
            string ret = SendCommand(FileCommand.directoryexist, RemoteClientDirectoryFullPath);
            string[] retS = ret.Split('|');
            if (retS[0] != FileCommand.directoryexist.ToString())
                throw new ApplicationException(ret);
            return Int32.Parse(retS[1]) != 0;
        }

        /// <summary>
        /// Tworzenie folderu w lokalizacji na serwerze terminali.
        /// </summary>
        /// <param name="RemoteClientDirectoryFullPath">Ścieżka do folderu.</param>
        public void CreateDirectory(string RemoteClientDirectoryFullPath)
        {
            string ret = SendCommand(FileCommand.createdirectory, RemoteClientDirectoryFullPath);
            string[] retS = ret.Split('|');
            // Success requires "createdirectoryok" as the first field; here the status does carry
            // the "ok" suffix.
            if (retS[0] != FileCommand.createdirectory.ToString() + "ok")
                throw new ApplicationException(ret);
        }

        /// <summary>
        /// Pobiera informacje o pliku z serwera terminali.
        /// </summary>
        /// <param name="RemoteClientFileName">Ścieżka do pliku.</param>
        /// <returns>Informacje o pliku.</returns>
        public FileProperties GetFileProperties(string RemoteClientFileName)
        {
            FileProperties fp = new FileProperties();
            // The reply is positional, "fileprop|path|size|modified|readonly"; a shorter reply
            // throws IndexOutOfRangeException on the missing field.
            string ret = SendCommand(FileCommand.fileprop, RemoteClientFileName);
            string[] retS = ret.Split('|');
            if (retS[0] != FileCommand.fileprop.ToString())
                throw new ApplicationException(ret);

            fp.FilePath = retS[1];
            // The size is parsed as a 32-bit int, so a size above Int32.MaxValue throws
            // OverflowException.
            fp.FileSize = Int32.Parse(retS[2]);
            // The date is parsed with US English rules whatever the current culture is, so
            // month-first text is read the same way on every machine.
            fp.DateMod = DateTime.Parse(retS[3], new CultureInfo("en-US"));
            // Any non-zero integer marks the file as read-only.
            fp.IsReadonly = Int32.Parse(retS[4]) != 0;

            return fp;
        }

        /// <summary>
        /// Pobiera informację o dacie modyfikacji o pliku z serwera terminali.
        /// </summary>
        /// <param name="remoteClientFileName">Ścieżka do pliku (remote).</param>
        /// <returns>Data modyfikacji pliku.</returns>
        public DateTime FileModifiedTime(string remoteClientFileName)
        {
            // Each of these three helpers costs a full fileprop round trip and discards the other
            // fields; calling GetFileProperties once gives all the values from a single exchange.
            return GetFileProperties(remoteClientFileName).DateMod;
        }

        /// <summary>
        /// Pobiera informację czy plik na serwerze terminali jest tylko do odczytu.
        /// </summary>
        /// <param name="remoteClientFileName">Ścieżka do pliku (remote).</param>
        /// <returns>True jeżeli plik jest tylko do odczytu, false w przeciwnym przypadku.</returns>
        public bool FileIsReadOnly(string remoteClientFileName)
        {
            return GetFileProperties(remoteClientFileName).IsReadonly;
        }

        /// <summary>
        /// Pobiera informację o rozmiarze pliku.
        /// </summary>
        /// <param name="remoteClientFileName">Ścieżka do pliku (remote).</param>
        /// <returns>Rozmiar pliku.</returns>
        public int FileSize(string remoteClientFileName)
        {
            // Carries the same 32-bit limit as GetFileProperties: a larger size throws
            // OverflowException there.
            return GetFileProperties(remoteClientFileName).FileSize;
        }

        /// <summary>
        /// Uruchamia plik na serwerze terminali.
        /// </summary>
        /// <param name="RemoteClientFileName">Ścieżka do pliku.</param>
        public int ExecuteFile(string RemoteClientFileName)
        {
            // Forwards an empty application name as the second field.
            return ExecuteFile(RemoteClientFileName, "");
        }

        /// <summary>
        /// Uruchamia plik na stacji roboczej.
        /// </summary>
        /// <param name="RemoteClientFileName">Ścieżka do pliku.</param>
        /// <param name="applicationName">Nazwa aplikacji.</param>
        public int ExecuteFile(string RemoteClientFileName, string applicationName)
        {
            // Unlike most commands, path and application are separated by '|'; with no application
            // the text is "executefile|C:\a.pdf|".
            string ret = SendCommand(FileCommand.executefile, RemoteClientFileName + "|" + applicationName);
            string[] retS = ret.Split('|');
            if (retS[0] != "executefileok")
                throw new ApplicationException(ret);

            // The process id is optional: "executefileok|1234" returns 1234, while "executefileok"
            // or "executefileok|" returns -1.
            ret = retS.Length >= 2 ? retS[1] : "";

            if (String.IsNullOrEmpty(ret))
                return -1;

            // A non-empty but non-numeric id throws FormatException.
            int id = Int32.Parse(ret);
            return id;
        }

        /// <summary>
        /// Ustawienie na serwerze terminali atrybutu tylko do odczytu
        /// </summary>
        /// <param name="RemoteClientFileName">Ścieżka do pliku.</param>
        /// <param name="RO">True ustawia flagę tylko do odczytu, false ją zdejmuje.</param>
        public void SetFileReadOnly(string RemoteClientFileName, bool RO)
        {
            // The flag is sent as a digit after '|': "setreadonly|C:\a.txt|1" sets the attribute
            // and "|0" clears it; success requires "setreadonlyok".
            string ret = SendCommand(FileCommand.setreadonly, RemoteClientFileName + "|" + (RO ? 1 : 0).ToString());
            string[] retS = ret.Split('|');
            if (retS[0] != FileCommand.setreadonly.ToString() + "ok")
                throw new ApplicationException(ret);
        }

        /// <summary>
        /// Sprawdza czy dany proces na serwerze terminali
        /// </summary>
        /// <param name="processId">Id procesu.</param>
        /// <returns>True proces istnieje, false w przeciwnym przypadku.</returns>
        public bool RemoteProcessExists(int processId)
        {
            // The process id goes out as decimal text.
            string ret = SendCommand(FileCommand.remoteprocessexists, processId.ToString());
            string[] retS = ret.Split('|');
            if (retS[0] != "remoteprocessexistsok")
                throw new ApplicationException(ret);

            // "remoteprocessexistsok|1" yields true; a missing or empty second field yields false,
            // and so does "0".
            ret = retS.Length >= 2 ? retS[1] : "";

            if (String.IsNullOrEmpty(ret))
                return false;

            return Int32.Parse(ret) != 0;
        }

        /// <summary>
        /// Pushes the stream from its current position in blocks through SetRawData; each block is
        /// a fresh array two bytes shorter than CHANNEL_CHUNK_LENGTH, except the last, which holds
        /// only what remains.
        /// </summary>
        private void SaveFile(FileStream fs, bool withcheck)
        {
            int lenChunk = 0;
            // lenChunk counts the bytes handed over so far; an empty file sends no block at all.
            while (lenChunk < fs.Length)
            {
                int len = (int)RDPFileCommon.CHANNEL_CHUNK_LENGTH - 2;
                // If the block size were 4, a 10-byte file would go as 4, 4 and 2 bytes: at
                // position 8, 8+4 reaches past the length, so len becomes 10-8=2.
                if (fs.Position + len >= fs.Length)
                    len = (int)(fs.Length - fs.Position);

                byte[] data = new byte[len];
                fs.Read(data, 0, len);

                lenChunk += len;
                // Each block goes out as a separate call on the shared channel.
                DvcCommunication.SetRawData(data);
            }
        }

        /// <summary>
        /// Pobiera informację z serwera terminali o lokalizacji folderu tymczasowego.
        /// </summary>
        /// <returns>Ścieżka do folderu tymczasowego.</returns>
        public string GetTempPath()
        {
            // The reply has the form "gettemppath|<path>", with the status given without an "ok"
            // suffix.
            string ret = SendCommand(FileCommand.gettemppath, "");
            if (ret.Split('|')[0] != "gettemppath")
                throw new ApplicationException(ret);

            // This folder belongs to the other end, not to this machine; callers combine it with
            // file names to build remote targets.
            return ret.Split('|')[1];
        }

        /// <summary>
        /// Usuwa plik z serwera terminali.
        /// </summary>
        /// <param name="remoteClientFileName">Plik do usunięcia.</param>
        public void DeleteFile(string remoteClientFileName)
        {
            string ret = SendCommand(FileCommand.deletefile, remoteClientFileName);
            // The entire reply must equal "deletefileok"; a reply with any extra field counts as a
            // failure.
            if (ret != "deletefileok")
                throw new ApplicationException(ret);
        }
      
        /// <summary>
        /// Writes raw blocks into the local stream until GetRawData returns a zero-length array;
        /// the loop ends only on that empty block, whatever filesize says.
        /// </summary>
        private void UploadFile(int filesize, FileStream fs)
        {
            // Runs once, before the first GetRawData call.
            DvcCommunication.GetRawDataPrepare();

            while (true)
            {
                byte[] data = DvcCommunication.GetRawData();
                if (data.Length == 0)
                    break;

                fs.Write(data, 0, data.Length);
                // Flushed after every block, so data already received reaches the file even if a
                // later read throws.
                fs.Flush();
            }
        }

        /// <summary>
        /// Podpisywanie pliku XML Obsługa Biznesu instytucjonalny rodzaj podpisu certyfikatem
        /// </summary>
        /// <param name="xmlFilePath">Ścieżka do plik xml</param>
        public void SBBXAdESSignature(string xmlFilePath, string thumprint)
        {
            // GetTempPath here is this class's remote call, not Path.GetTempPath, so the target is
            // the other end's temp folder plus the local file name; Path.Combine still applies
            // this machine's separator rules.
            String filePath = Path.Combine(GetTempPath(), Path.GetFileName(xmlFilePath));
            SaveFileToRemoteClient(filePath, xmlFilePath);

            // Fields are "remotePath;thumbprint".
            string ret = SendCommand(FileCommand.sbbxadessignature, filePath + ";" + thumprint);
            // Compared in lower case, so the status token may arrive in any letter case.
            if (ret.ToLower() != "sbbxadessignatureok")
                throw new ApplicationException(ret);
            // The signed copy is fetched to a local temp file first; the original is replaced
            // only after that fetch succeeds.
            string lfn = Path.GetTempFileName();
            UploadFileFromRemoteClient(filePath, lfn);
            File.Delete(xmlFilePath);
            File.Copy(lfn, xmlFilePath);
            File.Delete(lfn);
            // The remote copy is removed last, after the local file has been replaced.
            DeleteFile(filePath);
        }

        /// <summary>
        /// Podpisywanie pliku XML Obsługa Biznesu płatnik rodzaj podpisu certyfikatem
        /// </summary>
        /// <param name="xmlFilePath">Ścieżka do plik xml</param>
        public void SBBPAdESSignature(string xmlFilePath, string showSignature, string thumprint)
        {
            // Same flow as SBBXAdESSignature, with showSignature forwarded unchanged as the middle
            // field.
            String filePath = Path.Combine(GetTempPath(), Path.GetFileName(xmlFilePath));
            SaveFileToRemoteClient(filePath, xmlFilePath);

            // Fields are "remotePath;showSignature;thumbprint".
            string ret = SendCommand(FileCommand.sbbpadessignature, filePath + ";" + showSignature + ";" + thumprint);
            if (ret.ToLower() != "sbbpadessignatureok")
                throw new ApplicationException(ret);

            // As in SBBXAdESSignature, the signed copy lands in a local temp file before the
            // original is replaced.
            string lfn = Path.GetTempFileName();
            UploadFileFromRemoteClient(filePath, lfn);
            File.Delete(xmlFilePath);
            File.Copy(lfn, xmlFilePath);
            File.Delete(lfn);
            DeleteFile(filePath);
        }

        /// <summary>
        /// Podpisywanie pliku lub katalogu plików XadES 
        /// </summary>
        /// <param name="RemoteClientFileName">Zródłowa sciezka pliku (na serwerze) do podpisu.</param>
        /// <param name="RemoteClientSignedFileName">Docelowa sciezka pliku z podpisu (na serwerze).</param>
        /// <param name="isJPK">Parametr ustawiany na true, jeżeli podpisywany jest plik JPK.</param>
        /// <param name="certThumbprint">Podstawowy parametr certThumbprint.</param>
        public void SignXadesXmlFile(string RemoteClientFileName, string RemoteClientSignedFileName, bool isJPK = false, string certThumbprint = null)
        {

            string ret = String.Empty;
            // Source and target are both paths on the other end, joined by '|'; this method moves
            // no file contents.
            string param = RemoteClientFileName + "|" + RemoteClientSignedFileName;

            // When isJPK is true the thumbprint is not sent at all, even if one is given.
            if (isJPK)
                ret = SendCommand(FileCommand.xadessignjpk, param);
            else
            {
                // A null thumbprint leaves out the third field, giving "source|target"; an empty
                // string sends "source|target|" instead.
                if (certThumbprint != null)
                    param = param + "|" + certThumbprint;

                ret = SendCommand(FileCommand.xadessign, param);
            }

            // Both commands expect the same status, "xadessignok", compared case-insensitively.
            if (ret.ToLower() != "xadessignok")
                throw new ApplicationException(ret);
        }

        /// <summary>
        /// Podpisywanie pliku lub katalogu plików XadES do KSeF 
        /// </summary>
        /// <param name="RemoteClientFileName">Zródłowa sciezka pliku (na serwerze) do podpisu.</param>
        /// <param name="RemoteClientSignedFileName">Docelowa sciezka pliku z podpisu (na serwerze).</param>
        /// <param name="thumbprint">Podstawowy parametr certThumbprint jako in. jako out - odcisk palca podpisującego.</param>
        public void SignXadesXmlKSeF(string RemoteClientFileName, string RemoteClientSignedFileName, ref string thumbprint, ref string authIdenType)
        {

            string ret = String.Empty;
            // A null thumbprint concatenates as empty text, so the command then ends in
            // "source|target|".
            ret = SendCommand(FileCommand.xadessignksef, RemoteClientFileName + "|" + RemoteClientSignedFileName + "|" + thumbprint);

            var parts = ret.Split('|');
            if (parts[0] != "xadessignksefok")
                throw new ApplicationException(ret);

            // On success fields 1 and 2 of the reply overwrite both ref arguments; on failure they
            // keep their input values.
            thumbprint = parts[1];
            authIdenType = parts[2];
        }

        /// <summary>
        /// Wybór certyfikatu do podpisu.
        /// </summary>
        /// <param name="fingerPring">Odcisk wybranego certyfikatu.</param>
        /// <param name="certName">Nazwa wybranego certyfikatu.</param>
        /// <returns>Informacja czy został wybrany certyfikat do podpisu.</returns>
        public bool SelectCertificate(out string fingerPring, out string certName)
        {
            // Sends an empty parameter; the reply decides the outcome.
            string ret = SendCommand(FileCommand.selectcertyficate, "");
            string[] retS = ret.Split('|');
            // "selectcertyficateok|thumbprint|name" fills both outputs and returns true; the
            // cancel token empties them and returns false.
            if (retS[0] == "selectcertyficateok")
            {
                fingerPring = retS[1];
                certName = retS[2];
                return true;
            }
            else if (retS[0] == "selectcertyficatecancel")
            {
                certName = "";
                fingerPring = "";
                return false;
            }
            else
                throw new ApplicationException(ret);
        }

        /// <summary>
        /// Wybór certyfikatu z podanymi parametrami.
        /// </summary>
        /// <param name="_params">Parametry wyboru certyfikatu.</param>
        /// <param name="_certThumbprint">Odcisk wybranego certyfikatu (pusty przy anulowaniu).</param>
        /// <param name="_certName">Nazwa wybranego certyfikatu (pusta przy anulowaniu).</param>
        public void CertificateSelectWithParams(string _params, out string _certThumbprint, out string _certName)
        {
            // _params is forwarded unchanged; the reply follows the ok/cancel layout of
            // SelectCertificate, but a cancel is signalled only by empty outputs, since nothing is
            // returned.
            string ret = SendCommand(FileCommand.certificate_select_with_params, _params);
            string[] retS = ret.Split('|');
            if (retS[0] == "certificate_select_with_params_ok")
            {
                _certThumbprint = retS[1];
                _certName = retS[2];
            }
            else if (retS[0] == "certificate_select_with_params_cancel")
            {
                _certThumbprint = "";
                _certName = "";
            }
            else
                throw new ApplicationException(ret);
        }

        /// <summary>
        /// Weryfikacja poprawności wskazanego certyfikatu.
        /// </summary>
        /// <param name="_certThumbprint">odcisk wskazanego certyfikatu.</param>
        /// <param name="_result">zwracany odcisk wskazanego certyfikatu, jeżeli pusty to certyfikat nie został znaleziony.</param>
        public void CertificateView(string _certThumbprint, out string _result)
        {
            string ret = SendCommand(FileCommand.certificate_view, _certThumbprint);
            string[] retS = ret.Split('|');
            // This command answers with the certificate_select_with_params tokens; "_ok" yields
            // the thumbprint that was passed in, not a value from the reply, and "_notfound"
            // yields an empty string.
            if (retS[0] == "certificate_select_with_params_ok")
            {
                _result = _certThumbprint;
            }
            else if (retS[0] == "certificate_select_with_params_notfound")
            {
                _result = String.Empty;
            }
            else
                throw new ApplicationException(ret);
        }

        /// <summary>
        /// Podpisanie jako string.
        /// </summary>
        public String SignString(String toSign, String fingerPrint, out String signedFingerPrint)
        {
            // The text is encoded as UTF-8, signed as bytes, and the signed bytes are decoded as
            // UTF-8; byte sequences that are not valid UTF-8 come back as replacement characters.
            return System.Text.Encoding.UTF8.GetString(Sign(System.Text.Encoding.UTF8.GetBytes(toSign), fingerPrint, out signedFingerPrint));
        }

        /// <summary>
        /// Podpisanie danych binarnych
        /// </summary>
        public Byte[] Sign(Byte[] toSign, String fingerPrint, out String signedFingerPrint)
        {
            // Path.GetTempFileName creates an empty file, and FileMode.Create truncates it before
            // the data is written.
            string lfn = Path.GetTempFileName();
            FileStream fs = new FileStream(lfn, FileMode.Create);
            fs.Write(toSign, 0, toSign.Length);
            fs.Close(); fs.Dispose();

            string tfn = "";
            // Pushes the bytes to a temp location the reply chooses; tfn receives that remote
            // path, and the local file is deleted at once.
            SaveTempFileToRemoteClient(out tfn, lfn);
            new FileInfo(lfn).Delete();

            // Gives the output a value up front; the private Sign then sets it to the requested
            // thumbprint or to the one in the reply.
            signedFingerPrint = "";

            try
            {
                // The private overload sends only the remote path, and the same path is pulled
                // back afterwards as the signed result.
                Sign(tfn, fingerPrint, out signedFingerPrint);
            }
            catch
            {
                // A failed signing deletes the remote temp file before the original exception is
                // rethrown.
                DeleteFile(tfn);
                throw;
            }

            lfn = Path.GetTempFileName();
            // A second local temp file receives the signed content, and the remote copy is deleted
            // right after.
            UploadFileFromRemoteClient(tfn, lfn);
            DeleteFile(tfn);

            fs = new FileStream(lfn, FileMode.Open);
            // The whole local file is read into one array, which is returned after the temp file
            // has been deleted.
            Byte[] toReturn = new Byte[fs.Length];
            fs.Read(toReturn, 0, (int)fs.Length);
            fs.Close(); fs.Dispose();
            new FileInfo(lfn).Delete();

            return toReturn;
        }

        public Byte[] SignPkcs7(Byte[] toSign, String fingerPrint)
        {
            // Same staging as Sign(byte[], ...), but the remote step is signpkcs7 and no
            // thumbprint comes back.
            string lfn = Path.GetTempFileName();
            FileStream fs = new FileStream(lfn, FileMode.Create);
            fs.Write(toSign, 0, toSign.Length);
            fs.Close(); fs.Dispose();

            string tfn = "";
            SaveTempFileToRemoteClient(out tfn, lfn);
            new FileInfo(lfn).Delete();

            try
            {
                SignPkcs7(tfn, fingerPrint);
            }
            catch
            {
                DeleteFile(tfn);
                throw;
            }

            lfn = Path.GetTempFileName();
            UploadFileFromRemoteClient(tfn, lfn);
            DeleteFile(tfn);

            fs = new FileStream(lfn, FileMode.Open);
            Byte[] toReturn = new Byte[fs.Length];
            fs.Read(toReturn, 0, (int)fs.Length);
            fs.Close(); fs.Dispose();
            new FileInfo(lfn).Delete();
            
            return toReturn;
        }

        public void SignPdf(String toSign, ref int certId, out String name)
        {
            // Delegates with an empty password.
            SignPdfPassword(toSign, "", ref certId, out name);
        }

        public void SignPdfPassword(String toSign, String password, ref int certId, out String name)
        {
            string tfn = "";
            // The local PDF is pushed to a remote temp path, signed there, pulled into a local
            // temp file and then copied over the original.
            SaveTempFileToRemoteClient(out tfn, toSign);
            // certId goes out and comes back: the id in the reply replaces the value the caller
            // passed.
            SignPdfOnRemoteClientPassword(ref certId, tfn, password, out name);
            string lfn = Path.GetTempFileName();
            UploadFileFromRemoteClient(tfn, lfn);
            DeleteFile(tfn);

            // The original is replaced only after the remote copy has been pulled back and
            // deleted.
            File.Delete(toSign);
            File.Copy(lfn, toSign);
            File.Delete(lfn);
        }

        public void SignPdfOnRemoteClient(ref int certId, String remoteFile, out String name)
        {
            SignPdfOnRemoteClientPassword(ref certId, remoteFile, "", out name);
        }

        public void SignPdfOnRemoteClientPassword(ref int certId, String remoteFile, String password, out String name)
        {
            // Fields are "remotePath;certId;password", for example "x.pdf;5;" with an empty
            // password.
            string ret = SendCommand(FileCommand.signpdf, remoteFile + ";" + certId.ToString() + ";" + password);
            string[] retS = ret.Split('|');
            if (retS[0] != "signpdfok")
                throw new System.ApplicationException(ret);

            // Field 1 holds "id;name" separated by ';': "signpdfok|7;Some Name" sets certId to 7
            // and name to "Some Name"; a field without ';' throws IndexOutOfRangeException.
            string[] pna = retS[1].Split(';');
            certId = int.Parse(pna[0]);
            name = pna[1];
        }

        public void SignPdfThumbprintPassword(String toSign, String password, ref String thumbprint, out String name)
        {
            string tfn = "";
            SaveTempFileToRemoteClient(out tfn, toSign);
            // Same round trip as SignPdfPassword, but the certificate is identified by thumbprint
            // instead of a numeric id.
            SignPdfThumbprintOnRemoteClientPassword(tfn, password, ref thumbprint, out name);
            string lfn = Path.GetTempFileName();
            UploadFileFromRemoteClient(tfn, lfn);
            DeleteFile(tfn);

            File.Delete(toSign);
            File.Copy(lfn, toSign);
            File.Delete(lfn);
        }

        public void SignPdfThumbprint(String toSign, ref String thumbprint, out String name)
        {
            SignPdfThumbprintPassword(toSign, "", ref thumbprint, out name);
        }

        public void SignPdfThumbprintOnRemoteClientPassword(String remoteFile, String password, ref String thumbprint, out String name)
        {
            // Fields are "remotePath;thumbprint;password"; the reply
            // "signpdfthumbprintok|thumbprint;name" replaces the caller's thumbprint with the one
            // in the reply.
            string ret = SendCommand(FileCommand.signpdfthumbprint, remoteFile + ";" + thumbprint + ";" + password);
            string[] retS = ret.Split('|');
            if (retS[0] != "signpdfthumbprintok")
                throw new System.ApplicationException(ret);

            string[] pna = retS[1].Split(';');
            thumbprint = pna[0];
            name = pna[1];
        }

        public void SignPdfThumbprintOnRemoteClient(String remoteFile, ref String thumbprint, out String name)
        {
            SignPdfThumbprintOnRemoteClientPassword(remoteFile, "", ref thumbprint, out name);
        }

        public bool HasSignature(String remoteFile)
        {
            // The reply has the form "hassignatureok|n", and any non-zero n gives true.
            string ret = SendCommand(FileCommand.hassignature, remoteFile);
            string[] retS = ret.Split('|');
            if (retS[0] != "hassignatureok")
                throw new ApplicationException(ret);

            return Int32.Parse(retS[1]) != 0;
        }

        public byte[] Sign(byte[] toSign)
        {
            string fp, cn;
            // Runs SelectCertificate first; a cancel throws ApplicationException with a resource
            // message, and the signer thumbprint returned by the signing step is discarded.
            if (!SelectCertificate(out fp, out cn))
                throw new System.ApplicationException(Properties.Resources.Nie_wybrano_certyfikatu_do_podpisu);

            string sfp;
            return Sign(toSign, fp, out sfp);
        }

        private void Sign(String remoteFileName, String fingerPrint, out String signedFingerPrint)
        {
            // Sends "remotePath;thumbprint"; only the path travels, so the file must already be on
            // the other end.
            string ret = SendCommand(FileCommand.sign, remoteFileName + ";" + fingerPrint);
            string[] retS = ret.Split('|');

            // Defaults to the requested thumbprint: "signok|X" replaces it with X, while a bare
            // "signok" keeps the requested one.
            signedFingerPrint = fingerPrint;

            if (retS[0] == "signok")
            {
                if (retS.Length > 1)
                    signedFingerPrint = retS[1];
            }
            else
                throw new ApplicationException(ret);
        }

        private void SignPkcs7(String remoteFileName, String fingerPrint)
        {
            // Success is "signpkcs7ok" as the first field; any further fields are ignored.
            string ret = SendCommand(FileCommand.signpkcs7, remoteFileName + ";" + fingerPrint);
            string[] retS = ret.Split('|');

            if (retS[0] != "signpkcs7ok")
                throw new ApplicationException(ret);
        }

        /// <summary>
        /// Skanowanie dokumentu z skanera
        /// </summary>
        /// <param name="fileName">Ścieżka do pliku wynikowego</param>
        /// <param name="onlyOnePage">Pobierz dokument działem na strony (standard pdf) - true. Pobierz cały dokument - false</param>
        public bool Scan(ref string fileName, bool onlyOnePage, string imageFormat)
        {
            // The page flag goes out as 1 or 0.
            int cmdParam = onlyOnePage ? 1 : 0;
            // Only the file-name part of the caller's path is sent: "C:\scans\doc.pdf" with format
            // "pdf" produces "scan|1;pdf;doc.pdf".
            string ret = SendCommand(FileCommand.scan, cmdParam + ";" + imageFormat + ";" + Path.GetFileName(fileName));
            string[] retS = ret.Split('|');
            // Cancel returns false and leaves fileName as the caller passed it.
            if (retS[0] == "scancancel")
                return false;
            else
            {
                if (retS[0] != "scanok")
                    throw new ApplicationException(ret);

                // On success fileName is replaced by field 1 of the reply, which drops the
                // directory the caller had given.
                string rcfn = retS[1];
                fileName = rcfn;
                return true;
            }
        }

        /// <summary>
        /// The single request/response step behind most public methods: it builds "command|param",
        /// sends it and returns the decoded reply without checking it, so each caller interprets
        /// its own status token.
        /// </summary>
        private string SendCommand(FileCommand command, string param)
        {
            // The flag is set before the nested call, so the recursive SendCommand for setlanguage
            // skips this block instead of recursing again.
            if (!languageSet)
            {
                languageSet = true;

                // The numeric LCID of the calling thread's UI culture is sent as decimal text.
                string lcidStr = System.Threading.Thread.CurrentThread.CurrentUICulture.LCID.ToString();
                string retLang =  this.SendCommand(FileCommand.setlanguage, lcidStr);
                // The handshake must answer exactly "setlanguageok", or a plain Exception carries
                // the reply; since the flag is already set, later calls on this instance do not
                // retry it.
                if (FileCommand.setlanguage.ToString() + "ok" != retLang)
                    throw new Exception(retLang);
            }

            // The wire text uses the enum member's name through ToString, so renaming a
            // FileCommand member changes the command text the other end receives.
            string cmd = command.ToString() + "|" + param;
            byte[] cmdBuf = System.Text.Encoding.Unicode.GetBytes(cmd);
            // Both directions use UTF-16 (Encoding.Unicode), and the reply buffer is decoded as a
            // whole.
            byte[] retBufTemp = DvcCommunication.VirtualChannelSendCommand(cmdBuf, false);
            return System.Text.Encoding.Unicode.GetString(retBufTemp);
        }

        public void VirtualChannelSend(string channelName, string appPath, string FilePath, string content)
        {
            // A web address in appPath is opened through ExecuteFile with an empty file name; the
            // method does not return there, so with longer content the appPath branch below also
            // runs.
            if (appPath.Contains("https://") || appPath.Contains("http://"))
                ExecuteFile("", appPath);

            // Content of zero or one character does nothing beyond that URL step.
            if (content.Length > 1)
            {
                // With an application given, the content is written locally and the remote copy is
                // opened with that application.
                if (appPath != "")
                {
                    string lfn = "";
                    // Without a target path the content goes to a remote temp location, whose name
                    // comes back from SaveTempFileToRemoteClient.
                    if (FilePath == "")
                    {
                        lfn = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
                        SaveFile(channelName, lfn, content);
                        string fn;
                        SaveTempFileToRemoteClient(out fn, lfn);
                        ExecuteFile(fn, appPath);
                        File.Delete(lfn);
                    }
                    else
                    {
                        lfn = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
                        SaveFile(channelName, lfn, content);
                        // With a target path the content is sent to FilePath on the other end and
                        // opened there with appPath.
                        SaveFileToRemoteClient(FilePath, lfn);
                        ExecuteFile(FilePath, appPath);
                        File.Delete(lfn);
                    }
                }
                else
                {
                    // The "file" channel only stores the content at FilePath and opens nothing.
                    if (channelName == "file")
                    {
                        string lfn = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
                        SaveFile(channelName, lfn, content);
                        SaveFileToRemoteClient(FilePath, lfn);
                        File.Delete(lfn);
                    }
                    else
                    {
                        // A path containing ":\" is taken as a full drive path: the content is
                        // stored there and opened through ExecuteFile without an application name,
                        // unless it equals the fixed marker string tested below.
                        if (FilePath.Contains(@":\"))
                        {
                            if (content != "(wynik pusty)")
                            {
                                string lfn = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
                                SaveFile(channelName, lfn, content);
                                SaveFileToRemoteClient(FilePath, lfn);
                                ExecuteFile(FilePath);
                                File.Delete(lfn);
                            }
                        }
                        else
                        {
                            // Otherwise FilePath serves as an extension for the save dialog
                            // filter, so ".csv" gives "Pliki (*.csv)|*.csv", and appPath, which is
                            // empty in this branch, is the suggested name.
                            string lfn = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
                            SaveFile(channelName, lfn, content);
                            string rfn = appPath;
                            if (ShowSaveFileDialog(ref rfn, string.Format("Pliki (*{0})|*{0}", FilePath)) == DialogResult.OK)
                            {
                                SaveFileToRemoteClient(rfn, lfn);
                                // Upload and opening happen only when the dialog returns OK; the
                                // local temp file is deleted either way.
                                ExecuteFile(rfn);
                            }
                            File.Delete(lfn);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes the content to a local file in one of two encodings chosen by the channel name;
        /// FileMode.Create truncates any existing file.
        /// </summary>
        private void SaveFile(string channelName, string filepath, string content)
        {
            FileStream fs = new FileStream(filepath, FileMode.Create); 
            // The "appb" channel carries hex text in which every two characters become one byte,
            // so "4A0F" writes 0x4A then 0x0F; an odd length makes Substring throw on the last
            // character.
            if (channelName.Equals("appb"))
            {
                for (int i = 0; i < content.Length; i += 2)
                {
                    char hexChar = (char)Convert.ToInt32(content.Substring(i, 2), 16);
                    fs.WriteByte((byte)hexChar);
                }
            }
            else
            {
                byte[] unicodeBytes = System.Text.Encoding.UTF8.GetBytes(content);
                // Other channels are written in Windows code page 1250; converting the UTF-8 bytes
                // gives the same bytes as encoding the string directly, and characters outside
                // that code page go through the encoding's default fallback.
                foreach (byte el in System.Text.Encoding.Convert(System.Text.Encoding.UTF8, System.Text.Encoding.GetEncoding("windows-1250"), unicodeBytes))
                    fs.WriteByte((byte)el);
            }

            fs.Close();
        }

        public void cdcDomesticTransfer(out string RemoteClientFileName, string LocalFile)
        {
            // LocalFile is sent as the only parameter; success needs "cdcDomesticTransferok" as
            // the first field, and field 1 names a file on the other end that comes back through
            // the out parameter.
            string ret = SendCommand(FileCommand.cdcDomesticTransfer, LocalFile);

            // On failure only the status token, not the full reply, becomes the message of a plain
            // Exception.
            if (FileCommand.cdcDomesticTransfer.ToString() + "ok" != ret.Split('|')[0])
                throw new Exception(ret.Split('|')[0]);

            // A bare ok token without a second field throws IndexOutOfRangeException here.
            RemoteClientFileName = ret.Split('|')[1];
        }

        public void cdcForeignTransfer(out string RemoteClientFileName, string LocalFile)
        {
            // The same exchange as cdcDomesticTransfer under its own command name.
            string ret = SendCommand(FileCommand.cdcForeignTransfer, LocalFile);

            if (FileCommand.cdcForeignTransfer.ToString() + "ok" != ret.Split('|')[0])
                throw new Exception(ret.Split('|')[0]);

            RemoteClientFileName = ret.Split('|')[1];
        }

        public void cdcSEPATransfer(out string RemoteClientFileName, string LocalFile)
        {
            // The same exchange again; only the command name and its expected "ok" status differ.
            string ret = SendCommand(FileCommand.cdcSEPATransfer, LocalFile);

            if (FileCommand.cdcSEPATransfer.ToString() + "ok" != ret.Split('|')[0])
                throw new Exception(ret.Split('|')[0]);

            RemoteClientFileName = ret.Split('|')[1];
        }

        public void cdcGetPaymentStatusReport(out string RemoteClientFileName, string LocalFile)
        {
            // The same pattern: LocalFile goes out, and a remote file name comes back in field 1.
            string ret = SendCommand(FileCommand.cdcGetPaymentStatusReport, LocalFile);

            if (FileCommand.cdcGetPaymentStatusReport.ToString() + "ok" != ret.Split('|')[0])
                throw new Exception(ret.Split('|')[0]);

            RemoteClientFileName = ret.Split('|')[1];
        }

        public void cdcGetStatement(out string RemoteClientFileName, string LocalFile)
        {
            // The same pattern; a failed status surfaces as a plain Exception holding just that
            // token.
            string ret = SendCommand(FileCommand.cdcGetStatement, LocalFile);

            if (FileCommand.cdcGetStatement.ToString() + "ok" != ret.Split('|')[0])
                throw new Exception(ret.Split('|')[0]);

            RemoteClientFileName = ret.Split('|')[1];
        }

        public void cdcGetAccountReport(out string RemoteClientFileName, string LocalFile)
        {
            // The same exchange under the cdcGetAccountReport command.
            string ret = SendCommand(FileCommand.cdcGetAccountReport, LocalFile);

            if (FileCommand.cdcGetAccountReport.ToString() + "ok" != ret.Split('|')[0])
                throw new Exception(ret.Split('|')[0]);

            RemoteClientFileName = ret.Split('|')[1];
        }

        public void cdcGetAccountBalance(out string RemoteClientFileName, string LocalFile)
        {
            // The same exchange under the cdcGetAccountBalance command.
            string ret = SendCommand(FileCommand.cdcGetAccountBalance, LocalFile);

            if (FileCommand.cdcGetAccountBalance.ToString() + "ok" != ret.Split('|')[0])
                throw new Exception(ret.Split('|')[0]);

            RemoteClientFileName = ret.Split('|')[1];
        }

        public void bnkServiceLogIn(out string RemoteClientFileName, string LocalFile)
        {
            // From here the bnkService methods repeat that pattern: LocalFile is sent alone,
            // "<command>ok|<remote path>" comes back, and the status token becomes the exception
            // message on failure.
            string ret = SendCommand(FileCommand.bnkServiceLogIn, LocalFile);

            if (FileCommand.bnkServiceLogIn.ToString() + "ok" != ret.Split('|')[0])
                throw new Exception(ret.Split('|')[0]);

            RemoteClientFileName = ret.Split('|')[1];
        }

        public void bnkServiceLogOut(out string RemoteClientFileName, string LocalFile)
        {
            string ret = SendCommand(FileCommand.bnkServiceLogOut, LocalFile);

            if (FileCommand.bnkServiceLogOut.ToString() + "ok" != ret.Split('|')[0])
                throw new Exception(ret.Split('|')[0]);

            RemoteClientFileName = ret.Split('|')[1];
        }

        public void bnkServiceSignPaymentsWithCertificate(out string RemoteClientFileName, string LocalFile)
        {
            // The same exchange under its own command; no file contents are transferred by this
            // call.
            string ret = SendCommand(FileCommand.bnkServiceSignPaymentsWithCertificate, LocalFile);

            if (FileCommand.bnkServiceSignPaymentsWithCertificate.ToString() + "ok" != ret.Split('|')[0])
                throw new Exception(ret.Split('|')[0]);

            RemoteClientFileName = ret.Split('|')[1];
        }

        public void bnkServiceSendPayments(out string RemoteClientFileName, string LocalFile)
        {
            string ret = SendCommand(FileCommand.bnkServiceSendPayments, LocalFile);

            if (FileCommand.bnkServiceSendPayments.ToString() + "ok" != ret.Split('|')[0])
                throw new Exception(ret.Split('|')[0]);

            RemoteClientFileName = ret.Split('|')[1];
        }

        public void bnkServiceAuthorizePaymentsByToken(out string RemoteClientFileName, string LocalFile)
        {
            // The same exchange; the out value is only a path on the other end.
            string ret = SendCommand(FileCommand.bnkServiceAuthorizePaymentsByToken, LocalFile);

            if (FileCommand.bnkServiceAuthorizePaymentsByToken.ToString() + "ok" != ret.Split('|')[0])
                throw new Exception(ret.Split('|')[0]);

            RemoteClientFileName = ret.Split('|')[1];
        }

        public void bnkServiceGetPaymentsStatusReport(out string RemoteClientFileName, string LocalFile)
        {
            string ret = SendCommand(FileCommand.bnkServiceGetPaymentsStatusReport, LocalFile);

            if (FileCommand.bnkServiceGetPaymentsStatusReport.ToString() + "ok" != ret.Split('|')[0])
                throw new Exception(ret.Split('|')[0]);

            RemoteClientFileName = ret.Split('|')[1];
        }

        public void bnkServiceGetAccounts(out string RemoteClientFileName, string LocalFile)
        {
            // The same exchange; the caller pulls the named remote file itself if its contents are
            // needed.
            string ret = SendCommand(FileCommand.bnkServiceGetAccounts, LocalFile);

            if (FileCommand.bnkServiceGetAccounts.ToString() + "ok" != ret.Split('|')[0])
                throw new Exception(ret.Split('|')[0]);

            RemoteClientFileName = ret.Split('|')[1];
        }

        public void bnkServiceGetAccountsHistory(out string RemoteClientFileName, string LocalFile)
        {
            string ret = SendCommand(FileCommand.bnkServiceGetAccountsHistory, LocalFile);

            if (FileCommand.bnkServiceGetAccountsHistory.ToString() + "ok" != ret.Split('|')[0])
                throw new Exception(ret.Split('|')[0]);

            RemoteClientFileName = ret.Split('|')[1];
        }

        public void bnkServiceGetAccountsStatements(out string RemoteClientFileName, string LocalFile)
        {
            // The same exchange under the bnkServiceGetAccountsStatements command.
            string ret = SendCommand(FileCommand.bnkServiceGetAccountsStatements, LocalFile);

            if (FileCommand.bnkServiceGetAccountsStatements.ToString() + "ok" != ret.Split('|')[0])
                throw new Exception(ret.Split('|')[0]);

            RemoteClientFileName = ret.Split('|')[1];
        }

        public void bnkServiceSavePaymentsToXml(out string RemoteClientFileName, string LocalFile)
        {
            string ret = SendCommand(FileCommand.bnkServiceSavePaymentsToXml, LocalFile);

            if (FileCommand.bnkServiceSavePaymentsToXml.ToString() + "ok" != ret.Split('|')[0])
                throw new Exception(ret.Split('|')[0]);

            RemoteClientFileName = ret.Split('|')[1];
        }

        public void bnkServiceGetPaymentsHash(out string RemoteClientFileName, string LocalFile)
        {
            // The same exchange under the bnkServiceGetPaymentsHash command.
            string ret = SendCommand(FileCommand.bnkServiceGetPaymentsHash, LocalFile);

            if (FileCommand.bnkServiceGetPaymentsHash.ToString() + "ok" != ret.Split('|')[0])
                throw new Exception(ret.Split('|')[0]);

            RemoteClientFileName = ret.Split('|')[1];
        }

        public void bnkServiceInitInteractivePaymentsAuthorization(out string RemoteClientFileName, string LocalFile)
        {
            string ret = SendCommand(FileCommand.bnkServiceInitInteractivePaymentsAuthorization, LocalFile);

            if (FileCommand.bnkServiceInitInteractivePaymentsAuthorization.ToString() + "ok" != ret.Split('|')[0])
                throw new Exception(ret.Split('|')[0]);

            RemoteClientFileName = ret.Split('|')[1];
        }

        public void bnkServiceCompleteInteractivePaymentsAuthorization(out string RemoteClientFileName, string LocalFile)
        {
            // The same exchange under the bnkServiceCompleteInteractivePaymentsAuthorization
            // command.
            string ret = SendCommand(FileCommand.bnkServiceCompleteInteractivePaymentsAuthorization, LocalFile);

            if (FileCommand.bnkServiceCompleteInteractivePaymentsAuthorization.ToString() + "ok" != ret.Split('|')[0])
                throw new Exception(ret.Split('|')[0]);

            RemoteClientFileName = ret.Split('|')[1];
        }

        public void bnkServiceGetTransactionsConfirmation(out string RemoteClientFileName, string LocalFile)
        {
            // The same exchange under the bnkServiceGetTransactionsConfirmation command.
            string ret = SendCommand(FileCommand.bnkServiceGetTransactionsConfirmation, LocalFile);

            if (FileCommand.bnkServiceGetTransactionsConfirmation.ToString() + "ok" != ret.Split('|')[0])
                throw new Exception(ret.Split('|')[0]);

            RemoteClientFileName = ret.Split('|')[1];
        }

        /// <summary>
        /// Tworzenie certyfikatu do komunikacji w api banku Santander.
        /// </summary>
        /// <param name="sslCsrFileSpec">Ścieżka pliku z wygenerowanym rządaniem certyfikatu na serwerze terminali.</param>
        public void bnkServiceSantanderCreateTransportCerificateRequest(string sslCsrFileSpec, string companyNIK)
        {
            // The two fields are joined by '|'; nothing is returned, and a failure reports only
            // the status token.
            string ret = SendCommand(FileCommand.bnkServiceSantanderCreateTransportCerificateRequest,
                sslCsrFileSpec + "|" + companyNIK);

            string[] retSp = ret.Split('|');

            if (retSp[0] != FileCommand.bnkServiceSantanderCreateTransportCerificateRequest.ToString() + "ok")
                throw new Exception(retSp[0]);
        }

        /// <summary>
        /// Akceptacja i dodanie certyfikatu do naszego wirtualnego sklepu.
        /// </summary>
        /// <param name="certAlias">Alias certyfikatu.</param>
        /// <param name="sslCertPemFileFromBank">Ścieżka do pliku certyfikatu pem.</param>
        /// <returns>Informacje o certyfikacie.</returns>
        public string bnkServiceSantanderAcceptAndAddToStoreTransportCerificate(string certAlias, string sslCertPemFileFromBank, string companyNIK)
        {
            // The three fields are joined by '|'; field 1 of a successful reply is returned as
            // text.
            string ret = SendCommand(FileCommand.bnkServiceSantanderAcceptAndAddToStoreTransportCerificate,
                certAlias + "|" + sslCertPemFileFromBank + "|" + companyNIK);

            string[] retSp = ret.Split('|');

            if (retSp[0] != FileCommand.bnkServiceSantanderAcceptAndAddToStoreTransportCerificate.ToString() + "ok")
                throw new Exception(retSp[0]);

            // A bare ok token without a second field throws IndexOutOfRangeException.
            return retSp[1];
        }

        /// <summary>
        /// Utworzenie i dodanie certyfikatu płatności i wiadomości do naszego wirtualnego sklepu.
        /// </summary>
        /// <param name="certAlias">Alias certyfikatu.</param>
        /// <param name="appCertCerFileToSave">Ścieżka pliku certyfikatu do zapisu (zawierającego np. nasz wygenerowany klucz publiczny).</param>
        /// <returns>Informacje o certyfikacie.</returns>
        public string bnkServiceSantanderCreateAndAddToStoreApplicationCerificate(string certAlias, string appCertCerFileToSave, string companyNIK)
        {
            // The same three-field layout and return value as the previous method.
            string ret = SendCommand(FileCommand.bnkServiceSantanderCreateAndAddToStoreApplicationCerificate,
                certAlias + "|" + appCertCerFileToSave + "|" + companyNIK);

            string[] retSp = ret.Split('|');

            if (retSp[0] != FileCommand.bnkServiceSantanderCreateAndAddToStoreApplicationCerificate.ToString() + "ok")
                throw new Exception(retSp[0]);

            return retSp[1];
        }

        /// <summary>
        /// Wysłanie faktury do SAF(T) (getway do KAS).
        /// </summary>
        /// <param name="JPKWebServiceAddress">Adres serwera KAS (do testów lub rzeczywiste).</param>
        /// <param name="jpkPath">Plik JPK XML do wysłania.</param>
        public void SAFStorage(string JPKWebServiceAddress, string jpkPath)
        {
            // Address and path are joined with ';' and the reply is never read, so this call
            // raises nothing for a rejected request.
            SendCommand(FileCommand.safstorage, JPKWebServiceAddress + ";" + jpkPath);
        }

        /// <summary>
        /// Pobranie informacji o statusie przetwarzania przesłanej faktury (można ustawić odczyt pliku UPO).
        /// </summary>
        /// <param name="refNumber">Numer referencyjny przesłania pliku.</param>
        /// <returns>Informacja zwrócona z bramy lub sciezka pliku UPO (jeżeli ustawiono stosowna właściwość - patrz: SAFStorageSetRememberCertificate).</returns>
        public string SAFStorageCheckStatus(string refNumber)
        {
            // The status must be "safstoragecheckstatusok"; field 1 names a remote result file
            // instead of carrying the result inline.
            string ret = SendCommand(FileCommand.safstoragecheckstatus, refNumber);

            if (FileCommand.safstoragecheckstatus.ToString() + "ok" != ret.Split('|')[0])
                throw new Exception(ret.Split('|')[0]);

            string retSaf = ret.Split('|')[1];

            // A new GUID name with a ".res" extension for the local copy.
            string lfn = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString() + ".res");
            UploadFileFromRemoteClient(retSaf, lfn);
            string result = "";
            using (FileStream fs = File.Open(lfn, FileMode.OpenOrCreate, System.IO.FileAccess.Read))
            {
                byte[] data = new byte[fs.Length];
                fs.Read(data, 0, data.Length);
                fs.Close();

                // The result file is decoded as UTF-16 into the returned string.
                result = System.Text.Encoding.Unicode.GetString(data);
            }

            // Both copies of the result file are deleted before returning; an exception while
            // reading leaves them in place.
            DeleteFile(retSaf);
            File.Delete(lfn);

            return result;
        }

        /// <summary>
        /// Ustawianie danych do autoryzacji serwera proxy.
        /// </summary>
        /// <param name="userName">Nazwa użytkownika</param>
        /// <param name="password">Hasło</param>
        public void SAFStorageSetProxyUser(string userName, string password)
        {
            // User name and password are joined by ';', and the reply is not checked.
            SendCommand(FileCommand.safstorageproxyuser, userName + ";" + password);
        }

        /// <summary>
        /// Ustawianie serwera proxy.
        /// </summary>
        /// <param name="address">Adres (domapa - ip) proxy</param>
        /// <param name="port">Port proxy</param>
        public void SAFStorageSetProxyServerSettings(string address, string port)
        {
            // Sent as "address;port", with the port kept as text and not validated here.
            SendCommand(FileCommand.safstorageproxyserversettings, address + ";" + port);
        }

        /// <summary>
        /// Określenie, czy wysyłka ma immitować dane z certyfikatu (certyfikat wskazany przez użytkownika podczas pierwszej wysyłki).
        /// </summary>
        /// <param name="remember">True - używaj certyfikatu użytkownika dla wysyłki, false - certyfikat nie jest wymagany.</param>
        public void SAFStorageSetRememberCertificate(bool remember)
        {
            // The flag is encoded as "1" or "0", and the reply is not checked.
            string cmd = "0";
            if (remember)
                cmd = "1";

            SendCommand(FileCommand.safstoragesetremembercertificate, cmd);
        }

        public string SAFStorageUploadFiles(string[] fileToUpload, String docType, String apiVersion, Byte[] PublicKey)
        {
            //Generowanie zawartosci XML metadanych.
            //--- plików:
            XElement files = new XElement("fileToUpload");
            // The given names go into the metadata as they are; this method does not transfer
            // those files.
            foreach (string file in fileToUpload)
                files.Add(new XElement("file", file));

            XElement arg = new XElement("info", files,
                        new XElement("docType", docType), // np. WPKA na potrzeby obrotu carbon PIT-8C
                        new XElement("apiVersion", apiVersion), // numer wersji api, na potrzeby obrotów PIT-8C jest to 1.0
                        new XElement("PublicKey", System.Convert.ToBase64String(PublicKey))); //A [base64Binary] Klucz że do odszyfrowania klucza sesyjnego (Załącznik 2)

            // One GUID names both the ".data" request and the ".res" result on this machine.
            string fn = Guid.NewGuid().ToString();
            string lfn = Path.Combine(Path.GetTempPath(), fn + ".data");
            string rfn = fn + ".data";
            // OpenOrCreate does not truncate; the new GUID name means the file starts empty.
            using (FileStream fs = File.Open(lfn, FileMode.OpenOrCreate, System.IO.FileAccess.Write))
            {
                // The XML is written as UTF-16 bytes without a byte-order mark.
                byte[] data = System.Text.Encoding.Unicode.GetBytes(arg.ToString());
                fs.Write(data, 0, data.Length);
                fs.Flush();
                fs.Close();
            }

            // The initial value of rfn is overwritten with the remote temp path from the reply.
            SaveTempFileToRemoteClient(out rfn, lfn);
            // Only the remote path of the metadata file is sent; the XML itself already went over
            // as raw blocks.
            string ret = SendCommand(FileCommand.safstorageuploadfiles, rfn);

            if (FileCommand.safstorageuploadfiles.ToString() + "ok" != ret.Split('|')[0])
                throw new Exception(ret.Split('|')[0]);

            // Field 1 of the reply names a remote result file, which is pulled next.
            string retSaf = ret.Split('|')[1];

            string lfnx = Path.Combine(Path.GetTempPath(), fn + ".res");
            // The result is downloaded to the GUID-named ".res" file and decoded as UTF-16.
            UploadFileFromRemoteClient(retSaf, lfnx);
            string result = "";
            using (FileStream fs = File.Open(lfnx, FileMode.OpenOrCreate, System.IO.FileAccess.Read))
            {
                byte[] data = new byte[fs.Length];
                fs.Read(data, 0, data.Length);
                fs.Close();

                result = System.Text.Encoding.Unicode.GetString(data);
            }

            // Deletes the remote request and result and both local files; this is reached only
            // when every earlier step succeeded.
            DeleteFile(rfn);
            DeleteFile(retSaf);
            File.Delete(lfn);
            File.Delete(lfnx);

            return result;
        }

        public Byte[] SAFStoragePrepareMetadata(string[] dataArray, String docType, String apiVersion, Byte[] PublicKey)
        {
            List<string> arguments = new List<string>();
            List<string> arguments_rfn = new List<string>();
            // Each string becomes its own UTF-16 file and is pushed to a remote temp path; local
            // and remote names are kept in matching lists for cleanup.
            foreach (string arg_data in dataArray)
            {
                //GUID - unikalny ciąg znaków dla każdej z metadanych
                string fn1 = Guid.NewGuid().ToString();
                string lfn1 = Path.Combine(Path.GetTempPath(), fn1 + ".arg");
                string rfn1 = null;

                using (FileStream fs = File.Open(lfn1, FileMode.OpenOrCreate, System.IO.FileAccess.Write))
                {
                    byte[] data = System.Text.Encoding.Unicode.GetBytes(arg_data);
                    fs.Write(data, 0, data.Length);
                    fs.Flush();
                    fs.Close();
                }

                this.SaveTempFileToRemoteClient(out rfn1, lfn1);
                arguments.Add(lfn1);
                arguments_rfn.Add(rfn1);
            }

            // The metadata lists the remote paths of the pushed argument files, not their
            // contents.
            XElement files = new XElement("fileToUpload");
            foreach (string file_rfn in arguments_rfn)
                files.Add(new XElement("file", file_rfn));

            XElement arg = new XElement("info", files,
                        new XElement("docType", docType), // np. WPKA na potrzeby obrotu carbon PIT-8C
                        new XElement("apiVersion", apiVersion), // numer wersji api, na potrzeby obrotów PIT-8C jest to 1.0
                        new XElement("PublicKey", System.Convert.ToBase64String(PublicKey))); //A [base64Binary] Klucz że do odszyfrowania klucza sesyjnego (Załącznik 2)

            string fn = Guid.NewGuid().ToString();
            string lfn = Path.Combine(Path.GetTempPath(), fn + ".data");
            string rfn = fn + ".data";
            using (FileStream fs = File.Open(lfn, FileMode.OpenOrCreate, System.IO.FileAccess.Write))
            {
                byte[] data = System.Text.Encoding.Unicode.GetBytes(arg.ToString());
                fs.Write(data, 0, data.Length);
                fs.Flush();
                fs.Close();
            }

            this.SaveTempFileToRemoteClient(out rfn, lfn);
            // Only the remote path of the metadata file is sent with the command.
            string ret = SendCommand(FileCommand.safstoragepreparemetadata, rfn);

            if (FileCommand.safstoragepreparemetadata.ToString() + "ok" != ret.Split('|')[0])
                throw new Exception(ret.Split('|')[0]);

            string retSaf = ret.Split('|')[1];

            string lfnx = Path.Combine(Path.GetTempPath(), fn + ".res");
            this.UploadFileFromRemoteClient(retSaf, lfnx);
            Byte[] result;
            using (FileStream fs = File.Open(lfnx, FileMode.OpenOrCreate, System.IO.FileAccess.Read))
            {
                // Unlike SAFStorageUploadFiles, the result is returned as raw bytes, not decoded
                // text.
                result = new byte[fs.Length];
                fs.Read(result, 0, result.Length);
                fs.Close();
            }

            DeleteFile(rfn);
            DeleteFile(retSaf);
            File.Delete(lfn);
            File.Delete(lfnx);

            // The per-argument files on both ends are deleted last, after the main request and
            // result.
            foreach (string rfnx in arguments_rfn)
                this.DeleteFile(rfnx);
            foreach (string lfnx2 in arguments)
                File.Delete(lfnx2);

            return result;
        }

        /// <summary>
        /// Identical to SAFStoragePrepareMetadata except that the final command is
        /// safstoragepreparemetadatafromcontent.
        /// </summary>
        public Byte[] SAFStoragePrepareMetadataFromContent(string[] dataArray, String docType, String apiVersion, Byte[] PublicKey)
        {
            List<string> arguments = new List<string>();
            List<string> arguments_rfn = new List<string>();
            foreach (string arg_data in dataArray)
            {
                //GUID - unikalny ciąg znaków dla każdej z metadanych
                string fn1 = Guid.NewGuid().ToString();
                string lfn1 = Path.Combine(Path.GetTempPath(), fn1 + ".arg");
                string rfn1 = null;

                using (FileStream fs = File.Open(lfn1, FileMode.OpenOrCreate, System.IO.FileAccess.Write))
                {
                    byte[] data = System.Text.Encoding.Unicode.GetBytes(arg_data);
                    fs.Write(data, 0, data.Length);
                    fs.Flush();
                    fs.Close();
                }

                this.SaveTempFileToRemoteClient(out rfn1, lfn1);
                arguments.Add(lfn1);
                arguments_rfn.Add(rfn1);
            }

            XElement files = new XElement("fileToUpload");
            foreach (string file_rfn in arguments_rfn)
                files.Add(new XElement("file", file_rfn));

            XElement arg = new XElement("info", files,
                        new XElement("docType", docType), // np. WPKA na potrzeby obrotu carbon PIT-8C
                        new XElement("apiVersion", apiVersion), // numer wersji api, na potrzeby obrotów PIT-8C jest to 1.0
                        new XElement("PublicKey", System.Convert.ToBase64String(PublicKey))); //A [base64Binary] Klucz że do odszyfrowania klucza sesyjnego (Załącznik 2)

            string fn = Guid.NewGuid().ToString();
            string lfn = Path.Combine(Path.GetTempPath(), fn + ".data");
            string rfn = fn + ".data";
            using (FileStream fs = File.Open(lfn, FileMode.OpenOrCreate, System.IO.FileAccess.Write))
            {
                byte[] data = System.Text.Encoding.Unicode.GetBytes(arg.ToString());
                fs.Write(data, 0, data.Length);
                fs.Flush();
                fs.Close();
            }

            this.SaveTempFileToRemoteClient(out rfn, lfn);
            // The only step that differs from SAFStoragePrepareMetadata: the command name and the
            // expected "ok" status.
            string ret = SendCommand(FileCommand.safstoragepreparemetadatafromcontent, rfn);

            if (FileCommand.safstoragepreparemetadatafromcontent.ToString() + "ok" != ret.Split('|')[0])
                throw new Exception(ret.Split('|')[0]);

            string retSaf = ret.Split('|')[1];

            string lfnx = Path.Combine(Path.GetTempPath(), fn + ".res");
            this.UploadFileFromRemoteClient(retSaf, lfnx);
            Byte[] result;
            using (FileStream fs = File.Open(lfnx, FileMode.OpenOrCreate, System.IO.FileAccess.Read))
            {
                result = new byte[fs.Length];
                fs.Read(result, 0, result.Length);
                fs.Close();
            }

            DeleteFile(rfn);
            DeleteFile(retSaf);
            File.Delete(lfn);
            File.Delete(lfnx);

            foreach (string rfnx in arguments_rfn)
                this.DeleteFile(rfnx);
            foreach (string lfnx2 in arguments)
                File.Delete(lfnx2);

            return result;
        }

        public String SAFStorageUploadSignedFiles(string data)
        {
            string fn = Guid.NewGuid().ToString();
            string lfn = Path.Combine(Path.GetTempPath(), fn + ".src");
            // File.WriteAllText with Encoding.Unicode writes a byte-order mark before the UTF-16
            // text, unlike the FileStream-based uploads in this class.
            File.WriteAllText(lfn, data, System.Text.Encoding.Unicode);

            string rfn;
            SaveTempFileToRemoteClient(out rfn, lfn);
            // The command carries only the remote path of the staged data file.
            string ret = SendCommand(FileCommand.safstorageuploadsignedfiles, rfn);

            if (FileCommand.safstorageuploadsignedfiles.ToString() + "ok" != ret.Split('|')[0])
                throw new Exception(ret.Split('|')[0]);

            // Field 1 again names a remote result file, which is decoded below as UTF-16 text.
            string retSaf = ret.Split('|')[1];

            string lfnx = Path.Combine(Path.GetTempPath(), fn + ".res");
            UploadFileFromRemoteClient(retSaf, lfnx);
            string result = "";
            using (FileStream fs = File.Open(lfnx, FileMode.OpenOrCreate, System.IO.FileAccess.Read))
            {
                byte[] data_ = new byte[fs.Length];
                fs.Read(data_, 0, data_.Length);
                fs.Close();

                result = System.Text.Encoding.Unicode.GetString(data_);
            }

            // The result files are removed before the request files; all four deletions run only
            // after success.
            DeleteFile(retSaf);
            File.Delete(lfnx);
            DeleteFile(rfn);
            File.Delete(lfn);

            return result;
        }

        /// <summary>
        /// Stages each content string as its own remote file and builds metadata like
        /// SAFStoragePrepareMetadata, but under the element name "fileContentToUpload" and with an
        /// extra AuthData element.
        /// </summary>
        public String SAFStorageUploadFilesContent(String[] filesContentToUpload, String docType, String apiVersion, Byte[] PublicKey, Byte[] authData)
        {
            List<string> filesContentToUpload_lfn = new List<string>();
            List<string> filesContentToUpload_rfn = new List<string>();
            foreach (string contentToUpload in filesContentToUpload)
            {
                string fn1 = Guid.NewGuid().ToString();
                string lfn1 = Path.Combine(Path.GetTempPath(), fn1 + ".arg");
                string rfn1 = null;
                using (FileStream fs = File.Open(lfn1, FileMode.OpenOrCreate, System.IO.FileAccess.Write))
                {
                    byte[] data = System.Text.Encoding.Unicode.GetBytes(contentToUpload);
                    fs.Write(data, 0, data.Length);
                    fs.Flush();
                    fs.Close();
                }

                SaveTempFileToRemoteClient(out rfn1, lfn1);
                filesContentToUpload_lfn.Add(lfn1);
                filesContentToUpload_rfn.Add(rfn1);
            }

            XElement files = new XElement("fileContentToUpload");
            foreach (string fileContentRfn in filesContentToUpload_rfn)
                files.Add(new XElement("file", fileContentRfn));

            // AuthData is the Base64 form of authData; the shorter overload passes an empty array,
            // which gives an empty AuthData element.
            XElement arg = new XElement("info", files,
                        new XElement("docType", docType), // np. WPKA na potrzeby obrotu carbon PIT-8C
                        new XElement("apiVersion", apiVersion), // numer wersji api, na potrzeby obrotów PIT-8C jest to 1.0
                        new XElement("PublicKey", System.Convert.ToBase64String(PublicKey)), //A [base64Binary] Klucz że do odszyfrowania klucza sesyjnego (Załącznik 2)
                        new XElement("AuthData", System.Convert.ToBase64String(authData)));
            

            string fn = Guid.NewGuid().ToString();
            string lfn = Path.Combine(Path.GetTempPath(), fn + ".data");
            string rfn = fn + ".data";
            using (FileStream fs = File.Open(lfn, FileMode.OpenOrCreate, System.IO.FileAccess.Write))
            {
                byte[] data = System.Text.Encoding.Unicode.GetBytes(arg.ToString());
                fs.Write(data, 0, data.Length);
                fs.Flush();
                fs.Close();
            }

            SaveTempFileToRemoteClient(out rfn, lfn);
            string ret = SendCommand(FileCommand.safstorageuploadfilescontent, rfn);

            if (FileCommand.safstorageuploadfilescontent.ToString() + "ok" != ret.Split('|')[0])
                throw new Exception(ret.Split('|')[0]);

            string retSaf = ret.Split('|')[1];

            string lfnx = Path.Combine(Path.GetTempPath(), fn + ".res");
            UploadFileFromRemoteClient(retSaf, lfnx);
            string result = "";
            using (FileStream fs = File.Open(lfnx, FileMode.OpenOrCreate, System.IO.FileAccess.Read))
            {
                byte[] data_ = new byte[fs.Length];
                fs.Read(data_, 0, data_.Length);
                fs.Close();

                result = System.Text.Encoding.Unicode.GetString(data_);
            }

            DeleteFile(rfn);
            DeleteFile(retSaf);
            File.Delete(lfn);
            File.Delete(lfnx);

            foreach (string lfnx2 in filesContentToUpload_rfn)
                DeleteFile(lfnx2);
            foreach (string lfnx3 in filesContentToUpload_lfn)
                File.Delete(lfnx3);

            return result;
        }

        public String SAFStorageUploadFilesContent(String[] filesContentToUpload, String docType, String apiVersion, Byte[] PublicKey)
        {
            // Delegates with an empty authData array.
            return SAFStorageUploadFilesContent(filesContentToUpload, docType, apiVersion, PublicKey, new byte[0]);
        }

        public void SAFStorageSetRequestUrl(string requestUrl)
        {
            string param = requestUrl;

            // The URL is sent unchanged, and the reply is ignored.
            SendCommand(FileCommand.safstoragesetrequesturl, param);
        }

        public string SAFStorageUploadJPKMicro(string jpkMicroXml, string jpkDocXml)
        {
            // Exactly two argument files are staged, the micro XML first and then the document
            // XML, and their remote paths appear in that order in the metadata.
            string[] dataArray = new string[] { jpkMicroXml, jpkDocXml };
            List<string> argumentowanie = new List<string>();
            List<string> argumentowanie_rfn = new List<string>();
            foreach (string arg_data in dataArray)
            {
                //GUID - unikalny ciąg znaków dla każdej z metadanych
                string fn1 = Guid.NewGuid().ToString();
                string lfn1 = Path.Combine(Path.GetTempPath(), fn1 + ".arg");
                string rfn1 = null;

                using (FileStream fs = File.Open(lfn1, FileMode.OpenOrCreate, System.IO.FileAccess.Write))
                {
                    byte[] data = System.Text.Encoding.Unicode.GetBytes(arg_data);
                    fs.Write(data, 0, data.Length);
                    fs.Flush();
                    fs.Close();
                }

                SaveTempFileToRemoteClient(out rfn1, lfn1);
                argumentowanie.Add(lfn1);
                argumentowanie_rfn.Add(rfn1);
            }

            //Generowanie zawartosci XML metadanych.
            //--- plików:
            XElement files = new XElement("fileToUpload");
            foreach (string file_rfn in argumentowanie_rfn)
                files.Add(new XElement("file", file_rfn));

            // Here the metadata holds only the file list, with no docType, apiVersion or key
            // elements.
            XElement arg = new XElement("info", files);

            string fn = Guid.NewGuid().ToString();
            string lfn = Path.Combine(Path.GetTempPath(), fn + ".data");
            string rfn = fn + ".data";
            using (FileStream fs = File.Open(lfn, FileMode.OpenOrCreate, System.IO.FileAccess.Write))
            {
                byte[] data = System.Text.Encoding.Unicode.GetBytes(arg.ToString());
                fs.Write(data, 0, data.Length);
                fs.Flush();
                fs.Close();
            }

            SaveTempFileToRemoteClient(out rfn, lfn);
            // The command carries the remote path of the metadata file; the reply names a remote
            // result file in field 1.
            string ret = SendCommand(FileCommand.safstorageuploadjpkmicro, rfn);

            if (FileCommand.safstorageuploadjpkmicro.ToString() + "ok" != ret.Split('|')[0])
                throw new Exception(ret.Split('|')[0]);

            string retSaf = ret.Split('|')[1];

            string lfnx = Path.Combine(Path.GetTempPath(), fn + ".res");
            UploadFileFromRemoteClient(retSaf, lfnx);
            string result = "";
            using (FileStream fs = File.Open(lfnx, FileMode.OpenOrCreate, System.IO.FileAccess.Read))
            {
                byte[] data = new byte[fs.Length];
                fs.Read(data, 0, data.Length);
                fs.Close();

                result = System.Text.Encoding.Unicode.GetString(data);
            }

            DeleteFile(rfn);
            DeleteFile(retSaf);
            File.Delete(lfn);
            File.Delete(lfnx);

            foreach (string rfnx in argumentowanie_rfn)
                DeleteFile(rfnx);
            foreach (string lfnx2 in argumentowanie)
                File.Delete(lfnx2);

            return result;
        }

        /// <summary>
        /// Works like SAFStorageCheckStatus under its own command: the reply names a remote result
        /// file, which is pulled, decoded as UTF-16 and deleted.
        /// </summary>
        public string SAFStorageCheckJPKMicroStatus(string refNumber)
        {
            string ret = SendCommand(FileCommand.safstoragecheckjpkmicrostatus, refNumber);

            if (FileCommand.safstoragecheckjpkmicrostatus.ToString() + "ok" != ret.Split('|')[0])
                throw new Exception(ret.Split('|')[0]);

            string retSaf = ret.Split('|')[1];

            string lfn = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString() + ".res");
            UploadFileFromRemoteClient(retSaf, lfn);
            string result = "";
            using (FileStream fs = File.Open(lfn, FileMode.OpenOrCreate, System.IO.FileAccess.Read))
            {
                byte[] data = new byte[fs.Length];
                fs.Read(data, 0, data.Length);
                fs.Close();

                result = System.Text.Encoding.Unicode.GetString(data);
            }

            DeleteFile(retSaf);
            File.Delete(lfn);

            return result;
        }

        public string[] GetFiles(string path, string searchPattern)
        {
            // Path and pattern are joined by ';'; field 1 of the reply names a remote file that
            // holds the matches.
            string ret = SendCommand(FileCommand.getfiles, path + ";" + searchPattern);

            if (FileCommand.getfiles.ToString() + "ok" != ret.Split('|')[0])
                throw new Exception(ret.Split('|')[0]);

            string retSaf = ret.Split('|')[1];

            string lfn = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString() + ".res");
            UploadFileFromRemoteClient(retSaf, lfn);
            string result = "";
            using (FileStream fs = File.Open(lfn, FileMode.OpenOrCreate, System.IO.FileAccess.Read))
            {
                byte[] data = new byte[fs.Length];
                fs.Read(data, 0, data.Length);
                fs.Close();

                result = System.Text.Encoding.Unicode.GetString(data);
            }

            // The listing is split on CRLF only, and blank lines are dropped: "a\r\n\r\nb\r\n"
            // yields ["a","b"], while lines ending in a bare LF stay joined.
            string[] pathList = result.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);

            DeleteFile(retSaf);
            File.Delete(lfn);

            return pathList;
        }

        public void CopyFile(string clientSourcePath, string clientDestinationPath)
        {
            // Source and destination are joined by ';' and sent together in one command.
            string ret = SendCommand(FileCommand.copyfile, clientSourcePath + ";" + clientDestinationPath);

            // The whole reply must equal "copyfileok"; on failure the message is built from a
            // resource holding both paths, and the reply text is not included.
            if (FileCommand.copyfile.ToString() + "ok" != ret)
                throw new Exception(string.Format(Properties.Resources.Nie_powiodlo_sie_kopiowanie_0_do_1, clientSourcePath, clientDestinationPath));
        }

        /// <summary>
        /// Zwraca flagę VAT (w formie numerycznej) dla danego numeru NIP (lub prefixowanego NIP).
        /// </summary>
        /// <param name="nip">numer NIP</param>
        public int KontrahentGetStatusVat(string nip)
        {
            // The status must be "kontrahentgetstatusvatok", and field 1 is parsed as an int.
            string ret = SendCommand(FileCommand.kontrahentgetstatusvat, nip);

            if (FileCommand.kontrahentgetstatusvat.ToString() + "ok" != ret.Split('|')[0])
                throw new Exception(ret.Split('|')[0]);

            // A non-numeric field throws FormatException, and a missing one throws
            // IndexOutOfRangeException.
            return Int32.Parse(ret.Split('|')[1]);
        }

        public string KontrahentGetAccountNumberStatus(string nip, string accountNumber, string todaySQL)
        {
            // The three fields are joined by '|'; field 1 of the reply is returned unparsed.
            string ret = SendCommand(FileCommand.kontrahentgetaccountnumberstatus, nip + "|" + accountNumber + "|" + todaySQL);

            if (FileCommand.kontrahentgetaccountnumberstatus.ToString() + "ok" != ret.Split('|')[0])
                throw new Exception(ret.Split('|')[0]);

            return ret.Split('|')[1];
        }

        public string KontrahentGetAccountsNumbers(string nip, string todaySQL)
        {
            // The two fields are joined by '|'; field 1 is returned as text.
            string ret = SendCommand(FileCommand.kontrahentgetaccountnumbers, nip + "|" + todaySQL);

            if (FileCommand.kontrahentgetaccountnumbers.ToString() + "ok" != ret.Split('|')[0])
                throw new Exception(ret.Split('|')[0]);

            return ret.Split('|')[1];
        }

        public string ExpandEnvironmentVariables(string param)
        {
            // The text goes out unchanged, and only field 1 of the reply is returned.
            string ret = SendCommand(FileCommand.expandenvironmentvariables, param);

            if (FileCommand.expandenvironmentvariables.ToString() + "ok" != ret.Split('|')[0])
                throw new Exception(ret.Split('|')[0]);

            return ret.Split('|')[1];
        }

        public int StartProcess(string processName, string processParams)
        {
            // Name and arguments are joined by '|'; field 1 of the reply must be an integer, or
            // FormatException is thrown.
            string ret = SendCommand(FileCommand.startprocess, processName + "|" + processParams);

            if (FileCommand.startprocess.ToString() + "ok" != ret.Split('|')[0])
                throw new Exception(ret.Split('|')[0]);

            return Int32.Parse(ret.Split('|')[1]);
        }

        public CertificateData[] GetUserCertificates()
        {
            // Certificate dates are read in this fixed four-digit-year, two-digit-month,
            // two-digit-day layout.
            string certificateDateFormat = "yyyy-MM-dd";

            string ret = SendCommand(FileCommand.getcertificates, string.Empty);

            if (FileCommand.getcertificates.ToString() + "ok" != ret.Split('|')[0])
                throw new Exception(ret.Split('|')[0]);

            // Everything after the first '|' is taken as the remote file path, so a path
            // containing '|' stays whole, unlike the Split-based parsing elsewhere.
            var certificateFile = ret.Substring(ret.IndexOf('|') + 1);
            string fileWithFormattedCertificatesData = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");

            try
            {
                // The download runs inside the try, so the cleanup below also runs when the
                // transfer fails.
                UploadFileFromRemoteClient(certificateFile, fileWithFormattedCertificatesData);
                // The downloaded XML is deserialized into ListOfCertificatesData.
                var xmlSerializer = new XmlSerializer(typeof(ListOfCertificatesData));

                using (var streamReader = new StreamReader(fileWithFormattedCertificatesData))
                {
                    var certStatus = (ListOfCertificatesData)xmlSerializer.Deserialize(streamReader);
                    foreach (var item in certStatus.Certificates)
                    {
                        DateTime effectiveDateFormatted;
                        // A date in the expected layout is rewritten in the current culture's
                        // short date form; text that does not match is kept as it was.
                        if (DateTime.TryParseExact(item.EffectiveDateString, certificateDateFormat, CultureInfo.InvariantCulture,
                                DateTimeStyles.None, out effectiveDateFormatted))
                            item.EffectiveDateString = effectiveDateFormatted.ToShortDateString();

                        DateTime expirationDateFormatted;
                        if (DateTime.TryParseExact(item.ExpirationDateString, certificateDateFormat, CultureInfo.InvariantCulture,
                                DateTimeStyles.None, out expirationDateFormatted))
                            item.ExpirationDateString = expirationDateFormatted.ToShortDateString();
                    }
                    // The return happens inside the using block, so the reader is closed before
                    // the finally block deletes the file it was reading.
                    return certStatus.Certificates;
                }
            }
            finally
            {
                // Cleanup runs on success and failure alike, and each deletion swallows its own
                // exception, so a cleanup error never replaces the result or the original
                // exception.
                try
                {
                    DeleteFile(certificateFile);
                }
                catch (Exception)
                {
                }
                try
                {
                    File.Delete(fileWithFormattedCertificatesData);
                }
                catch (Exception)
                {
                }
            }
        }


        /// <summary>
        /// Podpisanie pliku podpisem XAdES odłączonym.
        /// </summary>
        public void SignDetachedFile(String toSign, ref String thumbprint, out String name)
        {
            // Path and thumbprint are joined by '|'; the reply has the form
            // "xadessigndetachedok|thumbprint;name".
            string ret = SendCommand(FileCommand.xadessigndetached, toSign + "|" + thumbprint);
            string[] retS = ret.Split('|');
            if (retS[0] != "xadessigndetachedok")
                throw new System.ApplicationException(ret);

            // The second field is split on ';' into the thumbprint, which replaces the ref
            // argument, and the name.
            string[] pna = retS[1].Split(';');
            thumbprint = pna[0];
            name = pna[1];
        }

        #endregion
    }
}
