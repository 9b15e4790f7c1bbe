/*
 * Keeps the program and app context for declaration loading. LoadPodatnikData is a virtual hook
 * that returns nothing here. GrafikInit sets a Podatek's GrafikElement to the client's schedule
 * entry for the period and the Podatek's declaration type, or to an empty element.
 */
using Meltalix.Data.Interfaces;
using Meltalix.Data.Items;
using Meltalix.DB.Model;
using NHibernate;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Meltalix.Logic.Core
{
    public class DeklLoaderCore
    {
        protected IProgramFKClass program;

        protected IContextApp ContextApp { get; private set; }


        public DeklLoaderCore(IProgramFKClass program, IContextApp contextApp) 
        {
            this.program = program;
            this.ContextApp = contextApp;
        }


        /// <summary>
        /// Yields an empty list unless a derived class overrides it.
        /// </summary>
        public virtual List<Podatek> LoadPodatnikData(DaneDeklaracji dane_dekl, DateTime okres)
        {
            return new List<Podatek>();
        }

        public void GrafikInit(Podatek p, Kontrahenci knt, string rokMies)
        {
            p.GrafikElement = GetGrafikElement(ContextApp.DbSession, knt, rokMies, p.Typ);
        }

        /// <summary>
        /// Takes the first KlientGrafik matching the client ID and period, then that record's first
        /// element of the requested type. When either lookup finds nothing, it returns a new empty
        /// GrafikElement, so callers never get null.
        /// </summary>
        public static GrafikElement GetGrafikElement(ISession session, Kontrahenci knt, string rok_mies, Common.Enums.TypDeklaracji typDeklaracji)
        {
            var grd = session.Query<KlientGrafik>()
                             .Where(q => q.Kontrahent.ID == knt.ID &&
                                         q.Okres.Equals(rok_mies))
                             .FirstOrDefault();

            if (grd == null)
                return new GrafikElement();


            var gr = grd.GrafikElements.Where( q => q.TypDeklaracji == typDeklaracji).FirstOrDefault();
            
            return gr ?? new GrafikElement();
        }
    }
}
