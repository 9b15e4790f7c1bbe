/*
 * Result containers for authentication calls and raw HTTP replies. AuthResult starts with an empty
 * UserId and an empty error list, and RegistrationResponse adds nothing to it. ResponseResult sets
 * OK to true by default, so it reads as success until a caller sets OK to false.
 */
using System.Collections.Generic;
using System.Net;

namespace Meltalix.Business.ExternalApiResults
{
    public class AuthResult
    {
        public string UserId { get; set; } = string.Empty;
        public string Token { get; set; }
        public bool Result { get; set; }
        public List<string> Errors { get; set; } = new List<string>();
    }

    public class RegistrationResponse : AuthResult
    {
    }

    public class ResponseResult
    {
        public string ResponseContent { get; set; } = string.Empty;
        public HttpStatusCode StatusCode { get; set; }
        public bool OK { get; set; } = true;
    }
}
