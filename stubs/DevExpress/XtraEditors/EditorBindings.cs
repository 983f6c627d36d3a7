// Part of the DevExpress.XtraEditors stand-in (DevExpress WinForms): how a changed EditValue
// reaches the data source it is bound to. The editors post the new value to their bindings at
// once (Mono's CurrencyManager.EndCurrentEdit does not pull values from the controls), and only
// when it differs from the source, so that showing a row never marks it modified.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    /// <summary>The one way every editor changes its EditValue: EditValueChanging (which may cancel or
    /// replace the value), the new value shown, posted to the bindings, then EditValueChanged.</summary>
    internal static class EditValueChange
    {
        /// <summary>Returns true when the value changed. show(true) redraws the editor; it is called
        /// when the value is refused, replaced by the handler, or showAlways is set.</summary>
        public static bool Apply(Control editor, Repository.RepositoryItem properties, ref object current, object value, bool showAlways, Action show)
        {
            if (Equals(value, current))
            {
                if (showAlways) show();
                return false;
            }
            var e = new Controls.ChangingEventArgs(current, value);
            properties.RaiseEditValueChanging(editor, e);
            if (e.Cancel)
            {
                show();
                return false;
            }
            current = e.NewValue;
            if (showAlways || !Equals(e.NewValue, value)) show();
            EditorBindings.WriteBack(editor, "EditValue");
            properties.RaiseEditValueChanged(editor, EventArgs.Empty);
            return true;
        }
    }

    internal static class EditorBindings
    {
        public static void WriteBack(Control editor, string propertyName)
        {
            foreach (Binding b in editor.DataBindings)
            {
                if (!string.Equals(b.PropertyName, propertyName, StringComparison.OrdinalIgnoreCase) || !b.IsBinding) continue;
                BindingManagerBase bm = b.BindingManagerBase;
                if (bm == null || bm.Count == 0 || bm.Position < 0) continue;
                object current = bm.Current;
                PropertyDescriptor field = bm.GetItemProperties().Find(b.BindingMemberInfo.BindingField, true);
                PropertyDescriptor prop = TypeDescriptor.GetProperties(editor).Find(b.PropertyName, true);
                if (field == null || prop == null) continue;
                object stored = field.GetValue(current);
                object shown = prop.GetValue(editor);
                if (SameValue(stored, shown)) continue;
                // A value the field cannot hold (text typed into a number) stays in the editor, as it would until validation.
                try { b.WriteValue(); }
                catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is ArgumentException || ex is OverflowException) { }
            }
        }

        static bool SameValue(object stored, object shown)
        {
            bool storedNull = stored == null || stored is DBNull, shownNull = shown == null || shown is DBNull || shown is string s && s.Length == 0 && storedNull;
            if (storedNull || shownNull) return storedNull && shownNull;
            if (Equals(stored, shown)) return true;
            try { return Equals(stored, Convert.ChangeType(shown, stored.GetType())); }
            catch (Exception ex) when (ex is InvalidCastException || ex is FormatException || ex is OverflowException) { return false; }
        }
    }
}
