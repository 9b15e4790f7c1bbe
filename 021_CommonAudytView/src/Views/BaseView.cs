using Common.Audyt.Interfaces;
using Common.Core.View.Controls;
using Common.Enums;
using Common.Functions;
using Common.UI;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using DevExpress.XtraPdfViewer;
using Common.Core.View.Dialogs;
using Meltalix.Business;
using Meltalix.Data.Interfaces;
using Meltalix.DB.Model;
using Meltalix.Lang;
using Meltalix.Utils.Checkers;
using DalreFen.DaneFaktury;
using NHibernate.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Common.Audyt.View.Views
{
    /// <summary>
    /// Bazowa klasa widoków audytu
    /// </summary>
    public class BaseView : XtraUserControl
    {
        /// <summary>
        /// Dostęp do klasy programu DW
        /// </summary>
        protected IProgramFKClass programy;

        /// <summary>
        /// Dostęp do bieżącej statystyki
        /// </summary>
        protected Statystyki statystyka;

        /// <summary>
        /// Ile wiersza zaznaczonych na starcie
        /// </summary>
        protected int zaznaczone_start;

        /// <summary>
        /// Lista zebranych informacji
        /// </summary>
        protected Dictionary<TypElementowStats, int> elementy_stats;

        /// <summary>
        /// Dostęp do bieżącego kontrahenta
        /// </summary>
        protected Kontrahenci login_knt;

        /// <summary>
        /// Stała przechowująca nazwę widoku
        /// </summary>
        protected string view_name = string.Empty;

        /// <summary>
        /// Numer wersji widoku (do zapisu layoutu)
        /// </summary>
        protected int version = 1;

        /// <summary>
        /// Lista pozycji menu historii
        /// </summary>
        protected List<DXMenuItem> menu_items;

        /// <summary>
        /// Dostęp do loadera logowania
        /// </summary>
        protected ILoader loader;

        /// <summary>
        /// Dostęp do koteksu aplikacji
        /// </summary>
        protected ContextApp context;

        /// <summary>
        /// Czy jest wywołanie grida bez załadowania kolumn 
        /// </summary>
        protected bool loading;

        /// <summary>
        /// Grid audytu
        /// </summary>
        protected GridControl grid;

        /// <summary>
        /// Kontener komponentów
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Ikony menu kontekstowego
        /// </summary>
        private ImageCollection menuIcons;

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="context">Kontekst aplikacji</param>
        /// <param name="view_name">Nazwa widoku</param>
        public BaseView( ContextApp context, string view_name )
        {
            // Set before the controls are created so handlers can tell the grid has not yet loaded
            // its columns.
            loading = true;

            this.context = context;

            // The version is part of the name used to save the layout, so raising it keeps an
            // older saved layout from being applied, e.g. "audyt_rejestr_1".
            this.view_name = string.Format( "audyt_{0}_{1}" , view_name , version );

            InitializeComponent();

            // Must run after InitializeComponent, because the menu items take their icons from
            // menuIcons.
            CreateMenuItems();
        }

        /// <summary>
        /// Konstruktor domyślny dla formeasera
        /// </summary>
        public BaseView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Dostęp do grida audytu
        /// </summary>
        public GridControl Grid => grid;

        /// <summary>
        /// Dostęp do nagłówka widoku do zapisu layoutu
        /// </summary>
        public string ViewName => view_name;

        /// <summary>
        /// Dostęp do bieżącego kontrahenta
        /// </summary>
        public Kontrahenci LoginKnt
        {
            get { return login_knt; }
            set { login_knt = value; }
        }

        /// <summary>
        /// Dostęp do słownika ilości dokumentów do wyboru
        /// </summary>
        public Dictionary<TypElementowStats , int> ElementyStats => elementy_stats;

        /// <summary> 
        /// Zmiana bieżącego loigna do programu DW
        /// </summary>
        /// <param name="program">Dostęp do klasy programu DW</param>
        /// <param name="login_knt">Dostęp do bieżącego kontrahenta</param>
        public void ChangeLogin( IProgramFKClass program , Kontrahenci login_knt )
        {
            programy = program;

            this.login_knt = login_knt;

            AfterLogin( Langs.Audyt.ZalogowanoDoFirmy + " " + program.Firma.NazwaProgramFK );
        }

        /// <summary>
        /// Event wykonywany po zalogowaniu do systemu nadrzędnego
        /// </summary>
        /// <param name="info">Informacja do statusbar'a</param>
        protected virtual void AfterLogin( string info )
        { }

        /// <summary>
        /// Zamknięcie layoutu
        /// </summary>
        public virtual void CloseLayout()
        { }

        /// <summary>
        /// Wydruk dokumentów
        /// </summary>
        public virtual void PrintDocument()
        { }

        /// <summary>
        /// Logowanie do systemu nadrzędnego
        /// </summary>
        /// <param name="program">Dostęp do klasy programu DW</param>
        /// <param name="statystyka">Staystyka do logowania</param>
        /// <param name="login_knt">Dostęp do bieżącego kontrahenta</param>
        public virtual void LoginFK( IProgramFKClass program , Meltalix.DB.Model.Statystyki statystyka , Kontrahenci login_knt )
        {
            programy = program;

            this.statystyka = statystyka;

            this.login_knt = login_knt;

            // The dictionary is rebuilt on every login, so counts from a previous client never
            // carry over; each of the three keys starts at 0.
            elementy_stats = new Dictionary<TypElementowStats , int>();

            if ( !elementy_stats.ContainsKey( TypElementowStats.DocumentToCost ) )
            {
                elementy_stats.Add( TypElementowStats.DocumentToCost , 0 );
            }

            if ( !elementy_stats.ContainsKey( TypElementowStats.NoDocumentToCost ) )
            {
                elementy_stats.Add( TypElementowStats.NoDocumentToCost , 0 );
            }

            if ( !elementy_stats.ContainsKey( TypElementowStats.AllErrors ) )
            {
                elementy_stats.Add( TypElementowStats.AllErrors , 0 );
            }

            AfterLogin( Langs.Audyt.ZalogowanoDoFirmy + " " + program.Firma.NazwaProgramFK );
        }

        /// <summary>
        /// Wylogowanie się z systemu nadrzędnego
        /// </summary>
        public virtual void LogoutFK()
        { }

        /// <summary>
        /// Tworzenie pozycji menu naciśnięcia prawym przyciskiem myszy
        /// </summary>
        protected virtual void CreateMenuItems()
        {
            // Image index 0 is the refresh icon and index 1 the VAT icon, matching the key order
            // set in InitializeComponent.
            menu_items = new List<DXMenuItem>()
            {
                new DXMenuItem( Langs.Audyt.Aktualizuj , new EventHandler( Update_Click ) , menuIcons.Images[0] ) ,
                new DXMenuItem( Langs.Audyt.SprawdzStatusVat , new EventHandler( CheckVat_Click ) , menuIcons.Images[1] )
            };
        }

        /// <summary>
        /// Event obsługi sprawdzania statusu VAT
        /// </summary>
        /// <param name="sender">DXMenuItem</param>
        /// <param name="e">EventArgs</param>
        private void CheckVat_Click( object sender , EventArgs e )
        {
            OnCheckVat();
        }

        /// <summary>
        /// Sprawdzenie statusu VAT
        /// </summary>
        protected virtual void OnCheckVat()
        { }

        /// <summary>
        /// Sprawdza status VAT podanego NIP
        /// </summary>
        /// <param name="nip">NIP do sprawdzenia</param>
        protected void CheckVat( string nip )
        {
            // Only spaces and dashes are removed here; a "PL" prefix is kept, unlike in
            // IsPlatnikVat.
            nip = nip.Replace( " " , "" ).Replace( "-" , "" );

            StatusVatChecker.CheckStatusVat( nip , context );
        }

        /// <summary>
        /// Event aktualizacji wiersza
        /// </summary>
        /// <param name="sender">DXMenuItem</param>
        /// <param name="e">EventArgs</param>
        private void Update_Click( object sender , EventArgs e )
        { }

        /// <summary>
        /// Komunikat zaznaczenia wszuskiego z eventowymi operacjami
        /// </summary>
        /// <returns>Czy jest zaznaczenie</returns>
        protected bool BeforeSelectAllMsg()
        {
            // Returns true only when the user confirms selecting all rows.
            if ( CommonDialogs.MessageBoxYesNo( MainLang.SelectAllRowsQuery ) == DialogResult.Yes )
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Event obsługujący zaznaczenie wszyztkich
        /// </summary>
        public virtual void OnSelectAll()
        { }

        /// <summary>
        /// Event pojawienia się menu
        /// </summary>
        public void RejestrVatView_PopupMenuShowing( object sender ,
                                                     PopupMenuShowingEventArgs e )
        {
            // Menu items are added only when the click lands on a row.
            if ( !e.HitInfo.InRow )
            {
                return;
            }

            ( sender as GridView ).FocusedRowHandle = e.HitInfo.RowHandle;

            // The same DXMenuItem instances are added to each popup; none are created per click.
            for ( int i = 0 ; i < menu_items.Count ; i++ )
            {
                ( e.Menu as DXSubMenuItem ).Items.Add( menu_items[i] );
            }
        }

        /// <summary>
        /// Pobranie danych pojedynczej faktury
        /// </summary>
        /// <param name="id_dok">ID dokumentu</param>
        /// <returns>Obiekt faktury</returns>
        protected Faktura GetFaktura( int id_dok )
        {
            // Document IDs from the accounting program are stored as strings, so the numeric ID is
            // compared as text.
            var dane_faktura = login_knt.DaneFaktur.FirstOrDefault( a => a.IdDokProgramFK == id_dok.ToString() );

            if( dane_faktura == null )
            {
                return null;
            }

            // A record without stored XML is treated the same as a missing record.
            if(string.IsNullOrEmpty(dane_faktura.Xml))
            {
                return null;
            }

            return Faktura.DeserializeXml( dane_faktura.Xml );
        }

        /// <summary>
        /// Przekształca typ błędów na string
        /// </summary>
        /// <param name="val">Wartość do przekształnia</param>
        /// <returns>Wartość typu tekstowego</returns>
        protected string ColTypBledu( object val )
        {
            // A null value throws here; callers must pass a non-null cell value.
            string typ_bledu = val.ToString();

            if ( string.IsNullOrEmpty( typ_bledu ) )
            {
                return string.Empty;
            }

            // Error codes are stored as integers joined by '|', e.g. "3|7" gives two descriptions.
            // Each part must parse as an integer or Convert.ToInt32 throws; an empty part, as from
            // a trailing '|', also throws.
            string[] bledy = typ_bledu.Split( '|' );

            string ret = string.Empty;

            foreach ( string bledy1 in bledy )
            {
                AudytTypBledu val1 = (AudytTypBledu) Convert.ToInt32( bledy1 );

                ret += " " + Tools.DescriptionAttr( val1 ) + ",";
            }

            // Each description is written as " text,", so trimming both characters from the ends
            // removes the leading space and the final comma, giving "a, b".
            return ret.Trim( ',' , ' ' );
        }

        /// <summary>
        /// Sprawdzenie czy ustawienie na podanym NIPie FV jest kraju płatnika VAT
        /// </summary>
        /// <param name="nip">NIP płatnika</param>
        /// <returns>Czy podatnik jest z VAT statusem</returns>
        protected bool IsPlatnikVat( string nip )
        {
            // Strips the "PL" prefix, dashes and spaces so the value matches stored lookups, e.g.
            // "PL 123-456-78-90" becomes "1234567890". Every occurrence of "PL" is removed, not
            // only a leading one.
            nip = nip.Replace( "PL" , "" )
                     .Replace( "-" , "" )
                     .Replace( " " , "" );

            // The newest lookup wins: rows are ordered by check date descending, so an older saved
            // result never overrides a later one. A NIP with no saved lookup counts as not a VAT
            // payer.
            var nipcheck = context.DbSession.Query<NipsCheck>().Where( z => z.NIP == nip ).OrderByDescending( a => a.DataSprawdzania ).FirstOrDefault();

            if ( nipcheck == null )
            {
                return false;
            }

            return nipcheck.PlatnikVat;
        }

        /// <summary>
        /// Czyszczenie zawartości list w innych widokach
        /// </summary>
        public virtual void ClearBindingList()
        { }

        /// <summary>
        /// Pobranie danych faktury
        /// </summary>
        /// <param name="id">ID Faktury</param>
        /// <returns>Dane faktury</returns>
        protected DaneFaktury GetDaneFaktury( int id )
        {
            // The match is limited to the signed-in client, since the same accounting-program
            // document ID can occur for different clients.
            var df = context.DbSession.Query<DaneFaktury>().Where( q => q.Kontrahent.ID == login_knt.ID && q.IdDokProgramFK == id.ToString() ).FirstOrDefault();

            if ( df != null )
            {
                // The row is loaded again by primary key through the session, so the returned
                // object is the session's tracked instance for that ID.
                df = context.DbSession.Get<DaneFaktury>( df.ID );
            }

            return df;
        }

        /// <summary>
        /// Zwraca drugi ekran
        /// </summary>
        /// <returns>Drugi ekran jeśli nie ma drugiego ekranu to zwraca pierwszy</returns>
        private Screen GetSecondScreen()
        {
            // Screens are compared by device name; with one screen the current one is returned.
            Screen sc = Screen.FromControl( this );

            foreach ( var screen in Screen.AllScreens )
            {
                if ( screen.DeviceName != sc.DeviceName )
                {
                    return screen;
                }
            }

            return sc;
        }

        /// <summary>
        /// Zwraca ścieżkę do dokumentu
        /// </summary>
        /// <returns>Ścieżka do dokumentu</returns>
        protected virtual string GetDocumentPath()
        {
            return string.Empty;
        }

        /// <summary>
        /// Dialog podglądu PDF'a
        /// </summary>
        protected PdfViewDialog dlg = null;

        /// <summary>
        /// Pokazanie dokumentu PDF w lewym panelu
        /// </summary>
        /// <param name="viewer">Kontrolka podglądu PDF</param>
        /// <param name="file">Nazwa pliku</param>
        protected void ShowPdf( ScanViewer viewer , string file )
        {
            // A missing file is ignored silently and the current preview stays as it was.
            if ( !System.IO.File.Exists( file ) )
            {
                return;
            }

            // While the second-screen dialog is open, the file goes to it instead of the side
            // panel.
            if ( dlg == null )
            {
                viewer.LoadPdf( file );
            }
            else
            {
                dlg.ChangeFile( file );
            }
        }

        /// <summary>
        /// Event pokazania podglądu pliku
        /// </summary>
        /// <param name="showDocButton">Przycisk PDF</param>
        /// <param name="viewer">Kontrolka podglądu PDF</param>
        /// <param name="splitterItem1">Splitter panel</param>
        /// <param name="doc_path">Ścieżka do dokumentu</param>
        protected void ShowDocument( SimpleButton showDocButton , ScanViewer viewer ,
                                     SplitterItem splitterItem1 , string doc_path )
        {
            // Tag holds the toggle state: null blocks the action, 0 means hidden, 1 means shown.
            if(showDocButton.Tag == null)
            {
                // blokada gdy nie zaznaczono faktury

                return;
            }

            if ( string.IsNullOrEmpty( doc_path ) )
            {
                CommonDialogs.MessageBoxInfo(Meltalix.Lang.MainLang.FileNameIsEmpty);

                return;
            }

            // With one screen the PDF is shown in the collapsible side panel; with more it opens
            // in a separate window on another screen.
            if ( Screen.AllScreens.Length == 1 )
            {
                if ( Convert.ToInt32( showDocButton.Tag ) == 0 )
                {
                    showDocButton.Text = Common.Audyt.Langs.Audyt.UkryjDokument;

                    showDocButton.Tag = 1;

                    splitterItem1.IsCollapsed = false;

                    ShowPdf( viewer , doc_path );
                }
                else
                {
                    showDocButton.Text = Common.Audyt.Langs.Audyt.PokazDokument;

                    showDocButton.Tag = 0;

                    splitterItem1.IsCollapsed = true;
                }
            }
            else
            {
                if ( Convert.ToInt32( showDocButton.Tag ) == 0 )
                {
                    showDocButton.Text = Common.Audyt.Langs.Audyt.UkryjDokument;

                    showDocButton.Tag = 1;

                    // The window opens the path from GetDocumentPath, not doc_path; the two must
                    // agree in derived views.
                    dlg = new PdfViewDialog( GetDocumentPath() , GetSecondScreen() );

                    dlg.viewer.CursorMode = PdfCursorMode.HandTool;

                    // The closed handler resets the button when the user closes the window
                    // directly, so the next click opens it again.
                    dlg.FormClosed += Dlg_FormClosed;

                    // The button is stored on the dialog so the closed handler can find the button
                    // to reset.
                    dlg.Tag = showDocButton;

                    dlg.Show();
                }
                else
                {
                    // The button text and tag are reset here even when no dialog exists.
                    if ( dlg != null )
                    {
                        dlg.Close();
                    }

                    showDocButton.Text = Common.Audyt.Langs.Audyt.PokazDokument;

                    showDocButton.Tag = 0;
                }
            }
        }

        /// <summary>
        /// Event zamykania okna PDF na drugim ekranie
        /// </summary>
        /// <param name="sender">PdfViewDialog</param>
        /// <param name="e">FormClosedEventArgs</param>
        private void Dlg_FormClosed( object sender , FormClosedEventArgs e )
        {
            // Relies on Tag having been set to the button before the dialog was shown.
            SimpleButton sb = ( sender as PdfViewDialog ).Tag as SimpleButton;

            sb.Text = Common.Audyt.Langs.Audyt.PokazDokument;

            sb.Tag = 0;

            if ( ReferenceEquals( dlg , sender ) )
            {
                dlg = null;
            }
        }

        /// <summary>
        /// Zwolnienie zasobów
        /// </summary>
        /// <param name="disposing">Czy zwalniać zasoby zarządzane</param>
        protected override void Dispose( bool disposing )
        {
            if ( disposing && components != null )
            {
                components.Dispose();
            }

            base.Dispose( disposing );
        }

        /// <summary>
        /// Inicjalizacja kontrolek
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();

            ComponentResourceManager resources = new ComponentResourceManager( typeof( BaseView ) );

            menuIcons = new ImageCollection( components );

            ( (ISupportInitialize) menuIcons ).BeginInit();

            SuspendLayout();

            menuIcons.ImageStream = (ImageCollectionStreamer) resources.GetObject( "menuIcons.ImageStream" );
            menuIcons.Images.SetKeyName( 0 , "Webp.net-resizeimage (1).png" );
            menuIcons.Images.SetKeyName( 1 , "16x16_meltalix_flaga.png" );

            AutoScaleDimensions = new SizeF( 6F , 13F );
            AutoScaleMode = AutoScaleMode.Font;
            Name = "BaseView";
            Size = new Size( 535 , 350 );

            ( (ISupportInitialize) menuIcons ).EndInit();

            ResumeLayout( false );
        }
    }
}
