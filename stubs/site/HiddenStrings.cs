// Stand-in for the class that hides the site's own strings (called from Clean.cs). Nothing is
// decoded: each entry returns an inert marker that names it, so the steps that need the real
// string stop there.
namespace nmGAF3ZJFUKQ6R63AX
{
    public static class x69BM7kP2bYE6ZbxbY
    {
        public static string kLb2MfDRE(int n)
        {
            return "hidden-string-" + n;
        }
    }
}
