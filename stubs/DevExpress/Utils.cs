// Stand-in for DevExpress (not served by any registry), written from the product's callers only.
// DevExpress.Utils: shared setting types. Appearance settings are kept as plain values; tool tips
// are shown with the WinForms ToolTip, image collections keep their images in an ImageList.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    /// <summary>A collection that tells its owner when it changes, so the owner shows it again.</summary>
    public class ObservedCollection<T> : Collection<T>
    {
        internal event Action Changed;

        protected void OnChanged()
        {
            Changed?.Invoke();
        }

        public void AddRange(IEnumerable<T> items)
        {
            foreach (var item in items)
            {
                Add(item);
            }
        }

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            Changed?.Invoke();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            Changed?.Invoke();
        }

        protected override void SetItem(int index, T item)
        {
            base.SetItem(index, item);
            Changed?.Invoke();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            Changed?.Invoke();
        }
    }

    /// <summary>A setting that can be on, off or left to its default.</summary>
    public enum DefaultBoolean
    {
        Default,
        True,
        False
    }

    public enum HorzAlignment
    {
        Default,
        Near,
        Center,
        Far
    }

    public enum VertAlignment
    {
        Default,
        Top,
        Center,
        Bottom
    }

    public enum WordWrap
    {
        Default,
        Wrap,
        NoWrap
    }

    /// <summary>How a value is turned into text.</summary>
    public enum FormatType
    {
        None,
        Numeric,
        DateTime,
        Custom
    }

    public enum Locations
    {
        Default,
        Top,
        Bottom,
        Left,
        Right
    }

    public enum AnchorAlignment
    {
        Default,
        Left,
        Top,
        Right,
        Bottom
    }

    public enum GroupElementLocation
    {
        Default,
        BeforeText,
        AfterText
    }

    public enum ImageContentAnimationType
    {
        None,
        Expand,
        Push,
        SlideToLeft,
        Shrinking
    }

    /// <summary>Look of a control part: colors, font and which of its values are used.</summary>
    public class AppearanceObject
    {
        public Font Font { get; set; }
        public Color BackColor { get; set; }
        public Color BackColor2 { get; set; }
        public Color BorderColor { get; set; }
        public Color ForeColor { get; set; }
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();
    }

    /// <summary>Appearance kept in designer files (same values as AppearanceObject).</summary>
    [Serializable]
    public class SerializableAppearanceObject : AppearanceObject
    {
    }

    public class AppearanceOptions
    {
        public bool UseFont { get; set; }
        public bool UseBackColor { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseBorderColor { get; set; }
        public bool UseTextOptions { get; set; }
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
        public WordWrap WordWrap { get; set; }
    }

    /// <summary>A key combination that works a button.</summary>
    [Serializable]
    public class KeyShortcut
    {
        public KeyShortcut(Keys key)
        {
            Key = key;
        }

        public Keys Key { get; }
    }

    public enum ToolTipAnchor
    {
        Default,
        Object,
        Cursor
    }

    public enum ToolTipType
    {
        Default,
        Standard,
        SuperTip,
        Flyout
    }

    public enum ToolTipIconType
    {
        None,
        Application,
        Asterisk,
        Error,
        Exclamation,
        Hand,
        Information,
        Question,
        Warning
    }

    /// <summary>One line of a super tool tip.</summary>
    public class ToolTipItem
    {
        public string Text { get; set; }
        public Font Font { get; set; }
    }

    /// <summary>A tool tip made of lines; shown as their text.</summary>
    public class SuperToolTip
    {
        public List<ToolTipItem> Items { get; } = new List<ToolTipItem>();

        /// <summary>Replaces the lines with the title and contents of the arguments.</summary>
        public void Setup(SuperToolTipSetupArgs args)
        {
            Items.Clear();
            if (!string.IsNullOrEmpty(args.Title.Text)) Items.Add(args.Title);
            if (!string.IsNullOrEmpty(args.Contents.Text)) Items.Add(args.Contents);
        }

        public override string ToString()
        {
            return string.Join(Environment.NewLine, Items.ConvertAll(q => q.Text));
        }
    }

    public class SuperToolTipSetupArgs
    {
        public ToolTipItem Title { get; } = new ToolTipItem();
        public ToolTipItem Contents { get; } = new ToolTipItem();
    }

    /// <summary>What a tool tip shows for an object of a control.</summary>
    public class ToolTipControlInfo
    {
        public ToolTipControlInfo(object obj, string text)
        {
            Object = obj;
            Text = text;
        }

        public object Object { get; set; }
        public string Text { get; set; }
    }

    public class ToolTipControllerGetActiveObjectInfoEventArgs : EventArgs
    {
        public Control SelectedControl { get; }
        public Point ControlMousePosition { get; }
        public ToolTipControlInfo Info { get; set; }
    }

    public delegate void ToolTipControllerGetActiveObjectInfoEventHandler(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e);

    public class ToolTipControllerShowEventArgs : EventArgs
    {
        public string ToolTip { get; set; }
        public ToolTipIconType IconType { get; set; }
        public SuperToolTip SuperTip { get; set; }
    }

    /// <summary>Shows tool tips over the controls given to it: it asks GetActiveObjectInfo what to
    /// show at the mouse and lets BeforeShow change the text.</summary>
    public class ToolTipController : Component
    {
        private readonly ToolTip toolTip = new ToolTip();

        public ToolTipController()
        {
        }

        public ToolTipController(IContainer container)
        {
            container?.Add(this);
        }

        public ToolTipType ToolTipType { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceTitle { get; } = new AppearanceObject();
        /// <summary>The object the tool tip was last asked for.</summary>
        public object ActiveObject { get; private set; }

        public event ToolTipControllerGetActiveObjectInfoEventHandler GetActiveObjectInfo;

        protected override void Dispose(bool disposing)
        {
            if (disposing) toolTip.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>Images of a collection as saved in a resource file.</summary>
    [Serializable]
    public class ImageCollectionStreamer
    {
        public ImageCollectionStreamer(IEnumerable<Image> images)
        {
            Images = new List<Image>(images);
        }

        public List<Image> Images { get; }
    }

    /// <summary>A list of images taken by index or key.</summary>
    public class ImageCollection : Component, ISupportInitialize
    {
        private readonly ImageList list = new ImageList { ColorDepth = ColorDepth.Depth32Bit };
        private readonly List<string> assemblies = new List<string>();

        public ImageCollection()
        {
        }

        public ImageCollection(IContainer container)
        {
            container?.Add(this);
        }

        public ImageList.ImageCollection Images
        {
            get { return list.Images; }
        }

        public Size ImageSize
        {
            get { return list.ImageSize; }
            set { list.ImageSize = value; }
        }

        public ImageCollectionStreamer ImageStream
        {
            get
            {
                var images = new List<Image>();
                foreach (Image image in list.Images) images.Add(image);
                return new ImageCollectionStreamer(images);
            }
            set
            {
                list.Images.Clear();
                if (value != null)
                {
                    foreach (var image in value.Images) list.Images.Add(image);
                }
            }
        }

        /// <summary>Assemblies whose embedded images InsertImage reads.</summary>
        public void RegisterAssemblies(string[] assemblyNames)
        {
            assemblies.AddRange(assemblyNames);
        }

        /// <summary>Puts the embedded image resourceName of a registered assembly at position
        /// under the key; a blank image of ImageSize stands in when the resource is not there.</summary>
        public void InsertImage(int imageKind, string key, string resourceName, int position)
        {
            Image image = null;
            foreach (var name in assemblies)
            {
                try
                {
                    var assembly = System.Reflection.Assembly.Load(name);
                    using (var stream = assembly.GetManifestResourceStream(resourceName))
                    {
                        if (stream != null)
                        {
                            image = new Bitmap(Image.FromStream(stream));
                            break;
                        }
                    }
                }
                catch (System.IO.IOException)
                {
                }
                catch (BadImageFormatException)
                {
                }
            }
            if (image == null) image = new Bitmap(list.ImageSize.Width, list.ImageSize.Height);
            var images = new List<Image>();
            var keys = new List<string>();
            for (int i = 0; i < list.Images.Count; i++)
            {
                images.Add(list.Images[i]);
                keys.Add(list.Images.Keys[i]);
            }
            position = Math.Max(0, Math.Min(position, images.Count));
            images.Insert(position, image);
            keys.Insert(position, key);
            list.Images.Clear();
            for (int i = 0; i < images.Count; i++) list.Images.Add(keys[i] ?? string.Empty, images[i]);
        }

        public void BeginInit() { }
        public void EndInit() { }

        protected override void Dispose(bool disposing)
        {
            if (disposing) list.Dispose();
            base.Dispose(disposing);
        }
    }

    public enum ContextItemVisibility
    {
        Auto,
        Visible,
        Hidden
    }

    public enum ContextItemPosition
    {
        Default,
        Near,
        Center,
        Far,
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight
    }

    public class ContextItemAlignmentOptions
    {
        public ContextItemPosition Position { get; set; }
    }

    /// <summary>A button shown over an item of a view; its click is told by the view.</summary>
    public class ContextItem
    {
        public Guid Id { get; set; } = Guid.NewGuid();
        public string Name { get; set; }
        public AppearanceObject AppearanceNormal { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHover { get; } = new AppearanceObject();
        public AnchorAlignment AnchorAlignment { get; set; }
        public ContextItemImageOptionsCollection ImageOptionsCollection { get; } = new ContextItemImageOptionsCollection();
        public string Caption { get; set; }
        public string ToolTip { get; set; }
        public string ToolTipTitle { get; set; }
        public object Tag { get; set; }
        public ContextItemVisibility Visibility { get; set; }
        public ContextItemAlignmentOptions AlignmentOptions { get; } = new ContextItemAlignmentOptions();
    }

    public class ContextItemImageOptions
    {
        public Image Image { get; set; }
    }

    public class ContextItemImageOptionsCollection
    {
        public ContextItemImageOptions ItemNormal { get; } = new ContextItemImageOptions();
    }

    public class ContextButton : ContextItem
    {
        public ToolTipIconType ToolTipIconType { get; set; }
    }

    public class SimpleCheckContextButton : ContextItem
    {
        public bool Checked { get; set; }
    }

    public class ContextItemClickEventArgs : EventArgs
    {
        public ContextItem Item { get; }
        public object DataItem { get; }
    }

    public delegate void ContextItemClickEventHandler(object sender, ContextItemClickEventArgs e);
}

namespace DevExpress.Utils
{
    using System.Windows.Forms;

    /// <summary>A panel that is shown over its owner control on demand.</summary>
    public class FlyoutPanel : Panel
    {
    }

    /// <summary>The content area of a flyout panel.</summary>
    public class FlyoutPanelControl : Panel
    {
    }
}
