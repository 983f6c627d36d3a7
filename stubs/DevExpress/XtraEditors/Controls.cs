// Stand-in for the plain controls of DevExpress.XtraEditors (DevExpress WinForms): SimpleButton,
// LabelControl, GroupControl, PanelControl, PictureEdit and the progress bars, on the nearest
// WinForms controls, and the data navigator's button types. Look-and-feel settings are kept and
// ignored.
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }
    public enum ImageAlignToText { None, LeftTop, LeftCenter, LeftBottom, RightTop, RightCenter, RightBottom, TopLeft, TopCenter, TopRight, BottomLeft, BottomCenter, BottomRight }

    public class SimpleButton : Button
    {
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public BorderStyles ButtonStyle { get; set; }
        public string ToolTip { get; set; } = "";

        /// <summary>Where the image sits; kept and ignored.</summary>
        public new HorzAlignment ImageAlignment { get; set; }
    }

    public class LabelControl : Label
    {
        LabelAutoSizeMode autoSizeMode = LabelAutoSizeMode.Default;
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public ImageAlignToText ImageAlignToText { get; set; }
        public new BorderStyles BorderStyle { get; set; }

        public LabelControl() { AutoSize = true; }

        public new LabelAutoSizeMode AutoSizeMode
        {
            get => autoSizeMode;
            // Vertical turns WinForms AutoSize off here, so the label keeps its set size; in
            // DevExpress, Vertical keeps the width and grows the height to fit the wrapped text.
            set { autoSizeMode = value; AutoSize = value == LabelAutoSizeMode.Default || value == LabelAutoSizeMode.Horizontal; }
        }
    }

    public class GroupControl : GroupBox, ISupportInitialize
    {
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceCaption { get; } = new AppearanceObject();
        public BorderStyles BorderStyle { get; set; }
        public bool ShowCaption { get; set; } = true;
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class PanelControl : Panel, ISupportInitialize
    {
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public new BorderStyles BorderStyle { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A picture box whose EditValue is the picture as bytes (or an Image), so it can be bound to a Blob column.</summary>
    public class PictureEdit : PictureBox
    {
        readonly RepositoryItemPictureEdit properties = new RepositoryItemPictureEdit();
        object editValue;

        public PictureEdit()
        {
            SizeMode = PictureBoxSizeMode.Zoom;
            EditorBindings.Follow(this);
            properties.Changed += (s, e) =>
            {
                // Squeeze, StretchHorizontal and StretchVertical all fall to Zoom here, which also
                // enlarges small pictures; in DevExpress, Squeeze shows a picture that fits at its
                // own size, and StretchHorizontal or StretchVertical stretch it along one side
                // only.
                switch (properties.SizeMode)
                {
                    case PictureSizeMode.Clip: SizeMode = PictureBoxSizeMode.Normal; break;
                    case PictureSizeMode.Stretch: SizeMode = PictureBoxSizeMode.StretchImage; break;
                    default: SizeMode = PictureBoxSizeMode.Zoom; break;
                }
                if (properties.ContextMenu != null) ContextMenu = properties.ContextMenu;
            };
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RepositoryItemPictureEdit Properties => properties;

        public string ToolTip { get; set; } = "";

        public event EventHandler EditValueChanged { add => properties.EditValueChanged += value; remove => properties.EditValueChanged -= value; }
        public event ChangingEventHandler EditValueChanging { add => properties.EditValueChanging += value; remove => properties.EditValueChanging -= value; }

        [Bindable(true)]
        public object EditValue
        {
            get => editValue;
            set => EditValueChange.Apply(this, properties, ref editValue, value, true, () => base.Image = ToImage(editValue));
        }

        /// <summary>The picture; setting it stores it in EditValue as bytes when the store mode asks for them.</summary>
        public new Image Image
        {
            get => base.Image;
            set => EditValue = value == null ? null : properties.PictureStoreMode == PictureStoreMode.ByteArray ? (object)ToBytes(value) : value;
        }

        static Image ToImage(object value)
        {
            if (value is Image img) return img;
            if (value is byte[] bytes && bytes.Length > 0)
            {
                // Shown as a copy in 32-bit colour: Mono leaves a JPEG or GIF that it decoded undrawn on the screen.
                try { using (Image decoded = Image.FromStream(new MemoryStream(bytes))) return new Bitmap(decoded); } catch (ArgumentException) { return null; }
            }
            return null;
        }

        static byte[] ToBytes(Image image)
        {
            using (var ms = new MemoryStream())
            {
                image.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                return ms.ToArray();
            }
        }
    }

    public class ProgressBarControl : ProgressBar
    {
        readonly RepositoryItemProgressBar properties = new RepositoryItemProgressBar();

        public ProgressBarControl()
        {
            properties.Changed += (s, e) => { Minimum = properties.Minimum; Maximum = Math.Max(properties.Minimum, properties.Maximum); Step = properties.Step; };
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RepositoryItemProgressBar Properties => properties;

        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();

        public int Position
        {
            get => Value;
            set => Value = Math.Max(Minimum, Math.Min(Maximum, value));
        }

        public object EditValue { get => Position; set => Position = value == null || value is DBNull ? 0 : Convert.ToInt32(value); }

        public void Increment(int step) => Position = Position + step;
    }

    public class MarqueeProgressBarControl : ProgressBar
    {
        public MarqueeProgressBarControl() { Style = ProgressBarStyle.Marquee; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RepositoryItemMarqueeProgressBar Properties { get; } = new RepositoryItemMarqueeProgressBar();

        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public object EditValue { get; set; }
    }

    public enum NavigatorButtonType { First, PrevPage, Prev, Next, NextPage, Last, Append, Remove, Edit, EndEdit, CancelEdit, Custom }
    public enum NavigatorButtonsTextLocation { None, Begin, Center, End }

    /// <summary>One button of a data navigator.</summary>
    public class NavigatorButton
    {
        bool visible = true, enabled = true;
        internal event EventHandler Changed;
        public NavigatorButton(NavigatorButtonType type) { ButtonType = type; }
        public NavigatorButtonType ButtonType { get; }
        public bool Visible { get => visible; set { visible = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public bool Enabled { get => enabled; set { enabled = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public string Hint { get; set; } = "";
        public int ImageIndex { get; set; } = -1;
    }

    public class NavigatorButtons
    {
        public NavigatorButton First { get; } = new NavigatorButton(NavigatorButtonType.First);
        public NavigatorButton PrevPage { get; } = new NavigatorButton(NavigatorButtonType.PrevPage);
        public NavigatorButton Prev { get; } = new NavigatorButton(NavigatorButtonType.Prev);
        public NavigatorButton Next { get; } = new NavigatorButton(NavigatorButtonType.Next);
        public NavigatorButton NextPage { get; } = new NavigatorButton(NavigatorButtonType.NextPage);
        public NavigatorButton Last { get; } = new NavigatorButton(NavigatorButtonType.Last);
        public NavigatorButton Append { get; } = new NavigatorButton(NavigatorButtonType.Append);
        public NavigatorButton Remove { get; } = new NavigatorButton(NavigatorButtonType.Remove);
        public NavigatorButton Edit { get; } = new NavigatorButton(NavigatorButtonType.Edit);
        public NavigatorButton EndEdit { get; } = new NavigatorButton(NavigatorButtonType.EndEdit);
        public NavigatorButton CancelEdit { get; } = new NavigatorButton(NavigatorButtonType.CancelEdit);

        public NavigatorButton[] All => new[] { First, PrevPage, Prev, Next, NextPage, Last, Append, Remove, Edit, EndEdit, CancelEdit };
    }

    public class NavigatorButtonClickEventArgs : EventArgs
    {
        public NavigatorButtonClickEventArgs(NavigatorButton button) { Button = button; }
        public NavigatorButton Button { get; }
        public bool Handled { get; set; }
    }
    public delegate void NavigatorButtonClickEventHandler(object sender, NavigatorButtonClickEventArgs e);
}

namespace DevExpress.XtraEditors.DXErrorProvider
{
    // Stand-in for DevExpress.XtraEditors.DXErrorProvider: imported by the code, nothing used from it.
    public static class ImportedNamespace { }
}
