/*
 * Carries one customer record with nested People, Addresses, Phones and Emails, and converts the
 * whole object graph to and from XML through one XmlSerializer built on first use. That serializer
 * maps the nested types itself, so the Serialize methods on Address or Person are not called.
 * Serialize yields the string that SaveToFile writes, and LoadFromFile reads a file's text and
 * passes it to Deserialize(string). Every bool overload wraps a throwing version and reports
 * failure as false plus the caught exception.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace Meltalix.Data.Items
{
	#region Customer
    public class Customer
    {
        #region Properties

		#region Properties
        public string Name { get; set; }
        public string NIP { get; set; }
        public string Form { get; set; }
        public string Active { get; set; }
        public string ShortName { get; set; }
        public string ZusName { get; set; }
        public string OptimaName { get; set; }
        public string PlatnikName { get; set; }
        public string REGON { get; set; }
        public string PESEL { get; set; }
        public string RecorderName { get; set; }
        public string RecorderRegistry { get; set; }
        public System.DateTime RecorderDate { get; set; }
		/// <summary>
		/// XmlSerializer pairs RecorderDate with this flag by the XxxSpecified naming rule. While
		/// the flag is false the date element is omitted, and deserializing sets it to true only
		/// when the element is present. XmlIgnore keeps the flag itself out of the XML.
		/// </summary>
		[XmlIgnoreAttribute()]
		public bool RecorderDateSpecified { get; set; }
        public string RecorderNumber { get; set; }
        public string MainPKD { get; set; }
        public string OtherPKD { get; set; }
        public string BankAccount { get; set; }
        public string PitType { get; set; }
        public string PitUS { get; set; }
        public string VatType { get; set; }
        public string VatUS { get; set; }
        public string CitType { get; set; }
        public string CitUS { get; set; }
        public string ZusType { get; set; }
        public string ZusID { get; set; }
        public string ZusPension { get; set; }
        public System.DateTime ZusPreferenceEnd { get; set; }
		/// <summary>
		/// The same rule applies to ZusPreferenceEnd: leave this false and the date is not written,
		/// whatever value it holds.
		/// </summary>
		[XmlIgnoreAttribute()]
		public bool ZusPreferenceEndSpecified { get; set; }
        public string Notes { get; set; }
		/// <summary>
		/// There is no wrapper element. Each Person is written as a separate People element
		/// directly under Customer, and repeated People elements are gathered back into this array.
		/// </summary>
		[XmlElementAttribute("People")]
		public Person[] People { get; set; }
		/// <summary>
		/// Holds a single Address, written as one Addresses element despite the plural name.
		/// </summary>
		public Address Addresses { get; set; }
		public Phone Phones { get; set; }
		public Email Emails { get; set; }
		#endregion

        #endregion
        #region Construction

		#region Construction
		/// <summary>
		/// One serializer serves all Customer calls. The Serializer getter creates it the first
		/// time it is needed and reuses it after that.
		/// </summary>
		private static XmlSerializer serializer;
		private static XmlSerializer Serializer
		{
            get
            {
                if (serializer == null)
                    serializer = new XmlSerializer(typeof(Customer));

                return serializer;
            }
        }	
		#endregion

        #endregion
        #region Serialization

		#region Serialize
		/// <summary>
		/// Method serializes this instance of the object.
		/// </summary>
		/// <returns>The XML document</returns>
		public virtual string Serialize()
		{
            StreamReader reader = null;
            MemoryStream memoryStream = null;

            try
            {
                memoryStream = new MemoryStream();
                Serializer.Serialize(memoryStream, this);
                // Rewind after writing. Without this, ReadToEnd starts at the end of the stream
                // and returns an empty string.
                memoryStream.Seek(0, SeekOrigin.Begin);
                reader = new StreamReader(memoryStream);

                return reader.ReadToEnd();
            }
            finally
            {
                // Disposing the StreamReader disposes the MemoryStream beneath it as well, so the
                // second Dispose has no further effect.
                if (reader != null)
                    reader.Dispose();

                if (memoryStream != null)
                    memoryStream.Dispose();
            }
        }	
		#endregion

        #endregion
        #region Deserialization

		#region Deserialize
		/// <summary>
		/// Method deserializes the XML document to the instance of the object.
		/// </summary>
		/// <exception cref="System.InvalidOperationException">Thrown if any error occurs</exception>
		/// <param name="xml">The XML document</param>
		/// <param name="obj">Deserialized object</param>
		/// <param name="exception">Exception, if any occurred</param>
		/// <returns>True if the operation succeeded, False otherwise</returns>
		public static bool Deserialize(string xml, out Customer obj, out System.Exception exception)
		{
            // The outs are cleared up front, so a failed parse returns obj as null alongside the
            // caught exception.
            exception = null;
            obj = null;

            try
            {
                obj = Deserialize(xml);
                return true;
            }
            catch (Exception ex)
            {
                exception = ex;
                return false;
            }
        }

        /// <summary>
        /// Drops the exception and reports only success plus obj.
        /// </summary>
        public static bool Deserialize(string xml, out Customer obj)
        {
            System.Exception exception = null;
            return Deserialize(xml, out obj, out exception);
        }

        /// <summary>
        /// Throwing form behind the other overloads and LoadFromFile. A null xml throws from the
        /// StringReader constructor. Bad or mismatched XML surfaces as InvalidOperationException
        /// from XmlSerializer.
        /// </summary>
        public static Customer Deserialize(string xml)
        {
            StringReader stringReader = null;

            try
            {
                stringReader = new StringReader(xml);
                return((Customer) (Serializer.Deserialize(XmlReader.Create(stringReader))));
            }
            finally
            {
                if (stringReader != null)
                    stringReader.Dispose();
            }
		}	
		#endregion

        #endregion
        #region Save/Load methods

		#region SaveToFile
		/// <summary>
		/// Catches every exception from SaveToFile(string) and reports it through exception with a
		/// false result.
		/// </summary>
		public virtual bool SaveToFile(string fileName, out System.Exception exception)
		{
            exception = null;
            try
            {
                SaveToFile(fileName);
                return true;
            }
            catch (System.Exception e)
            {
                exception = e;
                return false;
            }
        }

		public virtual void SaveToFile(string fileName)
		{
            StreamWriter streamWriter = null;

            try
            {
                // The XML is produced before the file is opened, so a serialization failure leaves
                // any existing file as it was.
                string xmlString = this.Serialize();

                FileInfo xmlFile = new FileInfo(fileName);
                // CreateText overwrites an existing file, and WriteLine puts a line terminator
                // after the XML.
                streamWriter = xmlFile.CreateText();
                streamWriter.WriteLine(xmlString);
                streamWriter.Close();
            }
            finally
            {
                if (streamWriter != null)
                    streamWriter.Dispose();
            }
		}	
		#endregion

		#region LoadFromFile
		/// <summary>
		/// Any failure from LoadFromFile(string), such as a missing file or invalid XML, becomes
		/// false, with obj null and the exception handed back.
		/// </summary>
		public static bool LoadFromFile(string fileName, out Customer obj, out System.Exception exception)
		{
            exception = null;
            obj = null;
            try
            {
                obj = LoadFromFile(fileName);
                return true;
            }
            catch (System.Exception e)
            {
                exception = e;
                return false;
            }
        }

        public static bool LoadFromFile(string fileName, out Customer obj)
        {
            System.Exception exception = null;
            return LoadFromFile(fileName, out obj, out exception);
        }

        public static Customer LoadFromFile(string fileName)
		{
            FileStream file = null;
            StreamReader sr = null;

            try
            {
                // FileMode.Open throws FileNotFoundException when the file does not exist.
                file = new FileStream(fileName, FileMode.Open, FileAccess.Read);
                sr = new StreamReader(file);
                string xmlString = sr.ReadToEnd();
                // The reader and file are closed once the text is in memory, before parsing
                // starts. The Dispose calls in finally then have nothing left to release.
                sr.Close();
                file.Close();

                return Customer.Deserialize(xmlString);
            }
            finally
            {
                if (file != null)
                    file.Dispose();

                if (sr != null)
                    sr.Dispose();
            }
        }	
		#endregion

        #endregion
    }
	#endregion
}
