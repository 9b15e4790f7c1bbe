namespace Meltalix.EVA.Langs
{
	/// <summary>
	///   A strongly-typed resource class, for looking up localized strings, etc.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
	public class EVA {

		private static global::System.Resources.ResourceManager resourceMan;

		private static global::System.Globalization.CultureInfo resourceCulture;

		internal EVA() {
		}

		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public static global::System.Resources.ResourceManager ResourceManager {
			get {
				if (object.ReferenceEquals(resourceMan, null)) {
					global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Meltalix.EVA.Langs.EVA", typeof(EVA).Assembly);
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

		public static string alert1 {
			get {
				return ResourceManager.GetString("alert1", resourceCulture);
			}
		}

		public static string CofnijFlageNieDoKsiegowania {
			get {
				return ResourceManager.GetString("CofnijFlageNieDoKsiegowania", resourceCulture);
			}
		}

		public static string CofnijZatwierdzenie {
			get {
				return ResourceManager.GetString("CofnijZatwierdzenie", resourceCulture);
			}
		}

		public static string Do {
			get {
				return ResourceManager.GetString("Do", resourceCulture);
			}
		}

		public static string DokumentNieDoKsiegowania {
			get {
				return ResourceManager.GetString("DokumentNieDoKsiegowania", resourceCulture);
			}
		}

		public static string DrukujZaznaczone {
			get {
				return ResourceManager.GetString("DrukujZaznaczone", resourceCulture);
			}
		}

		public static string EksportDoXml {
			get {
				return ResourceManager.GetString("EksportDoXml", resourceCulture);
			}
		}

		public static string GenerowaniePlikuEksportu {
			get {
				return ResourceManager.GetString("GenerowaniePlikuEksportu", resourceCulture);
			}
		}

		public static string Glowne {
			get {
				return ResourceManager.GetString("Glowne", resourceCulture);
			}
		}

		public static string KopiujSciezkeDokumentu {
			get {
				return ResourceManager.GetString("KopiujSciezkeDokumentu", resourceCulture);
			}
		}

		public static string Ksieguj {
			get {
				return ResourceManager.GetString("Ksieguj", resourceCulture);
			}
		}

		public static string Narzedzia {
			get {
				return ResourceManager.GetString("Narzedzia", resourceCulture);
			}
		}

		public static string Od {
			get {
				return ResourceManager.GetString("Od", resourceCulture);
			}
		}

		public static string OdsiwezListe {
			get {
				return ResourceManager.GetString("OdsiwezListe", resourceCulture);
			}
		}

		public static string OtworzKatalogKlienta {
			get {
				return ResourceManager.GetString("OtworzKatalogKlienta", resourceCulture);
			}
		}

		public static string OtworzPlikDokumentu {
			get {
				return ResourceManager.GetString("OtworzPlikDokumentu", resourceCulture);
			}
		}

		public static string OtworzWOknieOptimy {
			get {
				return ResourceManager.GetString("OtworzWOknieOptimy", resourceCulture);
			}
		}

		public static string PlikXml {
			get {
				return ResourceManager.GetString("PlikXml", resourceCulture);
			}
		}

		public static string PobieramDokumentyZBazyMeltalix {
			get {
				return ResourceManager.GetString("PobieramDokumentyZBazyMeltalix", resourceCulture);
			}
		}

		public static string PobieramDokumetyZLokalnejBazy {
			get {
				return ResourceManager.GetString("PobieramDokumetyZLokalnejBazy", resourceCulture);
			}
		}

		public static string PobieranieDokumentu {
			get {
				return ResourceManager.GetString("PobieranieDokumentu", resourceCulture);
			}
		}

		public static string PobierzPonownieZApi {
			get {
				return ResourceManager.GetString("PobierzPonownieZApi", resourceCulture);
			}
		}

		public static string PobierzZPominieciemAsysty {
			get {
				return ResourceManager.GetString("PobierzZPominieciemAsysty", resourceCulture);
			}
		}

		public static string PrzejdzDoKataloguSkanowania {
			get {
				return ResourceManager.GetString("PrzejdzDoKataloguSkanowania", resourceCulture);
			}
		}

		public static string PrzeniesDoInnegoKlienta {
			get {
				return ResourceManager.GetString("PrzeniesDoInnegoKlienta", resourceCulture);
			}
		}

		public static string PrzeniesPlikiDoKatalogu {
			get {
				return ResourceManager.GetString("PrzeniesPlikiDoKatalogu", resourceCulture);
			}
		}

		public static string Skanuj {
			get {
				return ResourceManager.GetString("Skanuj", resourceCulture);
			}
		}

		public static string SprawdzStatusPodatnika {
			get {
				return ResourceManager.GetString("SprawdzStatusPodatnika", resourceCulture);
			}
		}

		public static string TrwaOtwieranieAplikacji {
			get {
				return ResourceManager.GetString("TrwaOtwieranieAplikacji", resourceCulture);
			}
		}

		public static string TrwaPrzenoszenie {
			get {
				return ResourceManager.GetString("TrwaPrzenoszenie", resourceCulture);
			}
		}

		public static string TrwaUruchamianieKlientaPoczty {
			get {
				return ResourceManager.GetString("TrwaUruchamianieKlientaPoczty", resourceCulture);
			}
		}

		public static string UsunPermanentnie {
			get {
				return ResourceManager.GetString("UsunPermanentnie", resourceCulture);
			}
		}

		public static string UsunZaznaczone {
			get {
				return ResourceManager.GetString("UsunZaznaczone", resourceCulture);
			}
		}

		public static string WyslijDoEva {
			get {
				return ResourceManager.GetString("WyslijDoEva", resourceCulture);
			}
		}

		public static string WyslijDoEvaZAsysta {
			get {
				return ResourceManager.GetString("WyslijDoEvaZAsysta", resourceCulture);
			}
		}

		public static string WyslijDokumentyPoczta {
			get {
				return ResourceManager.GetString("WyslijDokumentyPoczta", resourceCulture);
			}
		}

		public static string WysylanieDokumentow {
			get {
				return ResourceManager.GetString("WysylanieDokumentow", resourceCulture);
			}
		}

		public static string Wyszukaj {
			get {
				return ResourceManager.GetString("Wyszukaj", resourceCulture);
			}
		}

		public static string ZaczynamDzialanie {
			get {
				return ResourceManager.GetString("ZaczynamDzialanie", resourceCulture);
			}
		}

		public static string ZakresDatSkanowania {
			get {
				return ResourceManager.GetString("ZakresDatSkanowania", resourceCulture);
			}
		}

		public static string ZapiszWWybranejLokalizacji {
			get {
				return ResourceManager.GetString("ZapiszWWybranejLokalizacji", resourceCulture);
			}
		}
	}
}
