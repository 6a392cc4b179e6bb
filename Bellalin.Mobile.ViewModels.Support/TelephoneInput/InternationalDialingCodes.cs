/*
 * Holds international dialling country codes as compile-time string constants, one per country or
 * territory, each written as a plus sign followed by one to three digits, such as "+1", "+44" or
 * "+358". The class has no methods and no state; callers read a member by its name. Many codes
 * repeat across members, so a code on its own does not identify a country. Because the members are
 * const, their values are copied into every assembly that uses them when that assembly is
 * compiled, so a changed value only reaches those assemblies after they are rebuilt.
 */
namespace Bellalin.Mobile.ViewModels.Support.TelephoneInput
{
    public static class InternationalDialingCodes
    {
        /// <summary>
        /// Each value is the country code alone, with a leading plus and no spaces, trunk prefix or
        /// area code, so it says nothing about the length or format of the national number that
        /// follows it.
        /// </summary>
        public const string Afghanistan = "+93";
        /// <summary>
        /// Shares "+358" with Finland, so code "+358" alone cannot tell the two apart.
        /// </summary>
        public const string AlandIslands = "+358";
        /// <summary>
        /// Being constants, these values can also be used where C# needs a compile-time value, such
        /// as switch case labels or attribute arguments.
        /// </summary>
        public const string Albania = "+355";
        public const string Algeria = "+213";
        /// <summary>
        /// "+1" is shared by more than twenty members here, among them Canada, UnitedStates,
        /// Jamaica, PuertoRico and Guam; the code alone cannot tell them apart, and the area code
        /// that would separate them is not held in this class.
        /// </summary>
        public const string AmericanSamoa = "+1";
        public const string Andorra = "+376";
        public const string Angola = "+244";
        public const string Anguilla = "+1";
        public const string AntiguaAndBarbuda = "+1";
        public const string Argentina = "+54";
        public const string Armenia = "+374";
        public const string Aruba = "+297";
        /// <summary>
        /// Ascension has its own code, "+247", while SaintHelena and TristanDaCunha share "+290",
        /// so these three members cannot be treated as one group.
        /// </summary>
        public const string Ascension = "+247";
        public const string Australia = "+61";
        public const string Austria = "+43";
        public const string Azerbaijan = "+994";
        public const string Bahamas = "+1";
        public const string Bahrain = "+973";
        public const string Bangladesh = "+880";
        public const string Barbados = "+1";
        public const string Belarus = "+375";
        public const string Belgium = "+32";
        public const string Belize = "+501";
        public const string Benin = "+229";
        public const string Bermuda = "+1";
        public const string Bhutan = "+975";
        public const string Bolivia = "+591";
        /// <summary>
        /// Bonaire shares "+599" with CaribbeanNetherlands, Curacao, Saba and SintEustatius,
        /// whereas SintMaartenNetherlands uses "+1".
        /// </summary>
        public const string Bonaire = "+599";
        public const string BosniaAndHerzegovina = "+387";
        public const string Botswana = "+267";
        public const string Brazil = "+55";
        public const string BritishVirginIslands = "+1";
        public const string BruneiDarussalam = "+673";
        public const string Bulgaria = "+359";
        public const string BurkinaFaso = "+226";
        public const string Burundi = "+257";
        /// <summary>
        /// The order is not strictly alphabetical by identifier, as CapeVerde here comes before
        /// Cambodia; the order does not change any value, so members are best found by name.
        /// </summary>
        public const string CapeVerde = "+238";
        public const string Cambodia = "+855";
        public const string Cameroon = "+237";
        public const string Canada = "+1";
        public const string CaribbeanNetherlands = "+599";
        public const string CaymanIslands = "+1";
        public const string CentralAfricanRepublic = "+236";
        public const string Chad = "+235";
        /// <summary>
        /// Shares "+64" with NewZealand and PitcairnIslands.
        /// </summary>
        public const string ChathamIslandNewZealand = "+64";
        public const string Chile = "+56";
        public const string China = "+86";
        /// <summary>
        /// ChristmasIsland and CocosKeelingIslands both share "+61" with Australia.
        /// </summary>
        public const string ChristmasIsland = "+61";
        public const string CocosKeelingIslands = "+61";
        public const string Colombia = "+57";
        public const string Comoros = "+269";
        public const string Congo = "+242";
        /// <summary>
        /// Differs from Congo, "+242", only in its last digit, so picking the wrong one of the two
        /// members still yields a well-formed code.
        /// </summary>
        public const string DemocraticRepublicOfTheCongo = "+243";
        public const string CookIslands = "+682";
        public const string CostaRica = "+506";
        /// <summary>
        /// Sits among the C entries although its identifier starts with I, just as Artsakh sits
        /// among the N entries; searching by position in this list can therefore miss a member.
        /// </summary>
        public const string IvoryCoastCoteDIvoire = "+225";
        public const string Croatia = "+385";
        public const string Cuba = "+53";
        public const string Curacao = "+599";
        public const string Cyprus = "+357";
        public const string CzechRepublic = "+420";
        public const string Denmark = "+45";
        public const string DiegoGarcia = "+246";
        public const string Djibouti = "+253";
        public const string Dominica = "+1";
        public const string DominicanRepublic = "+1";
        /// <summary>
        /// Shares "+56" with Chile.
        /// </summary>
        public const string EasterIsland = "+56";
        public const string Ecuador = "+593";
        public const string Egypt = "+20";
        public const string ElSalvador = "+503";
        public const string EquatorialGuinea = "+240";
        public const string Eritrea = "+291";
        public const string Estonia = "+372";
        public const string Eswatini = "+268";
        public const string Ethiopia = "+251";
        /// <summary>
        /// Shares "+500" with SouthGeorgiaAndTheSouthSandwichIslands.
        /// </summary>
        public const string FalklandIslands = "+500";
        public const string FaroeIslands = "+298";
        public const string Fiji = "+679";
        public const string Finland = "+358";
        public const string France = "+33";
        /// <summary>
        /// Shares "+596" with Martinique, while Guadeloupe, SaintBarthelemy and SaintMartin share
        /// "+590", so the French Caribbean members split across two different codes.
        /// </summary>
        public const string FrenchAntilles = "+596";
        public const string FrenchGuiana = "+594";
        public const string FrenchPolynesia = "+689";
        public const string Gabon = "+241";
        public const string Gambia = "+220";
        public const string Georgia = "+995";
        public const string Germany = "+49";
        public const string Ghana = "+233";
        public const string Gibraltar = "+350";
        public const string Greece = "+30";
        public const string Greenland = "+299";
        public const string Grenada = "+1";
        public const string Guadeloupe = "+590";
        public const string Guam = "+1";
        public const string Guatemala = "+502";
        /// <summary>
        /// Guernsey, IsleOfMan, Jersey, NorthernIreland and UnitedKingdom all hold "+44".
        /// </summary>
        public const string Guernsey = "+44";
        public const string Guinea = "+224";
        public const string GuineaBissau = "+245";
        public const string Guyana = "+592";
        public const string Haiti = "+509";
        public const string Honduras = "+504";
        public const string HongKong = "+852";
        public const string Hungary = "+36";
        public const string Iceland = "+354";
        public const string India = "+91";
        public const string Indonesia = "+62";
        public const string Iran = "+98";
        public const string Iraq = "+964";
        public const string Ireland = "+353";
        public const string IsleOfMan = "+44";
        public const string Israel = "+972";
        public const string Italy = "+39";
        public const string Jamaica = "+1";
        /// <summary>
        /// JanMayen, Norway and Svalbard all hold "+47".
        /// </summary>
        public const string JanMayen = "+47";
        public const string Japan = "+81";
        public const string Jersey = "+44";
        public const string Jordan = "+962";
        /// <summary>
        /// Shares the one-digit "+7" with Russia; with "+1", these are the only one-digit codes
        /// here, so code length runs from one to three digits.
        /// </summary>
        public const string Kazakhstan = "+7";
        public const string Kenya = "+254";
        public const string Kiribati = "+686";
        public const string NorthKorea = "+850";
        public const string SouthKorea = "+82";
        public const string Kosovo = "+383";
        public const string Kuwait = "+965";
        public const string Kyrgyzstan = "+996";
        public const string Laos = "+856";
        public const string Latvia = "+371";
        public const string Lebanon = "+961";
        public const string Lesotho = "+266";
        public const string Liberia = "+231";
        public const string Libya = "+218";
        public const string Liechtenstein = "+423";
        public const string Lithuania = "+370";
        public const string Luxembourg = "+352";
        public const string Macau = "+853";
        public const string Madagascar = "+261";
        public const string Malawi = "+265";
        public const string Malaysia = "+60";
        public const string Maldives = "+960";
        public const string Mali = "+223";
        public const string Malta = "+356";
        public const string MarshallIslands = "+692";
        public const string Martinique = "+596";
        public const string Mauritania = "+222";
        public const string Mauritius = "+230";
        /// <summary>
        /// Shares "+262" with Reunion.
        /// </summary>
        public const string Mayotte = "+262";
        public const string Mexico = "+52";
        public const string FederatedStatesOfMicronesia = "+691";
        public const string MidwayIsland = "+1";
        public const string Moldova = "+373";
        public const string Monaco = "+377";
        public const string Mongolia = "+976";
        public const string Montenegro = "+382";
        public const string Montserrat = "+1";
        public const string Morocco = "+212";
        public const string Mozambique = "+258";
        public const string Myanmar = "+95";
        /// <summary>
        /// Shares "+374" with Armenia.
        /// </summary>
        public const string Artsakh = "+374";
        public const string Namibia = "+264";
        public const string Nauru = "+674";
        public const string Nepal = "+977";
        public const string Netherlands = "+31";
        public const string Nevis = "+1";
        public const string NewCaledonia = "+687";
        public const string NewZealand = "+64";
        public const string Nicaragua = "+505";
        public const string Niger = "+227";
        public const string Nigeria = "+234";
        public const string Niue = "+683";
        public const string NorfolkIsland = "+672";
        public const string NorthMacedonia = "+389";
        /// <summary>
        /// Holds "+90", the same value as Turkey, not Cyprus's "+357".
        /// </summary>
        public const string NorthernCyprus = "+90";
        public const string NorthernIreland = "+44";
        public const string NorthernMarianaIslands = "+1";
        public const string Norway = "+47";
        public const string Oman = "+968";
        public const string Pakistan = "+92";
        public const string Palau = "+680";
        public const string StateOfPalestine = "+970";
        public const string Panama = "+507";
        public const string PapuaNewGuinea = "+675";
        public const string Paraguay = "+595";
        public const string Peru = "+51";
        public const string Philippines = "+63";
        public const string PitcairnIslands = "+64";
        public const string Poland = "+48";
        public const string Portugal = "+351";
        public const string PuertoRico = "+1";
        public const string Qatar = "+974";
        public const string Reunion = "+262";
        public const string Romania = "+40";
        public const string Russia = "+7";
        public const string Rwanda = "+250";
        public const string Saba = "+599";
        public const string SaintBarthelemy = "+590";
        public const string SaintHelena = "+290";
        public const string SaintKittsAndNevis = "+1";
        public const string SaintLucia = "+1";
        public const string SaintMartin = "+590";
        public const string SaintPierreAndMiquelon = "+508";
        public const string SaintVincentAndTheGrenadines = "+1";
        public const string Samoa = "+685";
        public const string SanMarino = "+378";
        public const string SaoTomeAndPrincipe = "+239";
        public const string SaudiArabia = "+966";
        public const string Senegal = "+221";
        public const string Serbia = "+381";
        public const string Seychelles = "+248";
        public const string SierraLeone = "+232";
        public const string Singapore = "+65";
        public const string SintEustatius = "+599";
        public const string SintMaartenNetherlands = "+1";
        public const string Slovakia = "+421";
        public const string Slovenia = "+386";
        public const string SolomonIslands = "+677";
        public const string Somalia = "+252";
        public const string SouthAfrica = "+27";
        public const string SouthGeorgiaAndTheSouthSandwichIslands = "+500";
        public const string SouthSudan = "+211";
        public const string Spain = "+34";
        public const string SriLanka = "+94";
        public const string Sudan = "+249";
        public const string Suriname = "+597";
        public const string Svalbard = "+47";
        public const string Sweden = "+46";
        public const string Switzerland = "+41";
        public const string Syria = "+963";
        public const string Taiwan = "+886";
        public const string Tajikistan = "+992";
        public const string Tanzania = "+255";
        public const string Thailand = "+66";
        public const string EastTimorTimorLeste = "+670";
        public const string Togo = "+228";
        public const string Tokelau = "+690";
        public const string Tonga = "+676";
        /// <summary>
        /// Shares "+373" with Moldova.
        /// </summary>
        public const string Transnistria = "+373";
        public const string TrinidadAndTobago = "+1";
        public const string TristanDaCunha = "+290";
        public const string Tunisia = "+216";
        public const string Turkey = "+90";
        public const string Turkmenistan = "+993";
        public const string TurksAndCaicosIslands = "+1";
        public const string Tuvalu = "+688";
        public const string Uganda = "+256";
        public const string Ukraine = "+380";
        public const string UnitedArabEmirates = "+971";
        public const string UnitedKingdom = "+44";
        public const string UnitedStates = "+1";
        public const string Uruguay = "+598";
        public const string USVirginIslands = "+1";
        public const string Uzbekistan = "+998";
        public const string Vanuatu = "+678";
        public const string VaticanCityState = "+379";
        public const string Venezuela = "+58";
        public const string Vietnam = "+84";
        /// <summary>
        /// Reusing an existing identifier would fail to compile, but the compiler accepts a
        /// repeated value, as the many shared codes in this class show.
        /// </summary>
        public const string WakeIslandUSA = "+1";
        public const string WallisAndFutuna = "+681";
        public const string Yemen = "+967";
        public const string Zambia = "+260";
        /// <summary>
        /// Shares "+255" with Tanzania.
        /// </summary>
        public const string Zanzibar = "+255";
        public const string Zimbabwe = "+263";
    }
}
