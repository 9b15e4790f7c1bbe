// Stand-in for DevExpress (not served by any registry), written from the product's callers only.
// DevExpress.Utils: shared setting types. Appearance settings are kept as plain values.
using System.Drawing;

namespace DevExpress.Utils
{
    /// <summary>A setting that can be on, off or left to its default.</summary>
    public enum DefaultBoolean
    {
        Default,
        True,
        False
    }

    /// <summary>Look of a control part: the font and which of its values are used.</summary>
    public class AppearanceObject
    {
        public Font Font { get; set; }
        public AppearanceOptions Options { get; } = new AppearanceOptions();
    }

    public class AppearanceOptions
    {
        public bool UseFont { get; set; }
    }
}
