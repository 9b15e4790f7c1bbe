/*
 * Builds a dictionary of OpConstTypDokumentow keyed by ID from the embedded resource
 * ResourceServer.Resources.TypyDokumentow.xml, reading every /data/row element when the
 * constructor calls LoadCollection. Each row's Typ text is turned into a resource name and looked
 * up in constTypyDokumentow_Resources. Typ therefore holds the resource string instead of the raw
 * text whenever a manager exists and the name is not empty. Any failure while loading is rethrown
 * with the last computed name in front of the message.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.InteropServices;
using System.Globalization;
using System.Xml;
using System.IO;
using ResourceServer.Helpers;

namespace Optima.ResourceService.OpConst
{
    [ComVisible(true)]
    [Guid("CA74BC04-450C-1A9A-1B74-7618D17ABCA1")]
    [ComDefaultInterface(typeof(IOpConstTypyDokumentow))]
    [ProgId("Optima.ResourceService.OpConst.TypyDokumentow")]
    public class OpConstTypyDokumentow : IOpConstTypyDokumentow
    {
        public Dictionary<int, IOpConstTypDokumentow> itemsDictionary = new Dictionary<int, IOpConstTypDokumentow>();
        private Dictionary<int, string> resourcesDict = new Dictionary<int, string>();

        public OpConstTypyDokumentow(CultureInfo culture)
            : base()
        {
            LoadCollection(culture);
        }

        // Returns element by key (ID)
        public IOpConstTypDokumentow getItemByKey(int _itemKey)
        {
            if (itemsDictionary.TryGetValue(_itemKey, out IOpConstTypDokumentow element))
                return element;
            else
                return null;
        }

        private void LoadCollection(CultureInfo culture)
        {
            // itemsDictionary is a public field, so other code may have set it to null; it is
            // recreated before Clear.
            if (this.itemsDictionary == null) this.itemsDictionary = new Dictionary<int, IOpConstTypDokumentow>();
            this.itemsDictionary.Clear();

            // Declared outside the try so the catch can put the name built for the current row
            // into its message.
            string idTyp = string.Empty;
            
            try
            {
                var resourcemanager = global::ResourceServer.Properties.constTypyDokumentow_Resources.ResourceManager;

                using (Stream file = this.GetType().Assembly.GetManifestResourceStream("ResourceServer.Resources.TypyDokumentow.xml"))
                {
                    XmlDocument xDoc = new XmlDocument();

                    // Without the embedded resource, the method returns and leaves an empty
                    // dictionary instead of throwing; a using block accepts a null stream, so the
                    // check can sit inside it.
                    if (file == null) return;
                    xDoc.Load(file);

                    XmlNodeList nodes = xDoc.SelectNodes("/data/row");

                    if (nodes != null)
                    {
                        foreach (XmlNode node in nodes)
                        {
                            if (node != null)
                            {
                                string _typtext = node.GetValueText("Typ");
                                char[] arrToBeRemoved = { ' ', ';', ',', '+', '-', '–', '.', '/', '!', '(', ')' };
                                // The Typ text is passed with the listed characters and "_" to the
                                // Replace helper to form the name used with
                                // resourcemanager.GetString below.
                                idTyp = _typtext.Replace(arrToBeRemoved, "_");

                                if (node.Attributes != null)
                                {
                                    // A row without an ID attribute makes this line throw, and the
                                    // catch turns that into an exception carrying idTyp.
                                    int _id = node.Attributes["ID"].Value.ToInteger();
                                    // If resourcemanager has no string for idTyp, GetString
                                    // returns null, and Typ ends up null instead of falling back
                                    // to the XML text.
                                    OpConstTypDokumentow itemResource = new OpConstTypDokumentow
                                    {
                                        ID = _id,
                                        Typ = resourcemanager == null || idTyp.IsNullOrEmpty() ? _typtext : resourcemanager.GetString(idTyp),
                                        Klasa = node.GetValueText("Klasa").ToInteger(),
                                        Definicja = node.GetValueText("Definicja").ToInteger(),
                                        ZmiennaDefinicja = node.GetValueText("ZmiennaDefinicja").ToString(),
                                        Seria = node.GetValueText("Seria").ToString(),
                                        ZmiennaSeria = node.GetValueText("ZmiennaSeria").ToString(),
                                        Schemat = node.GetValueText("Schemat").ToInteger(),
                                        ZmiennaSchemat = node.GetValueText("ZmiennaSchemat").ToString(),
                                        WOddziale = node.GetValueText("WOddziale").ToInteger()
                                    };
                                    // A second row with the same ID makes Add throw, which ends
                                    // the whole load through the catch below.
                                    if (node.Attributes != null) this.itemsDictionary.Add(itemResource.ID, itemResource);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception(idTyp + " " + ex.Message);
            }
        }
    }

    
}
