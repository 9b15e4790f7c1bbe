/*
 * Reads header values from a file through the base Xml.XmlNodeReader, opened with the root name
 * "ZUSDRA", into string properties. Every property starts as an empty string and only gets a value
 * once a caller has constructed the reader and called Read.
 */
using System;
using System.Runtime.InteropServices.ComTypes;
using System.Xml;

namespace Meltalix.Business.Kedu
{
    public class KeduReader : Xml.XmlNodeReader
    {
        public string NIPPlatnika
        {
            get;
            private set;
        } = string.Empty;

        public string RegonPlatnika
        {
            get;
            private set;
        } = string.Empty;

        public string NazwaPlatnika
        {
            get;
            private set;
        } = string.Empty;

        /// <summary>
        /// Numer alone has a public setter, so a caller can overwrite the value that Read stored.
        /// </summary>
        public string Numer
        {
            get;
            set;
        } = string.Empty;

        public string Okres
        {
            get;
            private set;
        } = string.Empty;

        public KeduReader(string fileName)
            : base(fileName, "ZUSDRA")
        {

        }

        public override void Read()
        {
            base.Read();

            ReadNode("II");

            NIPPlatnika = Value("p1");
            RegonPlatnika = Value("p2");
            NazwaPlatnika = Value("p6");

            base.Read();

            ReadNode("I");
            ReadNode("p2");

            Numer = Value("p1");
            // Hyphens are removed, so a value such as "ab-cd" is stored as "abcd".
            Okres = Value("p2").Replace("-", "");
        }
    }
}
