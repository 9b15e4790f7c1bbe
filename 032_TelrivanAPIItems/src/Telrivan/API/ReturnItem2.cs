using System.Collections.Generic;
namespace Telrivan.API
{
    /// <summary>
    /// Envelope for every reply; a caller checks Errors before reading Data, since either may be
    /// absent.
    /// </summary>
    public class ReturnItem2
    {
        // Used only to send back error information to the client, when something wrong happened. It can also contain validation error details.
        public List<Error> Errors { get; set; }

        // Genric way of returning item to the client. You can send any object into this property.
        public object Data { get; set; }
    }
}
