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
	public class TNaglowekKodFormularza
	{
		private string _kodSystemowy;

		private string _wersjaSchemy;

		private TKodFormularza _value;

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
		public TKodFormularza Value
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

		public TNaglowekKodFormularza()
		{
			_kodSystemowy = "JPK_V7K (2)";
			_wersjaSchemy = "1-0E";
		}
	}
}
