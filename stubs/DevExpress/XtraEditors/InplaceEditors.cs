// Part of the DevExpress.XtraEditors stand-in (DevExpress WinForms): the editor that a grid shows
// in a cell for its column's repository item. The editor shares the item, so the handlers that
// the code attaches to the item (EditValueChanging, ButtonClick …) see the in-place editor as
// their sender, as they expect.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    internal static class InplaceEditors
    {
        /// <summary>The editor for a repository item, or null when the grid edits the cell itself.</summary>
        public static Control Create(RepositoryItem item)
        {
            switch (item)
            {
                case RepositoryItemLookUpEdit lookUp: return new LookUpEdit(lookUp);
                case RepositoryItemComboBox combo: return new ComboBoxEdit(combo);
                case RepositoryItemDateEdit date: return new DateEdit(date);
                case RepositoryItemSpinEdit spin: return new SpinEdit(spin);
                case RepositoryItemCalcEdit calc: return new CalcEdit(calc);
                case RepositoryItemColorEdit color: return new ColorPickEdit(color);
                case RepositoryItemPopupContainerEdit popup: return new PopupContainerEdit(popup);
                case RepositoryItemButtonEdit button: return new ButtonEdit(button);
                case RepositoryItemMemoEdit memo: return new MemoEdit(memo);
                case RepositoryItemTextEdit text: return new TextEdit(text);
                default: return null;
            }
        }

        public static object GetValue(Control editor) => TypeDescriptor.GetProperties(editor)["EditValue"]?.GetValue(editor);

        public static void SetValue(Control editor, object value)
        {
            var pd = TypeDescriptor.GetProperties(editor)["EditValue"];
            pd?.SetValue(editor, value is DBNull ? null : value);
        }
    }

    /// <summary>The colour editor: its button opens a colour dialog; the colour is kept as an integer when StoreColorAsInteger.</summary>
    internal class ColorPickEdit : ButtonEdit
    {
        public ColorPickEdit(RepositoryItemColorEdit shared) : base(shared) { }

        protected override void OnClickButton(EditorButton button)
        {
            base.OnClickButton(button);
            var item = (RepositoryItemColorEdit)Properties;
            Color current = EditValue is int argb ? Color.FromArgb(argb) : EditValue is Color c ? c : Color.Empty;
            using (var dialog = new ColorDialog { Color = current })
            {
                if (dialog.ShowDialog(this) != DialogResult.OK) return;
                EditValue = item.StoreColorAsInteger ? (object)dialog.Color.ToArgb() : dialog.Color;
            }
        }
    }
}
