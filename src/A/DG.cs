// Stand-in for the code's string-hiding helper. Its table is not part of this project and is not
// rebuilt here: U(n) decodes nothing and returns the token "U" + n (U(53695) is "U53695").
namespace A
{
    internal static class DG
    {
        public static string U(int n)
        {
            return "U" + n;
        }
    }
}
