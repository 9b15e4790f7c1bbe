using System.ComponentModel;
using System.Globalization;
using System.Resources;
using System.Windows.Forms;
using DevExpress.XtraLayout;

namespace Meltalix.Business
{
    /// <summary>
    /// Teksty okna lub kontrolki w języku programu: szuka klucza w zasobach klasy kontrolki dla
    /// bieżącej kultury interfejsu; gdy klucza nie ma, zostaje tekst podany.
    /// </summary>
    public class ResLoader
    {
        private readonly ComponentResourceManager resources;

        public ResLoader(Control control)
        {
            resources = new ComponentResourceManager(control.GetType());
        }

        public string SetLangText(string key, string text)
        {
            if (string.IsNullOrEmpty(key))
            {
                return text;
            }

            try
            {
                string value = resources.GetString(key, CultureInfo.CurrentUICulture);
                return string.IsNullOrEmpty(value) ? text : value;
            }
            catch (MissingManifestResourceException)
            {
                return text;
            }
        }

        /// <summary>
        /// Podpisy elementów grupy układu (i jej podgrup) po ich nazwach.
        /// </summary>
        public void ProcessLayoutControlGroup(LayoutControlGroup group)
        {
            foreach (BaseLayoutItem item in group.Items)
            {
                item.Text = SetLangText(item.Name, item.Text);

                if (item is LayoutControlGroup sub)
                {
                    ProcessLayoutControlGroup(sub);
                }
            }
        }
    }
}
