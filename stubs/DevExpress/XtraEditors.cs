// Stand-in for DevExpress (not served by any registry), written from the product's callers only.
// DevExpress.XtraEditors: forms and editors, each the WinForms control it stands for, reading the
// settings of its repository item (Properties). EditValue is the editor's value; its change raises
// EditValueChanged. Style settings (Appearance) are plain values.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors.ButtonPanel;
using DevExpress.XtraEditors.ButtonsPanelControl;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>Something whose look other controls follow (a layout control).</summary>
    public interface IStyleController
    {
    }

    public class XtraForm : Form
    {
        public XtraForm()
        {
            IconOptions = new FormIconOptions(this);
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public FormIconOptions IconOptions { get; }
    }

    /// <summary>The form's icon settings, handed on to the form.</summary>
    public class FormIconOptions
    {
        private readonly Form form;

        public FormIconOptions(Form form)
        {
            this.form = form;
        }

        public Icon Icon
        {
            get { return form.Icon; }
            set { if (value != null) form.Icon = value; }
        }

        /// <summary>
        /// Image is only stored and never reaches the form, so it does not change the window icon
        /// here, unlike DevExpress, where IconOptions.Image is shown as the form's icon.
        /// </summary>
        public Image Image { get; set; }

        public bool ShowIcon
        {
            get { return form.ShowIcon; }
            set { form.ShowIcon = value; }
        }
    }

    public class XtraUserControl : UserControl
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    /// <summary>
    /// Each overload shows the standard WinForms message box with the same arguments, not the
    /// skinned dialog that DevExpress shows.
    /// </summary>
    public static class XtraMessageBox
    {
        public static DialogResult Show(string text)
        {
            return MessageBox.Show(text);
        }

        public static DialogResult Show(string text, string caption)
        {
            return MessageBox.Show(text, caption);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons)
        {
            return MessageBox.Show(text, caption, buttons);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(text, caption, buttons, icon);
        }

        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(owner, text, caption, buttons, icon);
        }
    }

    /// <summary>Asks for a folder with the WinForms folder dialog.</summary>
    public class XtraFolderBrowserDialog : Component
    {
        public XtraFolderBrowserDialog()
        {
        }

        public XtraFolderBrowserDialog(IContainer container)
        {
            container?.Add(this);
        }

        public string SelectedPath { get; set; } = string.Empty;
        public string Description { get; set; } = string.Empty;
        public string Title { get; set; }
        public Environment.SpecialFolder RootFolder { get; set; } = Environment.SpecialFolder.Desktop;
        public bool ShowNewFolderButton { get; set; } = true;

        public DialogResult ShowDialog()
        {
            return ShowDialog(null);
        }

        public DialogResult ShowDialog(IWin32Window owner)
        {
            using (var dialog = new FolderBrowserDialog())
            {
                dialog.SelectedPath = SelectedPath;
                dialog.Description = string.IsNullOrEmpty(Description) ? Title ?? string.Empty : Description;
                dialog.RootFolder = RootFolder;
                dialog.ShowNewFolderButton = ShowNewFolderButton;
                var result = owner != null ? dialog.ShowDialog(owner) : dialog.ShowDialog();
                if (result == DialogResult.OK) SelectedPath = dialog.SelectedPath;
                return result;
            }
        }
    }

    public class PanelControl : Panel, ISupportInitialize
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        /// <summary>
        /// BorderStyle is only stored; it hides the Panel property of the same name and draws no
        /// border, unlike DevExpress, where it picks the border the panel paints.
        /// </summary>
        public BorderStyles BorderStyle { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class GroupCaptionImageOptions
    {
        public Image Image { get; set; }
    }

    /// <summary>A group box; its header buttons are tool-strip buttons that raise CustomButtonClick.</summary>
    public class GroupControl : GroupBox, ISupportInitialize
    {
        private readonly ToolStrip headerStrip;

        public GroupControl()
        {
            headerStrip = new ToolStrip
            {
                GripStyle = ToolStripGripStyle.Hidden,
                Dock = DockStyle.None,
                Visible = false,
                BackColor = Color.Transparent,
                RenderMode = ToolStripRenderMode.System
            };
            Controls.Add(headerStrip);
            CustomHeaderButtons.Changed += () => BuildHeaderButtons();
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceCaption { get; } = new AppearanceObject();
        public GroupCaptionImageOptions CaptionImageOptions { get; } = new GroupCaptionImageOptions();
        public BaseButtonCollection CustomHeaderButtons { get; } = new BaseButtonCollection();
        /// <summary>
        /// CustomHeaderButtonsLocation is only stored: BuildHeaderButtons and OnResize always put
        /// the header buttons at the top right. ShowCaption is also only stored and the GroupBox
        /// still draws its Text, unlike DevExpress, where ShowCaption set to false hides the
        /// caption.
        /// </summary>
        public GroupElementLocation CustomHeaderButtonsLocation { get; set; }
        public bool ShowCaption { get; set; } = true;

        public event DevExpress.XtraBars.Docking2010.BaseButtonEventHandler CustomButtonClick;

        private void BuildHeaderButtons()
        {
            headerStrip.Items.Clear();
            foreach (var button in CustomHeaderButtons)
            {
                var item = new ToolStripButton(button.Properties.Caption, button.Properties.Image)
                {
                    Visible = button.Properties.Visible,
                    Enabled = button.Properties.Enabled,
                    ToolTipText = button.Properties.ToolTip
                };
                var current = button;
                item.Click += (s, e) => CustomButtonClick?.Invoke(this, new DevExpress.XtraBars.Docking2010.BaseButtonEventArgs(current));
                if (current.Properties is ButtonProperties properties)
                {
                    properties.Changed += (s, e) =>
                    {
                        item.Text = current.Properties.Caption;
                        item.Image = current.Properties.Image;
                        item.Enabled = current.Properties.Enabled;
                        item.Visible = current.Properties.Visible;
                    };
                }
                headerStrip.Items.Add(item);
            }
            headerStrip.Visible = headerStrip.Items.Count > 0;
            headerStrip.Location = new Point(Math.Max(0, Width - headerStrip.PreferredSize.Width - 4), 0);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            if (headerStrip != null) headerStrip.Location = new Point(Math.Max(0, Width - headerStrip.PreferredSize.Width - 4), 0);
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class SimpleButton : Button
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        /// <summary>
        /// ImageOptions is only stored and its Image is never given to the button, so no picture
        /// appears on it, unlike DevExpress, where the button shows that image.
        /// </summary>
        public SimpleButtonImageOptions ImageOptions { get; } = new SimpleButtonImageOptions();
        public object StyleController { get; set; }
        /// <summary>
        /// SuperTip and ToolTip are only stored and no tooltip is shown on hover, unlike
        /// DevExpress, where either one appears over the button.
        /// </summary>
        public SuperToolTip SuperTip { get; set; }
        public string ToolTip { get; set; }
    }

    public class SimpleButtonImageOptions
    {
        public ImageAlignToText ImageToTextAlignment { get; set; }
        public Image Image { get; set; }
        public ImageLocation Location { get; set; }
        /// <summary>The image list (an ImageList or ImageCollection) ImageIndex points into.</summary>
        public object ImageList { get; set; }
        public int ImageIndex { get; set; } = -1;
    }

    /// <summary>A button that opens a popup menu (DropDownControl) when clicked.</summary>
    public class DropDownButton : SimpleButton
    {
    }

    public enum ImageLocation
    {
        Default,
        TopCenter,
        TopLeft,
        TopRight,
        MiddleCenter,
        MiddleLeft,
        MiddleRight,
        BottomCenter,
        BottomLeft,
        BottomRight
    }

    public enum ImageAlignToText
    {
        None,
        LeftTop,
        LeftCenter,
        LeftBottom,
        RightTop,
        RightCenter,
        RightBottom,
        TopLeft,
        TopCenter,
        TopRight,
        BottomLeft,
        BottomCenter,
        BottomRight
    }

    public enum LabelAutoSizeMode
    {
        Default,
        None,
        Horizontal,
        Vertical
    }

    public class LabelControl : Label
    {
        private LabelAutoSizeMode autoSizeMode;

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public SimpleButtonImageOptions ImageOptions { get; } = new SimpleButtonImageOptions();
        public ImageAlignToText ImageAlignToText { get; set; }
        public object StyleController { get; set; }

        /// <summary>How the label sizes to its text; None keeps the size given.</summary>
        public LabelAutoSizeMode AutoSizeMode
        {
            get { return autoSizeMode; }
            set
            {
                autoSizeMode = value;
                // Vertical turns AutoSize off here, so the label keeps the size it was given and
                // its height does not follow the text, unlike DevExpress, where Vertical wraps the
                // text and grows the height to fit.
                AutoSize = value == LabelAutoSizeMode.Default || value == LabelAutoSizeMode.Horizontal;
            }
        }
    }

    public class SeparatorControl : Label
    {
        public SeparatorControl()
        {
            BorderStyle = BorderStyle.Fixed3D;
            AutoSize = false;
            Height = 2;
        }
    }

    public class ListBoxControl : ListBox
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public object StyleController { get; set; }
    }

    public enum SplitFixedPanel
    {
        None,
        Panel1,
        Panel2
    }

    /// <summary>Two panels with a splitter between them.</summary>
    public class SplitContainerControl : SplitContainer
    {
        public SplitContainerControl()
        {
            Orientation = Orientation.Vertical;
        }

        /// <summary>
        /// The value is always SplitterDistance, measured from Panel1, even when FixedPanel is
        /// Panel2, unlike DevExpress, where SplitterPosition is the size of the fixed panel.
        /// </summary>
        public int SplitterPosition
        {
            get { return SplitterDistance; }
            set { SplitterDistance = value; }
        }

        public new SplitFixedPanel FixedPanel
        {
            get { return (SplitFixedPanel)(int)base.FixedPanel; }
            set { base.FixedPanel = (FixedPanel)(int)value; }
        }
    }

    /// <summary>The panel shown in the drop-down part of a popup container edit.</summary>
    public class PopupContainerControl : PanelControl
    {
        public PopupContainerEdit OwnerEdit { get; internal set; }
    }

    /// <summary>Places the buttons of a button edit inside an editor control and raises their clicks.</summary>
    internal sealed class EditorButtonHost
    {
        private readonly Control editor;
        private readonly Func<RepositoryItemButtonEdit> properties;
        private readonly Action<EditorButton> click;
        private readonly List<Button> buttons = new List<Button>();
        private readonly bool keepArrow;

        internal EditorButtonHost(Control editor, Func<RepositoryItemButtonEdit> properties, Action<EditorButton> click, bool keepArrow)
        {
            this.editor = editor;
            this.properties = properties;
            this.click = click;
            this.keepArrow = keepArrow;
            editor.KeyDown += Editor_KeyDown;
            editor.Resize += (s, e) => Place();
        }

        /// <summary>Makes one WinForms button per visible editor button that has no own look in the control.</summary>
        internal void Build()
        {
            foreach (var b in buttons)
            {
                editor.Controls.Remove(b);
                b.Dispose();
            }
            buttons.Clear();
            foreach (var eb in properties().Buttons)
            {
                if (!eb.Visible) continue;
                if (keepArrow && (eb.Kind == ButtonPredefines.Combo || eb.Kind == ButtonPredefines.DropDown)) continue;
                var button = new Button
                {
                    Text = eb.ImageOptions?.Image == null ? CaptionOf(eb) : string.Empty,
                    Image = eb.ImageOptions?.Image,
                    Enabled = eb.Enabled,
                    Tag = eb,
                    Cursor = Cursors.Default,
                    FlatStyle = FlatStyle.Flat,
                    TabStop = false
                };
                button.FlatAppearance.BorderSize = 0;
                var current = eb;
                button.Click += (s, e) => click(current);
                buttons.Add(button);
                editor.Controls.Add(button);
            }
            Place();
        }

        private void Place()
        {
            int right = editor.ClientSize.Width - (keepArrow ? SystemInformation.VerticalScrollBarWidth + 2 : 0);
            int left = 0;
            int height = Math.Max(1, editor.ClientSize.Height);
            foreach (var button in buttons)
            {
                var eb = (EditorButton)button.Tag;
                int width = eb.Width > 0 ? eb.Width : height;
                button.Size = new Size(width, height);
                if (eb.IsLeft)
                {
                    button.Location = new Point(left, 0);
                    left += width;
                }
                else
                {
                    right -= width;
                    button.Location = new Point(right, 0);
                }
            }
        }

        private static string CaptionOf(EditorButton button)
        {
            if (!string.IsNullOrEmpty(button.Caption)) return button.Caption;
            switch (button.Kind)
            {
                case ButtonPredefines.Plus: return "+";
                case ButtonPredefines.Minus: return "-";
                case ButtonPredefines.Delete:
                case ButtonPredefines.Close:
                case ButtonPredefines.Clear: return "×";
                case ButtonPredefines.Ellipsis: return "…";
                case ButtonPredefines.Combo:
                case ButtonPredefines.Down:
                case ButtonPredefines.DropDown: return "▾";
                case ButtonPredefines.Up: return "▴";
                case ButtonPredefines.Left: return "◂";
                case ButtonPredefines.Right: return "▸";
                case ButtonPredefines.OK: return "OK";
                case ButtonPredefines.Search: return "?";
                default: return "…";
            }
        }

        private void Editor_KeyDown(object sender, KeyEventArgs e)
        {
            foreach (var eb in properties().Buttons)
            {
                if (eb.Enabled && eb.Shortcut != null && eb.Shortcut.Key != Keys.None && eb.Shortcut.Key == e.KeyData)
                {
                    click(eb);
                    e.Handled = true;
                    return;
                }
            }
        }
    }

    /// <summary>Text editor: a text box whose EditValue follows its text (a number or date when the
    /// mask says so).</summary>
    public class TextEdit : TextBox
    {
        private readonly RepositoryItemTextEdit properties;
        private object editValue;
        private string lastText = string.Empty;
        private bool settingText;

        public TextEdit() : this(new RepositoryItemTextEdit())
        {
        }

        protected TextEdit(RepositoryItemTextEdit properties)
        {
            this.properties = properties;
            properties.OwnerEdit = this;
            properties.Changed += (s, e) => ApplyProperties();
        }

        public RepositoryItemTextEdit Properties
        {
            get { return properties; }
        }

        /// <summary>The container whose look the editor follows (a layout control).</summary>
        public object StyleController { get; set; }
        public IDXMenuManager MenuManager { get; set; }
        public bool IsModified { get; set; }

        public new bool ReadOnly
        {
            get { return properties.ReadOnly; }
            set { properties.ReadOnly = value; }
        }

        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;

        /// <summary>The value of the editor; setting it shows it as text.</summary>
        public object EditValue
        {
            get { return editValue; }
            set
            {
                if (Equals(editValue, value) && Text == FormatValue(value)) return;
                var args = new ChangingEventArgs(editValue, value);
                EditValueChanging?.Invoke(this, args);
                properties.RaiseEditValueChanging(this, args);
                if (args.Cancel) return;
                editValue = args.NewValue;
                settingText = true;
                try
                {
                    Text = FormatValue(editValue);
                    lastText = Text;
                }
                finally
                {
                    settingText = false;
                }
                OnEditValueChanged();
            }
        }

        /// <summary>The text shown; for a null value the NullText of the settings.</summary>
        public virtual string FormatValue(object value)
        {
            // Null and DBNull give an empty text here and NullText is never used, unlike
            // DevExpress, which shows Properties.NullText for a null value.
            if (value == null || value == DBNull.Value) return string.Empty;
            var mask = properties.Mask;
            if (mask.UseMaskAsDisplayFormat && !string.IsNullOrEmpty(mask.EditMask) && value is IFormattable formattable
                && (mask.MaskType == MaskType.Numeric || mask.MaskType == MaskType.DateTime || mask.MaskType == MaskType.DateTimeAdvancingCaret))
            {
                try
                {
                    return formattable.ToString(mask.EditMask, CultureInfo.CurrentCulture);
                }
                catch (FormatException)
                {
                }
            }
            if (!string.IsNullOrEmpty(properties.DisplayFormat.FormatString) && value is IFormattable f)
            {
                try
                {
                    return f.ToString(properties.DisplayFormat.FormatString, CultureInfo.CurrentCulture);
                }
                catch (FormatException)
                {
                }
            }
            return Convert.ToString(value, CultureInfo.CurrentCulture);
        }

        /// <summary>The value typed text stands for: a number or date under such a mask, else the text.</summary>
        protected virtual object ParseText(string text)
        {
            switch (properties.Mask.MaskType)
            {
                case MaskType.Numeric:
                    if (string.IsNullOrWhiteSpace(text)) return null;
                    decimal number;
                    if (decimal.TryParse(text.Replace(" ", "").Replace("\u00a0", ""), NumberStyles.Any, CultureInfo.CurrentCulture, out number)) return number;
                    return text;
                case MaskType.DateTime:
                case MaskType.DateTimeAdvancingCaret:
                    if (string.IsNullOrWhiteSpace(text)) return null;
                    DateTime date;
                    if (!string.IsNullOrEmpty(properties.Mask.EditMask)
                        && DateTime.TryParseExact(text, properties.Mask.EditMask, CultureInfo.CurrentCulture, DateTimeStyles.None, out date)) return date;
                    if (DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out date)) return date;
                    return text;
                default:
                    return text;
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (settingText) return;
            var newValue = ParseText(Text);
            var args = new ChangingEventArgs(editValue, newValue);
            EditValueChanging?.Invoke(this, args);
            properties.RaiseEditValueChanging(this, args);
            if (args.Cancel)
            {
                settingText = true;
                try
                {
                    Text = lastText;
                    SelectionStart = Text.Length;
                }
                finally
                {
                    settingText = false;
                }
                return;
            }
            lastText = Text;
            editValue = args.NewValue;
            IsModified = true;
            OnEditValueChanged();
        }

        protected virtual void OnEditValueChanged()
        {
            EditValueChanged?.Invoke(this, EventArgs.Empty);
            properties.RaiseEditValueChanged(this);
        }

        protected virtual void ApplyProperties()
        {
            MaxLength = properties.MaxLength > 0 ? properties.MaxLength : 32767;
            UseSystemPasswordChar = properties.UseSystemPasswordChar;
            PasswordChar = properties.PasswordChar;
            CharacterCasing = properties.CharacterCasing;
            base.ReadOnly = properties.ReadOnly;
        }
    }

    /// <summary>Text editor with buttons; a click of a button raises ButtonClick.</summary>
    public class ButtonEdit : TextEdit
    {
        private readonly EditorButtonHost host;

        public ButtonEdit() : this(new RepositoryItemButtonEdit())
        {
        }

        protected ButtonEdit(RepositoryItemButtonEdit properties) : base(properties)
        {
            host = new EditorButtonHost(this, () => Properties, PerformClick, false);
            host.Build();
        }

        public new RepositoryItemButtonEdit Properties
        {
            get { return (RepositoryItemButtonEdit)base.Properties; }
        }

        public event ButtonPressedEventHandler ButtonClick;
        public event ButtonPressedEventHandler ButtonPressed;

        /// <summary>Works the button as a click of it does.</summary>
        public void PerformClick(EditorButton button)
        {
            if (button == null || !button.Enabled) return;
            var args = new ButtonPressedEventArgs(button);
            ButtonPressed?.Invoke(this, args);
            ButtonClick?.Invoke(this, args);
            Properties.RaiseButtonClick(this, button);
            OnButtonClickDefault(button);
        }

        /// <summary>What the editor itself does for a clicked button (nothing for a plain button edit).</summary>
        protected virtual void OnButtonClickDefault(EditorButton button)
        {
        }

        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            if (Properties.TextEditStyle != TextEditStyles.Standard) base.ReadOnly = true;
            host?.Build();
        }
    }

    /// <summary>Multi-line text editor.</summary>
    public class MemoEdit : TextEdit
    {
        public MemoEdit() : base(new RepositoryItemMemoEdit())
        {
            Multiline = true;
            ScrollBars = ScrollBars.Vertical;
            AcceptsReturn = true;
        }

        public new RepositoryItemMemoEdit Properties
        {
            get { return (RepositoryItemMemoEdit)base.Properties; }
        }

        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            ScrollBars = Properties.ScrollBars;
            WordWrap = Properties.WordWrap;
            AcceptsReturn = Properties.AcceptsReturn;
            AcceptsTab = Properties.AcceptsTab;
        }
    }

    /// <summary>Opens its PopupControl below itself when the drop-down button is clicked.</summary>
    public class PopupContainerEdit : ButtonEdit
    {
        private ToolStripDropDown dropDown;

        public PopupContainerEdit() : base(new RepositoryItemPopupContainerEdit())
        {
        }

        public new RepositoryItemPopupContainerEdit Properties
        {
            get { return (RepositoryItemPopupContainerEdit)base.Properties; }
        }

        public bool IsPopupOpen
        {
            get { return dropDown != null && dropDown.Visible; }
        }

        public event CloseUpEventHandler CloseUp;

        protected override void OnButtonClickDefault(EditorButton button)
        {
            if (button.Kind == ButtonPredefines.Combo || button.Kind == ButtonPredefines.DropDown) ShowPopup();
        }

        public void ShowPopup()
        {
            var control = Properties.PopupControl;
            if (control == null || IsPopupOpen || !Properties.RaiseQueryPopUp(this)) return;
            control.OwnerEdit = this;
            var host = new ToolStripControlHost(control) { AutoSize = false, Size = control.Size, Margin = Padding.Empty, Padding = Padding.Empty };
            dropDown = new ToolStripDropDown { Padding = Padding.Empty };
            dropDown.Items.Add(host);
            dropDown.Closed += (s, e) =>
            {
                var args = new CloseUpEventArgs(EditValue, true, PopupCloseMode.Normal);
                CloseUp?.Invoke(this, args);
                Properties.RaiseCloseUp(this, args);
                if (args.AcceptValue && !Equals(args.Value, EditValue)) EditValue = args.Value;
                dropDown.Items.Remove(host);
                host.Control.Parent = null;
            };
            Properties.RaisePopup(this);
            dropDown.Show(this, new Point(0, Height));
        }

        public void ClosePopup()
        {
            if (IsPopupOpen) dropDown.Close();
        }
    }

    /// <summary>Combo box editor over the items of its settings; EditValue is the chosen item
    /// (or the typed text when typing is allowed).</summary>
    public class ComboBoxEdit : ComboBox
    {
        private readonly RepositoryItemComboBox properties;
        private readonly EditorButtonHost host;
        private object editValue;
        private bool syncing;
        private bool applying;

        public ComboBoxEdit() : this(new RepositoryItemComboBox())
        {
        }

        protected ComboBoxEdit(RepositoryItemComboBox properties)
        {
            this.properties = properties;
            properties.OwnerEdit = this;
            properties.Changed += (s, e) => ApplyProperties();
            host = new EditorButtonHost(this, () => properties, PerformClick, true);
        }

        public RepositoryItemComboBox Properties
        {
            get { return properties; }
        }

        /// <summary>An index outside the items selects nothing (no exception, as DevExpress does).</summary>
        public override int SelectedIndex
        {
            get { return base.SelectedIndex; }
            set { base.SelectedIndex = value < -1 || value >= Items.Count ? -1 : value; }
        }

        public object StyleController { get; set; }
        public IDXMenuManager MenuManager { get; set; }

        public bool ReadOnly
        {
            get { return properties.ReadOnly; }
            set { properties.ReadOnly = value; }
        }

        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;
        public event ButtonPressedEventHandler ButtonClick;
        public event CloseUpEventHandler CloseUp;

        public object EditValue
        {
            get { return editValue; }
            set
            {
                if (Equals(editValue, value)) return;
                if (!Changing(value)) return;
                editValue = value;
                syncing = true;
                try
                {
                    int index = value == null ? -1 : Items.IndexOf(value);
                    SelectedIndex = index;
                    if (index < 0 && DropDownStyle != ComboBoxStyle.DropDownList) Text = Convert.ToString(value);
                }
                finally
                {
                    syncing = false;
                }
                OnEditValueChanged();
            }
        }

        private bool Changing(object newValue)
        {
            var args = new ChangingEventArgs(editValue, newValue);
            EditValueChanging?.Invoke(this, args);
            properties.RaiseEditValueChanging(this, args);
            return !args.Cancel;
        }

        private void OnEditValueChanged()
        {
            EditValueChanged?.Invoke(this, EventArgs.Empty);
            properties.RaiseEditValueChanged(this);
        }

        public void PerformClick(EditorButton button)
        {
            if (button == null || !button.Enabled) return;
            var args = new ButtonPressedEventArgs(button);
            ButtonClick?.Invoke(this, args);
            properties.RaiseButtonClick(this, button);
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            // Items and the held value put back from Properties (initialisation) raise no event.
            if (applying) return;
            base.OnSelectedIndexChanged(e);
            if (syncing) return;
            properties.RaiseSelectedIndexChanged(this);
            var value = SelectedIndex >= 0 ? SelectedItem : null;
            if (SelectedIndex < 0 && DropDownStyle != ComboBoxStyle.DropDownList) value = string.IsNullOrEmpty(Text) ? null : Text;
            TakeValue(value);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (syncing || DropDownStyle == ComboBoxStyle.DropDownList || SelectedIndex >= 0) return;
            TakeValue(string.IsNullOrEmpty(Text) ? null : Text);
        }

        private void TakeValue(object value)
        {
            if (Equals(editValue, value)) return;
            if (!Changing(value))
            {
                syncing = true;
                try
                {
                    SelectedIndex = editValue == null ? -1 : Items.IndexOf(editValue);
                }
                finally
                {
                    syncing = false;
                }
                return;
            }
            editValue = value;
            OnEditValueChanged();
        }

        protected override void OnDropDown(EventArgs e)
        {
            base.OnDropDown(e);
            properties.RaisePopup(this);
        }

        protected override void OnDropDownClosed(EventArgs e)
        {
            base.OnDropDownClosed(e);
            var args = new CloseUpEventArgs(EditValue, true, PopupCloseMode.Normal);
            CloseUp?.Invoke(this, args);
            properties.RaiseCloseUp(this, args);
        }

        private void ApplyProperties()
        {
            syncing = true;
            applying = true;
            try
            {
                DropDownStyle = properties.TextEditStyle == TextEditStyles.Standard ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
                Items.Clear();
                // a null item is an empty line (WinForms' list takes no null)
                foreach (var item in properties.Items) Items.Add(item ?? string.Empty);
                Sorted = properties.Sorted;
                MaxDropDownItems = Math.Max(1, properties.DropDownRows);
                // ReadOnly disables the whole control, so it cannot take focus and is drawn
                // greyed, unlike DevExpress, where a read-only editor stays enabled and only
                // refuses changes.
                Enabled = !properties.ReadOnly;
                int index = editValue == null ? -1 : Items.IndexOf(editValue);
                SelectedIndex = index;
                if (index < 0 && DropDownStyle != ComboBoxStyle.DropDownList) Text = Convert.ToString(editValue);
            }
            finally
            {
                syncing = false;
                applying = false;
            }
            host.Build();
        }
    }

    /// <summary>An entry of a lookup edit's list: a row of the data source with its key and text.</summary>
    internal sealed class LookUpEntry
    {
        internal LookUpEntry(object row, object key, string text)
        {
            Row = row;
            Key = key;
            Text = text;
        }

        internal object Row { get; }
        internal object Key { get; }
        internal string Text { get; }

        public override string ToString()
        {
            return Text;
        }
    }

    /// <summary>A combo box over the rows of Properties.DataSource: it shows DisplayMember and keeps
    /// ValueMember of the chosen row as EditValue. Typed text filters the rows (PopupFilter may
    /// give the filter).</summary>
    public class LookUpEditBase : ComboBox
    {
        private readonly RepositoryItemLookUpEditBase properties;
        private readonly EditorButtonHost host;
        private object editValue;
        private bool syncing;

        protected LookUpEditBase(RepositoryItemLookUpEditBase properties)
        {
            this.properties = properties;
            properties.OwnerEdit = this;
            properties.Changed += (s, e) => Rebuild(null);
            host = new EditorButtonHost(this, () => properties, PerformClick, true);
            DropDownStyle = ComboBoxStyle.DropDownList;
        }

        protected RepositoryItemLookUpEditBase PropertiesBase
        {
            get { return properties; }
        }

        public object StyleController { get; set; }
        public IDXMenuManager MenuManager { get; set; }

        public bool ReadOnly
        {
            get { return properties.ReadOnly; }
            set { properties.ReadOnly = value; }
        }

        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;
        public event ButtonPressedEventHandler ButtonClick;
        public event ButtonPressedEventHandler ButtonPressed;
        public event CloseUpEventHandler CloseUp;

        /// <summary>The ValueMember field of the chosen row (or the value set from code).</summary>
        public object EditValue
        {
            get { return editValue; }
            set
            {
                if (value == DBNull.Value) value = null;
                if (Equals(editValue, value)) return;
                if (!Changing(value)) return;
                editValue = value;
                SelectEntryOfValue();
                OnEditValueChanged();
            }
        }

        /// <summary>Index of the chosen row in the data source, -1 when none.</summary>
        public int ItemIndex
        {
            get
            {
                var row = GetSelectedDataRow();
                return row == null ? -1 : properties.GetRows().IndexOf(row);
            }
            set
            {
                var rows = properties.GetRows();
                EditValue = value >= 0 && value < rows.Count ? properties.GetFieldValue(rows[value], properties.ValueMember) : null;
            }
        }

        /// <summary>The row of the data source whose key is EditValue.</summary>
        public object GetSelectedDataRow()
        {
            return editValue == null ? null : properties.GetDataSourceRowByKeyValue(editValue);
        }

        public void ForceInitialize()
        {
            (properties as RepositoryItemLookUpEdit)?.ForceInitialize();
            Rebuild(null);
        }

        public void PerformClick(EditorButton button)
        {
            if (button == null || !button.Enabled) return;
            var args = new ButtonPressedEventArgs(button);
            ButtonPressed?.Invoke(this, args);
            ButtonClick?.Invoke(this, args);
            properties.RaiseButtonClick(this, button);
        }

        private bool Changing(object newValue)
        {
            var args = new ChangingEventArgs(editValue, newValue);
            EditValueChanging?.Invoke(this, args);
            properties.RaiseEditValueChanging(this, args);
            return !args.Cancel;
        }

        private void OnEditValueChanged()
        {
            EditValueChanged?.Invoke(this, EventArgs.Empty);
            properties.RaiseEditValueChanged(this);
        }

        private IEnumerable<LookUpEntry> Entries(string filter)
        {
            var rows = properties.GetRows().Cast<object>();
            if (!string.IsNullOrEmpty(filter))
            {
                var lookUp = properties as RepositoryItemLookUpEdit;
                PopupFilterEventArgs e = lookUp != null && lookUp.HasPopupFilter ? lookUp.RaisePopupFilter(this, filter) : null;
                if (e != null && !ReferenceEquals(e.Criteria, null))
                {
                    var criteria = e.Criteria;
                    rows = rows.Where(r => CriteriaOperator.Fit(criteria, r));
                }
                if (e == null || !e.SuppressSearchCriteria)
                {
                    bool startsWith = lookUp != null && lookUp.PopupFilterMode == PopupFilterMode.StartsWith;
                    rows = rows.Where(r =>
                    {
                        var text = Convert.ToString(properties.GetFieldValue(r, properties.DisplayMember)) ?? string.Empty;
                        return startsWith
                            ? text.StartsWith(filter, StringComparison.CurrentCultureIgnoreCase)
                            : text.IndexOf(filter, StringComparison.CurrentCultureIgnoreCase) >= 0;
                    });
                }
            }
            return rows.Select(r => new LookUpEntry(r, properties.GetFieldValue(r, properties.ValueMember),
                Convert.ToString(properties.GetFieldValue(r, properties.DisplayMember))));
        }

        private void Rebuild(string filter)
        {
            syncing = true;
            try
            {
                bool typing = properties.TextEditStyle == TextEditStyles.Standard && properties.AllowsTyping;
                DropDownStyle = typing ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
                // ReadOnly disables the control, as in ComboBoxEdit, unlike DevExpress, where a
                // read-only lookup stays enabled and focusable and only refuses a new value.
                Enabled = !properties.ReadOnly;
                BeginUpdate();
                Items.Clear();
                foreach (var entry in Entries(filter)) Items.Add(entry);
                EndUpdate();
                if (filter == null) SelectEntryOfValue();
            }
            finally
            {
                syncing = false;
            }
            if (filter == null) host.Build();
        }

        private void SelectEntryOfValue()
        {
            bool old = syncing;
            syncing = true;
            try
            {
                int index = -1;
                for (int i = 0; i < Items.Count; i++)
                {
                    if (RepositoryItemLookUpEditBase.ValuesEqual(((LookUpEntry)Items[i]).Key, editValue))
                    {
                        index = i;
                        break;
                    }
                }
                SelectedIndex = index;
                if (index < 0 && DropDownStyle != ComboBoxStyle.DropDownList)
                {
                    Text = editValue == null ? properties.NullText ?? string.Empty : properties.GetDisplayText(editValue);
                }
            }
            finally
            {
                syncing = old;
            }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (syncing || SelectedIndex < 0) return;
            var key = ((LookUpEntry)SelectedItem).Key;
            if (Equals(key, editValue)) return;
            if (!Changing(key))
            {
                SelectEntryOfValue();
                return;
            }
            editValue = key;
            OnEditValueChanged();
        }

        protected override void OnTextUpdate(EventArgs e)
        {
            base.OnTextUpdate(e);
            if (syncing) return;
            var text = Text;
            Rebuild(text);
            syncing = true;
            try
            {
                Text = text;
                SelectionStart = text.Length;
            }
            finally
            {
                syncing = false;
            }
            if (Items.Count > 0 && !DroppedDown) DroppedDown = true;
        }

        protected override void OnValidating(CancelEventArgs e)
        {
            if (DropDownStyle != ComboBoxStyle.DropDownList)
            {
                var text = Text;
                Rebuild(string.Empty);
                var match = Items.Cast<LookUpEntry>().FirstOrDefault(q => string.Equals(q.Text, text, StringComparison.CurrentCultureIgnoreCase));
                if (match != null && !Equals(match.Key, editValue) && Changing(match.Key))
                {
                    editValue = match.Key;
                    OnEditValueChanged();
                }
                SelectEntryOfValue();
            }
            base.OnValidating(e);
        }

        protected override void OnDropDown(EventArgs e)
        {
            base.OnDropDown(e);
            properties.RaisePopup(this);
        }

        protected override void OnDropDownClosed(EventArgs e)
        {
            base.OnDropDownClosed(e);
            var args = new CloseUpEventArgs(SelectedIndex >= 0 ? ((LookUpEntry)SelectedItem).Key : editValue, true, PopupCloseMode.Normal);
            CloseUp?.Invoke(this, args);
            properties.RaiseCloseUp(this, args);
        }
    }

    public class LookUpEdit : LookUpEditBase
    {
        public LookUpEdit() : base(new RepositoryItemLookUpEdit())
        {
        }

        public RepositoryItemLookUpEdit Properties
        {
            get { return (RepositoryItemLookUpEdit)PropertiesBase; }
        }
    }

    /// <summary>Lookup edit whose list is described by a grid view (PopupView).</summary>
    public class GridLookUpEdit : LookUpEditBase
    {
        /// <summary>
        /// PopupView is not used: the list is the same single-column combo box of DisplayMember
        /// texts as LookUpEdit, not a grid with columns as in DevExpress.
        /// </summary>
        public GridLookUpEdit() : base(new RepositoryItemGridLookUpEdit())
        {
        }

        public RepositoryItemGridLookUpEdit Properties
        {
            get { return (RepositoryItemGridLookUpEdit)PropertiesBase; }
        }
    }

    public class SearchLookUpEdit : LookUpEditBase
    {
        /// <summary>
        /// No search panel is shown; the only search is typed text filtering the combo list, as in
        /// LookUpEditBase, unlike DevExpress, where the popup holds a grid with a find box.
        /// </summary>
        public SearchLookUpEdit() : base(new RepositoryItemSearchLookUpEdit())
        {
        }

        public RepositoryItemSearchLookUpEdit Properties
        {
            get { return (RepositoryItemSearchLookUpEdit)PropertiesBase; }
        }
    }

    /// <summary>A list of check boxes over the rows of DataSource; EditValue is the checked values
    /// joined with the separator.</summary>
    public class CheckedComboBoxEdit : CheckedListBox
    {
        private readonly RepositoryItemCheckedComboBoxEdit properties = new RepositoryItemCheckedComboBoxEdit();
        private bool syncing;

        /// <summary>
        /// The control is a checked list that is always open on the form, with no text box or
        /// drop-down, unlike DevExpress, where the check list opens in a popup below an edit box
        /// that shows the checked values.
        /// </summary>
        public CheckedComboBoxEdit()
        {
            CheckOnClick = true;
            properties.OwnerEdit = this;
            properties.Changed += (s, e) => Rebuild();
        }

        public RepositoryItemCheckedComboBoxEdit Properties
        {
            get { return properties; }
        }

        public object StyleController { get; set; }
        public IDXMenuManager MenuManager { get; set; }

        public event EventHandler EditValueChanged;

        public object EditValue
        {
            get
            {
                var values = CheckedItems.Cast<LookUpEntry>().Select(q => Convert.ToString(q.Key)).ToList();
                return values.Count == 0 ? null : string.Join(properties.SeparatorChar + " ", values);
            }
            set
            {
                var keys = new HashSet<string>(Convert.ToString(value ?? string.Empty)
                    .Split(properties.SeparatorChar).Select(q => q.Trim()).Where(q => q.Length > 0));
                syncing = true;
                try
                {
                    for (int i = 0; i < Items.Count; i++) SetItemChecked(i, keys.Contains(Convert.ToString(((LookUpEntry)Items[i]).Key)));
                }
                finally
                {
                    syncing = false;
                }
                EditValueChanged?.Invoke(this, EventArgs.Empty);
                properties.RaiseEditValueChanged(this);
            }
        }

        private void Rebuild()
        {
            var old = EditValue;
            syncing = true;
            try
            {
                Items.Clear();
                foreach (var row in properties.GetRows())
                {
                    Items.Add(new LookUpEntry(row, properties.GetFieldValue(row, properties.ValueMember),
                        Convert.ToString(properties.GetFieldValue(row, properties.DisplayMember))));
                }
                foreach (var item in properties.Items)
                {
                    Items.Add(new LookUpEntry(item.Value, item.Value, item.Description ?? Convert.ToString(item.Value)), item.CheckState == CheckState.Checked);
                }
            }
            finally
            {
                syncing = false;
            }
            if (old != null) EditValue = old;
        }

        protected override void OnItemCheck(ItemCheckEventArgs ice)
        {
            base.OnItemCheck(ice);
            if (syncing) return;
            BeginInvoke((Action)(() =>
            {
                EditValueChanged?.Invoke(this, EventArgs.Empty);
                properties.RaiseEditValueChanged(this);
            }));
        }
    }

    /// <summary>Date editor; EditValue is the date or null when none is set (shown empty).</summary>
    public class DateEdit : DateTimePicker
    {
        private readonly RepositoryItemDateEdit properties = new RepositoryItemDateEdit();
        private object editValue;
        private bool syncing;

        public DateEdit()
        {
            properties.OwnerEdit = this;
            properties.Changed += (s, e) => ShowValue();
            Format = DateTimePickerFormat.Custom;
            ShowValue();
        }

        public RepositoryItemDateEdit Properties
        {
            get { return properties; }
        }

        public object StyleController { get; set; }
        public IDXMenuManager MenuManager { get; set; }
        public string ToolTip { get; set; }

        public bool ReadOnly
        {
            get { return properties.ReadOnly; }
            set { properties.ReadOnly = value; }
        }

        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;
        public event EventHandler DateTimeChanged;
        public new event CloseUpEventHandler CloseUp;

        public object EditValue
        {
            get { return editValue; }
            set
            {
                if (value == DBNull.Value) value = null;
                if (value is DateTime d && d == properties.NullDate && properties.NullDate != DateTime.MinValue) value = null;
                if (Equals(editValue, value)) return;
                var args = new ChangingEventArgs(editValue, value);
                EditValueChanging?.Invoke(this, args);
                properties.RaiseEditValueChanging(this, args);
                if (args.Cancel) return;
                editValue = args.NewValue;
                ShowValue();
                OnEditValueChanged();
            }
        }

        /// <summary>The date; DateTime.MinValue when none is set.</summary>
        public DateTime DateTime
        {
            get { return editValue is DateTime d ? d : editValue == null ? DateTime.MinValue : Convert.ToDateTime(editValue); }
            set { EditValue = value == DateTime.MinValue ? null : (object)value; }
        }

        private string DateFormat()
        {
            var mask = properties.Mask;
            if ((mask.MaskType == MaskType.DateTime || mask.MaskType == MaskType.DateTimeAdvancingCaret) && !string.IsNullOrEmpty(mask.EditMask) && mask.EditMask.Length > 1)
            {
                return mask.EditMask;
            }
            if (!string.IsNullOrEmpty(properties.DisplayFormat.FormatString) && properties.DisplayFormat.FormatString.Length > 1) return properties.DisplayFormat.FormatString;
            if (properties.VistaCalendarViewStyle == VistaCalendarViewStyle.YearView) return "MM.yyyy";
            return CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
        }

        private bool readOnlyOff;

        private void ShowValue()
        {
            syncing = true;
            try
            {
                // ReadOnly greys the picker; clearing it gives back only what ReadOnly took
                if (properties.ReadOnly && Enabled)
                {
                    // ReadOnly disables the picker, so it is greyed and cannot take focus, unlike
                    // DevExpress, where a read-only DateEdit stays enabled and only refuses a new
                    // date.
                    Enabled = false;
                    readOnlyOff = true;
                }
                else if (!properties.ReadOnly && readOnlyOff)
                {
                    Enabled = true;
                    readOnlyOff = false;
                }
                if (editValue == null)
                {
                    // A single space as the custom format leaves the picker blank for a null
                    // value, and NullText is never shown, unlike DevExpress, which shows
                    // Properties.NullText when there is no date.
                    CustomFormat = " ";
                }
                else
                {
                    CustomFormat = DateFormat();
                    var date = DateTime;
                    if (date < MinDate) date = MinDate;
                    if (date > MaxDate) date = MaxDate;
                    Value = date;
                }
            }
            finally
            {
                syncing = false;
            }
        }

        private void OnEditValueChanged()
        {
            EditValueChanged?.Invoke(this, EventArgs.Empty);
            DateTimeChanged?.Invoke(this, EventArgs.Empty);
            properties.RaiseEditValueChanged(this);
        }

        protected override void OnValueChanged(EventArgs eventargs)
        {
            base.OnValueChanged(eventargs);
            if (syncing) return;
            var value = Value;
            if (Equals(editValue, value)) return;
            var args = new ChangingEventArgs(editValue, value);
            EditValueChanging?.Invoke(this, args);
            properties.RaiseEditValueChanging(this, args);
            if (args.Cancel)
            {
                ShowValue();
                return;
            }
            editValue = args.NewValue;
            ShowValue();
            OnEditValueChanged();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if ((e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back) && !properties.ReadOnly && properties.ShowClear)
            {
                EditValue = null;
                e.Handled = true;
            }
        }

        protected override void OnCloseUp(EventArgs eventargs)
        {
            base.OnCloseUp(eventargs);
            var args = new CloseUpEventArgs(EditValue, true, PopupCloseMode.Normal);
            CloseUp?.Invoke(this, args);
            properties.RaiseCloseUp(this, args);
        }
    }

    /// <summary>Check box; EditValue is ValueChecked or ValueUnchecked of the settings.</summary>
    public class CheckEdit : CheckBox
    {
        private readonly RepositoryItemCheckEdit properties = new RepositoryItemCheckEdit();

        public bool AutoSizeInLayoutControl { get; set; }

        public CheckEdit()
        {
            properties.OwnerEdit = this;
            properties.Changed += (s, e) =>
            {
                if (properties.Caption != null) Text = properties.Caption;
                AutoCheck = !properties.ReadOnly;
                ThreeState = properties.AllowGrayed;
            };
        }

        public RepositoryItemCheckEdit Properties
        {
            get { return properties; }
        }

        public object StyleController { get; set; }
        public IDXMenuManager MenuManager { get; set; }
        public string ToolTip { get; set; }

        public bool ReadOnly
        {
            get { return properties.ReadOnly; }
            set { properties.ReadOnly = value; }
        }

        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;

        public object EditValue
        {
            get
            {
                if (CheckState == CheckState.Indeterminate) return properties.ValueGrayed;
                return Checked ? properties.ValueChecked : properties.ValueUnchecked;
            }
            set
            {
                if (value == null || value == DBNull.Value)
                {
                    CheckState = properties.AllowGrayed ? CheckState.Indeterminate : CheckState.Unchecked;
                    return;
                }
                Checked = Equals(value, properties.ValueChecked)
                    || (value is bool b && b && properties.ValueChecked is bool)
                    || RepositoryItemLookUpEditBase.ValuesEqual(properties.ValueChecked, value);
            }
        }

        protected override void OnClick(EventArgs e)
        {
            if (AutoCheck)
            {
                var next = Checked ? properties.ValueUnchecked : properties.ValueChecked;
                var args = new ChangingEventArgs(EditValue, next);
                EditValueChanging?.Invoke(this, args);
                properties.RaiseEditValueChanging(this, args);
                if (args.Cancel) return;
            }
            base.OnClick(e);
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            if (Checked && properties.RadioGroupIndex >= 0 && Parent != null)
            {
                foreach (var other in Parent.Controls.OfType<CheckEdit>())
                {
                    if (other != this && other.properties.RadioGroupIndex == properties.RadioGroupIndex) other.Checked = false;
                }
            }
            properties.RaiseCheckedChanged(this);
            EditValueChanged?.Invoke(this, EventArgs.Empty);
            properties.RaiseEditValueChanged(this);
        }
    }

    /// <summary>Number editor; EditValue and Value are the number (MinValue..MaxValue, no limit when both are 0).</summary>
    public class SpinEdit : NumericUpDown
    {
        private readonly RepositoryItemSpinEdit properties = new RepositoryItemSpinEdit();

        public SpinEdit()
        {
            properties.OwnerEdit = this;
            properties.Changed += (s, e) => ApplyProperties();
            ApplyProperties();
        }

        public RepositoryItemSpinEdit Properties
        {
            get { return properties; }
        }

        public object StyleController { get; set; }
        public IDXMenuManager MenuManager { get; set; }

        public new bool ReadOnly
        {
            get { return properties.ReadOnly; }
            set { properties.ReadOnly = value; }
        }

        public event EventHandler EditValueChanged;

        public object EditValue
        {
            get { return Value; }
            set { Value = Math.Max(Minimum, Math.Min(Maximum, value == null || value == DBNull.Value ? 0m : Convert.ToDecimal(value))); }
        }

        /// <summary>A value set in code outside MinValue..MaxValue is brought into the range, as EditValue is.</summary>
        public new decimal Value
        {
            get { return base.Value; }
            set { base.Value = Math.Max(Minimum, Math.Min(Maximum, value)); }
        }

        private void ApplyProperties()
        {
            bool unlimited = properties.MinValue == 0 && properties.MaxValue == 0;
            Minimum = unlimited ? decimal.MinValue : properties.MinValue;
            Maximum = unlimited ? decimal.MaxValue : properties.MaxValue;
            Increment = properties.Increment;
            base.ReadOnly = properties.ReadOnly;
            var mask = properties.Mask.EditMask;
            int places = properties.IsFloatValue ? 2 : 0;
            if (!string.IsNullOrEmpty(mask) && mask.Length > 1 && (mask[0] == 'n' || mask[0] == 'N' || mask[0] == 'f' || mask[0] == 'F'))
            {
                int.TryParse(mask.Substring(1), out places);
            }
            DecimalPlaces = places;
            ThousandsSeparator = !string.IsNullOrEmpty(mask) && (mask[0] == 'n' || mask[0] == 'N');
        }

        protected override void OnValueChanged(EventArgs e)
        {
            base.OnValueChanged(e);
            EditValueChanged?.Invoke(this, EventArgs.Empty);
            properties.RaiseEditValueChanged(this);
        }
    }

    public enum RadioGroupItemsLayout
    {
        Default,
        Column,
        Flow
    }

    public enum RadioItemHorzAlignment
    {
        Near,
        Center,
        Far,
        Left = Near
    }

    /// <summary>Radio buttons for the items of its settings; EditValue is the value of the chosen item.</summary>
    public class RadioGroup : Panel
    {
        private readonly RepositoryItemRadioGroup properties = new RepositoryItemRadioGroup();
        private readonly List<RadioButton> buttons = new List<RadioButton>();
        private int selectedIndex = -1;
        private bool syncing;
        // A value set before its item exists (a designer sets EditValue before Items): chosen once the item is added.
        private object pendingValue;

        public RadioGroup()
        {
            properties.OwnerEdit = this;
            properties.Changed += (s, e) => Rebuild();
        }

        public RepositoryItemRadioGroup Properties
        {
            get { return properties; }
        }

        public object StyleController { get; set; }
        public IDXMenuManager MenuManager { get; set; }

        public event EventHandler SelectedIndexChanged;
        public event EventHandler EditValueChanged;

        public int SelectedIndex
        {
            get { return selectedIndex; }
            set
            {
                if (value < -1 || value >= properties.Items.Count) value = -1;
                if (selectedIndex == value) return;
                selectedIndex = value;
                syncing = true;
                try
                {
                    for (int i = 0; i < buttons.Count; i++) buttons[i].Checked = i == value;
                }
                finally
                {
                    syncing = false;
                }
                SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
                EditValueChanged?.Invoke(this, EventArgs.Empty);
                properties.RaiseEditValueChanged(this);
            }
        }

        public object EditValue
        {
            get { return selectedIndex >= 0 && selectedIndex < properties.Items.Count ? properties.Items[selectedIndex].Value : null; }
            set
            {
                int index = properties.Items.GetItemIndexByValue(value);
                if (index < 0 && value != null)
                {
                    for (int i = 0; i < properties.Items.Count; i++)
                    {
                        if (RepositoryItemLookUpEditBase.ValuesEqual(properties.Items[i].Value, value)) { index = i; break; }
                    }
                }
                pendingValue = index < 0 ? value : null;
                SelectedIndex = index;
            }
        }

        private void Rebuild()
        {
            foreach (var b in buttons)
            {
                Controls.Remove(b);
                b.Dispose();
            }
            buttons.Clear();
            foreach (var item in properties.Items)
            {
                var button = new RadioButton { Text = item.Description, Enabled = item.Enabled && !properties.ReadOnly, AutoSize = properties.ItemsLayout == RadioGroupItemsLayout.Flow };
                int index = buttons.Count;
                button.CheckedChanged += (s, e) =>
                {
                    if (!syncing && ((RadioButton)s).Checked) SelectedIndex = index;
                };
                buttons.Add(button);
                Controls.Add(button);
            }
            if (pendingValue != null)
                EditValue = pendingValue;
            syncing = true;
            try
            {
                for (int i = 0; i < buttons.Count; i++) buttons[i].Checked = i == selectedIndex;
            }
            finally
            {
                syncing = false;
            }
            PlaceButtons();
        }

        private void PlaceButtons()
        {
            if (buttons.Count == 0) return;
            if (properties.ItemsLayout == RadioGroupItemsLayout.Flow)
            {
                int x = 2, y = 2, rowHeight = 0;
                foreach (var b in buttons)
                {
                    var size = b.PreferredSize;
                    if (x > 2 && x + size.Width > ClientSize.Width)
                    {
                        x = 2;
                        y += rowHeight;
                        rowHeight = 0;
                    }
                    b.Location = new Point(x, y);
                    b.Size = size;
                    x += size.Width + 6;
                    rowHeight = Math.Max(rowHeight, size.Height);
                }
                return;
            }
            int columns = properties.Columns > 0 ? properties.Columns : properties.ItemsLayout == RadioGroupItemsLayout.Column ? 1 : buttons.Count;
            int rows = (buttons.Count + columns - 1) / columns;
            int width = Math.Max(1, ClientSize.Width / columns);
            int height = Math.Max(1, ClientSize.Height / rows);
            for (int i = 0; i < buttons.Count; i++)
            {
                buttons[i].Bounds = new Rectangle((i % columns) * width, (i / columns) * height, width, height);
            }
        }

        protected override void OnResize(EventArgs eventargs)
        {
            base.OnResize(eventargs);
            PlaceButtons();
        }
    }

    public enum PictureSizeMode
    {
        Clip,
        Stretch,
        Zoom,
        StretchHorizontal,
        StretchVertical,
        Squeeze
    }

    /// <summary>Picture box; EditValue is the image (or its bytes).</summary>
    public class PictureEdit : PictureBox
    {
        private readonly RepositoryItemPictureEdit properties = new RepositoryItemPictureEdit();
        private object editValue;

        public PictureEdit()
        {
            properties.OwnerEdit = this;
            properties.Changed += (s, e) => SizeMode = SizeModeOf(properties.SizeMode);
        }

        public RepositoryItemPictureEdit Properties
        {
            get { return properties; }
        }

        public object StyleController { get; set; }
        public string ToolTip { get; set; }

        public event EventHandler EditValueChanged;

        public object EditValue
        {
            get { return editValue; }
            set
            {
                editValue = value == DBNull.Value ? null : value;
                if (editValue is byte[] bytes)
                {
                    using (var stream = new System.IO.MemoryStream(bytes))
                    {
                        base.Image = new Bitmap(System.Drawing.Image.FromStream(stream));
                    }
                }
                else
                {
                    base.Image = editValue as Image;
                }
                EditValueChanged?.Invoke(this, EventArgs.Empty);
                properties.RaiseEditValueChanged(this);
            }
        }

        public new Image Image
        {
            get { return base.Image; }
            set { EditValue = value; }
        }

        private static PictureBoxSizeMode SizeModeOf(PictureSizeMode mode)
        {
            switch (mode)
            {
                case PictureSizeMode.Stretch:
                // StretchHorizontal and StretchVertical both stretch the image to the whole box
                // here, unlike DevExpress, where each one stretches the image along only one
                // direction.
                case PictureSizeMode.StretchHorizontal:
                case PictureSizeMode.StretchVertical:
                    return PictureBoxSizeMode.StretchImage;
                case PictureSizeMode.Zoom:
                // Squeeze maps to Zoom, so a small image is enlarged to fill the box, unlike
                // DevExpress, where Squeeze only shrinks images larger than the box and shows
                // smaller ones at their own size.
                case PictureSizeMode.Squeeze:
                    return PictureBoxSizeMode.Zoom;
                default:
                    return PictureBoxSizeMode.Normal;
            }
        }
    }

    public class ProgressBarControl : ProgressBar
    {
        public ProgressBarControl()
        {
            Properties = new RepositoryItemProgressBar(this);
        }

        public RepositoryItemProgressBar Properties { get; }
        public object StyleController { get; set; }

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
            // Values are typed as plain text with autocomplete offered from the token
            // descriptions; the editor makes no token boxes, unlike DevExpress, where each chosen
            // value is shown as a separate token.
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

    public enum PopupFilterMode
    {
        Default,
        StartsWith,
        Contains
    }

    public enum VistaCalendarViewStyle
    {
        Default,
        MonthView,
        YearView,
        YearsGroupView,
        CenturyView
    }

    public enum VistaCalendarInitialViewStyle
    {
        Default,
        MonthView,
        YearView,
        YearsGroupView,
        CenturyView
    }

    /// <summary>How a view shows that it is loading.</summary>
    public enum WaitAnimationOptions
    {
        Default,
        Indicator,
        Panel
    }
}
