namespace Common.Konektor.View.Langs
{
	/// <summary>
	///   A strongly-typed resource class, for looking up localized strings, etc.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
	public class Konektor {

		private static global::System.Resources.ResourceManager resourceMan;

		private static global::System.Globalization.CultureInfo resourceCulture;

		internal Konektor() {
		}

		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public static global::System.Resources.ResourceManager ResourceManager {
			get {
				if (object.ReferenceEquals(resourceMan, null)) {
					global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Common.Konektor.View.Langs.Konektor", typeof(Konektor).Assembly);
					resourceMan = temp;
				}
				return resourceMan;
			}
		}

		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public static global::System.Globalization.CultureInfo Culture {
			get {
				return resourceCulture;
			}
			set {
				resourceCulture = value;
			}
		}

		public static string BladDodawaniaFaktury {
			get {
				return ResourceManager.GetString("BladDodawaniaFaktury", resourceCulture);
			}
		}

		public static string BladDodawaniaKontrahenta {
			get {
				return ResourceManager.GetString("BladDodawaniaKontrahenta", resourceCulture);
			}
		}

		public static string BladPrzyPobieraniuKontrahenta {
			get {
				return ResourceManager.GetString("BladPrzyPobieraniuKontrahenta", resourceCulture);
			}
		}

		public static string DodajDoFk {
			get {
				return ResourceManager.GetString("DodajDoFk", resourceCulture);
			}
		}

		public static string DodanoFakture {
			get {
				return ResourceManager.GetString("DodanoFakture", resourceCulture);
			}
		}

		public static string DodanoKontrahenta {
			get {
				return ResourceManager.GetString("DodanoKontrahenta", resourceCulture);
			}
		}

		public static string DokumentJestJuzPtrzetworzony {
			get {
				return ResourceManager.GetString("DokumentJestJuzPtrzetworzony", resourceCulture);
			}
		}

		public static string DokumentJuzIstnieje {
			get {
				return ResourceManager.GetString("DokumentJuzIstnieje", resourceCulture);
			}
		}

		public static string DokumentZnajdujeSieWBazie {
			get {
				return ResourceManager.GetString("DokumentZnajdujeSieWBazie", resourceCulture);
			}
		}

		public static string Faktura {
			get {
				return ResourceManager.GetString("Faktura", resourceCulture);
			}
		}

		public static string FiltowanieZawartosci {
			get {
				return ResourceManager.GetString("FiltowanieZawartosci", resourceCulture);
			}
		}

		public static string ImportPrograssTitle {
			get {
				return ResourceManager.GetString("ImportPrograssTitle", resourceCulture);
			}
		}

		public static string KoniecDzialania {
			get {
				return ResourceManager.GetString("KoniecDzialania", resourceCulture);
			}
		}

		public static string OdblokujFakture {
			get {
				return ResourceManager.GetString("OdblokujFakture", resourceCulture);
			}
		}

		public static string Opcje {
			get {
				return ResourceManager.GetString("Opcje", resourceCulture);
			}
		}

		public static string PobieranieDokumentu {
			get {
				return ResourceManager.GetString("PobieranieDokumentu", resourceCulture);
			}
		}

		public static string PobierzFaktury {
			get {
				return ResourceManager.GetString("PobierzFaktury", resourceCulture);
			}
		}

		public static string RejestrIstniejeJuzWBAzie {
			get {
				return ResourceManager.GetString("RejestrIstniejeJuzWBAzie", resourceCulture);
			}
		}

		public static string RejestrNumerZostalDodany {
			get {
				return ResourceManager.GetString("RejestrNumerZostalDodany", resourceCulture);
			}
		}

		public static string TrwaOdblokowywanieFaktur {
			get {
				return ResourceManager.GetString("TrwaOdblokowywanieFaktur", resourceCulture);
			}
		}

		public static string TrwaPobieranieDokumentow {
			get {
				return ResourceManager.GetString("TrwaPobieranieDokumentow", resourceCulture);
			}
		}

		public static string UtworzonoKontrahenta {
			get {
				return ResourceManager.GetString("UtworzonoKontrahenta", resourceCulture);
			}
		}

		public static string WybierzEwidencjeSp {
			get {
				return ResourceManager.GetString("WybierzEwidencjeSp", resourceCulture);
			}
		}

		public static string WybierzSposobZaplaty {
			get {
				return ResourceManager.GetString("WybierzSposobZaplaty", resourceCulture);
			}
		}

		public static string ZaczynamDzialanie {
			get {
				return ResourceManager.GetString("ZaczynamDzialanie", resourceCulture);
			}
		}

		public static string ZapiszDoInsert {
			get {
				return ResourceManager.GetString("ZapiszDoInsert", resourceCulture);
			}
		}

		public static string ZapiszDoSage {
			get {
				return ResourceManager.GetString("ZapiszDoSage", resourceCulture);
			}
		}
	}
}
