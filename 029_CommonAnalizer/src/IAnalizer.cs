/*
 * Contract for one kind of analysis of a client's JPK data: Init receives the database session and
 * the client, and DoAnalize collects findings into ResultsItems.
 */
using Common.Enums;
using Meltalix.DB.Model;
using Meltalix.Data.Items;
using NHibernate;
using System.Collections.Generic;

namespace Common.Analizer
{
    public interface IAnalizer
    {
        AnalizeType AnalizeType { get; }
        string AnalizerName { get; }
        Kontrahenci Klient { get; }
        List<JpkAnalizeResult> ResultsItems { get; }

        void Init(ISession session, Kontrahenci knt);

        void DoAnalize(AnalizParams p, JpkItem jpkItem);
    }
}
