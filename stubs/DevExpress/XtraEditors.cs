// Stand-in for DevExpress (not served by any registry), written from the product's callers only.
// DevExpress.XtraEditors: forms and editors, each the WinForms control it stands for. Style
// settings (Appearance) are plain values; settings with a WinForms meaning are passed on.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class XtraForm : Form
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    public static class XtraMessageBox
    {
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(text, caption, buttons, icon);
        }
    }

    public class PanelControl : Panel, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class SimpleButton : Button
    {
    }

    public class LabelControl : Label
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    public class TextEdit : TextBox
    {
        public TextEdit()
        {
            Properties = new RepositoryItemTextEdit(this);
        }

        public RepositoryItemTextEdit Properties { get; }
        /// <summary>The container whose look the editor follows (a layout control).</summary>
        public object StyleController { get; set; }
    }

    public class ProgressBarControl : ProgressBar
    {
        public ProgressBarControl()
        {
            Properties = new RepositoryItemProgressBar(this);
        }

        public RepositoryItemProgressBar Properties { get; }

        /// <summary>The position as a number; it is kept within Minimum..Maximum.</summary>
        public object EditValue
        {
            get { return Value; }
            set { Value = Math.Max(Minimum, Math.Min(Maximum, Convert.ToInt32(value ?? 0))); }
        }
    }

    /// <summary>Text box for a list of values; the tokens are offered while typing.</summary>
    public class TokenEdit : TextBox
    {
        public TokenEdit()
        {
            AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            AutoCompleteSource = AutoCompleteSource.CustomSource;
            Properties = new RepositoryItemTokenEdit(this);
        }

        public RepositoryItemTokenEdit Properties { get; }
    }

    public class TokenEditToken
    {
        public TokenEditToken(string description, object value)
        {
            Description = description;
            Value = value;
        }

        public string Description { get; set; }
        public object Value { get; set; }
    }

    public class TokenEditTokenCollection : Collection<TokenEditToken>
    {
        private readonly TokenEdit owner;

        internal TokenEditTokenCollection(TokenEdit owner)
        {
            this.owner = owner;
        }

        protected override void InsertItem(int index, TokenEditToken item)
        {
            base.InsertItem(index, item);
            owner.AutoCompleteCustomSource.Add(item.Description);
        }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>Settings of an editor.</summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        private readonly TextBox owner;

        public RepositoryItemTextEdit(TextBox owner)
        {
            this.owner = owner;
        }

        public int MaxLength
        {
            get { return owner.MaxLength; }
            set { owner.MaxLength = value; }
        }
    }

    public class RepositoryItemProgressBar : RepositoryItem
    {
        private readonly ProgressBar owner;

        public RepositoryItemProgressBar(ProgressBar owner)
        {
            this.owner = owner;
        }

        /// <summary>Whether the bar shows its position as text.</summary>
        public bool ShowTitle { get; set; }

        public int Step
        {
            get { return owner.Step; }
            set { owner.Step = value; }
        }
    }

    public class RepositoryItemTokenEdit : RepositoryItem
    {
        public RepositoryItemTokenEdit(TokenEdit owner)
        {
            Tokens = new TokenEditTokenCollection(owner);
        }

        public TokenEditTokenCollection Tokens { get; }
    }
}
