/*
 * Run settings that DoWork receives as its object argument: the billing month, the issue and due
 * dates, the payment form and the target FK program.
 */
using Common.FK.Core;
using Meltalix.Data.Interfaces;
using System;

namespace Faktobot.Logic.Items
{
    public class FaktobotAutoWorkerParams
    {
        public DateTime OkresFvat { get; set; }

        public DateTime DataWystawienia { get; set; }

        public DateTime TerminPlatnosci { get; set; }

        public IProgramFKClass Program { get; set; }

        public string FormaPlatnosci { get; set; } = string.Empty;
    }
}
