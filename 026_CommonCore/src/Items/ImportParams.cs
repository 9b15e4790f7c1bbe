/*
 * Plain settings bag for an import; KategoriaId and RejestrId are nullable so they can be left
 * unset, and Opis and Typ start null while the other strings start empty.
 */
namespace Common.Core.Items
{
    public class ImportParams
    {
        public string AkronimOsFizyczna { get; set; } = string.Empty;
        public int DefDokumentuEnova { get; set; }
        public int EwidencjaSPEnova { get; set; }
        public string FormaPlatnosci { get; set; } = string.Empty;
        public int? KategoriaId { get; set; }
        public string NazwaRejestru { get; set; } = string.Empty;
        public int Odliczenia { get; set; }
        public string Opis { get; set; }
        public int PowstanieObowiazkuEnova { get; set; }
        public int Rodzaj { get; set; }
        public int RodzajZanzacznia { get; set; }
        public int? RejestrId { get; set; }
        public int SposobZaplaty { get; set; }
        public string Typ { get; set; }
    }
}
