// Stand-in for DevExpress.LookAndFeel (DevExpress WinForms): the look-and-feel settings of the
// forms; purely cosmetic, kept and ignored.
using System.ComponentModel;

namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle { Flat, UltraFlat, Style3D, Office2003, WindowsXP, Skin }

    public class UserLookAndFeel
    {
        public LookAndFeelStyle Style { get; set; } = LookAndFeelStyle.Flat;
        public bool UseDefaultLookAndFeel { get; set; } = true;
        public bool UseWindowsXPTheme { get; set; }
        public string SkinName { get; set; } = "";
        /// <summary>
        /// Only the skin name is stored here; the DevExpress method also switches Style to Skin.
        /// </summary>
        public void SetSkinStyle(string skinName) { SkinName = skinName; }
    }

    public class DefaultLookAndFeel : Component
    {
        public DefaultLookAndFeel() { }
        public DefaultLookAndFeel(IContainer container) { container?.Add(this); }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
    }
}
