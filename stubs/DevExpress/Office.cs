// Stand-in for DevExpress (not served by any registry), written from the product's callers only.
// DevExpress.Office: the hook that names the links of images and style sheets of an exported
// document.
namespace DevExpress.Office.Services
{
    using DevExpress.Office.Utils;

    public interface IUriProvider
    {
        string CreateCssUri(string rootUri, string styleText, string relativeUri);
        string CreateImageUri(string rootUri, OfficeImage image, string relativeUri);
    }
}

namespace DevExpress.Office.Utils
{
    /// <summary>An image of a document, with the address it was read from.</summary>
    public class OfficeImage
    {
        public string Uri { get; set; }
    }
}
