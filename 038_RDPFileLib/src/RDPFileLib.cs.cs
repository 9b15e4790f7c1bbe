using System;
using System.Xml.Serialization;

namespace RDPFileLib
{
	#region "Certificate Browser Control (GUI) Data Structures"

	#region Data Declarations for dealing with the Certificate Data from CertMgr.exe
	// This is the data structure to directly load the XML data from the certificate tool into.
	//
	// The reason for the 2 levels, that is the Array of CertificateData objects underneath the 
	// "ListOfCertificatesData" is because of how XmlSerializer deals with arrays, it requires the
	// outer root element to exist, in order to treat that as a base type, and then loads whatever
	// type it contains inside of it. So for this purpose the "ListOfCertificatesData" class exists
	// merely for XmlSerializer to use. Also, the XmlRoot parameters exist, merely because
	// XmlSerializer will by default, use the type name as the class name, and I want that to have a different
	// nicer name, so we set the root tag name for XmlSerializer here.
	//
	// Finally, the XMLType parameters for the CertificateData class are included merely because XmlSerializer
	// also by default just uses the member variable names, for naming the XML tags it processes, and in this 
	// case they do not match the ones I want to use, so I specify those here, so it knows what kind of XML to expect.
	#region ListOfCertificatesData definitions

	[XmlRoot("Crts")]
	public class ListOfCertificatesData
	{
		/// <summary>
		/// Unwrapped array: each repeated &lt;Crt&gt; element directly under &lt;Crts&gt; becomes
		/// one entry, with no extra wrapper tag. If no &lt;Crt&gt; elements are present the field
		/// stays null rather than an empty array.
		/// </summary>
		[XmlElement(ElementName = "Crt")]
		public CertificateData[] Certificates;
	}

	[XmlType("Crt")]
	public class CertificateData
	{
		[System.Xml.Serialization.XmlElement(ElementName="Sbj")]
		public string Subject;

		[System.Xml.Serialization.XmlElement(ElementName="Isr")]
		public string Issuer;

		/// <summary>
		/// Kept as raw text, so the tool's date format is never parsed here and a malformed date
		/// cannot fail loading.
		/// </summary>
		[System.Xml.Serialization.XmlElement(ElementName="Eff")]
		public string EffectiveDateString;

		[System.Xml.Serialization.XmlElement(ElementName="Exp")]
		public string ExpirationDateString;

		[System.Xml.Serialization.XmlElement(ElementName="Tbp")]
		public string Thumbprint;

		[System.Xml.Serialization.XmlElement(ElementName="FrN")]
		public string FriendlyName;

		/// <summary>
		/// XmlSerializer reads this as xs:boolean, so only "true", "false", "1" or "0" are
		/// accepted; any other text makes Deserialize throw.
		/// </summary>
		[System.Xml.Serialization.XmlElement(ElementName="HPK")]
		public bool HasPrivateKey;
	}

	#endregion
	#endregion
	#endregion

	public class FileProperties
	{
		public string FilePath;
		/// <summary>
		/// Stored as int, so a size above int.MaxValue (about 2 GB) cannot be held here.
		/// </summary>
		public int FileSize;
		public DateTime DateMod;
		public bool IsReadonly;

		public override string ToString()
		{
			// DateMod and the bool are formatted with the current culture, so this text varies
			// between machines.
			return "Path: " + this.FilePath + ", Size: " + this.FileSize.ToString() + ", DateMod: " + this.DateMod.ToString() + ", IsReadonly: " + this.IsReadonly.ToString();
		}
	}
}
