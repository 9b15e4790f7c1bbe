// Stand-in for DevExpress (not served by any registry), written from the product's callers only.
// Smaller parts of DevExpress.XtraEditors: masks, the error provider, header buttons of group
// controls, table layout of tiles, format conditions and tile elements. Layout and style settings
// are plain values; the error provider is the WinForms ErrorProvider that also counts its errors.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.Utils
{
    /// <summary>How a value is shown: kind of value and its format string.</summary>
    public class FormatInfo
    {
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; } = string.Empty;
    }
}

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType
    {
        None,
        DateTime,
        DateTimeAdvancingCaret,
        Numeric,
        RegEx,
        Regular,
        Simple,
        Custom,
        TimeSpan
    }

    /// <summary>What text an editor takes; Numeric and DateTime masks make its value a number or date.</summary>
    public class MaskProperties
    {
        public MaskType MaskType { get; set; }
        public string EditMask { get; set; } = string.Empty;
        public bool UseMaskAsDisplayFormat { get; set; }
        public bool ShowPlaceHolders { get; set; } = true;
    }
}

namespace DevExpress.XtraEditors.DXErrorProvider
{
    public enum ErrorType
    {
        None,
        Default,
        Information,
        Warning,
        Critical,
        User1,
        User2,
        User3,
        User4,
        User5,
        User6,
        User7,
        User8,
        User9
    }

    /// <summary>Shows an error icon next to controls; it remembers which controls have an error.</summary>
    public class DXErrorProvider : ErrorProvider, ISupportInitialize
    {
        private readonly Dictionary<Control, string> errors = new Dictionary<Control, string>();

        public DXErrorProvider()
        {
        }

        public DXErrorProvider(IContainer container) : base(container)
        {
        }

        /// <summary>Whether any control has an error text.</summary>
        public bool HasErrors
        {
            get { return errors.Count > 0; }
        }

        public new void SetError(Control control, string value)
        {
            base.SetError(control, value);
            if (string.IsNullOrEmpty(value)) errors.Remove(control);
            else errors[control] = value;
        }

        public void SetError(Control control, string value, ErrorType errorType)
        {
            // Only ErrorType.None has an effect here, where it clears the error; every other type
            // shows the same icon in this stub, unlike DevExpress, which picks the icon by the
            // error type.
            SetError(control, errorType == ErrorType.None ? null : value);
        }

        public new string GetError(Control control)
        {
            return errors.TryGetValue(control, out var text) ? text : string.Empty;
        }

        public Control[] GetControlsWithError()
        {
            return errors.Keys.ToArray();
        }

        public void ClearErrors()
        {
            errors.Clear();
            Clear();
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraEditors.ButtonPanel
{
    /// <summary>Settings of a header button.</summary>
    public interface IButtonProperties
    {
        string Caption { get; set; }
        Image Image { get; set; }
        object Tag { get; set; }
        bool Visible { get; set; }
        bool Enabled { get; set; }
        bool Checked { get; set; }
        string ToolTip { get; set; }
    }

    /// <summary>A button in the header of a group control or panel.</summary>
    public interface IBaseButton
    {
        IButtonProperties Properties { get; }
    }

    public class BaseButtonCollection : ObservedCollection<IBaseButton>
    {
    }
}

namespace DevExpress.XtraEditors.ButtonsPanelControl
{
    using DevExpress.XtraEditors.ButtonPanel;

    public class ButtonImageOptions
    {
        public Image Image { get; set; }
    }

    /// <summary>Settings of a header button; the control showing it is told of each change.</summary>
    public class ButtonProperties : IButtonProperties
    {
        private string caption;
        private Image image;
        private bool visible = true;
        private bool enabled = true;

        internal event EventHandler Changed;

        public object Tag { get; set; }
        public bool Checked { get; set; }
        public string ToolTip { get; set; }

        public string Caption
        {
            get { return caption; }
            set { caption = value; Changed?.Invoke(this, EventArgs.Empty); }
        }

        public Image Image
        {
            get { return image; }
            set { image = value; Changed?.Invoke(this, EventArgs.Empty); }
        }

        public bool Visible
        {
            get { return visible; }
            set { visible = value; Changed?.Invoke(this, EventArgs.Empty); }
        }

        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; Changed?.Invoke(this, EventArgs.Empty); }
        }
    }

