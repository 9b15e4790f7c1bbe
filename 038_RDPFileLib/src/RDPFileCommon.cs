/*
 * Holds values shared across the library: a numeric chunk length, a reply text of "wait", and the
 * FileCommand enumeration. The enumeration's member names mirror the IRDPFile operations, plus
 * further commands such as the safstorage group. Every member is static, so all code in the
 * process sees the same values.
 */
namespace RDPFileLib
{
    public static class RDPFileCommon
    {        
        /// <summary>
        /// This field is public, static and not readonly, so any assignment to it changes the value
        /// for every caller in the process.
        /// </summary>
        public static int CHANNEL_CHUNK_LENGTH = 1600;

        /// <summary>
        /// The same sharing applies to this text, since it is a plain static field rather than a
        /// constant.
        /// </summary>
        public static string ReplyWait = "wait";

        /// <summary>
        /// Members take implicit values from zero in declaration order: openfiledialogfilter is 0,
        /// savefiledialogfilter is 3 and uploadfile is 4. Inserting or reordering members shifts
        /// every later number, and renaming a member changes the text ToString produces. Either
        /// change breaks anything that stored or exchanged the old value.
        /// </summary>
        public enum FileCommand
        {
            openfiledialogfilter,
            openfiledialogfilterWithTitle,
            openfiledialogfiltermulti,
            savefiledialogfilter,
            uploadfile,
            rdpsavefile,
            fileprop,
            executefile,
            gettemppath,
            deletefile,
            fileexist,
            directoryexist,
            createdirectory,
            remoteprocessexists,
            folderbrowserdialog,
            setreadonly,
            xadessign,
            xadessignjpk,
            selectcertyficate,
            sign,
            signpdf,
            signpdfthumbprint,
            hassignature,
            scan,
            cdcDomesticTransfer,
            cdcForeignTransfer,
            cdcSEPATransfer,            
            cdcGetPaymentStatusReport,
            cdcGetStatement,
            cdcGetAccountReport,            
            cdcGetAccountBalance,
            bnkServiceLogIn,
            bnkServiceLogOut,
            bnkServiceSignPaymentsWithCertificate,
            bnkServiceSendPayments,
            bnkServiceAuthorizePaymentsByToken,
            bnkServiceGetPaymentsStatusReport,
            bnkServiceGetAccounts,
            bnkServiceGetAccountsHistory,
            bnkServiceGetAccountsStatements,
            bnkServiceSavePaymentsToXml,
            bnkServiceGetPaymentsHash,
            bnkServiceInitInteractivePaymentsAuthorization,
            bnkServiceCompleteInteractivePaymentsAuthorization,
            bnkServiceGetTransactionsConfirmation,
            bnkServiceSantanderCreateTransportCerificateRequest,
            bnkServiceSantanderAcceptAndAddToStoreTransportCerificate,
            bnkServiceSantanderCreateAndAddToStoreApplicationCerificate,
            certificate_select_with_params,
            certificate_view,
            safstorage,
            safstorageuploadfiles,
            safstoragecheckstatus,
            getfiles,
            copyfile,
            safstorageproxyserversettings,
            safstorageproxyuser,
            safstoragesetremembercertificate,
            safstoragepreparemetadata,
            safstoragepreparemetadatafromcontent,
            safstorageuploadsignedfiles,
            kontrahentgetstatusvat,
            kontrahentgetaccountnumberstatus,
            kontrahentgetaccountnumbers,
            signpkcs7,
            sbbxadessignature,
            sbbpadessignature,
            safstorageuploadfilescontent,
            safstoragesetrequesturl,
            safstorageuploadjpkmicro,
            safstoragecheckjpkmicrostatus,
            setlanguage,
            expandenvironmentvariables,
            startprocess,
            getcertificates,
            xadessigndetached,
            /// <summary>
            /// New commands go after this last member, so that the numeric values of existing
            /// members stay the same.
            /// </summary>
            xadessignksef
        }
    }
}
