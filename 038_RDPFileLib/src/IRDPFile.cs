/*
 * Defines the contract that the library exposes to COM callers. It is a single interface whose
 * members cover file dialogs, file and directory operations on the remote client, processes,
 * scanning, certificate selection and signing, and the cdc, bnk and Kontrahent calls. Results come
 * back as return values, as Windows Forms DialogResult values, or through out and ref parameters.
 * Many member names match values of RDPFileCommon.FileCommand.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace RDPFileLib
{    
    /// <summary>
    /// COM clients bind by this fixed Guid and, when early-bound, by the order of the members.
    /// Changing the Guid, or inserting, removing or reordering members, breaks clients built
    /// against the earlier layout, so new members belong at the end.
    /// </summary>
    [ComVisible(true)]
    [Guid("846E8A87-EEE4-4074-A3DB-AE88061738E0")]
    public interface IRDPFile
    {
        string TestDVC(string request);
        int ExecuteFile(string RemoteClientFileName);
        /// <summary>
        /// COM has no overloading, so type library export gives this second overload a decorated
        /// name such as ExecuteFile_2, and COM callers must use that name.
        /// </summary>
        int ExecuteFile(string RemoteClientFileName, string applicationName);
        FileProperties GetFileProperties(string RemoteClientFileName);
        /// <summary>
        /// The chosen path comes back only through FileName, so callers check the returned
        /// DialogResult before using it. The WithTitle and Multi variants below follow the same
        /// pattern, and the Multi variant returns an array.
        /// </summary>
        DialogResult ShowOpenFileDialog(out string FileName, string OpenFileDialog_Filter, string InitialPath);
        DialogResult ShowOpenFileDialogWithTitle(out string FileName, string OpenFileDialog_Filter, string InitialPath, string title);
        DialogResult ShowOpenFileDialogMulti(out string[] FileNames, string OpenFileDialog_Filter, string InitialPath);
        /// <summary>
        /// Unlike the open dialogs, the file name is a ref parameter, so the caller's value goes in
        /// and can be replaced on return.
        /// </summary>
        DialogResult ShowSaveFileDialog(ref string SaveFileDialog_FileName, string SaveFileDialog_Filter);
        DialogResult FolderBrowserDialog(ref string FolderBrowserDialogPath);
        void SaveFileToRemoteClient(string RemoteClientFileName, string LocalFile);
        void SaveTempFileToRemoteClient(out string RemoteClientFileName, string LocalFile);
        void UploadFileFromRemoteClient(string RemoteClientFileName, string LocalFile);
        string GetTempPath();
        void DeleteFile(string remoteClientFileName);
        /// <summary>
        /// A DateTime crosses COM as an OLE Automation DATE value.
        /// </summary>
        DateTime FileModifiedTime(string remoteClientFileName);
        bool FileIsReadOnly(string remoteClientFileName);
        void SetFileReadOnly(string remoteClientFileName, bool readOnly);
        /// <summary>
        /// The int return limits the size to 2,147,483,647 bytes, about 2 GB.
        /// </summary>
        int FileSize(string remoteClientFileName);
        bool FileExist(string RemoteClientFileName);
        bool RemoteProcessExists(int processId);
        void VirtualChannelSend(string channelName, string appPath, string FilePath, string content);
        void CreateDirectory(string RemoteClientDirectoryFullPath);
        bool DirectoryExist(string RemoteClientDirectoryFullPath);
        bool Scan(ref string fileName, bool onlyOnePage, string imageFormat);
        void CertificateSelectWithParams(string _params, out string _certThumbprint, out string _certName);
        void CertificateView(string _certThumbprint, out string _result);
        /// <summary>
        /// This member and the cdc and bnk members that follow share one shape: a local file path
        /// goes in and a remote client file name comes back through the out parameter.
        /// </summary>
        void cdcDomesticTransfer(out string RemoteClientFileName, string LocalFile);
        void cdcForeignTransfer(out string RemoteClientFileName, string LocalFile);
        void cdcSEPATransfer(out string RemoteClientFileName, string LocalFile);
        void cdcGetPaymentStatusReport(out string RemoteClientFileName, string LocalFile);
        void cdcGetStatement(out string RemoteClientFileName, string LocalFile);
        void cdcGetAccountReport(out string RemoteClientFileName, string LocalFile);
        void cdcGetAccountBalance(out string RemoteClientFileName, string LocalFile);
        void bnkServiceLogIn(out string RemoteClientFileName, string LocalFile);
        void bnkServiceLogOut(out string RemoteClientFileName, string LocalFile);
        void bnkServiceSignPaymentsWithCertificate(out string RemoteClientFileName, string LocalFile);
        void bnkServiceSendPayments(out string RemoteClientFileName, string LocalFile);
        void bnkServiceAuthorizePaymentsByToken(out string RemoteClientFileName, string LocalFile);
        void bnkServiceGetPaymentsStatusReport(out string RemoteClientFileName, string LocalFile);
        void bnkServiceGetAccounts(out string RemoteClientFileName, string LocalFile);
        void bnkServiceGetAccountsHistory(out string RemoteClientFileName, string LocalFile);
        void bnkServiceGetAccountsStatements(out string RemoteClientFileName, string LocalFile);
        void bnkServiceSavePaymentsToXml(out string RemoteClientFileName, string LocalFile);
        void bnkServiceGetPaymentsHash(out string RemoteClientFileName, string LocalFile);
        void bnkServiceInitInteractivePaymentsAuthorization(out string RemoteClientFileName, string LocalFile);
        void bnkServiceCompleteInteractivePaymentsAuthorization(out string RemoteClientFileName, string LocalFile);
        void bnkServiceGetTransactionsConfirmation(out string RemoteClientFileName, string LocalFile);
        void bnkServiceSantanderCreateTransportCerificateRequest(string _sslCsrFileSpec, string _companyNIK);
        string bnkServiceSantanderAcceptAndAddToStoreTransportCerificate(string _certAlias, string _sslCertPemFileFromBank, string _companyNIK);
        string bnkServiceSantanderCreateAndAddToStoreApplicationCerificate(string _certAlias, string _appCertCerFileToSave, string _companyNIK);
        bool SelectCertificate(out string fingerPrint, out string certName);
        string SignString(string toSign, string fingerPrint, out string signedFingerPrint);
        /// <summary>
        /// certId is passed by ref, so the value passed in can be updated on return, and the
        /// thumbprint variants below do the same with a string.
        /// </summary>
        void SignPdf(string toSign, ref int certId, out string name);
        void SignPdfOnRemoteClient(ref int certId, string remoteFile, out string name);
        void SignPdfThumbprint(string toSign, ref string thumbprint, out string name);
        void SignPdfThumbprintOnRemoteClient(string remoteFile, ref string thumbprint, out string name);
        void CopyFile(string clientSourcePath, string clientDestinationPath);
        int KontrahentGetStatusVat(string nip);
        string KontrahentGetAccountNumberStatus(string nip, string accountNumber, string todaySQL);
        string KontrahentGetAccountsNumbers(string nip, string todaySQL);
        string ExpandEnvironmentVariables(string path);
        int StartProcess(string processName, string processParams);
        /// <summary>
        /// The array crosses COM as a SAFEARRAY of CertificateData elements.
        /// </summary>
        CertificateData[] GetUserCertificates();
        void SignDetachedFile(string toSign, ref string thumbprint, out string name);
    }
}
