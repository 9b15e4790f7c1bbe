// Stand-in for DevExpress (not served by any registry), written from the product's callers only.
// DevExpress.XtraEditors.Repository: the settings of each editor. An editor (or a grid column that
// edits with it) reads them; a change of a setting that the WinForms control knows is passed on
// through Changed. Style settings (Appearance*, BorderStyle, LookAndFeel) are plain values.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>Settings of an editor.</summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        private bool readOnly;

        public string Name { get; set; }
        public object Tag { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();
        public AppearanceObject AppearanceFocused { get; } = new AppearanceObject();
        public AppearanceObject AppearanceReadOnly { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public BorderStyles BorderStyle { get; set; }
        public bool AutoHeight { get; set; } = true;
        public bool AllowFocused { get; set; } = true;
        public EditValueChangedFiringMode EditValueChangedFiringMode { get; set; }
        public DefaultBoolean AllowNullInput { get; set; }

        public bool ReadOnly
        {
            get { return readOnly; }
            set { readOnly = value; OnChanged(); }
        }

        /// <summary>The editor these settings belong to, if one owns them.</summary>
        public Control OwnerEdit { get; internal set; }

        /// <summary>Raised (with the editor as sender) when the value of an editor with these settings changed.</summary>
        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;

        /// <summary>A setting that the editor shows has changed.</summary>
        internal event EventHandler Changed;

        internal void OnChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }

        internal void RaiseEditValueChanged(object editor)
        {
            EditValueChanged?.Invoke(editor, EventArgs.Empty);
        }

        internal void RaiseEditValueChanging(object editor, ChangingEventArgs e)
        {
            EditValueChanging?.Invoke(editor, e);
        }

        public void BeginInit() { }

        public void EndInit()
        {
            OnChanged();
        }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        private int maxLength;
        private bool useSystemPasswordChar;
        private char passwordChar;

        public RepositoryItemTextEdit()
        {
        }

        public MaskProperties Mask { get; } = new MaskProperties();
        public string NullText { get; set; }
        public string NullValuePrompt { get; set; }
        public CharacterCasing CharacterCasing { get; set; }
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo EditFormat { get; } = new FormatInfo();

        public int MaxLength
        {
            get { return maxLength; }
            set { maxLength = value; OnChanged(); }
        }

        public bool UseSystemPasswordChar
        {
            get { return useSystemPasswordChar; }
            set { useSystemPasswordChar = value; OnChanged(); }
        }

        public char PasswordChar
        {
            get { return passwordChar; }
            set { passwordChar = value; OnChanged(); }
        }
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        private TextEditStyles textEditStyle;

        public RepositoryItemButtonEdit()
        {
            Buttons.Changed += (s, e) => OnChanged();
        }

        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();

        public TextEditStyles TextEditStyle
        {
            get { return textEditStyle; }
            set { textEditStyle = value; OnChanged(); }
        }

        /// <summary>Raised when a button of the editor is clicked (sender is the editor).</summary>
        public event ButtonPressedEventHandler ButtonClick;
        public event ButtonPressedEventHandler ButtonPressed;

        internal void RaiseButtonClick(object editor, EditorButton button)
        {
            var args = new ButtonPressedEventArgs(button);
            // This stub raises ButtonPressed and ButtonClick together, one after the other, with
            // the same arguments; in DevExpress, ButtonPressed comes when the button is pressed
            // down and ButtonClick only after a full click.
            ButtonPressed?.Invoke(editor, args);
            ButtonClick?.Invoke(editor, args);
        }
    }

    /// <summary>Settings of editors with a drop-down part.</summary>
    public class RepositoryItemPopupBase : RepositoryItemButtonEdit
    {
        public AppearanceObject AppearanceDropDown { get; } = new AppearanceObject();
        public bool PopupSizeable { get; set; }

        public event CloseUpEventHandler CloseUp;
        public event EventHandler Popup;
        public event CancelEventHandler QueryPopUp;

        internal void RaiseCloseUp(object editor, CloseUpEventArgs e)
        {
            CloseUp?.Invoke(editor, e);
        }

        internal void RaisePopup(object editor)
        {
            Popup?.Invoke(editor, EventArgs.Empty);
        }

        internal bool RaiseQueryPopUp(object editor)
        {
            var e = new CancelEventArgs();
            QueryPopUp?.Invoke(editor, e);
            return !e.Cancel;
        }
    }

    /// <summary>Settings of a combo box editor: the items offered.</summary>
    public class RepositoryItemComboBox : RepositoryItemPopupBase
    {
        public RepositoryItemComboBox()
        {
            Items.Changed += () => OnChanged();
        }

        public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();
        public bool ImmediatePopup { get; set; }
        public bool AutoComplete { get; set; } = true;
        public bool Sorted { get; set; }
        public int DropDownRows { get; set; } = 7;

        public event EventHandler SelectedIndexChanged;
        public event EventHandler SelectedValueChanged;

        internal void RaiseSelectedIndexChanged(object editor)
        {
            SelectedIndexChanged?.Invoke(editor, EventArgs.Empty);
            SelectedValueChanged?.Invoke(editor, EventArgs.Empty);
        }
    }

    /// <summary>Settings of a lookup editor: the rows offered (DataSource), the field kept as the
    /// value (ValueMember) and the field shown (DisplayMember).</summary>
    public class RepositoryItemLookUpEditBase : RepositoryItemPopupBase
    {
        private object dataSource;
        private string valueMember = string.Empty;
        private string displayMember = string.Empty;

        public object DataSource
        {
            get { return dataSource; }
            set { dataSource = value; OnChanged(); }
        }

        public string ValueMember
        {
            get { return valueMember; }
            set { valueMember = value ?? string.Empty; OnChanged(); }
        }

        public string DisplayMember
        {
            get { return displayMember; }
            set { displayMember = value ?? string.Empty; OnChanged(); }
        }

        public int PopupWidth { get; set; }
        public bool ImmediatePopup { get; set; }

        /// <summary>Whether typed text filters the rows (else keys only pick rows).</summary>
        internal virtual bool AllowsTyping
        {
            get { return false; }
        }

        /// <summary>The rows of DataSource.</summary>
        internal IList GetRows()
        {
            if (dataSource == null) return new object[0];
            return ListBindingHelper.GetList(dataSource) as IList ?? new object[0];
        }

        internal object GetFieldValue(object row, string member)
        {
            if (row == null) return null;
            if (string.IsNullOrEmpty(member)) return row;
            var property = ListBindingHelper.GetListItemProperties(dataSource).Find(member, true);
            return property != null ? property.GetValue(row) : null;
        }

        /// <summary>The row whose ValueMember field equals the key, or null.</summary>
        public object GetDataSourceRowByKeyValue(object keyValue)
        {
            foreach (var row in GetRows())
            {
                if (ValuesEqual(GetFieldValue(row, valueMember), keyValue)) return row;
            }
            return null;
        }

        /// <summary>The text DisplayMember gives for the row of the key.</summary>
        public string GetDisplayText(object keyValue)
        {
            var row = GetDataSourceRowByKeyValue(keyValue);
            if (row == null) return keyValue == null ? NullText ?? string.Empty : Convert.ToString(keyValue);
            return Convert.ToString(GetFieldValue(row, displayMember));
        }

        internal static bool ValuesEqual(object a, object b)
        {
            if (Equals(a, b)) return true;
            if (a == null || b == null) return false;
            try
            {
                return Equals(a, Convert.ChangeType(b, a.GetType()));
            }
            catch (Exception)
            {
                return false;
            }
        }
    }

    public class RepositoryItemLookUpEdit : RepositoryItemLookUpEditBase
    {
        public LookUpColumnInfoCollection Columns { get; } = new LookUpColumnInfoCollection();
        public AppearanceObject AppearanceDropDownHeader { get; } = new AppearanceObject();
        public bool ShowHeader { get; set; } = true;
        public bool ShowFooter { get; set; } = true;
        public SearchMode SearchMode { get; set; }
        public PopupFilterMode PopupFilterMode { get; set; }
        /// <summary>Index of the column searched while typing.</summary>
        public int AutoSearchColumnIndex { get; set; }
        public ContextImageOptions ContextImageOptions { get; } = new ContextImageOptions();

        /// <summary>Raised while the user types; the criteria set by the handler filters the rows offered.</summary>
        public event PopupFilterEventHandler PopupFilter;

        internal PopupFilterEventArgs RaisePopupFilter(object editor, string text)
        {
            var e = new PopupFilterEventArgs(text);
            PopupFilter?.Invoke(editor, e);
            return e;
        }

        internal bool HasPopupFilter
        {
            get { return PopupFilter != null; }
        }

        internal override bool AllowsTyping
        {
            get { return HasPopupFilter || SearchMode == SearchMode.AutoFilter; }
        }

        /// <summary>Makes the columns from the data source's fields when none were given.</summary>
        public void ForceInitialize()
        {
            if (Columns.Count == 0 && DataSource != null)
            {
                foreach (PropertyDescriptor property in ListBindingHelper.GetListItemProperties(DataSource))
                {
                    Columns.Add(new LookUpColumnInfo(property.Name, property.DisplayName));
                }
            }
            OnChanged();
        }
    }

    /// <summary>Lookup settings whose list is described by a grid view.</summary>
    public class RepositoryItemGridLookUpEdit : RepositoryItemLookUpEdit
    {
        public DevExpress.XtraGrid.Views.Base.ColumnView PopupView { get; set; }
    }

    /// <summary>Lookup settings whose list is searched by the typed text.</summary>
    public class RepositoryItemSearchLookUpEdit : RepositoryItemGridLookUpEdit
    {
        internal override bool AllowsTyping
        {
            get { return true; }
        }
    }

    public class RepositoryItemCheckedComboBoxEdit : RepositoryItemLookUpEditBase
    {
        public bool AllowMultiSelect { get; set; } = true;
        public CheckedListBoxItemCollection Items { get; } = new CheckedListBoxItemCollection();
        public char SeparatorChar { get; set; } = ',';
    }

    public class RepositoryItemDateEdit : RepositoryItemPopupBase
    {
        public RepositoryItemTimeEdit CalendarTimeProperties { get; } = new RepositoryItemTimeEdit();
        public VistaCalendarViewStyle VistaCalendarViewStyle { get; set; }
        public VistaCalendarInitialViewStyle VistaCalendarInitialViewStyle { get; set; }
        public CalendarView CalendarView { get; set; }
        public DefaultBoolean VistaDisplayMode { get; set; }
        public DateTime NullDate { get; set; } = DateTime.MinValue;
        public DateTime NullDateCalendarValue { get; set; }
        public DateTime MinValue { get; set; } = DateTime.MinValue;
        public bool ShowClear { get; set; } = true;
    }

    public class RepositoryItemTimeEdit : RepositoryItemButtonEdit
    {
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        public ScrollBars ScrollBars { get; set; } = ScrollBars.Vertical;
        public bool WordWrap { get; set; } = true;
        public bool AcceptsReturn { get; set; } = true;
        public bool AcceptsTab { get; set; }
    }

    public class RepositoryItemMemoExEdit : RepositoryItemPopupBase
    {
    }

    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        public decimal MinValue { get; set; }
        /// <summary>Upper limit; when MinValue and MaxValue are both 0 the number has no limits.</summary>
        public decimal MaxValue { get; set; }
        public decimal Increment { get; set; } = 1;
        public bool IsFloatValue { get; set; } = true;
    }

    public class ContextImageOptions
    {
        public Image Image { get; set; }
    }

    public class CheckBoxOptions
    {
        public CheckBoxStyle Style { get; set; }
    }

    public class CheckEditImageOptions
    {
        public Image ImageChecked { get; set; }
        public Image ImageUnchecked { get; set; }
        public Image ImageGrayed { get; set; }
    }

    /// <summary>Settings of a check box: its caption and the values kept for checked and unchecked.</summary>
    public class RepositoryItemCheckEdit : RepositoryItem
    {
        private string caption;

        public string Caption
        {
            get { return caption; }
            set { caption = value; OnChanged(); }
        }

        public CheckStyles CheckStyle { get; set; }
        public CheckBoxOptions CheckBoxOptions { get; } = new CheckBoxOptions();
        public CheckEditImageOptions ImageOptions { get; } = new CheckEditImageOptions();
        public int RadioGroupIndex { get; set; } = -1;
        public HorzAlignment GlyphAlignment { get; set; }
        public bool AllowGrayed { get; set; }
        public object ValueChecked { get; set; } = true;
        public object ValueUnchecked { get; set; } = false;
        public object ValueGrayed { get; set; }

        public event EventHandler CheckedChanged;

        internal void RaiseCheckedChanged(object editor)
        {
            CheckedChanged?.Invoke(editor, EventArgs.Empty);
        }
    }

    public class RepositoryItemPictureEdit : RepositoryItem
    {
        public PictureSizeMode SizeMode { get; set; }
        public bool ShowMenu { get; set; } = true;
        public CameraMenuItemVisibility ShowCameraMenuItem { get; set; }
    }

    public class RepositoryItemRadioGroup : RepositoryItem
    {
        public RepositoryItemRadioGroup()
        {
            Items.Changed += () => OnChanged();
        }

        public RadioGroupItemCollection Items { get; } = new RadioGroupItemCollection();
        public RadioGroupItemsLayout ItemsLayout { get; set; }
        public RadioItemHorzAlignment ItemHorzAlignment { get; set; }
        public int Columns { get; set; }
        public HorzAlignment GlyphAlignment { get; set; }
    }

    public class RepositoryItemPopupContainerEdit : RepositoryItemPopupBase
    {
        public PopupContainerControl PopupControl { get; set; }
        public bool FocusPopupControl { get; set; }
        /// <summary>Whether the drop-down closes when the focus leaves it.</summary>
        public bool CloseOnLostFocus { get; set; } = true;
    }

    public class RepositoryItemProgressBar : RepositoryItem
    {
        private readonly ProgressBar owner;
        private int step = 10;

        public RepositoryItemProgressBar()
        {
        }

        public RepositoryItemProgressBar(ProgressBar owner)
        {
            this.owner = owner;
            OwnerEdit = owner;
        }

        private int maximum = 100;

        /// <summary>Whether the bar shows its position as text.</summary>
        public bool ShowTitle { get; set; }

        public int Maximum
        {
            get { return owner != null ? owner.Maximum : maximum; }
            set
            {
                maximum = value;
                if (owner != null) owner.Maximum = value;
            }
        }

        public int Step
        {
            get { return owner != null ? owner.Step : step; }
            set
            {
                step = value;
                if (owner != null) owner.Step = value;
            }
        }
    }

    public class RepositoryItemTokenEdit : RepositoryItem
    {
        public RepositoryItemTokenEdit(TokenEdit owner)
        {
            OwnerEdit = owner;
            Tokens = new TokenEditTokenCollection(owner);
        }

        public TokenEditTokenCollection Tokens { get; }
    }

    /// <summary>Repository items kept by a grid or layout for its columns.</summary>
    public class RepositoryItemCollection : System.Collections.ObjectModel.Collection<RepositoryItem>
    {
        public void AddRange(RepositoryItem[] items)
        {
            foreach (var item in items) Add(item);
        }
    }

    public enum CalendarView
    {
        Default,
        Classic,
        Vista,
        TouchUI
    }
}
