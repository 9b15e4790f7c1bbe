using Aml.Items;

namespace Aml.Interfaces
{
    /// <summary>
    /// Okno lub kontrolka podmiotu AML, z której lista osób upoważnionych czyta wybrany typ podmiotu.
    /// </summary>
    public interface IPodmioDialog
    {
        RepositoryItems TypPodmiotu { get; }
    }
}
