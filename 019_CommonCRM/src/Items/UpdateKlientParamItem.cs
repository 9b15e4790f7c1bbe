/*
 * Option object passed as an IProgressOption. It carries the clients to process, the program
 * handle to use and the GusUpdate flag.
 */
using System.Collections.Generic;
using Common.Core.Interfaces;
using Meltalix.Data.Interfaces;
using Meltalix.DB.Model;

namespace Common.CRM.Items
{
    public class UpdateKlientParamItem : IProgressOption
    {
        public List<Kontrahenci> Klienci { get; set; }
        public IProgramFKClass Program { get; set; }
        public bool GusUpdate { get; set; }

    }
}
