/*
 * Contract for documents that send themselves, optionally signed, returning a SendResult.
 */
using Common.Synchronizacja.Classes;

namespace Common.Synchronizacja.Interfaces
{
    public interface IDocument
    {
        SendResult Send(bool sign);
    }
}
