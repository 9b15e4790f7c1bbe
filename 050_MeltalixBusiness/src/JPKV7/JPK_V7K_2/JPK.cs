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
	[XmlRoot(Namespace = "http://crd.gov.pl/wzor/2021/12/27/11149/", IsNullable = false)]
	public class JPK
	{
		private JPKNaglowek _naglowek;

		private JPKPodmiot1 _podmiot1;

		private JPKDeklaracja _deklaracja;

		private JPKEwidencja _ewidencja;

		public JPKNaglowek Naglowek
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

		public JPKPodmiot1 Podmiot1
		{
			get
			{
				return _podmiot1;
			}
			set
			{
				_podmiot1 = value;
			}
		}

		public JPKDeklaracja Deklaracja
		{
			get
			{
				return _deklaracja;
			}
			set
			{
				_deklaracja = value;
			}
		}

		public JPKEwidencja Ewidencja
		{
			get
			{
				return _ewidencja;
			}
			set
			{
				_ewidencja = value;
			}
		}

		public JPK()
		{
			_ewidencja = new JPKEwidencja();
			_deklaracja = new JPKDeklaracja();
			_podmiot1 = new JPKPodmiot1();
			_naglowek = new JPKNaglowek();
		}
	}
}
