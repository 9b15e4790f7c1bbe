/*
 * Holds a set of address text fields and converts them to and from XML with XmlSerializer, as a
 * string or as a file. Serialize produces the XML string that SaveToFile writes. LoadFromFile
 * reads a file's text and hands it to Deserialize(string). Each bool-returning overload calls the
 * throwing version, catches any exception and reports it through an out parameter instead. All
 * paths share one serializer instance, created lazily on first use.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace Meltalix.Data.Items
{
	#region Address
    public class Address
    {
        #region Properties

		#region Properties
        public string Type { get; set; }
        public string Notes { get; set; }
        public string Main { get; set; }
        public string Street { get; set; }
        public string Number { get; set; }
        public string Room { get; set; }
        public string City { get; set; }
        public string Zip { get; set; }
        public string Commune { get; set; }
        public string Powiat { get; set; }
        public string Postname { get; set; }
        public string Province { get; set; }
		#endregion

        #endregion
        #region Construction

		#region Construction
		/// <summary>
		/// Shared by every Address operation in this class. The Serializer getter builds it on the
		/// first access and returns the same instance after that, so the type mapping is built only
		/// once.
		/// </summary>
		private static XmlSerializer serializer;
		private static XmlSerializer Serializer
		{
            get
            {
                if (serializer == null)
                    serializer = new XmlSerializer(typeof(Address));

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
                // Serialize leaves the stream positioned at its end. Rewinding to 0 lets ReadToEnd
                // return the written XML; without it the result would be an empty string.
                memoryStream.Seek(0, SeekOrigin.Begin);
                reader = new StreamReader(memoryStream);

                return reader.ReadToEnd();
            }
            finally
            {
                // Disposing the StreamReader also disposes the MemoryStream beneath it, so the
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
		public static bool Deserialize(string xml, out Address obj, out System.Exception exception)
		{
            // Both outs are set before the attempt. On failure obj stays null and the caught
            // exception is handed back rather than thrown.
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
        /// Same as the three-argument overload but discards the exception, leaving only the result
        /// and obj.
        /// </summary>
        public static bool Deserialize(string xml, out Address obj)
        {
            System.Exception exception = null;
            return Deserialize(xml, out obj, out exception);
        }

        /// <summary>
        /// Throwing form used by both bool overloads and by LoadFromFile. A null xml fails in the
        /// StringReader constructor. Malformed XML, or a root element that is not an Address,
        /// surfaces as an InvalidOperationException from XmlSerializer.
        /// </summary>
        public static Address Deserialize(string xml)
        {
            StringReader stringReader = null;

            try
            {
                stringReader = new StringReader(xml);
                return((Address) (Serializer.Deserialize(XmlReader.Create(stringReader))));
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
		/// Wraps SaveToFile(string) and returns true on success. Otherwise it returns false with
		/// the caught exception, so I/O and serialization failures do not propagate from this
		/// overload.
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
                // Serializing before the file is opened means a serialization error leaves an
                // existing file untouched.
                string xmlString = this.Serialize();

                FileInfo xmlFile = new FileInfo(fileName);
                // CreateText creates the file or overwrites an existing one, and WriteLine adds a
                // line terminator after the XML.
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
		/// Wraps LoadFromFile(string). On any failure, such as a missing file or bad XML, obj is
		/// null, the exception is returned and the result is false.
		/// </summary>
		public static bool LoadFromFile(string fileName, out Address obj, out System.Exception exception)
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

        public static bool LoadFromFile(string fileName, out Address obj)
        {
            System.Exception exception = null;
            return LoadFromFile(fileName, out obj, out exception);
        }

        public static Address LoadFromFile(string fileName)
		{
            FileStream file = null;
            StreamReader sr = null;

            try
            {
                // FileMode.Open requires the file to exist; otherwise FileNotFoundException
                // propagates to the caller.
                file = new FileStream(fileName, FileMode.Open, FileAccess.Read);
                sr = new StreamReader(file);
                string xmlString = sr.ReadToEnd();
                // The file is closed before parsing, so the handle is released while Deserialize
                // runs. The Dispose calls in finally then have nothing left to release.
                sr.Close();
                file.Close();

                return Address.Deserialize(xmlString);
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
