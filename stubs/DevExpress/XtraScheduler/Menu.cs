// Stand-in for the scheduler's popup menus (DevExpress WinForms scheduler): the items, by
// SchedulerMenuItemId, that PreparePopupMenu may rename or remove before the menu is shown as a
// WinForms context menu.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DevExpress.XtraScheduler
{
    public class SchedulerMenuItem
    {
        public SchedulerMenuItem(string caption, SchedulerMenuItemId id) : this(caption, id, null) { }

        public SchedulerMenuItem(string caption, SchedulerMenuItemId id, EventHandler click)
        {
            Caption = caption;
            Id = id;
            if (click != null) Click += click;
        }

        public string Caption { get; set; }
        public SchedulerMenuItemId Id { get; }
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        public bool Checked { get; set; }
        public bool BeginGroup { get; set; }
        public event EventHandler Click;

        internal void PerformClick() { if (Click != null) Click(this, EventArgs.Empty); }

        internal virtual ToolStripItem ToToolStripItem()
        {
            ToolStripMenuItem t = new ToolStripMenuItem(Caption);
            t.Enabled = Enabled;
            t.Checked = Checked;
            t.Click += (s, e) => PerformClick();
            return t;
        }
    }

    public class SchedulerPopupMenu : SchedulerMenuItem
    {
        public SchedulerPopupMenu(SchedulerMenuItemId id) : this("", id) { }
        public SchedulerPopupMenu(string caption, SchedulerMenuItemId id) : base(caption, id) { }

        public List<SchedulerMenuItem> Items { get; } = new List<SchedulerMenuItem>();

        /// <summary>Finds an item in this menu or one of its submenus.</summary>
        public SchedulerMenuItem GetMenuItemById(SchedulerMenuItemId id)
        {
            foreach (SchedulerMenuItem item in Items)
            {
                if (item.Id == id) return item;
                SchedulerPopupMenu sub = item as SchedulerPopupMenu;
                if (sub != null)
                {
                    SchedulerMenuItem found = sub.GetMenuItemById(id);
                    if (found != null) return found;
                }
            }
            return null;
        }

        public SchedulerPopupMenu GetPopupMenuById(SchedulerMenuItemId id)
        {
            return GetMenuItemById(id) as SchedulerPopupMenu;
        }

        /// <summary>Removes the item from this menu or its submenus; an id not in the menu is ignored.</summary>
        public void RemoveMenuItem(SchedulerMenuItemId id)
        {
            Items.RemoveAll(i => i.Id == id);
            foreach (SchedulerMenuItem item in Items)
            {
                SchedulerPopupMenu sub = item as SchedulerPopupMenu;
                if (sub != null) sub.RemoveMenuItem(id);
            }
        }

        internal override ToolStripItem ToToolStripItem()
        {
            ToolStripMenuItem t = new ToolStripMenuItem(Caption);
            t.Enabled = Enabled;
            foreach (ToolStripItem i in BuildItems()) t.DropDownItems.Add(i);
            return t;
        }

        internal List<ToolStripItem> BuildItems()
        {
            List<ToolStripItem> list = new List<ToolStripItem>();
            foreach (SchedulerMenuItem item in Items)
            {
                if (!item.Visible) continue;
                if (item.BeginGroup && list.Count > 0) list.Add(new ToolStripSeparator());
                list.Add(item.ToToolStripItem());
            }
            return list;
        }
    }
}