    /// <summary>A header button of a group control.</summary>
    public class GroupBoxButton : DevExpress.XtraEditors.BaseButton
    {
        public GroupBoxButton()
        {
        }

        /// <summary>
        /// In this stub style, width, superTip and groupIndex are accepted but ignored, while
        /// DevExpress applies them to the button.
        /// </summary>
        public GroupBoxButton(string caption, bool useCaption, ButtonImageOptions imageOptions,
            DevExpress.XtraBars.Docking2010.ButtonStyle style, string toolTip, int width, bool enabled,
            SuperToolTip superTip, bool useImage, bool isChecked, bool visible, object tag, int groupIndex)
        {
            Properties.Caption = useCaption ? caption : null;
            Properties.Image = useImage ? imageOptions?.Image : null;
            Properties.ToolTip = toolTip;
            Properties.Enabled = enabled;
            Properties.Checked = isChecked;
            Properties.Visible = visible;
            Properties.Tag = tag;
        }
    }
}

namespace DevExpress.XtraEditors.TableLayout
{
    public enum TableDefinitionLengthType
    {
        Star,
        Pixel,
        AutoSize
    }

    public class TableDefinitionLength
    {
        public double Value { get; set; } = 1;
        public TableDefinitionLengthType Type { get; set; }
    }

    /// <summary>A column of a tile's table layout.</summary>
    public class TableColumnDefinition
    {
        public TableDefinitionLength Length { get; } = new TableDefinitionLength();
    }

    public class TableRowDefinition
    {
        public TableDefinitionLength Length { get; } = new TableDefinitionLength();
    }

    /// <summary>Cells of a tile's table joined into one.</summary>
    public class TableSpan
    {
        public int RowIndex { get; set; }
        public int ColumnIndex { get; set; }
        public int ColumnSpan { get; set; } = 1;
    }
}

namespace DevExpress.XtraEditors
{
    using DevExpress.XtraEditors.ButtonPanel;
    using DevExpress.XtraEditors.ButtonsPanelControl;

    /// <summary>A button of a button panel (header of a group control).</summary>
    public class BaseButton : IBaseButton
    {
        public ButtonProperties Properties { get; } = new ButtonProperties();

        IButtonProperties IBaseButton.Properties
        {
            get { return Properties; }
        }

        public bool Enabled
        {
            get { return Properties.Enabled; }
            set { Properties.Enabled = value; }
        }

        public object Tag
        {
            get { return Properties.Tag; }
            set { Properties.Tag = value; }
        }
    }

    public enum FormatCondition
    {
        None,
        Equal,
        NotEqual,
        Between,
        NotBetween,
        Less,
        Greater,
        GreaterOrEqual,
        LessOrEqual,
        Expression
    }

    public enum FormatConditionComparisonType
    {
        Greater,
        GreaterOrEqual
    }

    public enum FormatConditionValueType
    {
        Automatic,
        Number,
        Percent
    }

    /// <summary>A rule of a conditional format: it says whether a value or row meets it and the look it gets.</summary>
    public abstract class FormatConditionRuleBase
    {
    }

    public abstract class FormatConditionRuleAppearanceBase : FormatConditionRuleBase
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    /// <summary>Met by the rows for which the criteria text (Expression) holds.</summary>
    public class FormatConditionRuleExpression : FormatConditionRuleAppearanceBase
    {
        public string Expression { get; set; }
    }

    /// <summary>Met by the values that compare with Value (and Value2) as Condition says.</summary>
    public class FormatConditionRuleValue : FormatConditionRuleAppearanceBase
    {
        public FormatCondition Condition { get; set; }
        public object Value1 { get; set; }
        public object Value2 { get; set; }

        public object Value
        {
            get { return Value1; }
            set { Value1 = value; }
        }
    }

