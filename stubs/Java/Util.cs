// Stand-in for java.util.Locale: a language and a country; Default is the device's locale, a
// stand-in value that a test or the host sets.
namespace Java.Util
{
    public sealed class Locale : Java.Lang.Object
    {
        public static readonly Locale English = new Locale("en");
        public static readonly Locale China = new Locale("zh", "CN");
        public static readonly Locale Taiwan = new Locale("zh", "TW");

        public static Locale Default { get; set; } = new Locale("en", "US");

        public Locale(string language) : this(language, "") { }

        public Locale(string language, string country)
        {
            // As in Java, the legacy codes stand for Hebrew, Indonesian and Yiddish.
            language = language.ToLowerInvariant();
            Language = language == "he" ? "iw" : language == "id" ? "in" : language == "yi" ? "ji" : language;
            Country = country.ToUpperInvariant();
        }

        public string Language { get; }
        public string Country { get; }

        public override bool Equals(object obj) => obj is Locale other && other.Language == Language && other.Country == Country;
        public override int GetHashCode() => Language.GetHashCode() ^ Country.GetHashCode();
        public override string ToString() => Country.Length == 0 ? Language : Language + "_" + Country;
    }
}
