// Stand-in for Form1's licence text helpers cXiOOwv5iI and zw1ON1bYws, which hide the licence text
// in the original program. They decode nothing: each hands its text on unchanged, and the mail
// library's stand-in refuses the licence, so the program runs unlicensed. Compiled into RaldaZo.exe.
namespace RaldaZo
{
    public partial class Form1
    {
        string cXiOOwv5iI(string text)
        {
            return text;
        }

        string zw1ON1bYws(string text)
        {
            return text;
        }
    }
}
