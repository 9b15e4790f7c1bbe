using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Meltalix.Business.JPKV7.JPK_V7K_2
{
    using Meltalix.Business.JPKV7.JPK_V7M_2;
	[Serializable]
	[GeneratedCode("System.Xml", "4.8.4084.0")]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlType(AnonymousType = true, Namespace = "http://crd.gov.pl/wzor/2021/12/27/11149/")]
	public class JPKEwidencja
	{
		private List<JPKEwidencjaSprzedazWiersz> _sprzedazWiersz;

		private JPKEwidencjaSprzedazCtrl _sprzedazCtrl;

		private List<JPKEwidencjaZakupWiersz> _zakupWiersz;

		private JPKEwidencjaZakupCtrl _zakupCtrl;

		[XmlElement("SprzedazWiersz")]
		public List<JPKEwidencjaSprzedazWiersz> SprzedazWiersz
		{
			get
			{
				return _sprzedazWiersz;
			}
			set
			{
				_sprzedazWiersz = value;
			}
		}

		public JPKEwidencjaSprzedazCtrl SprzedazCtrl
		{
			get
			{
				return _sprzedazCtrl;
			}
			set
			{
				_sprzedazCtrl = value;
			}
		}

		[XmlElement("ZakupWiersz")]
		public List<JPKEwidencjaZakupWiersz> ZakupWiersz
		{
			get
			{
				return _zakupWiersz;
			}
			set
			{
				_zakupWiersz = value;
			}
		}

		public JPKEwidencjaZakupCtrl ZakupCtrl
		{
			get
			{
				return _zakupCtrl;
			}
			set
			{
				_zakupCtrl = value;
			}
		}

		public JPKEwidencja()
		{
			_zakupCtrl = new JPKEwidencjaZakupCtrl();
			_zakupWiersz = new List<JPKEwidencjaZakupWiersz>();
			_sprzedazCtrl = new JPKEwidencjaSprzedazCtrl();
			_sprzedazWiersz = new List<JPKEwidencjaSprzedazWiersz>();
		}
	}
}
