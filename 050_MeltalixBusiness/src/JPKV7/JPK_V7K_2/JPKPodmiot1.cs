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
	public class JPKPodmiot1 : TPodmiotDowolnyBezAdresu
	{
		private string _rola;

		[XmlAttribute]
		public string rola
		{
			get
			{
				return _rola;
			}
			set
			{
				_rola = value;
			}
		}

		public JPKPodmiot1()
		{
			_rola = "Podatnik";
		}
	}
}
