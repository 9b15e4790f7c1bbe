/*
 * Loads the import component list in the constructor from the embedded SkladnikiImportu.xml,
 * turning each /data/row element into an OpConstSkladnikImportu. Each row's Opis text, with spaces
 * and punctuation replaced by underscores, is the name looked up in the SkladnikiImportu resources
 * to get the displayed description. Items are keyed by their 1-based row order, not by the row's
 * ID attribute.
 */
using ResourceServer.Helpers;
using System.Collections.Generic;
using System.Resources;
using System.Runtime.InteropServices;
using System.Xml;

namespace ResourceServer.OpConst
{
  [Guid("DB11537C-40E3-45F4-9506-EBB32A1F28AC")]
  [ComVisible(true)]
  [ComDefaultInterface(typeof (IOpConstSkladnikiImportu))]
  [ProgId("Optima.ResourceServer.OpConst.OpConstSkladnikiImportu")]
  public class OpConstSkladnikiImportu : IOpConstSkladnikiImportu
  {
    /// <summary>
    /// Public and mutable; keys are positions 1, 2, 3 and so on in file order, while the ID
    /// attribute goes into each item's Id.
    /// </summary>
    public Dictionary<int, IOpConstSkladnikImportu> itemsDictionary = new Dictionary<int, IOpConstSkladnikImportu>();
    private Dictionary<string, string> resourcesDictDesc = new Dictionary<string, string>();

    public OpConstSkladnikiImportu()
    {
      LoadCollection();
    }

    public int Count
    {
      get { return itemsDictionary.Count; }
    }

    public IOpConstSkladnikImportu getItemByKey(int _itemKey)
    {
      IOpConstSkladnikImportu item;
      if (itemsDictionary.TryGetValue(_itemKey, out item))
        return item;
      // A key outside the loaded positions returns null rather than throwing.
      return null;
    }

    private void LoadCollection()
    {
      if (itemsDictionary == null)
      {
        itemsDictionary = new Dictionary<int, IOpConstSkladnikImportu>();
      }
      itemsDictionary.Clear();
      var lp = 1;
      // Declared outside the try so the catch can name the row that failed.
      var resourceId = string.Empty;
      try
      {
        var resManager = new ResourceManager("ResourceServer.Resources.SkladnikiImportu", typeof (OpConstSkladnikiImportu).Assembly);
        using (var ostream = GetType().Assembly.GetManifestResourceStream("ResourceServer.Resources.SkladnikiImportu.xml"))
        {
          var xdoc = new XmlDocument();
          // With no embedded resource, the collection stays empty.
          if (ostream == null)
            return;

          xdoc.Load(ostream);

          var nodeList = xdoc.SelectNodes("/data/row");
          if (nodeList != null)
            foreach (XmlNode xnode in nodeList)
            {
              if (xnode != null)
              {
                var desc = (xnode.GetValueText("Opis"));
                var removeSigns = new[] {' ', ';', ',', '+', '-', '.', '/', '!', '(', ')'};
                // Example: "Import (dane)" splits into "Import" and "dane", giving "Import_dane";
                // ResourceManager.GetString returns null when no resource has that name.
                resourceId = desc.Replace(removeSigns, "_");
                var skl = new OpConstSkladnikImportu()
                          {
                            Lp = xnode.GetValueText("LP").ToInteger(),
                            Licencje = xnode.GetValueText("Licencje").ToString(),
                            Opis = ((resManager == null) || (resourceId.IsNullOrEmpty())) ? desc : resManager.GetString(resourceId),
                            AkronimSkryptu = xnode.GetValueText("AkronimSkryptu"),
                            Aktywny = xnode.GetValueText("Aktywny").ToInteger(),
                            UpdateBazyKonfiguracyjnej = xnode.GetValueText("UpdateBazyKonfiguracyjnej").ToInteger()
                          };
                // A row without an ID attribute throws here, and the catch below rethrows.
                if (xnode.Attributes != null) skl.Id = xnode.Attributes["ID"].Value.ToInteger();

                itemsDictionary.Add(lp++, skl);
              }
            }
        }
      }
      catch (System.Exception ex)
      {
        // The new exception carries only the message, prefixed with the last resourceId.
        throw new System.Exception(resourceId + " " + ex.Message);
      }
    }
  }
}
