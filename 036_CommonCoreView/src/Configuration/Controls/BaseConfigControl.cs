/*
 * A configuration panel base with a title bar, a content panel and a save button. Clicking the
 * button calls SaveData; on Load, InitLang sets the button caption. SaveData and LoadData are
 * empty hooks for subclasses, and context stays null until Init is called.
 */
using Meltalix.Business;
using Meltalix.Business.Interfaces;
using Meltalix.Lang;
using System;
using System.Windows.Forms;

namespace Common.Core.View.Configuration.Controls
{
    public partial class BaseConfigControl : DevExpress.XtraEditors.XtraUserControl, IConfigView
    {
        protected ResLoader resLoader;
        protected ContextApp context;

        public BaseConfigControl()
        {
            resLoader = new ResLoader(this);
            InitializeComponent();
        }

        public void Init(ContextApp context)
        {
            this.context = context;
        }

        protected virtual void SaveData()
        {
        }

        private void SaveButton_Click(object sender, EventArgs e)
        {
            SaveData();
        }

        public virtual void LoadData()
        {
        }

        public void SetTitle(string title)
        {
            this.titleLabel.Text = title;
        }

        /// <summary>
        /// Only the Always visibility of the save button's layout item reads as true, so any other
        /// state reads as false.
        /// </summary>
        public bool ShowSavePanel
        {
            get
            {
                return this.SW.Visibility == DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            }
            set
            {
                this.SW.Visibility = value ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }
        }

        protected virtual void InitLang()
        {
            this.saveButton.Text = MainLang.Zapisz;
        }

        /// <summary>
        /// Running InitLang on Load rather than in the constructor lets overrides run on a fully
        /// constructed subclass.
        /// </summary>
        private void BaseConfigControl_Load(object sender, EventArgs e)
        {
            InitLang();
        }
    }
}
