using Common.FK.Items;

namespace Common.FK.Wydruki
{
    /// <summary>
    /// Własny wydruk noty odsetkowej (typ z WydrukDaneClass.WydrukInstance): wypełniany notą,
    /// zapisywany do pliku PDF.
    /// </summary>
    public interface ICustomReport
    {
        void Init(NotaOdsetkItem nota);

        void ExportToPdfFile(string path);
    }
}
