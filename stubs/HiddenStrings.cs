// Stand-in for the program's hidden-string helpers: ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(int)
// and obf_String.Instance.LocaleCode(int). It decodes nothing and holds no table of values: each call
// returns its number's own digits as text, so equal numbers give equal strings and none is empty.
namespace ggR28nsJVAaC6qvGy2
{
    public static class s5FuYZGG2RKhYsesRd
    {
        public static string Gard20JhnC(int number)
        {
            return number.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}

public sealed class obf_String
{
    public static readonly obf_String Instance = new obf_String();

    public string LocaleCode(int number)
    {
        return number.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }
}
