/*
 * Declares an empty public class that holds no state or behaviour.
 */
using Meltalix.Business;
using Meltalix.Data.Interfaces;

namespace Common.Synchronizacja.Classes
{
    public class DocumentBase
    {
    }
}
