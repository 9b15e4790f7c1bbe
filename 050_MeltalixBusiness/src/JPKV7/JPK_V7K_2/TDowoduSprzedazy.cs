using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;


#pragma warning disable 1591

namespace Meltalix.Business.JPKV7.JPK_V7K_2 {
	[GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
	[SerializableAttribute]
	[XmlTypeAttribute(Namespace="http://crd.gov.pl/wzor/2021/12/27/11149/")]
	public enum TDowoduSprzedazy {
		
		RO,
		
		WEW,
		
		FP,
	}
}

#pragma warning restore 1591
