// Part of the DevExpress.XtraEditors stand-in (DevExpress WinForms): how a changed EditValue
// reaches the data source it is bound to. The editors post the new value to their bindings at
// once (Mono's CurrencyManager.EndCurrentEdit does not pull values from the controls), and only
// when it differs from the source, so that showing a row never marks it modified; a value that the
// program sets in the current row is shown in its editors.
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
                if (!string.Equals(b.PropertyName, propertyName, StringComparison.OrdinalIgnoreCase) || !Differs(b, editor)) continue;
                // A value the field cannot hold (text typed into a number) stays in the editor, as it would until validation.
                try { b.WriteValue(); }
                catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is ArgumentException || ex is OverflowException) { }
            }
        }

        /// <summary>Shows the row's value in the editor when the program changes it in the current row (Mono's
        /// CurrencyManager pushes such a change to its bindings only while it is editing).</summary>
        public static void Follow(Control editor)
        {
            ListChangedEventHandler changed = (s, e) =>
            {
                var cm = (CurrencyManager)s;
                if (e.ListChangedType != ListChangedType.ItemChanged || e.NewIndex != cm.Position || editor.IsDisposed) return;
                MethodInvoker read = () =>
                {
                    foreach (Binding b in editor.DataBindings)
                        if (b.BindingManagerBase == cm && Differs(b, editor)) b.ReadValue();
                };
                // Read after the row's change has been told to every view of it.
                if (editor.IsHandleCreated) editor.BeginInvoke(read); else read();
            };
            EventHandler hook = (s, e) =>
            {
                foreach (Binding b in editor.DataBindings)
                    if (b.BindingManagerBase is CurrencyManager cm) { cm.ListChanged -= changed; cm.ListChanged += changed; }
            };
            editor.BindingContextChanged += hook;
            editor.DataBindings.CollectionChanged += (s, e) => hook(s, e);
        }

        /// <summary>True when the binding is on a row and the editor's value differs from the row's.</summary>
        static bool Differs(Binding b, Control editor)
        {
            BindingManagerBase bm = b.BindingManagerBase;
            if (!b.IsBinding || bm == null || bm.Count == 0 || bm.Position < 0) return false;
            PropertyDescriptor field = bm.GetItemProperties().Find(b.BindingMemberInfo.BindingField, true);
            PropertyDescriptor prop = TypeDescriptor.GetProperties(editor).Find(b.PropertyName, true);
            return field != null && prop != null && !SameValue(field.GetValue(bm.Current), prop.GetValue(editor));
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
