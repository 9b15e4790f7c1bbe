/*
 * Holds one row of TypyDokumentow.xml as read by OpConstTypyDokumentow, with five integer and five
 * string properties. Each property is settable, so either constructor can be used to fill it.
 */
using System;
using System.Runtime.InteropServices;
using ResourceServer.Helpers;

namespace Optima.ResourceService.OpConst
{
    [ComVisible(true)]
    [Guid("52660AA1-7273-A512-ADC1-C11066233718")]
    [ComDefaultInterface(typeof(IOpConstTypDokumentow))]
    [ProgId("Optima.ResourceService.OpConst.TypDokumentow")]
    public class OpConstTypDokumentow : IOpConstTypDokumentow
    {
        public int ID { get; set; }
        public string Typ { get; set; }
        public int Klasa { get; set; }
        public int Definicja { get; set; }
        public string ZmiennaDefinicja { get; set; }
        public string Seria { get; set; }
        public string ZmiennaSeria { get; set; }
        public int Schemat { get; set; }
        public string ZmiennaSchemat { get; set; }
        public int WOddziale { get; set; }

        /// <summary>
        /// Copies each argument into the property of the same name; nothing is validated, so null
        /// strings and any integers are stored as given.
        /// </summary>
        public OpConstTypDokumentow(int _id,
                                    string _typ,
                                    int _klasa,
                                    int _definicja,
                                    string _zmiennaDefinicja,
                                    string _seria,
                                    string _zmiennaSeria,
                                    int _schemat,
                                    string _zmiennaSchemat,
                                    int _wOddziale)
        {
            ID = _id;
            Typ = _typ;
            Klasa = _klasa;
            Definicja = _definicja;
            ZmiennaDefinicja = _zmiennaDefinicja;
            Seria = _seria;
            ZmiennaSeria = _zmiennaSeria;
            Schemat = _schemat;
            ZmiennaSchemat = _zmiennaSchemat;
            WOddziale = _wOddziale;
        }

        /// <summary>
        /// Leaves the integers at zero and the strings null; OpConstTypyDokumentow uses this with
        /// an object initializer that then sets every property from one XML row.
        /// </summary>
        public OpConstTypDokumentow()
        {
        }
    }

}