    public class FormatConditionIconSetIcon
    {
        public string PredefinedName { get; set; }
        public Image Icon { get; set; }
        public decimal Value { get; set; }
        public FormatConditionComparisonType ValueComparison { get; set; }
    }

    public class FormatConditionIconSet
    {
        public string Name { get; set; }
        public string CategoryName { get; set; }
        public FormatConditionValueType ValueType { get; set; }
        public List<FormatConditionIconSetIcon> Icons { get; } = new List<FormatConditionIconSetIcon>();
    }

    public class FormatConditionRuleIconSet : FormatConditionRuleBase
    {
        public FormatConditionIconSet IconSet { get; set; }
    }

    public enum TileItemContentAlignment
    {
        Default,
        TopLeft,
        TopCenter,
        TopRight,
        MiddleLeft,
        MiddleCenter,
        MiddleRight,
        BottomLeft,
        BottomCenter,
        BottomRight,
        Manual
    }

    public enum TileControlImageToTextAlignment
    {
        None,
        Left,
        Top,
        Right,
        Bottom
    }

    public enum TileItemImageScaleMode
    {
        Default,
        NoScale,
        Squeeze,
        Stretch,
        ZoomInside,
        ZoomOutside,
        StretchHorizontal,
        StretchVertical
    }

    public enum TileControlScrollMode
    {
        Default,
        None,
        ScrollBar,
        ScrollButtons
    }

    public enum TileControlHitTest
    {
        None,
        Item,
        Group,
        Control
    }

    public class TileItemAppearances
    {
        public AppearanceObject Normal { get; } = new AppearanceObject();
        public AppearanceObject Hovered { get; } = new AppearanceObject();
        public AppearanceObject Pressed { get; } = new AppearanceObject();
        public AppearanceObject Selected { get; } = new AppearanceObject();
    }

    public class TileItemElementImageOptions
    {
        public Image Image { get; set; }
        public TileItemContentAlignment ImageAlignment { get; set; }
        public TileControlImageToTextAlignment ImageToTextAlignment { get; set; }
    }

    /// <summary>A text or image placed on a tile.</summary>
    public class TileItemElement
    {
        public string Name { get; set; }
        public Image Image
        {
            get { return ImageOptions.Image; }
            set { ImageOptions.Image = value; }
        }

        public string Text { get; set; }
        public TileItemContentAlignment TextAlignment { get; set; }
        public Point TextLocation { get; set; }
        public TileItemAppearances Appearance { get; } = new TileItemAppearances();
        public TileItemElementImageOptions ImageOptions { get; } = new TileItemElementImageOptions();
        public AnchorAlignment AnchorAlignment { get; set; }
        public Point AnchorOffset { get; set; }
        public int AnchorIndent { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
        public int MaxWidth { get; set; }
        public bool StretchHorizontal { get; set; }
        public bool StretchVertical { get; set; }
    }

    public class TileItemElementCollection : Collection<TileItemElement>
    {
        public void AddRange(TileItemElement[] elements)
        {
            foreach (var element in elements) Add(element);
        }
    }

    /// <summary>A tile: its elements say what it shows; a click is told by ItemClick of its control.</summary>
    public class TileItem : Component
    {
        public string Name { get; set; }
        public int Id { get; set; }
        public object Tag { get; set; }
        public bool Visible { get; set; } = true;
        public bool Enabled { get; set; } = true;
        public bool Checked { get; set; }
        public TileItemElementCollection Elements { get; } = new TileItemElementCollection();

        public string Text
        {
            get { return Elements.Count > 0 ? Elements[0].Text : null; }
            set
            {
                if (Elements.Count == 0) Elements.Add(new TileItemElement());
                Elements[0].Text = value;
            }
        }
    }

    public class TileItemEventArgs : EventArgs
    {
        public TileItemEventArgs(TileItem item)
        {
            Item = item;
        }

        public TileItem Item { get; }
    }

    public delegate void TileItemClickEventHandler(object sender, TileItemEventArgs e);
}
