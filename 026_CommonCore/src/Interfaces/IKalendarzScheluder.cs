/*
 * Contract for a calendar component that exposes a DevExpress SchedulerControl and creates
 * appointments, either blank, from a title, description and attachment path, or fully specified.
 */
using Common.Enums;
using DevExpress.XtraScheduler;
using System;

namespace Common.Core.Interfaces
{
    public interface IKalendarzScheluder
    {
        void CreateAppointment();

        void CreateAppointment(string title, string desc, int client_id, string attach_path);

        void CreateAppointment(DateTime start, DateTime end, string subject, string desc, string user, TimeSpan? remide_time, int client_id, int labelKey, Common.Enums.AppointmentType t);

        SchedulerControl Scheduler { get; }
    }
}
