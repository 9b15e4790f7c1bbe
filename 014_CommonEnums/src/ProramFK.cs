/*
 * Lists programs by value: Brak is 0 and the default, and the rest mostly step by ten from 10 to
 * 400. Member names contain Polish letters, which C# allows in identifiers, so ToString and
 * Enum.Parse use those exact spellings.
 */
namespace Common.Enums
{
    public enum ProramFK
    {
        Brak = 0,
        AdadTaxPro_Puzzle = 10,
        Asseco_Wapro_WF_FaKir = 20,
        Asseco_Wapro_WF_KaPeR = 30,
        Comarch_ERP_Optima_Księga_Handlowa = 40,
        Comarch_ERP_Optima_Księga_Podatkowa = 50,
        Chudzikiewicz_FK = 60,
        dGCS_DOS = 70,
        Fakt_Dystrybucja_KsięgaFK = 80,
        Fakt_Dystrybucja_KsięgaKPIR = 90,
        Format_Super_Księga_Podatkowa = 100,
        GraftSoft_Buchalter_WIN_KPIR = 110,
        /// <summary>
        /// This is one of three values off the step of ten, along with 145 and 165 below. 115 sits
        /// between 110 and 120, so values such as 125, 135 and 155 are still free.
        /// </summary>
        Insert_Nexo = 115,
        Insert_RachmistrzGT = 120,
        Insert_RewizorGT = 130,
        Jaslan_Mała_Księgowość_Rzeczpospolitej = 140,
        KSP = 145,
        LeftHand_Pełna_Księgowość = 150,
        LeftHand_Mała_Księgowość = 160,
        MojeBiuro = 165,
        ODL_EwkaSQL_FinanseIKsięgowość = 170,
        RAKS_SQL_Księga_Handlowa = 180,
        RAKS_SQL_Księga_Podatkowa = 190, 
        RAKS2000_Księga_Handlowa = 200,
        RAKS2000_Księga_Podatkowa = 210, 
        Ramzes_Księgi_Handlowe = 220, 
        Ramzes_PKPIR = 230, 
        Reset2_R2Księga = 240, 
        Reset2_R2KsięgaSQL = 250, 
        Reset2_R2FK = 260,
        Reset2_R2FKSQL = 270,
        Sage_Symfonia_Premium_Mała_Księgowość = 280, 
        Sage_Symfonia_Premium_FinanseIKsięgowość = 290, 
        Sage_Symfonia_Forte_FinanseIKsięgowość = 300, 
        Soneta_eNova_Księga_Handlowa = 310,
        Soneta_eNova_Księga_Podatkowa = 320, 
        StreamSoft_Ala = 330, 
        StreamSoft_PCBiznes_ProPrestiż_Księga_Handlowa = 340,
        TIKSOFT_FinkaFK = 350, 
        TurboSoft_TFX_Turko = 360, 
        Varico_KsH_Windows = 370, 
        Varico_KPIR_Windows = 380, 
        Varico_KsH_Classic_DOS = 390, 
        Varico_KPIR_Classic_DOS = 400
    }
}
