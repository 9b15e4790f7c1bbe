/*
 * Fills VAT register entries from the form's editors and loads a saved entry back into them.
 * NewDocument creates an entry in the session's register collection and copies onto it the header
 * fields, attributes, payer, currency, correction data and JPK codes. DodajElementyDoRejestru and
 * ZmienPozycjeWNT then add line items, either from the form's positions or copied from another
 * entry. GetDataFromFK works in reverse: it reads an entry by its FK id and fills the editors, the
 * atrybuty_optima map and the position list. The `edit` flag, kontrahentOptima, atrybuty_optima,
 * pozycjaClassBindingSource and rejestrVat_Edit are shared between these paths. The event handlers
 * keep related editors consistent, for example flipping amount signs for corrections and enabling
 * rate editors only for a foreign currency.
 */
using MelnoRio;
using CDNHeal;
using CDNRVAT;
using Common.FK.Items;
using Common.Optima.Classes;
using Common.Optima.Creators;
using Common.Optima.Dialogs;
using Common.Scan.Classes;
using Common.Scan.View.Dialogs;
using Common.UI;
using DevExpress.XtraBars.Docking2010;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.ButtonPanel;
using DevExpress.XtraEditors.Controls;
using Meltalix.Data.Items;
using Meltalix.DB.Model;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Common.Scan.View.ViewControl
{
    public partial class BaseOptimaControl : CoreView, ICoreControl
    {
        #region NowyDokument
        /// <summary>
        /// Creates a new entry only when `edit` is true and throws otherwise. Register, type, flags
        /// and currency come from the parameters; most other header values are read directly from
        /// the form editors. No line items are added and nothing is saved here. Callers add
        /// elements with DodajElementyDoRejestru or ZmienPozycjeWNT afterwards.
        /// </summary>
        public virtual VAT NewDocument(MelnoRio.AdoSession Sesja, int wewnetrzny, CDNRVAT.VAT powiazany_dok, string rejestr, int rozliczac_vat, bool jpk, int typ, int export, int rozliczac_ue, FK.Items.DaneClass waluta, KategoriaKodOpisClass kategoria, string kategoria_opis)
        {
            ICollection collection = (ICollection)Sesja.CreateObject("CDN.RejestryVAT", null);

            // The payment form is resolved from the editor text before the `edit` check, so this
            // lookup runs even when the method then throws.
            OP_KASBOLib.FormaPlatnosci forma_platnosci = Optima.GetFormaPlatnosci(formaPlatnosciEdit.Text);

            VAT rvat;

            if (edit)
            {
                rvat = (VAT)collection.AddNew(null);
            }
            else
            {
                throw new Exception("Nie można zapisać faktury z obecnym statusem");
            }

            rvat.Podmiot = (IPodmiot)kontrahentOptima;

            if (edit) rvat.Typ = typ;

            // The category and its description are written only when a category is passed; without
            // one, kategoria_opis is ignored.
            if (kategoria != null)
            {
                rvat.Kategoria = (Kategoria)Optima.GetKategoriaByID(kategoria.ID);
                rvat.KategoriaOpis = kategoria_opis;
            }

            rvat.Rejestr = rejestr;
            rvat.Dokument = fvatNrEdit.Text;

            // A purchase register takes five dates from separate editors, including the
            // deduction-right date. A sales register uses the invoice-date editor for both DataZap
            // and DataWys and leaves DataPrawaOdliczenia unset.
            if (typ_rejestru == Enums.TypRejestru.Zakup)
            {
                rvat.DataZap = dataFvatEdit.DateTime;
                rvat.DataOpe = dataZakupuEdit.DateTime;
                rvat.DataWys = dataWystEdit.DateTime;
                rvat.DataObowiazkuPodatkowego = obowPodatEdit.DateTime;
                rvat.DataPrawaOdliczenia = prawoDoOdlEdit.DateTime;
            }
            else
            {
                rvat.DataObowiazkuPodatkowego = obowPodatEdit.DateTime;
                rvat.DataZap = dataFvatEdit.DateTime;
                rvat.DataWys = dataFvatEdit.DateTime;
                rvat.DataOpe = dataZakupuEdit.DateTime;
            }

            // Boolean flags are stored as integers: Convert.ToInt32(true) is 1 and false is 0.
            rvat.JPK_FA = Convert.ToInt32(jpk);
            rvat.CzyZaplacono = Convert.ToInt32(zaplaconoCheck.Checked);
            rvat.Wewnetrzna = wewnetrzny;
            rvat.RozliczacVATUE = rozliczac_ue;
            rvat.MetodaKasowa = Convert.ToInt32(metodaKasowaCheck.Checked);
            rvat.SplitPay = Convert.ToInt32(podzielnaPlatnoscCheck.Checked);

            // Replaces the entry's attribute collections with the lists currently held in
            // atrybuty_optima; see AddAttributes.
            AddAttributes(rvat);


            // The payer is set only when the selected row is a KontrahentItem and its acronym
            // resolves to a contractor. Otherwise Platnik is left untouched.
            if (platnikEdit.EditValue != null)
            {
                var kontrahent_kasy = platnikEdit.GetSelectedDataRow() as KontrahentItem;
                if (kontrahent_kasy != null)
                {
                    var contractor = Optima.GetKontrahentByAkronim(kontrahent_kasy.Akronim);
                    if (contractor != null)
                    {
                        rvat.Platnik = (IPodmiot)contractor;
                    }
                }
            }

            rvat.FormaPlatnosci = forma_platnosci;

            // Currency fields are written only when the currency is found. DataKursu supplies the
            // exchange-rate date.
            UstawWalute(rvat, waluta, DataKursu);

            // The account number is copied only for the transfer payment form and only when the
            // contractor has an account number. ToLower makes the comparison case-insensitive.
            if (formaPlatnosciEdit.SelectedItem.ToString().ToLower() == "przelew" && !string.IsNullOrEmpty(kontrahentOptima.RachunekNr))
            {
                rvat.PlatnikRachunekNr = kontrahentOptima.RachunekNr;
            }

            // When the correction box is unchecked, neither Korekta nor KorektaDo is written.
            if (korektaCheck.Checked)
            {
                rvat.Korekta = 1;

                rvat.KorektaDo = korektaEdit.Text;


            }

            // Links the new entry to the related document through that document's ID.
            if (powiazany_dok != null)
            {
                rvat.VanOrgID = powiazany_dok.ID;
            }

            rvat.Export = export;

            // usuwam przypadkiem dodaną pozycje
            if (!edit)
            {
                foreach (VATElement e in rvat.Elementy)
                {
                    rvat.Elementy.Delete(e);
                }
            }

            rvat.Termin = terminEdit.DateTime;
            rvat.RozliczacVAT = rozliczac_vat;

            // The declaration period is written only when the box is checked. RozliczacVAT comes
            // from the parameter regardless of the box.
            if (rozlDekVatCheck.Checked)
            {
                rvat.DeklRokMies = okresVatEdit.RokMiesiac;
            }            

            // Adds the JPK codes currently selected in the code picker.
            RejestrVatCretor.AddKodyJpkVAT(rvat, kodyJpkInput.SelectedKodyJpk);

            return rvat;
        }

        protected void UstawWalute(VAT rejestr_vat, FK.Items.DaneClass waluta, DateTime data_kursu)
        {
            // Does nothing when no currency is passed or its ID is not found. Otherwise it sets
            // the currency, the rate date and TrybNettoVAT (1 or 0 from the VAT-in-PLN box).
            if (waluta != null)
            {
                var r = Optima.GetWalutaByID(waluta.Wartosc);
                if(r!=null)
                {
                    rejestr_vat.WalutaDoVAT = r;
                    rejestr_vat.DataKurDoVAT = data_kursu;
                    rejestr_vat.TrybNettoVAT = Convert.ToInt32(platnoscVatwPlnCheck.Checked);
                }               


            }
        }

        /// <summary>
        /// Dodaje pozycje dostarczone przez optime
        /// </summary>
        protected void DodajElementyDoRejestru(VAT RejestrVAT, System.Collections.IList pozycje)
        {
            // Adds one new element per position, in list order. The foreach casts every item to
            // PozycjaClass, so the list must hold only that type.
            ICollection collection = RejestrVAT.Elementy;

            foreach (PozycjaClass poz in pozycje)
            {
                VATElement element = (VATElement)collection.AddNew(null);
                DodajJeden(element, poz);
            }
        }

        /// <summary>
        /// Dodaje jedną pozycje optimę
        /// </summary>
        protected void DodajJeden(VATElement Element, PozycjaClass poz)
        {
            // Each category is looked up by its code only when that code is non-empty. The two
            // categories are handled independently.
            if (!string.IsNullOrEmpty(poz.Kategoria))
            {
                var k = (Kategoria)Optima.GetKategoria(poz.Kategoria);
                Element.Kategoria = k;
                Element.KatOpis = poz.KategoriaOpis;
            }
            if (!string.IsNullOrEmpty(poz.Kategoria2))
            {
                var k2 = (Kategoria)Optima.GetKategoria(poz.Kategoria2);
                Element.Kategoria2 = k2;
                Element.Kat2Opis = poz.KategoriaOpis2;
            }

            Element.Netto = poz.KwotaNetto;
            // The rate object is loaded with a filter on Kon_KonID equal to the position's
            // IdStawka. A null IdStawka produces an empty quoted value in the filter.
            Element.StawkaObj = (CDNHeal2.CfgStawka)Optima.Sesja.CreateObject("CDN.CfgStawki", "Kon_KonID='" + poz.IdStawka?.ToString() + "'");
            Element.VAT = poz.KwotaVat;

            // Purchase type, deduction and KPR column IDs are copied as given, without lookup.
            Element.RodzajZakupu = poz.RodzajID;
            Element.Odliczenia = poz.OdliczeniaID;
            Element.KolumnaKPR = poz.KolumnaID;
        }

        protected void ZmienPozycjeWNT(VAT rejestr, VAT base_rejestr)
        {
            // Adds one new element to `rejestr` for every element of base_rejestr, in the same
            // order.
            foreach (IVATElement poz in base_rejestr.Elementy)
            {
                VATElement element = (VATElement)rejestr.Elementy.AddNew(null);
                ZmienJedenWNT(element, poz);
            }
        }

        protected void ZmienJedenWNT(IVATElement Element, IVATElement element_base)
        {
            try
            {
                if (element_base.Kategoria != null)
                {
                    Element.Kategoria = element_base.Kategoria;
                    Element.KatOpis = element_base.KatOpis;
                }
            }
            catch { } // Can't change Kategoria property

            // Net is taken from the base element's NettoSys. The VAT amount is not copied, and
            // neither is the second category.
            Element.Netto = element_base.NettoSys;

            // Picks the first configured rate whose value is 23. If there is none, StawkaObj stays
            // unset on the new element.
            var stawka = Optima.NazwyStawekVat.FirstOrDefault(t => t.Wartosc == 23m);


            if (stawka != null)
            {
                Element.StawkaObj = (CDNHeal2.CfgStawka)Optima.Sesja.CreateObject("CDN.CfgStawki", "Kon_KonID='" + stawka.ID?.ToString() + "'");
            }

            Element.RodzajZakupu = element_base.RodzajZakupu;
            Element.Odliczenia = element_base.Odliczenia;
            Element.Netto = element_base.NettoSys;
        }
        
        protected void AddAttributes(VAT rvat)
        {
            // Each of the three attribute kinds is written only when its key is in the map. A
            // missing key leaves that collection on the entry unchanged.
            if (atrybuty_optima.ContainsKey(Enums.AtrybutOptima.Dokument))
            {
                AddAtrybutDoc(atrybuty_optima[Enums.AtrybutOptima.Dokument], rvat);
            }

            if (atrybuty_optima.ContainsKey(Enums.AtrybutOptima.JPK_VAT))
            {
                AddAtrybutyJpkVAT(atrybuty_optima[Enums.AtrybutOptima.JPK_VAT], rvat);
            }

            if (atrybuty_optima.ContainsKey(Enums.AtrybutOptima.JPK_FA))
            {
                AddAtrybutyJpkFA(atrybuty_optima[Enums.AtrybutOptima.JPK_FA], rvat);
            }
        }

        protected void AddAtrybutDoc(List<AttributeOptimaClass> dane, VAT rvat)
        {
            // Existing document attributes are deleted first, so the list's attributes replace
            // them rather than being added to them.
            foreach (AtrybutVAT a in rvat.Atrybuty)
            {
                rvat.Atrybuty.Delete(a);
            }

            foreach (var s in dane)
            {
                AtrybutVAT atr = (AtrybutVAT)rvat.Atrybuty.AddNew(null);
                atr.DeAID = s.ID;
                atr.WartoscTxt = s.Wartosc.ToString();
            }
        }

        protected void AddAtrybutyJpkVAT(List<AttributeOptimaClass> dane, VAT rvat)
        {
            foreach (AtrybutVAT a in rvat.AtrybutyJPKVAT)
            {
                rvat.AtrybutyJPKVAT.Delete(a);
            }           

            foreach (var s in dane)
            {
                AtrybutVAT atr = (AtrybutVAT)rvat.AtrybutyJPKVAT.AddNew(null);
                atr.DeAID = s.ID;
                // TypJPK is 1 for JPK_VAT attributes. JPK_FA attributes use 2, and document
                // attributes set no TypJPK.
                atr.TypJPK = 1;
                atr.WartoscTxt = s.Wartosc.ToString();
            }
        }

        protected void AddAtrybutyJpkFA(List<AttributeOptimaClass> dane, VAT rvat)
        {
            foreach (AtrybutVAT a in rvat.AtrybutyJPKFA)
            {
                rvat.AtrybutyJPKFA.Delete(a);
            }

            foreach (var s in dane)
            {
                AtrybutVAT atr = (AtrybutVAT)rvat.AtrybutyJPKFA.AddNew(null);
                atr.DeAID = s.ID;
                atr.TypJPK = 2;
                atr.WartoscTxt = s.Wartosc.ToString();
            }
        }

        public bool CheckForm()
        {
            // Runs every check rather than stopping at the first failure, builds a single message
            // and shows it once. For example, an empty invoice number and no positions produce two
            // lines and a false result.
            bool ret = true;
            string msgInfo = string.Empty;

            if (kontrahentOptima == null)
            {
                msgInfo += "Sprawdź dane kontrahenta\n";
                ret = false;
            }

            if (string.IsNullOrEmpty(fvatNrEdit.Text))
            {
                msgInfo += "Numer faktury jest pusty\n";
                ret = false;
            }

            if (string.IsNullOrEmpty(formaPlatnosciEdit.Text))
            {
                msgInfo += "Pusta forma płatności\n";
                ret = false;
            }

            if(rodzajTransEdit.EditValue == null)
            {
                msgInfo += "Wybierz rodzaj transakcji\n";
                ret = false;
            }  

            if (pozycjaClassBindingSource.Count == 0)
            {
                msgInfo += "Brak pozycji dokumentu\n";
                ret = false;
            }

            // Waluta must be chosen even though NewDocument takes the currency as a separate
            // parameter.
            if (Waluta == null)
            {
                msgInfo += "Wybierz walutę\n";
                ret = false;
            }

            if (!string.IsNullOrEmpty(msgInfo)) CommonDialogs.MessageBoxError(msgInfo);

            return ret;
        }

        public virtual VAT AddRejestr(MelnoRio.AdoSession Sesja)
        {
            // The base implementation ignores the session and returns a new VATClass. Derived
            // controls can override it.
            return new VATClass();
        }
        
        #endregion NowyDokument
        #region Eventy

        private void KorektaCheck_CheckedChanged(object sender, EventArgs e)
        {
            // The correction number editor is enabled only while the box is checked. Toggling the
            // box also flips the sign of every position's net amount.
            korektaEdit.Enabled = korektaCheck.Checked;

            if (korektaCheck.Checked)
            {
                AbsPozycje(-1);
            }
            else
            {
                AbsPozycje(1);
            }
        }

        /// <summary>
        /// Sets each net to |net| × c. With c = -1, 100 becomes -100 and -50 stays -50; with c = 1,
        /// both become positive. The grid is then refreshed to show the new values.
        /// </summary>
        protected void AbsPozycje(int c)
        {
            foreach (PozycjaClass p in pozycjaClassBindingSource.List)
            {
                p.KwotaNetto = Math.Abs(p.KwotaNetto) * c;
            }
            pozycjeView.RefreshData();
        }

        private void KontrahentEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Only a button tagged "AddKnt" does anything; untagged buttons and other tags are
            // ignored.
            if (e.Button.Tag == null)
                return;

            if(e.Button.Tag.ToString() == "AddKnt")
            {
                CreateKontrahent();
            }
        }

        public void CreateKontrahent()
        {
            CreateKontrahent(null);
        }

        /// <summary>
        /// Returns at once when a contractor is already chosen. Otherwise it creates one from the
        /// invoice's contractor data when given, or through the input's own dialog when not.
        /// </summary>
        public void CreateKontrahent(DalreFen.DaneFaktury.Kontrahent knt)
        {
            //Kontrahent dostarczyl akronim lub tego klienta nie ma w optimie
            if (kontrahentOptima != null)
                return;

            if (knt != null)
            {
                kontrahentInput.CreateKontrahent(knt);
            }
            else
            {
                kontrahentInput.CreateKontrahent();
            }
        }

        private void KategoriaEdit_Properties_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // "AddKat" opens the category dialog. "katToKnt" links the selected category to the
            // current contractor after a yes/no question, and it requires both a category and a
            // contractor to be chosen.
            if (e.Button.Tag == null)
                return;

            if(e.Button.Tag.ToString() == "AddKat")
            {
                CreateKategoria();
            }
            else if(e.Button.Tag.ToString() == "katToKnt")
            {
                var kat = kategoriaEdit.GetSelectedDataRow() as KategoriaKodOpisClass;

                if(kat == null || kontrahentOptima == null)
                {
                    CommonDialogs.MessageBoxInfo(Meltalix.Lang.MainLang.category_add_customer_info);
                    return;
                }

                if (CommonDialogs.MessageBoxYesNo(string.Format(Meltalix.Lang.MainLang.category_add_customer_quest, kat.Kod, kontrahentOptima.Akronim)) == DialogResult.No)
                {
                    return;
                }

                // The register type is passed along so the category is linked on the purchase or
                // sales side to match.
                if(Optima.AddKategoriaToKnt(kontrahentOptima.Akronim, kat.Kod, typ_rejestru))
                {
                    CommonDialogs.MessageBoxInfo(Meltalix.Lang.MainLang.category_add_customer);
                    return;
                }
                else
                {
                    CommonDialogs.MessageBoxError(Meltalix.Lang.MainLang.error_category_add);
                }
            }
        }

        public void CreateKategoria()
        {
            KategoriaDialog form = new KategoriaDialog(Optima);
            
            if (form.ShowDialog() == DialogResult.OK)
            {
                CreateKategoriaAfter(form.Kategoria.ID);
            }
        }

        /// <summary>
        /// Rebinds the category lookup to the purchase or sales list for the current register type.
        /// It also refills kategoriaItem with the codes and then selects the new category by its
        /// ID. The data source is cleared first so the new list is bound afresh.
        /// </summary>
        protected void CreateKategoriaAfter(int kntId)
        {
            kategoriaEdit.Properties.DataSource = null;
                    
            List<KategoriaKodOpisClass> lista = null;

            if (typ_rejestru == Enums.TypRejestru.Zakup)
            {
                lista = Optima.KategorieListZakup;
            }
            else
            {
                lista = Optima.KategorieListSprzedaz;
            }

            kategoriaEdit.Properties.DataSource = lista;
            kategoriaEdit.Properties.ForceInitialize();

            kategoriaItem.Items.Clear();
            kategoriaItem.Items.AddRange(lista.Select(k => k.Kod).ToList());

            kategoriaEdit.EditValue = kntId;

        }

        private void WalutaEdit_EditValueChanged(object sender, EventArgs e)
        {
            // With no currency selected, the VAT-in-PLN box is cleared and disabled. The rate-date
            // editor is left as it is.
            var w = walutaEdit.GetSelectedDataRow() as FK.Items.DaneClass;
            if (w == null)
            {
                platnoscVatwPlnCheck.Checked = false;
                platnoscVatwPlnCheck.Enabled = false;
                return;
            }

            // For the default currency, the rate date and VAT-in-PLN are disabled because no
            // conversion applies. Any other currency enables both.
            if (w.Wartosc == Optima.WalutaDomyslna.Wartosc)
            {                
                dataKursuEdit.Enabled = false;
                platnoscVatwPlnCheck.Checked = false;
                platnoscVatwPlnCheck.Enabled = false;
                return;
            }

            platnoscVatwPlnCheck.Enabled = true;
            dataKursuEdit.Enabled = true;
        }

        private void DataWystEdit_EditValueChanged(object sender, EventArgs e)
        {
            // Each valid issue date moves the rate date to the day before. For example, an issue
            // date of the 10th gives a rate date of the 9th.
            if (dataWystEdit?.DateTime > DateTime.MinValue)
            {
                dataKursuEdit.DateTime = dataWystEdit.DateTime.AddDays(-1);
            }
        }

        private void DataKursuEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Tag == null)
                return;

            // The "Calc" button shows the rate of the selected currency for the rate date,
            // followed by " PLN".
            if (e.Button.Tag.ToString() == "Calc")
            {
                // With no currency chosen no rate is calculated.
                var waluta = Waluta != null ? Optima.GetWalutaByID(Waluta.Wartosc) : null;

                if(waluta!=null)
                {
                    kwotaKursuLabel.Text = Optima.PobierzKursDnia(waluta, dataKursuEdit.DateTime).ToString() + " PLN";
                }                    
            }
        }

        private void GroupControl2_CustomButtonClick(object sender, BaseButtonEventArgs e)
        {
            // The button's Tag holds a bool toggle. When it is true, image 1 is shown and the tag
            // becomes false; the next click shows image 0 and sets the tag back to true.
            if (e.Button.Properties.Tag == null) return;

            if ((bool)e.Button.Properties.Tag)
            {
                e.Button.Properties.Image = imageCollection1.Images[1];
            }
            else
            {
                e.Button.Properties.Image = imageCollection1.Images[0];
            }

            e.Button.Properties.Tag = !(bool)e.Button.Properties.Tag;
        }

        #endregion Eventy

        #region Edycja

        /// <summary>
        /// Pobiera dane faktury, gdy rejestr jest juz zapisany
        /// </summary>
        public void GetDataFromFK(DaneFaktury df)
        {
            try
            {
                // The form is made read-only when not in edit mode; the fields are still filled
                // below.
                if (!edit)
                {
                    // jesli faktura jest rozliczona w FK to nie zmieniamy juz nic 
                    SetReadOnly();
                }

                // Opens a new session for each load and reads the entry by the invoice's FK
                // document ID. If no entry is found, the method returns before any editor is
                // touched.
                AdoSession ses = this.Optima.CreateAdoSession();
                this.rejestrVat_Edit = Optima.GetRejestrVatByID(df.IdDokProgramFK, ses);

                if (this.rejestrVat_Edit == null)
                    return;

                // A second load on the same control replaces the attributes read by the first.
                atrybuty_optima[Enums.AtrybutOptima.Dokument] = GetAttributesFromFK(rejestrVat_Edit.Atrybuty, Optima.AtrybutyDoc);
                atrybuty_optima[Enums.AtrybutOptima.JPK_VAT] = GetAttributesFromFK(rejestrVat_Edit.AtrybutyJPKVAT, Optima.AtrybutyJpkVAT);
                atrybuty_optima[Enums.AtrybutOptima.JPK_FA] = GetAttributesFromFK(rejestrVat_Edit.AtrybutyJPKFA, Optima.AtrybutyJpkFA);

                // The entry's subject is taken as the contractor, selected in the input, and the
                // input is locked against changes.
                kontrahentOptima = (IKontrahent)rejestrVat_Edit.Podmiot;
                kontrahentInput.SetSelectedKontahent(kontrahentOptima.ID);
                kontrahentInput.ReadOnly();

                rejestrEdit.Text = rejestrVat_Edit.Rejestr;
                fvatNrEdit.Text = rejestrVat_Edit.NumerPelny;
                korektaCheck.Checked = (rejestrVat_Edit.Korekta == 1);
                korektaEdit.Text = rejestrVat_Edit.KorektaDo;
                dataFvatEdit.EditValue = rejestrVat_Edit.DataZap;
                dataZakupuEdit.EditValue = rejestrVat_Edit.DataOpe;
                dataWystEdit.EditValue = rejestrVat_Edit.DataWys;
                prawoDoOdlEdit.EditValue = rejestrVat_Edit.DataPrawaOdliczenia;
                obowPodatEdit.EditValue = rejestrVat_Edit.DataObowiazkuPodatkowego;
                terminEdit.EditValue = rejestrVat_Edit.Termin;
                rozlDekVatCheck.Checked = (rejestrVat_Edit.RozliczacVAT == 1);
                platnoscVatwPlnCheck.Checked = (rejestrVat_Edit.TrybNettoVAT == 1);
                // Builds the period from year and month; an entry with no declaration period
                // (month 0) leaves the period editor as it is.
                if (rejestrVat_Edit.DeklMiesiacVAT > 0)
                    okresVatEdit.DataValue = new DateTime(rejestrVat_Edit.DeklRokVAT, rejestrVat_Edit.DeklMiesiacVAT, 1);

                // The payment form is selected by its name, and the transaction kind is selected
                // by the entry's Export value.
                formaPlatnosciEdit.SelectedItem = rejestrVat_Edit.FormaPlatnosci.Nazwa;
                rodzajTransEdit.EditValue = rejestrVat_Edit.Export;

                zaplaconoCheck.Checked = Convert.ToBoolean(rejestrVat_Edit.CzyZaplacono);
                jpkCheck.Checked = Convert.ToBoolean(rejestrVat_Edit.JPK_FA);
                metodaKasowaCheck.Checked = Convert.ToBoolean(rejestrVat_Edit.MetodaKasowa);

                if (rejestrVat_Edit.Waluta != null)
                {
                    walutaEdit.EditValue = rejestrVat_Edit.Waluta.ID;
                }

                if (!Convert.ToBoolean(rejestrVat_Edit.JPK_FA) && dokumentGroup.CustomHeaderButtons.Count > 0)
                {
                    // The header button, when the group has one, shows image 1 when JPK_FA is off,
                    // matching the toggle state in GroupControl2_CustomButtonClick.
                    dokumentGroup.CustomHeaderButtons[0].Properties.Image = imageCollection1.Images[1];
                }

                List<string> kodyJpk = new List<string>();
                // Gathers the entry's JPK_V7 codes and selects them in the code picker.
                foreach (DokKodyJPKV7 kpk in rejestrVat_Edit.KodyJPKV7)
                {
                    kodyJpk.Add(kpk.Kod);
                }

                kodyJpkInput.SelectItemsByKod(kodyJpk);

                // Any exception while reading the category is swallowed, leaving the category
                // editors as they were.
                try
                {
                    kategoriaEdit.EditValue = rejestrVat_Edit.Kategoria.ID;
                    kategoriaOpisEdit.Text = rejestrVat_Edit.KategoriaOpis;
                }
                catch { }

                int licznik = 0;
                pozycjaClassBindingSource.Clear();
                // Every position receives the header category and description from the editors,
                // not the element's own category. Only the second category is read from the
                // element itself.
                foreach (VATElement e in rejestrVat_Edit.Elementy)
                {
                    var pozycja = new PozycjaClass(Optima)
                    {
                        KwotaNetto = e.Netto,
                        Kategoria = kategoriaEdit.Text,
                        IdStawka = e.StawkaObj.ID,
                        KategoriaOpis = kategoriaOpisEdit.Text,
                        OdliczeniaID = e.Odliczenia,
                        RodzajID = e.RodzajZakupu,
                        KolumnaID = e.KolumnaKPR,
                        KwotaVat = e.VAT
                    };

                    // Errors while reading the second category are ignored, so that position keeps
                    // none.
                    try
                    {
                        if (e.Kategoria2 != null)
                        {
                            pozycja.Kategoria2 = e.Kategoria2.Kod;
                            pozycja.KategoriaOpis2 = e.Kat2Opis;
                        }
                    }
                    catch
                    { }              

                    pozycjaClassBindingSource.Add(pozycja);
                    licznik++;
                }

                // An entry with a KPR ID above zero is made read-only even in edit mode.
                if (rejestrVat_Edit.KprID > 0)
                    SetReadOnly();
            }
            catch (Exception)
            {
                // A failed load reaches the caller, so a partly filled form is not shown.
                throw;
            }
        }

        /// <summary>
        /// Ustawia informacje o wybranych atrybutach
        /// </summary>
        private List<AttributeOptimaClass> GetAttributesFromFK(ICollection list, List<AttributeOptimaClass> source)
        {
            // Matches each stored attribute to a definition in `source` by DeAID and skips stored
            // attributes with no match. The returned objects are the same instances as in
            // `source`, so their Wartosc is overwritten in those shared definition lists too.
            var temp_list = new List<AttributeOptimaClass>();

            foreach (AtrybutVAT atr in list)
            {
                var at = source.FirstOrDefault(q => q.ID == atr.DeAID);
                if (at != null)
                {
                    at.Wartosc = atr.Wartosc;
                    temp_list.Add(at);
                }
            }

            return temp_list;
        }

        #endregion Edycja
    }
}
