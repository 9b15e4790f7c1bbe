/*
 * Declares an empty public class that holds no state or behaviour.
 */
using Common.Insert.DB.V173;

namespace Common.Synchronizacja.Classes
{
    public class DeklaracjeDaneInsertSfera
    {
    }
}
