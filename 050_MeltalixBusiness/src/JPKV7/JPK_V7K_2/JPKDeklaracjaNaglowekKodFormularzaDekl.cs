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
	[XmlType(AnonymousType = true, Namespace = "http://crd.gov.pl/wzor/2021/12/27/11149/")]
	public class JPKDeklaracjaNaglowekKodFormularzaDekl
	{
		private string _kodSystemowy;

		private string _kodPodatku;

		private string _rodzajZobowiazania;

		private string _wersjaSchemy;

		private TKodFormularzaVATK _value;

		[XmlAttribute]
		public string kodSystemowy
		{
			get
			{
				return _kodSystemowy;
			}
			set
			{
				_kodSystemowy = value;
			}
		}

		[XmlAttribute]
		public string kodPodatku
		{
			get
			{
				return _kodPodatku;
			}
			set
			{
				_kodPodatku = value;
			}
		}

		[XmlAttribute(DataType = "token")]
		public string rodzajZobowiazania
		{
			get
			{
				return _rodzajZobowiazania;
			}
			set
			{
				_rodzajZobowiazania = value;
			}
		}

		[XmlAttribute]
		public string wersjaSchemy
		{
			get
			{
				return _wersjaSchemy;
			}
			set
			{
				_wersjaSchemy = value;
			}
		}

		[XmlText]
		public TKodFormularzaVATK Value
		{
			get
			{
				return _value;
			}
			set
			{
				_value = value;
			}
		}

		public JPKDeklaracjaNaglowekKodFormularzaDekl()
		{
			_kodSystemowy = "VAT-7K (16)";
			_kodPodatku = "VAT";
			_rodzajZobowiazania = "Z";
			_wersjaSchemy = "1-0E";
		}
	}
}
