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
	public class TPodmiotDowolnyBezAdresu
	{
		private object _item;

		[XmlElement("OsobaFizyczna", typeof(TPodmiotDowolnyBezAdresuOsobaFizyczna))]
		[XmlElement("OsobaNiefizyczna", typeof(TPodmiotDowolnyBezAdresuOsobaNiefizyczna))]
		public object Item
		{
			get
			{
				return _item;
			}
			set
			{
				_item = value;
			}
		}
	}
}
