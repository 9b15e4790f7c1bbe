/*
 * Calendar event whose subject and description default to empty, and whose start and end stay null
 * until set.
 */
using System;

namespace Common.CRM.Items
{
    public class EventApp
    {
        public int Id { get; set; }
        public String Subject { get; set; } = string.Empty;
        public String Description { get; set; } = string.Empty;

        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }

        public int UserId { get; set; } //id usera ktory dodał wydarzenie

    }
}
