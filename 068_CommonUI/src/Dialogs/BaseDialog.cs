using System;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using Meltalix.Business;

namespace Common.UI.Dialogs
{
    /// <summary>
    /// Podstawa okien dialogowych: wstążka u góry, dostawca błędów pól formularza i kontekst aplikacji.
    /// LoadForm jest wołane przy ładowaniu okna.
    /// </summary>
    public class BaseDialog : XtraForm
    {
        protected DXErrorProvider m_ErrorProvider;
        protected RibbonControl ribbonControl1;

        public BaseDialog()
        {
            m_ErrorProvider = new DXErrorProvider();
            m_ErrorProvider.ContainerControl = this;
            ribbonControl1 = new RibbonControl();
            ribbonControl1.Name = "ribbonControl1";
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            Controls.Add(ribbonControl1);
        }

        public ContextApp Context { get; set; }

        /// <summary>Adres strony pomocy okna; z HelpVisible klawisz F1 otwiera go w przeglądarce.</summary>
        public string HelpUrl { get; set; }

        public bool HelpVisible { get; set; }

        protected override void OnHelpRequested(HelpEventArgs hevent)
        {
            if (HelpVisible && !string.IsNullOrEmpty(HelpUrl))
            {
                System.Diagnostics.Process.Start(HelpUrl);
                hevent.Handled = true;
            }
            base.OnHelpRequested(hevent);
        }

        /// <summary>Wypełnia formularz danymi; klasy pochodne wołają base.LoadForm().</summary>
        protected virtual void LoadForm()
        {
        }

        /// <summary>Sprawdza pola formularza; bez nadpisania formularz jest zawsze poprawny.</summary>
        protected virtual bool IsFormValid()
        {
            return true;
        }

        protected override void OnLoad(EventArgs e)
        {
            // Paski przypięte do krawędzi układane są przed panelami wypełniającymi resztę okna.
            ribbonControl1.SendToBack();
            base.OnLoad(e);
            LoadForm();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                m_ErrorProvider.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
