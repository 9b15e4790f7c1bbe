/*
 * Holds the AML subject list for display. Init stores the context, and LoadItems then replaces
 * Podmioty with every entity whose TypPodmiotu is null, KontrahentMob or PodmiotAml, sorted by
 * Nazwa.
 */
using System.Collections.Generic;
using System.Linq;
using Common.Enums;
using Meltalix.Business;
using Meltalix.DB.Model;

namespace Aml.Controllers
{
    /// <summary>
    /// Podmioty rejestru AML: klienci biura (Oryginalny) i podmioty dopisane w module AML (PodmiotAml).
    /// </summary>
    public class PodmiotyController
    {
        private ContextApp context;

        public List<Kontrahenci> Podmioty { get; private set; } = new List<Kontrahenci>();

        public void Init(ContextApp context)
        {
            this.context = context;
        }

        public void LoadItems()
        {
            // Rows of any other TypPodmiotu are left out, and each call rebuilds the list rather
            // than merging into it.
            Podmioty = context.DbSession.Query<Kontrahenci>()
                .Where(x => x.TypPodmiotu == null || x.TypPodmiotu == TypPodmiotuDB.KontrahentMob || x.TypPodmiotu == TypPodmiotuDB.PodmiotAml)
                .OrderBy(x => x.Nazwa)
                .ToList();
        }
    }
}
