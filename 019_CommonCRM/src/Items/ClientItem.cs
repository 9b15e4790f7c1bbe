/*
 * Holds a client name backed by a field that starts as an empty string, so it stays non-null until
 * set to null.
 */
using System.Xml.Serialization;



namespace Common.CRM.Items
{
    public class ClientItem
    {
        #region Fields
        private string nazwa = string.Empty;

        #endregion Fields

        #region Properties
        public string Nazwa
        {
            set { this.nazwa = value; }
            get { return this.nazwa; }
        }
        #endregion Properties
    }
}
