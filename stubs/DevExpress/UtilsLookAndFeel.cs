// Stand-in for DevExpress (not served by any registry), written from the product's callers only.
// DevExpress.LookAndFeel and DevExpress.Skins: skin settings. The controls here are drawn by
// WinForms, so the settings are kept as plain values that change nothing on screen.
using System;
using System.Collections.Generic;
using System.Drawing;
using DevExpress.LookAndFeel;

namespace DevExpress.LookAndFeel
{
    /// <summary>Skin settings of a control or of the whole program (Default).</summary>
    public class UserLookAndFeel
    {
        public static UserLookAndFeel Default { get; } = new UserLookAndFeel();

        public bool UseDefaultLookAndFeel { get; set; } = true;
        public bool UseWindowsXPTheme { get; set; }

        /// <summary>Raised when the settings are said to have changed.</summary>
        public event EventHandler StyleChanged;

        internal void OnStyleChanged()
        {
            StyleChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    public static class LookAndFeelHelper
    {
        /// <summary>Tells every listener of the program's skin settings that they changed.</summary>
        public static void ForceDefaultLookAndFeelChanged()
        {
            UserLookAndFeel.Default.OnStyleChanged();
        }
    }
}

namespace DevExpress.Skins
{
    /// <summary>Which part of the suite a skin element belongs to.</summary>
    public enum SkinProductId
    {
        Common,
        Editors,
        Bars,
        Grid,
        Ribbon
    }

    public class SkinColor
    {
        public Color SolidImageCenterColor { get; set; }
    }

    /// <summary>A named part of a skin with its colors.</summary>
    public class SkinElement
    {
        public SkinElement(string name)
        {
            ElementName = name;
        }

        public string ElementName { get; }
        public SkinColor Color { get; } = new SkinColor();
    }

    /// <summary>Keeps the skin elements asked for, one per product, settings and name.</summary>
    public static class SkinManager
    {
        private static readonly Dictionary<Tuple<SkinProductId, UserLookAndFeel, string>, SkinElement> elements =
            new Dictionary<Tuple<SkinProductId, UserLookAndFeel, string>, SkinElement>();

        public static SkinElement GetSkinElement(SkinProductId product, UserLookAndFeel lookAndFeel, string name)
        {
            var key = Tuple.Create(product, lookAndFeel, name);
            lock (elements)
            {
                if (!elements.TryGetValue(key, out var element))
                {
                    element = new SkinElement(name);
                    elements.Add(key, element);
                }
                return element;
            }
        }
    }
}
