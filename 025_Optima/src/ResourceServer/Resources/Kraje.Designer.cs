namespace ResourceServer.Resources {
    /// <summary>
    ///   Klasa zasobów o jednoznacznie określonym typie, służąca do wyszukiwania zlokalizowanych ciągów.
    ///   Aby dodać lub usunąć członka, należy edytować plik .ResX.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Kraje {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Kraje() {
        }
        
        /// <summary>
        ///   Zwraca buforowane wystąpienie ResourceManager używane przez tę klasę.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ResourceServer.Resources.Kraje", typeof(Kraje).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        /// <summary>
        ///   Przesłania bieżącą właściwość CurrentUICulture bieżącego wątku dla wszystkich
        ///   przypadków przeszukiwania zasobu za pomocą tej klasy zasobu.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string AFGANISTAN {
            get {
                return ResourceManager.GetString("AFGANISTAN", resourceCulture);
            }
        }

        internal static string ALBANIA {
            get {
                return ResourceManager.GetString("ALBANIA", resourceCulture);
            }
        }
        
        internal static string ALGIERIA {
            get {
                return ResourceManager.GetString("ALGIERIA", resourceCulture);
            }
        }
        
        internal static string ANDORA {
            get {
                return ResourceManager.GetString("ANDORA", resourceCulture);
            }
        }
        
        internal static string ANGOLA {
            get {
                return ResourceManager.GetString("ANGOLA", resourceCulture);
            }
        }

        internal static string ANGUILLA {
            get {
                return ResourceManager.GetString("ANGUILLA", resourceCulture);
            }
        }

        internal static string ANTARKTYDA {
            get {
                return ResourceManager.GetString("ANTARKTYDA", resourceCulture);
            }
        }
        
        internal static string ANTIGUA_I_BARBUDA {
            get {
                return ResourceManager.GetString("ANTIGUA_I_BARBUDA", resourceCulture);
            }
        }

        internal static string ANTYLE_NIDERLANDZKIE {
            get {
                return ResourceManager.GetString("ANTYLE_NIDERLANDZKIE", resourceCulture);
            }
        }

        internal static string ARABIA_SAUDYJSKA {
            get {
                return ResourceManager.GetString("ARABIA_SAUDYJSKA", resourceCulture);
            }
        }

        internal static string ARGENTYNA {
            get {
                return ResourceManager.GetString("ARGENTYNA", resourceCulture);
            }
        }
        
        internal static string ARMENIA {
            get {
                return ResourceManager.GetString("ARMENIA", resourceCulture);
            }
        }

        internal static string ARUBA {
            get {
                return ResourceManager.GetString("ARUBA", resourceCulture);
            }
        }

        internal static string AUSTRALIA {
            get {
                return ResourceManager.GetString("AUSTRALIA", resourceCulture);
            }
        }
        
        internal static string AUSTRIA {
            get {
                return ResourceManager.GetString("AUSTRIA", resourceCulture);
            }
        }
        
        internal static string AZERBEJDŻAN {
            get {
                return ResourceManager.GetString("AZERBEJDŻAN", resourceCulture);
            }
        }

        internal static string BAHAMY {
            get {
                return ResourceManager.GetString("BAHAMY", resourceCulture);
            }
        }
        
        internal static string BAHRAJN {
            get {
                return ResourceManager.GetString("BAHRAJN", resourceCulture);
            }
        }
        
        internal static string BANGLADESZ {
            get {
                return ResourceManager.GetString("BANGLADESZ", resourceCulture);
            }
        }

        internal static string BARBADOS {
            get {
                return ResourceManager.GetString("BARBADOS", resourceCulture);
            }
        }
        
        internal static string BELGIA {
            get {
                return ResourceManager.GetString("BELGIA", resourceCulture);
            }
        }
        
        internal static string BELIZE {
            get {
                return ResourceManager.GetString("BELIZE", resourceCulture);
            }
        }

        internal static string BENIN {
            get {
                return ResourceManager.GetString("BENIN", resourceCulture);
            }
        }
        
        internal static string BERMUDY {
            get {
                return ResourceManager.GetString("BERMUDY", resourceCulture);
            }
        }

        internal static string BHUTAN {
            get {
                return ResourceManager.GetString("BHUTAN", resourceCulture);
            }
        }
        
        internal static string BIAŁORUŚ {
            get {
                return ResourceManager.GetString("BIAŁORUŚ", resourceCulture);
            }
        }
        
        internal static string BOLIWIA {
            get {
                return ResourceManager.GetString("BOLIWIA", resourceCulture);
            }
        }

        internal static string BONAIRE_SINT_EUSTATIUS_I_SABA {
            get {
                return ResourceManager.GetString("BONAIRE_SINT_EUSTATIUS_I_SABA", resourceCulture);
            }
        }
        
        internal static string BOŚNIA_I_HERCEGOWINA {
            get {
                return ResourceManager.GetString("BOŚNIA_I_HERCEGOWINA", resourceCulture);
            }
        }
        
        internal static string BOTSWANA {
            get {
                return ResourceManager.GetString("BOTSWANA", resourceCulture);
            }
        }

        internal static string BRAK {
            get {
                return ResourceManager.GetString("BRAK", resourceCulture);
            }
        }
        
        internal static string BRAZYLIA {
            get {
                return ResourceManager.GetString("BRAZYLIA", resourceCulture);
            }
        }

        internal static string BRUNEI_DARUSSALAM {
            get {
                return ResourceManager.GetString("BRUNEI_DARUSSALAM", resourceCulture);
            }
        }

        internal static string BRYTYJSKIE_TERYTORIUM_OCEANU_INDYJSKIEGO {
            get {
                return ResourceManager.GetString("BRYTYJSKIE_TERYTORIUM_OCEANU_INDYJSKIEGO", resourceCulture);
            }
        }

        internal static string BUŁGARIA {
            get {
                return ResourceManager.GetString("BUŁGARIA", resourceCulture);
            }
        }

        internal static string BURKINA_FASO {
            get {
                return ResourceManager.GetString("BURKINA_FASO", resourceCulture);
            }
        }

        internal static string BURUNDI {
            get {
                return ResourceManager.GetString("BURUNDI", resourceCulture);
            }
        }

        internal static string CEUTA {
            get {
                return ResourceManager.GetString("CEUTA", resourceCulture);
            }
        }
        
        internal static string CHILE {
            get {
                return ResourceManager.GetString("CHILE", resourceCulture);
            }
        }
        
        internal static string CHINY {
            get {
                return ResourceManager.GetString("CHINY", resourceCulture);
            }
        }
        
        internal static string CHORWACJA {
            get {
                return ResourceManager.GetString("CHORWACJA", resourceCulture);
            }
        }
        
        internal static string CURACAO {
            get {
                return ResourceManager.GetString("CURACAO", resourceCulture);
            }
        }
        
        internal static string CYPR {
            get {
                return ResourceManager.GetString("CYPR", resourceCulture);
            }
        }
        
        internal static string CZAD {
            get {
                return ResourceManager.GetString("CZAD", resourceCulture);
            }
        }
        
        internal static string CZARNOGÓRA {
            get {
                return ResourceManager.GetString("CZARNOGÓRA", resourceCulture);
            }
        }

        internal static string DANIA {
            get {
                return ResourceManager.GetString("DANIA", resourceCulture);
            }
        }

        internal static string DOMINIKA {
            get {
                return ResourceManager.GetString("DOMINIKA", resourceCulture);
            }
        }
        
        internal static string DOMINIKANA {
            get {
                return ResourceManager.GetString("DOMINIKANA", resourceCulture);
            }
        }
        
        internal static string DŻIBUTI {
            get {
                return ResourceManager.GetString("DŻIBUTI", resourceCulture);
            }
        }

        internal static string EGIPT {
            get {
                return ResourceManager.GetString("EGIPT", resourceCulture);
            }
        }
        
        internal static string EKWADOR {
            get {
                return ResourceManager.GetString("EKWADOR", resourceCulture);
            }
        }
        
        internal static string ERYTREA {
            get {
                return ResourceManager.GetString("ERYTREA", resourceCulture);
            }
        }
        
        internal static string ESTONIA {
            get {
                return ResourceManager.GetString("ESTONIA", resourceCulture);
            }
        }
        
        internal static string ETIOPIA {
            get {
                return ResourceManager.GetString("ETIOPIA", resourceCulture);
            }
        }

        internal static string FALKLANDY {
            get {
                return ResourceManager.GetString("FALKLANDY", resourceCulture);
            }
        }

        internal static string FEDERACJA_SAINT_KITTS_I_NEVIS {
            get {
                return ResourceManager.GetString("FEDERACJA_SAINT_KITTS_I_NEVIS", resourceCulture);
            }
        }

        internal static string FIDŻI_REPUBLIKA {
            get {
                return ResourceManager.GetString("FIDŻI_REPUBLIKA", resourceCulture);
            }
        }

        internal static string FILIPINY {
            get {
                return ResourceManager.GetString("FILIPINY", resourceCulture);
            }
        }
        
        internal static string FINLANDIA {
            get {
                return ResourceManager.GetString("FINLANDIA", resourceCulture);
            }
        }
        
        internal static string FRANC_TERYT_PŁD {
            get {
                return ResourceManager.GetString("FRANC_TERYT_PŁD", resourceCulture);
            }
        }
        
        internal static string FRANCJA {
            get {
                return ResourceManager.GetString("FRANCJA", resourceCulture);
            }
        }
        
        internal static string GABON {
            get {
                return ResourceManager.GetString("GABON", resourceCulture);
            }
        }

        internal static string GAMBIA {
            get {
                return ResourceManager.GetString("GAMBIA", resourceCulture);
            }
        }
        
        internal static string GHANA {
            get {
                return ResourceManager.GetString("GHANA", resourceCulture);
            }
        }

        internal static string GIBRALTAR {
            get {
                return ResourceManager.GetString("GIBRALTAR", resourceCulture);
            }
        }
        
        internal static string GRECJA {
            get {
                return ResourceManager.GetString("GRECJA", resourceCulture);
            }
        }
        
        internal static string GRENADA {
            get {
                return ResourceManager.GetString("GRENADA", resourceCulture);
            }
        }
        
        internal static string GRENLANDIA {
            get {
                return ResourceManager.GetString("GRENLANDIA", resourceCulture);
            }
        }
        
        internal static string GRUZJA {
            get {
                return ResourceManager.GetString("GRUZJA", resourceCulture);
            }
        }
        
        internal static string GUAM {
            get {
                return ResourceManager.GetString("GUAM", resourceCulture);
            }
        }
        
        internal static string GUERNSEY {
            get {
                return ResourceManager.GetString("GUERNSEY", resourceCulture);
            }
        }
        
        internal static string GUJANA {
            get {
                return ResourceManager.GetString("GUJANA", resourceCulture);
            }
        }

        internal static string GUJANA_FRANCUSKA {
            get {
                return ResourceManager.GetString("GUJANA_FRANCUSKA", resourceCulture);
            }
        }

        internal static string GWADELUPA {
            get {
                return ResourceManager.GetString("GWADELUPA", resourceCulture);
            }
        }
        
        internal static string GWATEMALA {
            get {
                return ResourceManager.GetString("GWATEMALA", resourceCulture);
            }
        }
        
        internal static string GWINEA {
            get {
                return ResourceManager.GetString("GWINEA", resourceCulture);
            }
        }
        
        internal static string GWINEA_BISSAU {
            get {
                return ResourceManager.GetString("GWINEA_BISSAU", resourceCulture);
            }
        }

        internal static string GWINEA_RÓWNIKOWA {
            get {
                return ResourceManager.GetString("GWINEA_RÓWNIKOWA", resourceCulture);
            }
        }

        internal static string HAITI {
            get {
                return ResourceManager.GetString("HAITI", resourceCulture);
            }
        }
        
        internal static string HEARD_I_MCDONALD_WYSPY {
            get {
                return ResourceManager.GetString("HEARD_I_MCDONALD_WYSPY", resourceCulture);
            }
        }

        internal static string HISZPANIA {
            get {
                return ResourceManager.GetString("HISZPANIA", resourceCulture);
            }
        }

        internal static string HOLANDIA {
            get {
                return ResourceManager.GetString("HOLANDIA", resourceCulture);
            }
        }

        internal static string HONDURAS {
            get {
                return ResourceManager.GetString("HONDURAS", resourceCulture);
            }
        }

        internal static string HONGKONG {
            get {
                return ResourceManager.GetString("HONGKONG", resourceCulture);
            }
        }

        internal static string INDIA {
            get {
                return ResourceManager.GetString("INDIA", resourceCulture);
            }
        }
        
        internal static string INDONEZJA {
            get {
                return ResourceManager.GetString("INDONEZJA", resourceCulture);
            }
        }
        
        internal static string IRAK {
            get {
                return ResourceManager.GetString("IRAK", resourceCulture);
            }
        }
        
        internal static string IRAN {
            get {
                return ResourceManager.GetString("IRAN", resourceCulture);
            }
        }

        internal static string IRLANDIA {
            get {
                return ResourceManager.GetString("IRLANDIA", resourceCulture);
            }
        }

        internal static string IRLANDIA_PÓŁNOCNA {
            get {
                return ResourceManager.GetString("IRLANDIA_PÓŁNOCNA", resourceCulture);
            }
        }

        internal static string ISLANDIA {
            get {
                return ResourceManager.GetString("ISLANDIA", resourceCulture);
            }
        }
        
        internal static string IZRAEL {
            get {
                return ResourceManager.GetString("IZRAEL", resourceCulture);
            }
        }

        internal static string JAMAJKA {
            get {
                return ResourceManager.GetString("JAMAJKA", resourceCulture);
            }
        }
        
        internal static string JAPONIA {
            get {
                return ResourceManager.GetString("JAPONIA", resourceCulture);
            }
        }
        
        internal static string JEMEN {
            get {
                return ResourceManager.GetString("JEMEN", resourceCulture);
            }
        }
        
        internal static string JERSEY {
            get {
                return ResourceManager.GetString("JERSEY", resourceCulture);
            }
        }

        internal static string JORDANIA {
            get {
                return ResourceManager.GetString("JORDANIA", resourceCulture);
            }
        }

        internal static string JUGOSŁAWIA {
            get {
                return ResourceManager.GetString("JUGOSŁAWIA", resourceCulture);
            }
        }

        internal static string KAJMANY {
            get {
                return ResourceManager.GetString("KAJMANY", resourceCulture);
            }
        }

        internal static string KAMBODŻA {
            get {
                return ResourceManager.GetString("KAMBODŻA", resourceCulture);
            }
        }

        internal static string KAMERUN {
            get {
                return ResourceManager.GetString("KAMERUN", resourceCulture);
            }
        }
        
        internal static string KANADA {
            get {
                return ResourceManager.GetString("KANADA", resourceCulture);
            }
        }
        
        internal static string KATAR {
            get {
                return ResourceManager.GetString("KATAR", resourceCulture);
            }
        }
        
        internal static string KAZACHSTAN {
            get {
                return ResourceManager.GetString("KAZACHSTAN", resourceCulture);
            }
        }
        
        internal static string KENIA {
            get {
                return ResourceManager.GetString("KENIA", resourceCulture);
            }
        }

        internal static string KIRGISTAN {
            get {
                return ResourceManager.GetString("KIRGISTAN", resourceCulture);
            }
        }
        
        internal static string KIRIBATI {
            get {
                return ResourceManager.GetString("KIRIBATI", resourceCulture);
            }
        }
        
        internal static string KOLUMBIA {
            get {
                return ResourceManager.GetString("KOLUMBIA", resourceCulture);
            }
        }
        
        internal static string KOMORY {
            get {
                return ResourceManager.GetString("KOMORY", resourceCulture);
            }
        }
        
        internal static string KONGO {
            get {
                return ResourceManager.GetString("KONGO", resourceCulture);
            }
        }
        
        internal static string KONGO_D_ZAIR {
            get {
                return ResourceManager.GetString("KONGO_D_ZAIR", resourceCulture);
            }
        }
        
        internal static string KOREAŃSKA_REPUBLIKA_LUDOWO_DEMOKRATYCZNA {
            get {
                return ResourceManager.GetString("KOREAŃSKA_REPUBLIKA_LUDOWO_DEMOKRATYCZNA", resourceCulture);
            }
        }

        internal static string KOSOWO {
            get {
                return ResourceManager.GetString("KOSOWO", resourceCulture);
            }
        }
        
        internal static string KOSTARYKA {
            get {
                return ResourceManager.GetString("KOSTARYKA", resourceCulture);
            }
        }

        internal static string KUBA {
            get {
                return ResourceManager.GetString("KUBA", resourceCulture);
            }
        }
        
        internal static string KUWEJT {
            get {
                return ResourceManager.GetString("KUWEJT", resourceCulture);
            }
        }
        
        internal static string LAOS {
            get {
                return ResourceManager.GetString("LAOS", resourceCulture);
            }
        }
        
        internal static string LESOTHO {
            get {
                return ResourceManager.GetString("LESOTHO", resourceCulture);
            }
        }

        internal static string LIBAN {
            get {
                return ResourceManager.GetString("LIBAN", resourceCulture);
            }
        }
        
        internal static string LIBERIA {
            get {
                return ResourceManager.GetString("LIBERIA", resourceCulture);
            }
        }
        
        internal static string LIBIA {
            get {
                return ResourceManager.GetString("LIBIA", resourceCulture);
            }
        }
        
        internal static string LIECHTENSTEIN {
            get {
                return ResourceManager.GetString("LIECHTENSTEIN", resourceCulture);
            }
        }

        internal static string LITWA {
            get {
                return ResourceManager.GetString("LITWA", resourceCulture);
            }
        }

        internal static string ŁOTWA {
            get {
                return ResourceManager.GetString("ŁOTWA", resourceCulture);
            }
        }
        
        internal static string LUKSEMBURG {
            get {
                return ResourceManager.GetString("LUKSEMBURG", resourceCulture);
            }
        }

        internal static string MACEDONIA {
            get {
                return ResourceManager.GetString("MACEDONIA", resourceCulture);
            }
        }
        
        internal static string MADAGASKAR {
            get {
                return ResourceManager.GetString("MADAGASKAR", resourceCulture);
            }
        }
        
        internal static string MAJOTTA {
            get {
                return ResourceManager.GetString("MAJOTTA", resourceCulture);
            }
        }
        
        internal static string MAKAU {
            get {
                return ResourceManager.GetString("MAKAU", resourceCulture);
            }
        }

        internal static string MALAWI {
            get {
                return ResourceManager.GetString("MALAWI", resourceCulture);
            }
        }
        
        internal static string MALEDIWY {
            get {
                return ResourceManager.GetString("MALEDIWY", resourceCulture);
            }
        }

        internal static string MALEZJA {
            get {
                return ResourceManager.GetString("MALEZJA", resourceCulture);
            }
        }
        
        internal static string MALI {
            get {
                return ResourceManager.GetString("MALI", resourceCulture);
            }
        }
        
        internal static string MALTA {
            get {
                return ResourceManager.GetString("MALTA", resourceCulture);
            }
        }

        internal static string MARIANY_PÓŁNOCNE {
            get {
                return ResourceManager.GetString("MARIANY_PÓŁNOCNE", resourceCulture);
            }
        }

        internal static string MAROKO {
            get {
                return ResourceManager.GetString("MAROKO", resourceCulture);
            }
        }
        
        internal static string MARTYNIKA {
            get {
                return ResourceManager.GetString("MARTYNIKA", resourceCulture);
            }
        }
        
        internal static string MAURETANIA {
            get {
                return ResourceManager.GetString("MAURETANIA", resourceCulture);
            }
        }
        
        internal static string MAURITIUS {
            get {
                return ResourceManager.GetString("MAURITIUS", resourceCulture);
            }
        }
        
        internal static string MEKSYK {
            get {
                return ResourceManager.GetString("MEKSYK", resourceCulture);
            }
        }
        
        internal static string MELILLA {
            get {
                return ResourceManager.GetString("MELILLA", resourceCulture);
            }
        }
        
        internal static string MIKRONEZJA {
            get {
                return ResourceManager.GetString("MIKRONEZJA", resourceCulture);
            }
        }
        
        internal static string MINOR_POWIERNICZE_WYSPY_PACYFIKU_USA {
            get {
                return ResourceManager.GetString("MINOR_POWIERNICZE_WYSPY_PACYFIKU_USA", resourceCulture);
            }
        }

        internal static string MOŁDOWA {
            get {
                return ResourceManager.GetString("MOŁDOWA", resourceCulture);
            }
        }
        
        internal static string MONAKO {
            get {
                return ResourceManager.GetString("MONAKO", resourceCulture);
            }
        }

        internal static string MONGOLIA {
            get {
                return ResourceManager.GetString("MONGOLIA", resourceCulture);
            }
        }
        
        internal static string MONTSERRAT {
            get {
                return ResourceManager.GetString("MONTSERRAT", resourceCulture);
            }
        }

        internal static string MOZAMBIK {
            get {
                return ResourceManager.GetString("MOZAMBIK", resourceCulture);
            }
        }
        
        internal static string MYANMAR_BURMA {
            get {
                return ResourceManager.GetString("MYANMAR_BURMA", resourceCulture);
            }
        }
        
        internal static string NAMIBIA {
            get {
                return ResourceManager.GetString("NAMIBIA", resourceCulture);
            }
        }
        
        internal static string NAURU {
            get {
                return ResourceManager.GetString("NAURU", resourceCulture);
            }
        }

        internal static string NEPAL {
            get {
                return ResourceManager.GetString("NEPAL", resourceCulture);
            }
        }
        
        internal static string NIEMCY {
            get {
                return ResourceManager.GetString("NIEMCY", resourceCulture);
            }
        }
        
        internal static string NIGER {
            get {
                return ResourceManager.GetString("NIGER", resourceCulture);
            }
        }
        
        internal static string NIGERIA {
            get {
                return ResourceManager.GetString("NIGERIA", resourceCulture);
            }
        }

        internal static string NIKARAGUA {
            get {
                return ResourceManager.GetString("NIKARAGUA", resourceCulture);
            }
        }
        
        internal static string NIUE {
            get {
                return ResourceManager.GetString("NIUE", resourceCulture);
            }
        }
        
        internal static string NORFOLK {
            get {
                return ResourceManager.GetString("NORFOLK", resourceCulture);
            }
        }
        
        internal static string NORWEGIA {
            get {
                return ResourceManager.GetString("NORWEGIA", resourceCulture);
            }
        }
        
        internal static string NOWA_KALEDONIA {
            get {
                return ResourceManager.GetString("NOWA_KALEDONIA", resourceCulture);
            }
        }
        
        internal static string NOWA_ZELANDIA {
            get {
                return ResourceManager.GetString("NOWA_ZELANDIA", resourceCulture);
            }
        }

        internal static string OKUPOWANE_TERYTORIUM_PALESTYNY {
            get {
                return ResourceManager.GetString("OKUPOWANE_TERYTORIUM_PALESTYNY", resourceCulture);
            }
        }

        internal static string OMAN {
            get {
                return ResourceManager.GetString("OMAN", resourceCulture);
            }
        }

        internal static string PAKISTAN {
            get {
                return ResourceManager.GetString("PAKISTAN", resourceCulture);
            }
        }

        internal static string PALAU {
            get {
                return ResourceManager.GetString("PALAU", resourceCulture);
            }
        }
        
        internal static string PANAMA {
            get {
                return ResourceManager.GetString("PANAMA", resourceCulture);
            }
        }
        
        internal static string PAPUA_NOWA_GWINEA {
            get {
                return ResourceManager.GetString("PAPUA_NOWA_GWINEA", resourceCulture);
            }
        }

        internal static string PARAGWAJ {
            get {
                return ResourceManager.GetString("PARAGWAJ", resourceCulture);
            }
        }

        internal static string PERU {
            get {
                return ResourceManager.GetString("PERU", resourceCulture);
            }
        }
        
        internal static string PITCAIRN {
            get {
                return ResourceManager.GetString("PITCAIRN", resourceCulture);
            }
        }

        internal static string POLINEZJA_FRANC {
            get {
                return ResourceManager.GetString("POLINEZJA_FRANC", resourceCulture);
            }
        }

        internal static string POLSKA {
            get {
                return ResourceManager.GetString("POLSKA", resourceCulture);
            }
        }
        
        internal static string PORTORYKO {
            get {
                return ResourceManager.GetString("PORTORYKO", resourceCulture);
            }
        }

        internal static string PORTUGALIA {
            get {
                return ResourceManager.GetString("PORTUGALIA", resourceCulture);
            }
        }

        internal static string REP_POŁUD_AFRYKI {
            get {
                return ResourceManager.GetString("REP_POŁUD_AFRYKI", resourceCulture);
            }
        }
        
        internal static string REP_ŚRODKOWOAFRYKAŃSKA {
            get {
                return ResourceManager.GetString("REP_ŚRODKOWOAFRYKAŃSKA", resourceCulture);
            }
        }
        
        internal static string REPUBLIKA_CZESKA {
            get {
                return ResourceManager.GetString("REPUBLIKA_CZESKA", resourceCulture);
            }
        }
        
        internal static string REPUBLIKA_KOREI {
            get {
                return ResourceManager.GetString("REPUBLIKA_KOREI", resourceCulture);
            }
        }
        
        internal static string REUNION {
            get {
                return ResourceManager.GetString("REUNION", resourceCulture);
            }
        }
        
        internal static string ROSJA {
            get {
                return ResourceManager.GetString("ROSJA", resourceCulture);
            }
        }
        
        internal static string RUANDA {
            get {
                return ResourceManager.GetString("RUANDA", resourceCulture);
            }
        }

        internal static string RUMUNIA {
            get {
                return ResourceManager.GetString("RUMUNIA", resourceCulture);
            }
        }

        internal static string SAHARA_ZACHODNIA {
            get {
                return ResourceManager.GetString("SAHARA_ZACHODNIA", resourceCulture);
            }
        }

        internal static string SAINT_BARTHELEMY {
            get {
                return ResourceManager.GetString("SAINT_BARTHELEMY", resourceCulture);
            }
        }

        internal static string SAINT_MARTIN {
            get {
                return ResourceManager.GetString("SAINT_MARTIN", resourceCulture);
            }
        }

        internal static string SALWADOR {
            get {
                return ResourceManager.GetString("SALWADOR", resourceCulture);
            }
        }

        internal static string SAMOA_AMERYKAŃSKIE {
            get {
                return ResourceManager.GetString("SAMOA_AMERYKAŃSKIE", resourceCulture);
            }
        }
        
        internal static string SAN_MARINO {
            get {
                return ResourceManager.GetString("SAN_MARINO", resourceCulture);
            }
        }
        
        internal static string SENEGAL {
            get {
                return ResourceManager.GetString("SENEGAL", resourceCulture);
            }
        }
        
        internal static string SERBIA {
            get {
                return ResourceManager.GetString("SERBIA", resourceCulture);
            }
        }

        internal static string SESZELE {
            get {
                return ResourceManager.GetString("SESZELE", resourceCulture);
            }
        }
        
        internal static string SIERRA_LEONE {
            get {
                return ResourceManager.GetString("SIERRA_LEONE", resourceCulture);
            }
        }
        
        internal static string SINGAPUR {
            get {
                return ResourceManager.GetString("SINGAPUR", resourceCulture);
            }
        }
        
        internal static string SŁOWACJA {
            get {
                return ResourceManager.GetString("SŁOWACJA", resourceCulture);
            }
        }
        
        internal static string SŁOWENIA {
            get {
                return ResourceManager.GetString("SŁOWENIA", resourceCulture);
            }
        }
        
        internal static string SOMALIA {
            get {
                return ResourceManager.GetString("SOMALIA", resourceCulture);
            }
        }

        internal static string SOUTH_GEORGIA_AND_THE_SOUTH_SANDWICH_ISLANDS {
            get {
                return ResourceManager.GetString("SOUTH_GEORGIA_AND_THE_SOUTH_SANDWICH_ISLANDS", resourceCulture);
            }
        }
        
        internal static string SRI_LANKA {
            get {
                return ResourceManager.GetString("SRI_LANKA", resourceCulture);
            }
        }

        internal static string ST_LUCIA {
            get {
                return ResourceManager.GetString("ST_LUCIA", resourceCulture);
            }
        }

        internal static string ST_PIERRE_I_MIQUELON {
            get {
                return ResourceManager.GetString("ST_PIERRE_I_MIQUELON", resourceCulture);
            }
        }

        internal static string ST_VINCENT_I_GRENADYNY {
            get {
                return ResourceManager.GetString("ST_VINCENT_I_GRENADYNY", resourceCulture);
            }
        }

        internal static string STANY_ZJEDNOCZONE_AMERYKI {
            get {
                return ResourceManager.GetString("STANY_ZJEDNOCZONE_AMERYKI", resourceCulture);
            }
        }
        
        internal static string SUAZI {
            get {
                return ResourceManager.GetString("SUAZI", resourceCulture);
            }
        }
        
        internal static string SUDAN {
            get {
                return ResourceManager.GetString("SUDAN", resourceCulture);
            }
        }
        
        internal static string SUDAN_POŁUDNIOWY {
            get {
                return ResourceManager.GetString("SUDAN_POŁUDNIOWY", resourceCulture);
            }
        }
        
        internal static string SURINAM {
            get {
                return ResourceManager.GetString("SURINAM", resourceCulture);
            }
        }

        internal static string SVALBARD_I_JAN_MEYEN {
            get {
                return ResourceManager.GetString("SVALBARD_I_JAN_MEYEN", resourceCulture);
            }
        }
        
        internal static string ŚWIĘTA_HELENA {
            get {
                return ResourceManager.GetString("ŚWIĘTA_HELENA", resourceCulture);
            }
        }

        internal static string SYRIA {
            get {
                return ResourceManager.GetString("SYRIA", resourceCulture);
            }
        }
        
        internal static string SZWAJCARIA {
            get {
                return ResourceManager.GetString("SZWAJCARIA", resourceCulture);
            }
        }

        internal static string SZWECJA {
            get {
                return ResourceManager.GetString("SZWECJA", resourceCulture);
            }
        }

        internal static string TADŻYKISTAN {
            get {
                return ResourceManager.GetString("TADŻYKISTAN", resourceCulture);
            }
        }

        internal static string TAJLANDIA {
            get {
                return ResourceManager.GetString("TAJLANDIA", resourceCulture);
            }
        }
        
        internal static string TAJWAN {
            get {
                return ResourceManager.GetString("TAJWAN", resourceCulture);
            }
        }
        
        internal static string TANZANIA {
            get {
                return ResourceManager.GetString("TANZANIA", resourceCulture);
            }
        }

        internal static string TOGO {
            get {
                return ResourceManager.GetString("TOGO", resourceCulture);
            }
        }
        
        internal static string TOKELAU {
            get {
                return ResourceManager.GetString("TOKELAU", resourceCulture);
            }
        }
        
        internal static string TONGA {
            get {
                return ResourceManager.GetString("TONGA", resourceCulture);
            }
        }
        
        internal static string TRYNIDAD_I_TOBAGO {
            get {
                return ResourceManager.GetString("TRYNIDAD_I_TOBAGO", resourceCulture);
            }
        }
        
        internal static string TUNEZJA {
            get {
                return ResourceManager.GetString("TUNEZJA", resourceCulture);
            }
        }

        internal static string TURCJA {
            get {
                return ResourceManager.GetString("TURCJA", resourceCulture);
            }
        }
        
        internal static string TURKMENISTAN {
            get {
                return ResourceManager.GetString("TURKMENISTAN", resourceCulture);
            }
        }
        
        internal static string TURKS_I_CAICOS {
            get {
                return ResourceManager.GetString("TURKS_I_CAICOS", resourceCulture);
            }
        }
        
        internal static string TUVALU {
            get {
                return ResourceManager.GetString("TUVALU", resourceCulture);
            }
        }
        
        internal static string UGANDA {
            get {
                return ResourceManager.GetString("UGANDA", resourceCulture);
            }
        }

        internal static string UKRAINA {
            get {
                return ResourceManager.GetString("UKRAINA", resourceCulture);
            }
        }
        
        internal static string URUGWAJ {
            get {
                return ResourceManager.GetString("URUGWAJ", resourceCulture);
            }
        }

        internal static string UZBEKISTAN {
            get {
                return ResourceManager.GetString("UZBEKISTAN", resourceCulture);
            }
        }
        
        internal static string VANUATU {
            get {
                return ResourceManager.GetString("VANUATU", resourceCulture);
            }
        }

        internal static string WALIIS_I_FUTUNA {
            get {
                return ResourceManager.GetString("WALIIS_I_FUTUNA", resourceCulture);
            }
        }

        internal static string WATYKAN {
            get {
                return ResourceManager.GetString("WATYKAN", resourceCulture);
            }
        }

        internal static string WĘGRY {
            get {
                return ResourceManager.GetString("WĘGRY", resourceCulture);
            }
        }
        
        internal static string WENEZUELA {
            get {
                return ResourceManager.GetString("WENEZUELA", resourceCulture);
            }
        }
        
        internal static string WIELKA_BRYTANIA {
            get {
                return ResourceManager.GetString("WIELKA_BRYTANIA", resourceCulture);
            }
        }

        internal static string WIETNAM {
            get {
                return ResourceManager.GetString("WIETNAM", resourceCulture);
            }
        }

        internal static string WŁOCHY {
            get {
                return ResourceManager.GetString("WŁOCHY", resourceCulture);
            }
        }
        
        internal static string WSCHODNI_TIMOR {
            get {
                return ResourceManager.GetString("WSCHODNI_TIMOR", resourceCulture);
            }
        }

        internal static string WYBRZEŻE_KOŚCI_SŁONIOWEJ {
            get {
                return ResourceManager.GetString("WYBRZEŻE_KOŚCI_SŁONIOWEJ", resourceCulture);
            }
        }

        internal static string WYSPA_BOUVETA {
            get {
                return ResourceManager.GetString("WYSPA_BOUVETA", resourceCulture);
            }
        }
        
        internal static string WYSPA_BOŻEGO_NARODZENIA {
            get {
                return ResourceManager.GetString("WYSPA_BOŻEGO_NARODZENIA", resourceCulture);
            }
        }

        internal static string WYSPA_MAN {
            get {
                return ResourceManager.GetString("WYSPA_MAN", resourceCulture);
            }
        }
        
        internal static string WYSPA_SINT_MARTEEN_CZĘŚĆ_HOLENDERSKA {
            get {
                return ResourceManager.GetString("WYSPA_SINT_MARTEEN_CZĘŚĆ_HOLENDERSKA", resourceCulture);
            }
        }

        internal static string WYSPY_ALANDZKIE {
            get {
                return ResourceManager.GetString("WYSPY_ALANDZKIE", resourceCulture);
            }
        }

        internal static string WYSPY_COOKA {
            get {
                return ResourceManager.GetString("WYSPY_COOKA", resourceCulture);
            }
        }
        
        internal static string WYSPY_DZIEWICZE_USA {
            get {
                return ResourceManager.GetString("WYSPY_DZIEWICZE_USA", resourceCulture);
            }
        }

        internal static string WYSPY_DZIEWICZE_W_B {
            get {
                return ResourceManager.GetString("WYSPY_DZIEWICZE_W_B", resourceCulture);
            }
        }

        internal static string WYSPY_KOKOSOWE {
            get {
                return ResourceManager.GetString("WYSPY_KOKOSOWE", resourceCulture);
            }
        }
        
        internal static string WYSPY_MARSHALLA {
            get {
                return ResourceManager.GetString("WYSPY_MARSHALLA", resourceCulture);
            }
        }

        internal static string WYSPY_OWCZE {
            get {
                return ResourceManager.GetString("WYSPY_OWCZE", resourceCulture);
            }
        }
        
        internal static string WYSPY_SALOMONA {
            get {
                return ResourceManager.GetString("WYSPY_SALOMONA", resourceCulture);
            }
        }
        
        internal static string WYSPY_ŚW_TOMASZA_I_KSIĄŻĘCA {
            get {
                return ResourceManager.GetString("WYSPY_ŚW_TOMASZA_I_KSIĄŻĘCA", resourceCulture);
            }
        }
        
        internal static string ZAMBIA {
            get {
                return ResourceManager.GetString("ZAMBIA", resourceCulture);
            }
        }

        internal static string ZIELONY_PRZYLĄDEK {
            get {
                return ResourceManager.GetString("ZIELONY_PRZYLĄDEK", resourceCulture);
            }
        }
        
        internal static string ZIMBABWE {
            get {
                return ResourceManager.GetString("ZIMBABWE", resourceCulture);
            }
        }
        
        internal static string ZJEDNOCZONE_EMIRATY_ARABSKIE {
            get {
                return ResourceManager.GetString("ZJEDNOCZONE_EMIRATY_ARABSKIE", resourceCulture);
            }
        }
    }
}
