// Stand-in: the program's own strings are hidden and stay so. This holds none of them and decodes
// nothing; every id gives an empty string.
namespace Embedded
{
    public static class LocalizedStrings
    {
        public static string GetString(int id)
        {
            return string.Empty;
        }
    }
}
