/*
 * Supplies URIs for document export: CSS always gets an empty URI, and each image keeps the URI
 * already stored on it.
 */
using DevExpress.Office.Services;
using DevExpress.Office.Utils;

namespace Common.MailClient
{
    public class CustomUriProvider : IUriProvider
    {
        public string CreateCssUri(string rootUri, string styleText, string relativeUri)
        {
            return string.Empty;
        }

        public string CreateImageUri(string rootUri, OfficeImage image, string relativeUri)
        {
            return image.Uri;
        }
    }
}
