/*
 * Adds a member id to DevExpress appointment editing, kept in the "Mem_Id" custom field. The
 * private property reads and writes the original appointment, and the public one reads and writes
 * the edited copy; both treat null or DBNull as 0. The change check compares the two values, and
 * applying custom fields copies the edited value back.
 */
using System;
using DevExpress.XtraScheduler;
using DevExpress.XtraScheduler.UI;


namespace Schedule
{
    class AppointmentController : AppointmentFormController
    {
        int _memberId
        {
            get
            {
                return (SourceAppointment.CustomFields["Mem_Id"] == DBNull.Value || SourceAppointment.CustomFields["Mem_Id"] == null) ? 0 : (int)SourceAppointment.CustomFields["Mem_Id"];
            }
            set
            {
                SourceAppointment.CustomFields["Mem_Id"] = value;
            }
        }

        public int MemberId
        {
            get
            {
                return (EditedAppointmentCopy.CustomFields["Mem_Id"] == DBNull.Value || EditedAppointmentCopy.CustomFields["Mem_Id"] == null) ? 0 : (int)EditedAppointmentCopy.CustomFields["Mem_Id"];
            }
            set
            {
                EditedAppointmentCopy.CustomFields["Mem_Id"] = value;
            }
        }
        
        public AppointmentController(SchedulerControl control, Appointment apt)
            : base(control, apt)
        {

        }

        public override bool IsAppointmentChanged()
        {
            return base.IsAppointmentChanged() || (_memberId != MemberId);
        }

        /// <summary>
        /// Runs when the edit is committed. The edited member id is written to the source
        /// appointment, so afterwards the change check sees both values as equal.
        /// </summary>
        protected override void ApplyCustomFieldsValues()
        {
            _memberId = MemberId;
        }
    }
}
