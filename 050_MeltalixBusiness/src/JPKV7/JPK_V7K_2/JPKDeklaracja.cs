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
	public class JPKDeklaracja
	{
		private JPKDeklaracjaNaglowek _naglowek;

		private JPKDeklaracjaPozycjeSzczegolowe _pozycjeSzczegolowe;

		private decimal _pouczenia;

		public JPKDeklaracjaNaglowek Naglowek
		{
			get
			{
				return _naglowek;
			}
			set
			{
				_naglowek = value;
			}
		}

		public JPKDeklaracjaPozycjeSzczegolowe PozycjeSzczegolowe
		{
			get
			{
				return _pozycjeSzczegolowe;
			}
			set
			{
				_pozycjeSzczegolowe = value;
			}
		}

		public decimal Pouczenia
		{
			get
			{
				return _pouczenia;
			}
			set
			{
				_pouczenia = value;
			}
		}

		public JPKDeklaracja()
		{
			_pozycjeSzczegolowe = new JPKDeklaracjaPozycjeSzczegolowe();
			_naglowek = new JPKDeklaracjaNaglowek();
		}
	}
}
