// Stand-in for DevExpress.XtraScheduler.SchedulerControl (DevExpress WinForms scheduler): a
// WinForms control that draws the appointments of its SchedulerStorage in a day, work-week, week,
// month or timeline view from Start, grouped by resource when GroupType says so. A click selects,
// a double click edits or creates an appointment (EditAppointmentFormShowing), a drag moves it,
// Delete removes it, and the right button opens the popup menu after PreparePopupMenu.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraScheduler.Drawing;
using DevExpress.XtraScheduler.Printing;

namespace DevExpress.XtraScheduler
{
    public class SchedulerControl : Control, ISupportInitialize
    {
        SchedulerStorage storage;
        DateTime start = DateTime.Today;
        SchedulerViewType activeViewType = SchedulerViewType.Day;
        SchedulerLayout layout;
        readonly VScrollBar scroll = new VScrollBar();
        int scrollRow = -1;
        DateTime selStart = DateTime.MinValue, selEnd = DateTime.MinValue;
        Resource selResource;
        Appointment dragApt;
        Point dragFrom;
        bool dragging;

        public SchedulerControl()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.Selectable, true);
            Views = new SchedulerViewRepository(this);
            WorkDays.Changed += (s, e) => Invalidate();
            scroll.Dock = DockStyle.Right;
            scroll.Visible = false;
            scroll.Scroll += (s, e) => { scrollRow = scroll.Value; Invalidate(); };
            Controls.Add(scroll);
            BackColor = Color.White;
        }

        public SchedulerViewRepository Views { get; }
        public DayView DayView { get { return Views.DayView; } }
        public WorkWeekView WorkWeekView { get { return Views.WorkWeekView; } }
        public WeekView WeekView { get { return Views.WeekView; } }
        public MonthView MonthView { get { return Views.MonthView; } }
        public TimelineView TimelineView { get { return Views.TimelineView; } }
        public WorkDaysCollection WorkDays { get; } = new WorkDaysCollection();
        public AppointmentBaseCollection SelectedAppointments { get; } = new AppointmentBaseCollection();
        public SchedulerOptionsCustomization OptionsCustomization { get; } = new SchedulerOptionsCustomization();
        public SchedulerOptionsView OptionsView { get; } = new SchedulerOptionsView();
        public SchedulerOptionsPrint OptionsPrint { get; } = new SchedulerOptionsPrint();
        public SchedulerPrintStyleCollection PrintStyles { get; } = new SchedulerPrintStyleCollection();
        public SchedulerAppearance Appearance { get; } = new SchedulerAppearance();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public SchedulerGroupType GroupType { get { return groupType; } set { groupType = value; Invalidate(); } }
        SchedulerGroupType groupType = SchedulerGroupType.None;

        public event CustomDrawObjectEventHandler CustomDrawDayHeader;
        public event CustomDrawObjectEventHandler CustomDrawAppointmentBackground;
        public event PreparePopupMenuEventHandler PreparePopupMenu;
        public event AppointmentFormEventHandler EditAppointmentFormShowing;
        internal event EventHandler VisibleIntervalChanged;
        internal event EventHandler StorageBound;

        public SchedulerStorage Storage
        {
            get { return storage; }
            set
            {
                if (storage != null) storage.StorageChanged -= OnStorageChanged;
                storage = value;
                if (storage != null) storage.StorageChanged += OnStorageChanged;
                if (StorageBound != null) StorageBound(this, EventArgs.Empty);
                Invalidate();
            }
        }

        /// <summary>The first day the active view shows.</summary>
        public DateTime Start
        {
            get { return start; }
            set
            {
                start = value.Date;
                if (VisibleIntervalChanged != null) VisibleIntervalChanged(this, EventArgs.Empty);
                Invalidate();
            }
        }

        public SchedulerViewType ActiveViewType
        {
            get { return activeViewType; }
            set { activeViewType = value; scrollRow = -1; Invalidate(); }
        }

        public SchedulerViewBase ActiveView { get { return Views[activeViewType]; } }

        /// <summary>
        /// Both calls do nothing in this stub, so every property set during initialization
        /// invalidates at once; the DevExpress control holds back layout and repainting between
        /// BeginInit and EndInit.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }

        public void GoToToday() { Start = DateTime.Today; }
        public void GoToDate(DateTime date) { Start = date; }

        void OnStorageChanged(object sender, EventArgs e)
        {
            SelectedAppointments.RemoveAll(a => a.RecurrencePattern == null && storage.Appointments.IsNewAppointment(a));
            Invalidate();
        }

        internal void RaiseCustomDrawDayHeader(CustomDrawObjectEventArgs e) { if (CustomDrawDayHeader != null) CustomDrawDayHeader(this, e); }
        internal void RaiseCustomDrawAppointmentBackground(CustomDrawObjectEventArgs e) { if (CustomDrawAppointmentBackground != null) CustomDrawAppointmentBackground(this, e); }

        internal bool IsCellSelected(DateTime s, DateTime e, Resource r)
        {
            if (selStart == DateTime.MinValue) return false;
            if (r != null && selResource != null && !AppointmentStorage.SameId(r.Id, selResource.Id)) return false;
            return s >= selStart && e <= selEnd;
        }

        /// <summary>Raises EditAppointmentFormShowing for the appointment; no built-in form opens.</summary>
        public DialogResult ShowEditAppointmentForm(Appointment apt)
        {
            // DevExpress shows its own appointment form unless the handler sets Handled; here
            // nothing opens, and the result is whatever the handler leaves in DialogResult.
            AppointmentFormEventArgs e = new AppointmentFormEventArgs(apt);
            if (EditAppointmentFormShowing != null) EditAppointmentFormShowing(this, e);
            Invalidate();
            return e.DialogResult;
        }

        /// <summary>A new appointment at the selected time (or the start of the view), then its edit form.</summary>
        public void CreateAppointment(bool allDay, bool recurring)
        {
            DateTime s = selStart != DateTime.MinValue ? selStart : Start + (ActiveView is DayView ? ((DayView)ActiveView).WorkTime.Start : TimeSpan.Zero);
            DateTime e = selEnd > s ? selEnd : s + TimeSpan.FromMinutes(30);
            if (allDay) { s = s.Date; e = s.AddDays(1); }
            Appointment apt = new Appointment(s, e);
            apt.AllDay = allDay;
            if (selResource != null) apt.ResourceId = selResource.Id;
            else if (GroupType != SchedulerGroupType.None && storage != null && storage.Resources.Count > 0) apt.ResourceId = storage.Resources[0].Id;
            if (recurring) apt.SetRecurring(true);
            ShowEditAppointmentForm(apt);
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            Rectangle bounds = ClientRectangle;
            if (scroll.Visible) bounds.Width -= scroll.Width;
            if (bounds.Width <= 0 || bounds.Height <= 0) return;
            SchedulerViewBase view = ActiveView;
            List<DateTime> days = view.VisibleDays(Start);
            List<Resource> groups = SchedulerPainter.Groups(this, true);
            int perPage = view.ResourcesPerPage;
            if (perPage > 0 && groups.Count > perPage) groups = groups.GetRange(0, perPage);
            SchedulerPainter painter = new SchedulerPainter(this, pe.Graphics, Font, Font, true);
            DayView dv = view as DayView;
            if (dv != null)
            {
                TimeOfDayInterval shown = dv.ShownTime;
                if (scrollRow < 0)
                {
                    TimeSpan scale = dv.TimeScale <= TimeSpan.Zero ? TimeSpan.FromMinutes(30) : dv.TimeScale;
                    scrollRow = Math.Max(0, (int)((dv.WorkTime.Start - shown.Start).TotalMinutes / scale.TotalMinutes));
                }
                layout = painter.PaintTimeGrid(bounds, days, groups, dv, shown, scrollRow);
                bool needScroll = layout.RowCount > layout.VisibleRows;
                if (needScroll)
                {
                    scroll.Maximum = layout.RowCount - 1;
                    scroll.LargeChange = Math.Max(1, layout.VisibleRows);
                    scrollRow = Math.Min(scrollRow, Math.Max(0, layout.RowCount - layout.VisibleRows));
                    scroll.Value = Math.Min(scrollRow, scroll.Maximum);
                }
                else scrollRow = 0;
                if (scroll.Visible != needScroll) { scroll.Visible = needScroll; Invalidate(); }
            }
            else
            {
                if (scroll.Visible) { scroll.Visible = false; Invalidate(); }
                layout = painter.PaintDayCells(bounds, days, groups, view, view is MonthView);
            }
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (!scroll.Visible) return;
            scrollRow = Math.Max(0, Math.Min(scroll.Maximum - scroll.LargeChange + 1, scrollRow - Math.Sign(e.Delta) * 2));
            Invalidate();
        }

        AppointmentViewInfo HitAppointment(Point p)
        {
            if (layout == null) return null;
            for (int i = layout.Appointments.Count - 1; i >= 0; i--)
                if (layout.Appointments[i].Bounds.Contains(p)) return layout.Appointments[i];
            return null;
        }

        SchedulerCell HitCell(Point p)
        {
            if (layout == null) return null;
            return layout.Cells.Find(c => c.Bounds.Contains(p));
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            AppointmentViewInfo hit = HitAppointment(e.Location);
            SchedulerCell cell = HitCell(e.Location);
            if (hit != null)
            {
                bool multi = OptionsCustomization.AllowAppointmentMultiSelect && (ModifierKeys & Keys.Control) != 0;
                if (!multi && !(e.Button == MouseButtons.Right && SelectedAppointments.Contains(hit.Appointment))) SelectedAppointments.Clear();
                if (!SelectedAppointments.Contains(hit.Appointment)) SelectedAppointments.Add(hit.Appointment);
                selResource = hit.Resource;
                // A drag starts only for a left-button press on a non-recurring appointment while
                // ActiveView.IsTimeGrid is true; DevExpress also drags occurrences of a series,
                // drags in month and timeline views, and resizes appointments by their edges, none
                // of which this stub does.
                if (e.Button == MouseButtons.Left && hit.Appointment.RecurrencePattern == null && ActiveView.IsTimeGrid
                    && SchedulerOptionsCustomization.Allows(OptionsCustomization.AllowAppointmentDrag, hit.Appointment))
                {
                    dragApt = hit.Appointment;
                    dragFrom = e.Location;
                }
            }
            else
            {
                SelectedAppointments.Clear();
                if (cell != null)
                {
                    selStart = cell.Start;
                    selEnd = cell.End;
                    selResource = cell.Resource;
                }
            }
            Invalidate();
            if (e.Button == MouseButtons.Right) ShowPopupMenu(e.Location, hit != null ? hit.Appointment : null);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (dragApt != null && (Math.Abs(e.X - dragFrom.X) > 4 || Math.Abs(e.Y - dragFrom.Y) > 4)) dragging = true;
            Cursor = dragging ? Cursors.SizeAll : Cursors.Default;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            Appointment apt = dragApt;
            bool moved = dragging;
            dragApt = null;
            dragging = false;
            Cursor = Cursors.Default;
            if (apt == null || !moved) return;
            SchedulerCell from = HitCell(dragFrom), to = HitCell(e.Location);
            if (from == null || to == null || to.AllDay || from.AllDay) return;
            apt.BeginUpdate();
            apt.Start = apt.Start + (to.Start - from.Start);
            if (to.Resource != null && !AppointmentStorage.SameId(to.Resource.Id, apt.ResourceId)
                && SchedulerOptionsCustomization.Allows(OptionsCustomization.AllowAppointmentDragBetweenResources, apt))
                apt.ResourceId = to.Resource.Id;
            apt.EndUpdate();
            Invalidate();
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            Point p = PointToClient(MousePosition);
            AppointmentViewInfo hit = HitAppointment(p);
            if (hit != null)
            {
                // Double-clicking an occurrence opens its whole series here without asking;
                // DevExpress first asks whether to open the occurrence or the series.
                Appointment apt = hit.Appointment.RecurrencePattern ?? hit.Appointment;
                if (SchedulerOptionsCustomization.Allows(OptionsCustomization.AllowAppointmentEdit, apt)) ShowEditAppointmentForm(apt);
            }
            else if (HitCell(p) != null && OptionsCustomization.AllowAppointmentCreate != UsedAppointmentType.None)
            {
                CreateAppointment(HitCell(p).AllDay && ActiveView.IsTimeGrid, false);
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Delete) DeleteSelected();
        }

        void DeleteSelected()
        {
            if (storage == null) return;
            foreach (Appointment a in new List<Appointment>(SelectedAppointments))
            {
                // A selected occurrence removes its whole series, with no prompt; DevExpress asks
                // whether to delete only the occurrence or the entire series.
                Appointment apt = a.RecurrencePattern ?? a;
                if (SchedulerOptionsCustomization.Allows(OptionsCustomization.AllowAppointmentDelete, apt)) storage.Appointments.Remove(apt);
            }
            SelectedAppointments.Clear();
            Invalidate();
        }

        /// <summary>The menu for an appointment or an empty cell, as PreparePopupMenu leaves it.</summary>
        internal SchedulerPopupMenu BuildPopupMenu(Appointment apt)
        {
            SchedulerOptionsCustomization o = OptionsCustomization;
            SchedulerPopupMenu menu;
            if (apt != null)
            {
                Appointment target = apt.RecurrencePattern ?? apt;
                menu = new SchedulerPopupMenu(SchedulerMenuItemId.AppointmentMenu);
                menu.Items.Add(new SchedulerMenuItem("&Open", SchedulerMenuItemId.OpenAppointment, (s, e) => ShowEditAppointmentForm(target)) { Enabled = SchedulerOptionsCustomization.Allows(o.AllowAppointmentEdit, target) });
                SchedulerPopupMenu status = new SchedulerPopupMenu("&Show Time As", SchedulerMenuItemId.StatusSubMenu) { BeginGroup = true };
                for (int i = 0; i < SchedulerPainter.StatusNames.Length; i++)
                {
                    int v = i;
                    status.Items.Add(new SchedulerMenuItem(SchedulerPainter.StatusNames[i], SchedulerMenuItemId.Custom, (s, e) => target.Status = v) { Checked = target.Status == v });
                }
                menu.Items.Add(status);
                SchedulerPopupMenu label = new SchedulerPopupMenu("&Label As", SchedulerMenuItemId.LabelSubMenu);
                for (int i = 0; i < SchedulerPainter.LabelNames.Length; i++)
                {
                    int v = i;
                    label.Items.Add(new SchedulerMenuItem(SchedulerPainter.LabelNames[i], SchedulerMenuItemId.Custom, (s, e) => target.Label = v) { Checked = target.Label == v });
                }
                menu.Items.Add(label);
                menu.Items.Add(new SchedulerMenuItem("&Delete", SchedulerMenuItemId.DeleteAppointment, (s, e) => DeleteSelected()) { BeginGroup = true, Enabled = SchedulerOptionsCustomization.Allows(o.AllowAppointmentDelete, target) });
            }
            else
            {
                bool create = o.AllowAppointmentCreate != UsedAppointmentType.None;
                menu = new SchedulerPopupMenu(SchedulerMenuItemId.DefaultMenu);
                menu.Items.Add(new SchedulerMenuItem("New &Appointment", SchedulerMenuItemId.NewAppointment, (s, e) => CreateAppointment(false, false)) { Enabled = create });
                menu.Items.Add(new SchedulerMenuItem("New All Day &Event", SchedulerMenuItemId.NewAllDayEvent, (s, e) => CreateAppointment(true, false)) { Enabled = create });
                menu.Items.Add(new SchedulerMenuItem("New Recurring Appointment", SchedulerMenuItemId.NewRecurringAppointment, (s, e) => CreateAppointment(false, true)) { Enabled = create });
                menu.Items.Add(new SchedulerMenuItem("New Recurring Event", SchedulerMenuItemId.NewRecurringEvent, (s, e) => CreateAppointment(true, true)) { Enabled = create });
                menu.Items.Add(new SchedulerMenuItem("Go to This &Day", SchedulerMenuItemId.GotoThisDay, (s, e) => { if (selStart != DateTime.MinValue) Start = selStart; ActiveViewType = SchedulerViewType.Day; }) { BeginGroup = true });
                menu.Items.Add(new SchedulerMenuItem("Go to &Today", SchedulerMenuItemId.GotoToday, (s, e) => GoToToday()));
                menu.Items.Add(new SchedulerMenuItem("Go to Dat&e...", SchedulerMenuItemId.GotoDate, (s, e) => AskDate()));
                SchedulerPopupMenu views = new SchedulerPopupMenu("Change View To", SchedulerMenuItemId.SwitchViewMenu) { BeginGroup = true };
                views.Items.Add(new SchedulerMenuItem("&Day View", SchedulerMenuItemId.SwitchToDayView, (s, e) => ActiveViewType = SchedulerViewType.Day));
                views.Items.Add(new SchedulerMenuItem("&Work Week View", SchedulerMenuItemId.SwitchToWorkWeekView, (s, e) => ActiveViewType = SchedulerViewType.WorkWeek));
                views.Items.Add(new SchedulerMenuItem("W&eek View", SchedulerMenuItemId.SwitchToWeekView, (s, e) => ActiveViewType = SchedulerViewType.Week));
                views.Items.Add(new SchedulerMenuItem("&Month View", SchedulerMenuItemId.SwitchToMonthView, (s, e) => ActiveViewType = SchedulerViewType.Month));
                views.Items.Add(new SchedulerMenuItem("&Timeline View", SchedulerMenuItemId.SwitchToTimelineView, (s, e) => ActiveViewType = SchedulerViewType.Timeline));
                menu.Items.Add(views);
            }
            if (PreparePopupMenu != null) PreparePopupMenu(this, new PreparePopupMenuEventArgs(menu));
            return menu;
        }

        void ShowPopupMenu(Point p, Appointment apt)
        {
            SchedulerPopupMenu menu = BuildPopupMenu(apt);
            List<ToolStripItem> items = menu.BuildItems();
            if (items.Count == 0) return;
            // A plain WinForms ContextMenuStrip is built anew on each right click; DevExpress
            // shows its own popup menu control instead.
            ContextMenuStrip strip = new ContextMenuStrip();
            strip.Items.AddRange(items.ToArray());
            strip.Show(this, p);
        }

        void AskDate()
        {
            using (Form f = new Form())
            {
                f.Text = "Go To Date";
                f.FormBorderStyle = FormBorderStyle.FixedDialog;
                f.StartPosition = FormStartPosition.CenterParent;
                f.ClientSize = new Size(240, 80);
                f.MinimizeBox = f.MaximizeBox = false;
                DateTimePicker picker = new DateTimePicker { Value = Start, Location = new Point(10, 10), Width = 220 };
                Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(74, 45) };
                Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(155, 45) };
                f.Controls.AddRange(new Control[] { picker, ok, cancel });
                f.AcceptButton = ok;
                f.CancelButton = cancel;
                if (f.ShowDialog(this) == DialogResult.OK) Start = picker.Value.Date;
            }
        }

        /// <summary>The print style of the given kind, or a new one when the collection has none.</summary>
        internal SchedulerPrintStyle ActivePrintStyle()
        {
            SchedulerPrintStyleKind kind = OptionsPrint.PrintStyle;
            if (kind == SchedulerPrintStyleKind.Default)
                kind = activeViewType == SchedulerViewType.Month ? SchedulerPrintStyleKind.MonthlyStyle
                    : activeViewType == SchedulerViewType.Day ? SchedulerPrintStyleKind.DailyStyle : SchedulerPrintStyleKind.WeeklyStyle;
            return PrintStyles[kind] ?? SchedulerPrintStyle.Create(kind);
        }

        /// <summary>
        /// The pages of the active print style as pictures of the given size (in hundredths of an
        /// inch), drawn at 300 dots an inch, for a printing link to place on its pages.
        /// </summary>
        internal List<Image> PrintPageImages(SizeF size)
        {
            List<Image> images = new List<Image>();
            SchedulerPrinter printer = new SchedulerPrinter(this, ActivePrintStyle());
            Rectangle bounds = new Rectangle(0, 0, (int)size.Width, (int)size.Height);
            bool more = true;
            for (int page = 0; more && page < 100; page++)
            {
                Bitmap bmp = new Bitmap(Math.Max(1, bounds.Width * 3), Math.Max(1, bounds.Height * 3));
                bmp.SetResolution(300, 300);
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.White);
                    g.PageUnit = GraphicsUnit.Document;
                    g.ScaleTransform(3F, 3F);
                    g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
                    more = printer.PrintPage(g, bounds, page);
                }
                images.Add(bmp);
            }
            return images;
        }

        /// <summary>The pages of the active print style, drawn one by one.</summary>
        public System.Drawing.Printing.PrintDocument CreatePrintDocument()
        {
            return new SchedulerPrinter(this, ActivePrintStyle()).CreateDocument();
        }
    }
}
