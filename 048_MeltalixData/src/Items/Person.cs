/*
 * Holds one person's names, identifiers, account and address fields, plus one date, and converts
 * them to and from XML with one XmlSerializer created on first use. Customer holds an array of
 * these as People. Serialize returns the XML that SaveToFile writes, and LoadFromFile reads a file
 * and hands the text to Deserialize(string). Each bool-returning overload calls a throwing one and
 * turns any exception into a false result plus an out parameter.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace Meltalix.Data.Items
{
	#region Person
    public class Person
    {
        #region Properties

		#region Properties
        public string Type { get; set; }
        public string FirstName { get; set; }
        public string MiddleName { get; set; }
        public string LastName { get; set; }
        public string FathersName { get; set; }
        public string MothersName { get; set; }
        public string MaidenName { get; set; }
        public string Nationality { get; set; }
        public string BornPlace { get; set; }
        public string IdType { get; set; }
        public string IdNumber { get; set; }
        public string NIP { get; set; }
        public string PESEL { get; set; }
        public string PlatnikID { get; set; }
        public string BankAccount { get; set; }
        public string PitType { get; set; }
        public string PitUS { get; set; }
        public string ZusType { get; set; }
        public string ZusID { get; set; }
        public string ZusAccount { get; set; }
        public System.DateTime ZusPreferenceEnd { get; set; }
		/// <summary>
		/// XmlSerializer's XxxSpecified convention pairs this flag with ZusPreferenceEnd. False
		/// means the date is not written, and reading XML sets it to true only when the element
		/// exists. XmlIgnore stops the flag itself from being serialized.
		/// </summary>
		[XmlIgnoreAttribute()]
		public bool ZusPreferenceEndSpecified { get; set; }
        public string Street { get; set; }
        public string Number { get; set; }
        public string Room { get; set; }
        public string City { get; set; }
        public string Zip { get; set; }
        public string Commune { get; set; }
        public string Powiat { get; set; }
        public string Postname { get; set; }
        public string Province { get; set; }
        public string Notes { get; set; }
        public string Active { get; set; }
		#endregion

        #endregion
        #region Construction

		#region Construction
		/// <summary>
		/// Cached serializer for Person, assigned on the first Serializer read and returned
		/// unchanged afterwards.
		/// </summary>
		private static XmlSerializer serializer;
		private static XmlSerializer Serializer
		{
            get
            {
                if (serializer == null)
                    serializer = new XmlSerializer(typeof(Person));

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
                // Moves back to the start of the stream so the reader sees what was just written;
                // otherwise the returned string would be empty.
                memoryStream.Seek(0, SeekOrigin.Begin);
                reader = new StreamReader(memoryStream);

                return reader.ReadToEnd();
            }
            finally
            {
                // The reader's Dispose also closes the MemoryStream, so the following Dispose
                // finds it already closed.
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
		public static bool Deserialize(string xml, out Person obj, out System.Exception exception)
		{
            // Both outs get defaults before the attempt. If Deserialize throws, obj remains null
            // and the exception is passed out.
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
        /// Convenience form that ignores the exception detail.
        /// </summary>
        public static bool Deserialize(string xml, out Person obj)
        {
            System.Exception exception = null;
            return Deserialize(xml, out obj, out exception);
        }

        /// <summary>
        /// Every other load path ends in this parse. StringReader rejects a null xml with
        /// ArgumentNullException. XmlSerializer reports malformed input, or a different root
        /// element, as InvalidOperationException.
        /// </summary>
        public static Person Deserialize(string xml)
        {
            StringReader stringReader = null;

            try
            {
                stringReader = new StringReader(xml);
                return((Person) (Serializer.Deserialize(XmlReader.Create(stringReader))));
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
		/// Returns false and the exception instead of letting SaveToFile(string) throw.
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
                // Serialization comes first, so the file system is not touched if it fails.
                string xmlString = this.Serialize();

                FileInfo xmlFile = new FileInfo(fileName);
                // Creates the file or overwrites it, and follows the XML with a line terminator.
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
		/// Success gives true with the loaded Person. A missing file, a read error or invalid XML
		/// gives false, with obj null and the exception handed back.
		/// </summary>
		public static bool LoadFromFile(string fileName, out Person obj, out System.Exception exception)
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

        public static bool LoadFromFile(string fileName, out Person obj)
        {
            System.Exception exception = null;
            return LoadFromFile(fileName, out obj, out exception);
        }

        public static Person LoadFromFile(string fileName)
		{
            FileStream file = null;
            StreamReader sr = null;

            try
            {
                // Opens the file read-only; a missing file throws FileNotFoundException here.
                file = new FileStream(fileName, FileMode.Open, FileAccess.Read);
                sr = new StreamReader(file);
                string xmlString = sr.ReadToEnd();
                // Both are closed before the text is parsed, releasing the file during
                // Deserialize. The finally block only disposes them again.
                sr.Close();
                file.Close();

                return Person.Deserialize(xmlString);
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
