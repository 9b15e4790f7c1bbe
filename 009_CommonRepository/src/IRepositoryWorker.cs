using System.Collections.Generic;
using Common.Enums;
using Meltalix.Data.Interfaces;

namespace Common.Repository
{
    /// <summary>
    /// A loader of one accounting program's VAT register documents for the repository
    /// (RepositoryOptimaWorker, RepositoryInsertWorker).
    /// </summary>
    public interface IRepositoryWorker
    {
        string Error { get; }
        List<RepositoryItem> Items { get; }
        IProgramFKClass Program { get; }
        bool LoadSource(params TypRejestru[] t);
    }
}
