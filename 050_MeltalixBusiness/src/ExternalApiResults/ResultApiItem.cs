/*
 * Generic API result made of an error list, which is empty rather than null after construction,
 * and an untyped Data payload.
 */
using System.Collections.Generic;

namespace Meltalix.Business.ExternalApiResults
{
    public class ResultApiItem
    {
        public List<Error> Errors { get; set; } = new List<Error>();
        public object Data { get; set; }
    }

    public class Error
    {
        public Error() { }

        /// <summary>
        /// Error pairs an integer code with a description, which is empty when the parameterless
        /// constructor is used.
        /// </summary>
        public Error(int code, string desc)
        {
            Code = code; Desc = desc;
        }

        public int Code { get; set; }
        public string Desc { get; set; } = string.Empty;
    }
}
