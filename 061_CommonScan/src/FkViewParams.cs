/*
 * Bundles the settings passed together to an FK view: a BIRSearchService, an IProgramFKClass, the
 * working period, register type, invoice-data status and mode flags. FastInput starts true and the
 * other flags start false.
 */
using BIRService;
using Common.Enums;
using Meltalix.Data.Interfaces;
using System;

namespace Common.Scan
{
    public class FkViewParams
    {
        public BIRSearchService GUS { get; set; }
        public IProgramFKClass ProgramFk { get; set; }
        public DateTime OkresRoboczy { get; set; }
        public TypRejestru TypRejestru { get; set; }
        public DaneFakturyStatus StatusDaneFaktur { get; set; }
        public bool OdwzorowanieKategorii { get; set; }
        public bool Edit { get; set; }
        public bool FastInput { get; set; } = true;
    }
}
