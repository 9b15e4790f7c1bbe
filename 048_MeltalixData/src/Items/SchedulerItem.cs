/*
 * Settings for one scheduled task: its name, the assembly and class name strings, start time, a
 * weekend flag, a frequency defaulting to 1, and an active flag.
 */
using System;

namespace Meltalix.Data.Items
{
    public class SchedulerItem
    {

        public string TaskName { get; set; } = string.Empty;


        public string Assembly { get; set; } = string.Empty;


        public string ClassName { get; set; } = string.Empty;

        public DateTime CzasStartu { get; set; }


        public bool StartWeekend { get; set; }


        public int Czestotliwosc { get; set; } = 1;


        public bool Aktywny { get; set; }

    }
}
