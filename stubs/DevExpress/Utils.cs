// Stand-in for the DevExpress WinForms control suite: look-and-feel settings, image collection and
// tooltips. A skin is a renderer, so a style change holds its value and shows nothing.
using System.Collections.Generic;
using System.ComponentModel;

namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle { Skin, Office2003, Style3D }

    public class UserLookAndFeel
    {
        public LookAndFeelStyle Style { get; set; }
        public string SkinName { get; set; }
        public bool UseDefaultLookAndFeel { get; set; }
    }

    public class DefaultLookAndFeel : Component
    {
        public DefaultLookAndFeel(IContainer container) { container.Add(this); }

        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
    }
}

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }
    public enum ToolTipIconType { None }

    /// <summary>The serialized images of an ImageCollection; the stand-in keeps none.</summary>
    public class ImageCollectionStreamer { }

    /// <summary>Image names of an ImageCollection; the stand-in keeps no images, so naming one does nothing.</summary>
    public class ImageNames
    {
        public void SetKeyName(int index, string name) { }
    }

    public class ImageCollection : Component, ISupportInitialize
    {
        public ImageCollection(IContainer container) { container.Add(this); }

        public ImageCollectionStreamer ImageStream { get; set; }
        public ImageNames Images { get; } = new ImageNames();

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class ToolTipTitleItem
    {
        public string Text { get; set; }
    }

    public class SuperToolTip
    {
        public List<ToolTipTitleItem> Items { get; } = new List<ToolTipTitleItem>();
    }
}
