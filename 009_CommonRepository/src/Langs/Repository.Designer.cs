namespace Common.Repository.Langs
{
	/// <summary>
	///   A strongly-typed resource class, for looking up localized strings, etc.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
	public class Repository {

		private static global::System.Resources.ResourceManager resourceMan;

		private static global::System.Globalization.CultureInfo resourceCulture;

		internal Repository() {
		}

		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public static global::System.Resources.ResourceManager ResourceManager {
			get {
				if (object.ReferenceEquals(resourceMan, null)) {
					global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Common.Repository.Langs.Repository", typeof(Repository).Assembly);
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

		public static string BladPodczasWysylki {
			get {
				return ResourceManager.GetString("BladPodczasWysylki", resourceCulture);
			}
		}

		public static string IDNadanePrzezSerwer {
			get {
				return ResourceManager.GetString("IDNadanePrzezSerwer", resourceCulture);
			}
		}

		public static string Opcje {
			get {
				return ResourceManager.GetString("Opcje", resourceCulture);
			}
		}

		public static string PobierzDokumenty {
			get {
				return ResourceManager.GetString("PobierzDokumenty", resourceCulture);
			}
		}

		public static string WyslanoFaktureNumer {
			get {
				return ResourceManager.GetString("WyslanoFaktureNumer", resourceCulture);
			}
		}

		public static string WyslijDokumenty {
			get {
				return ResourceManager.GetString("WyslijDokumenty", resourceCulture);
			}
		}

		public static string WysylanieZakonczone {
			get {
				return ResourceManager.GetString("WysylanieZakonczone", resourceCulture);
			}
		}
	}
}
