namespace Common.Audyt.View.Properties
{
	/// <summary>
	///   Klasa zasobu z podświetleniem.
	/// </summary>
	// Wygenerowano tę klasę automatycznie za pomocą narzędzia takiego jak ResGen lub Visual Studio.
	// Aby dodać lub usunąć członka, należy edytować plik .ResX, a następnie ponownie uruchomić narzędzie ResGen
	// z opcją /str lub ponownie utworzyć projekt programu VS.
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
	[System.Diagnostics.DebuggerNonUserCodeAttribute()]
	[System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
	internal class Resources
	{
		private static global::System.Resources.ResourceManager resourceMan;
		private static global::System.Globalization.CultureInfo resourceCulture;
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		internal Resources()
		{
		}
		/// <summary>
		///   Zwraca buforowane wystąpienie klasy ResourceManager używanej przez tę klasę.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Resources.ResourceManager ResourceManager
		{
			get
			{
				if ((resourceMan == null))
				{
					global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Common.Audyt.View.Properties.Resources", typeof(Resources).Assembly);
					resourceMan = temp;
				}
				return resourceMan;
			}
		}
		/// <summary>
		///   Zastępuje bieżącą właściwość CurrentUICulture bieżącego wątku dla wszystkich
		///   przypadków przeszukiwania zasobu przy użyciu tej silnie typizowanej klasy zasobu.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Globalization.CultureInfo Culture
		{
			get
			{
				return resourceCulture;
			}
			set
			{
				resourceCulture = value;
			}
		}
		/// <summary>
		///   Odwołuje się do pola używanego przez szablon LocalizableResources.
		/// </summary>
		internal static global::System.Drawing.Bitmap dokumenty_dostarczone_male
		{
			get
			{
				object obj = ResourceManager.GetObject("dokumenty_dostarczone_male", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}
		/// <summary>
		///   Odwołuje się do pola używanego przez szablon LocalizableResources.
		/// </summary>
		internal static global::System.Drawing.Bitmap dokumenty_nie_dostarczone_male
		{
			get
			{
				object obj = ResourceManager.GetObject("dokumenty_nie_dostarczone_male", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}
	}
}
