// Stand-in for OP_KASBOLib (Optima cash/bank): a settlement links two cash/bank documents.
namespace OP_KASBOLib
{
    public partial class RozliczenieKBClass
    {
        public void UstawDokumentyKB(IDokumentKB dokument1, IDokumentKB dokument2, int kierunek)
        {
            SetRef("BRR_DokumentID", dokument1);
            SetRef("BRR_RozliczanyID", dokument2);
            Set("BRR_Kierunek", kierunek);
        }
    }
}
