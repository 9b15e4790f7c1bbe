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
	public class JPKDeklaracjaNaglowek
	{
		private JPKDeklaracjaNaglowekKodFormularzaDekl _kodFormularzaDekl;

		private sbyte _wariantFormularzaDekl;

		private sbyte _kwartal;

		public JPKDeklaracjaNaglowekKodFormularzaDekl KodFormularzaDekl
		{
			get
			{
				return _kodFormularzaDekl;
			}
			set
			{
				_kodFormularzaDekl = value;
			}
		}

		public sbyte WariantFormularzaDekl
		{
			get
			{
				return _wariantFormularzaDekl;
			}
			set
			{
				_wariantFormularzaDekl = value;
			}
		}

		public sbyte Kwartal
		{
			get
			{
				return _kwartal;
			}
			set
			{
				_kwartal = value;
			}
		}

		public JPKDeklaracjaNaglowek()
		{
			_kodFormularzaDekl = new JPKDeklaracjaNaglowekKodFormularzaDekl();
		}
	}
}
