using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Meltalix.Business.JPKV7.JPK_V7K_2
{
	[Serializable]
	[GeneratedCode("System.Xml", "4.8.4084.0")]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlType(Namespace = "http://crd.gov.pl/xml/schematy/dziedzinowe/mf/2021/06/08/eD/DefinicjeTypy/")]
	public class TIdentyfikatorOsobyFizycznej2
	{
		private string _nIP;

		private string _imiePierwsze;

		private string _nazwisko;

		private DateTime _dataUrodzenia;

		public string NIP
		{
			get
			{
				return _nIP;
			}
			set
			{
				_nIP = value;
			}
		}

		[XmlElement(DataType = "token")]
		public string ImiePierwsze
		{
			get
			{
				return _imiePierwsze;
			}
			set
			{
				_imiePierwsze = value;
			}
		}

		[XmlElement(DataType = "token")]
		public string Nazwisko
		{
			get
			{
				return _nazwisko;
			}
			set
			{
				_nazwisko = value;
			}
		}

		[XmlElement(DataType = "date")]
		public DateTime DataUrodzenia
		{
			get
			{
				return _dataUrodzenia;
			}
			set
			{
				_dataUrodzenia = value;
			}
		}
	}
}
