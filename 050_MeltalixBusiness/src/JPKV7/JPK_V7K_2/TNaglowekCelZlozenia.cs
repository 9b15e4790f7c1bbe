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
	public class TNaglowekCelZlozenia
	{
		private string _poz;

		private sbyte _value;

		[XmlAttribute]
		public string poz
		{
			get
			{
				return _poz;
			}
			set
			{
				_poz = value;
			}
		}

		[XmlText]
		public sbyte Value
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

		public TNaglowekCelZlozenia()
		{
			_poz = "P_7";
		}
	}
}
