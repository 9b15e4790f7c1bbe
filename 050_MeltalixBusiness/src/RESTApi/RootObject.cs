/*
 * Json.NET maps the rates JSON onto these classes. NBPRestApi reads Currency and the first Rates
 * entry's No and Mid.
 */
namespace Meltalix.Business.RESTApi
{
    using System.Collections.Generic;

    public class Rate
    {
        public string No { get; set; }
        public string EffectiveDate { get; set; }
        public double Mid { get; set; }
    }

    public class RootObject
    {
        public string Table { get; set; }
        public string Currency { get; set; }
        public string Code { get; set; }
        public List<Rate> Rates { get; set; }
    }
}
