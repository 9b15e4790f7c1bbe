/*
 * Reads and replaces a JPK file's stored analysis results for each analysis type through an
 * NHibernate session. GetAnalizeResults groups the file's in-memory results by type.
 * SaveAnalizeResults works inside one transaction: it stamps the new results with the type and
 * file, deletes and detaches the file's earlier results of that type, then adds and saves the new
 * ones. Results of other types are left alone.
 */
using Common.Enums;
using Meltalix.DB.Model;
using NHibernate;
using System.Collections.Generic;
using System.Linq;

namespace Common.Analizer
{
    public class AnalizeModuleController
    {
        private readonly ISession session;

        public AnalizeModuleController(ISession session)
        {
            this.session = session;
        }

        public Dictionary<AnalizeType, List<JpkAnalizeResult>> GetAnalizeResults(JpkFile jpkFile)
        {
            // Each result goes under its own type key, and a type with no results gets no key, so
            // callers must check the key before indexing.
            return jpkFile.AnalizeResults
                .GroupBy(z => z.AnalizeType)
                .ToDictionary(x => x.Key, v => v.ToList());
        }

        public void SaveAnalizeResults(JpkFile jpkFile,
            List<JpkAnalizeResult> results, AnalizeType analizeType)
        {
            using (var transaction = session.BeginTransaction())
            {
                results.ForEach(x =>
                {
                    x.AnalizeType = analizeType;
                    x.JpkFile = jpkFile;
                });

                // ToList takes a copy of the matches first, because the loop removes items from
                // the same collection it would otherwise be enumerating.
                jpkFile.AnalizeResults
                    .Where(a => a.AnalizeType == analizeType)
                    .ToList()
                    .ForEach(x =>
                    {
                        session.Delete(x);
                        jpkFile.AnalizeResults.Remove(x);
                    });

                // Each new result is added to the file's collection and saved, so memory and
                // database agree once the commit succeeds.
                results
                    .ForEach(a =>
                    {
                        jpkFile.AnalizeResults.Add(a);
                        session.Save(a);
                    });

                transaction.Commit();
            }
        }
    }
}
