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
	[XmlType(Namespace = "http://crd.gov.pl/wzor/2021/12/27/11149/")]
	public class TNaglowek
	{
		private TNaglowekKodFormularza _kodFormularza;

		private sbyte _wariantFormularza;

		private DateTime _dataWytworzeniaJPK;

		private string _nazwaSystemu;

		private TNaglowekCelZlozenia _celZlozenia;

		private TKodUS _kodUrzedu;

		private string _rok;

		private sbyte _miesiac;

		public TNaglowekKodFormularza KodFormularza
		{
			get
			{
				return _kodFormularza;
			}
			set
			{
				_kodFormularza = value;
			}
		}

		public sbyte WariantFormularza
		{
			get
			{
				return _wariantFormularza;
			}
			set
			{
				_wariantFormularza = value;
			}
		}

		public DateTime DataWytworzeniaJPK
		{
			get
			{
				return _dataWytworzeniaJPK;
			}
			set
			{
				_dataWytworzeniaJPK = value;
			}
		}

		[XmlElement(DataType = "token")]
		public string NazwaSystemu
		{
			get
			{
				return _nazwaSystemu;
			}
			set
			{
				_nazwaSystemu = value;
			}
		}

		public TNaglowekCelZlozenia CelZlozenia
		{
			get
			{
				return _celZlozenia;
			}
			set
			{
				_celZlozenia = value;
			}
		}

		public TKodUS KodUrzedu
		{
			get
			{
				return _kodUrzedu;
			}
			set
			{
				_kodUrzedu = value;
			}
		}

		[XmlElement(DataType = "gYear")]
		public string Rok
		{
			get
			{
				return _rok;
			}
			set
			{
				_rok = value;
			}
		}

		public sbyte Miesiac
		{
			get
			{
				return _miesiac;
			}
			set
			{
				_miesiac = value;
			}
		}

		public TNaglowek()
		{
			_celZlozenia = new TNaglowekCelZlozenia();
			_kodFormularza = new TNaglowekKodFormularza();
		}
	}
}
