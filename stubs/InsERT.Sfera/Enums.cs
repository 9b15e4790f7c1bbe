// Stand-in for InsERT nexo's Sfera API, written from the callers in 037: the enumerations they use.
using System;

namespace InsERT.Mox.Product
{
    public enum ProductId
    {
        Rewizor = 0,
        Rachmistrz = 1
    }
}

namespace InsERT.Moria.EwidencjaVAT
{
    /// <summary>Kind of a VAT register entry; stored in ZapisWEwidencjiVAT.TypEwidencji.</summary>
    public enum TypEwidencjiVAT : byte
    {
        SprzedazVat = 1,
        ZakupVat = 2
    }

    public enum RodzajZakupowVAT : byte
    {
        Towarow = 1,
        Uslug = 2,
        NaCele = 3
    }

    public enum RodzajOdliczeniaZakupu : byte
    {
        Pelne = 1,
        WgProporcji = 2,
        NaCele = 3
    }

    /// <summary>JPK_V7 procedures of an entry, combined as flags in ZapisWEwidencjiVAT.ProceduraJPK.</summary>
    [Flags]
    public enum ProceduryJpkVat
    {
        SPLIT_PAYMENT = 4096,
        WEWNATRZUNIJNE_NABYCIE_TOWAROW = 8192
    }
}

namespace InsERT.Moria.Asortymenty
{
    /// <summary>JPK_V7 goods groups (GTU), combined as flags.</summary>
    [Flags]
    public enum GrupaAsortymentuJpkVat
    {
        NAPOJE_ALKOHOLOWE = 1,
        PALIWA = 2,
        OLEJE_OPALOWE = 4,
        WYROBY_TYTONIOWE = 8,
        ODPADY = 16,
        URZADZENIA_ELEKTRONICZNE = 32,
        POJAZDY_ORAZ_CZESCI_SAMOCHODOWE = 64,
        METALE_SZLACHETNE = 128,
        LEKI_I_WYROBY_MEDYCZNE = 256,
        BUDYNKI_I_GRUNTY = 512,
        EMISJA_GAZOW_CIEPLARNIANYCH = 1024,
        USLUGI_NIEMATERIALNE = 2048,
        USLUGI_TRANSPORTOWE = 4096
    }
}

namespace InsERT.Moria.DokumentyDoKsiegowania
{
    /// <summary>Document elements a bookkeeping category may be used on (KategoriaKsiegowa.DozwoloneElementyDokumentow).</summary>
    [Flags]
    public enum DozwolonyElementDokumentuDoKsiegowania
    {
        DokumentZakupu = 1,
        PozycjaDokumentuZakupu = 2,
        DokumentSprzedazy = 4,
        PozycjaDokumentuSprzedazy = 8
    }
}
