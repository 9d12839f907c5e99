namespace PublicLic
{
    internal static class Globals
    {
        /// <summary>The pass a calling program gives Authenticate.</summary>
        internal const string CodeName = "PublicLic-Host";

        /// <summary>The key Security encrypts the machine's details with.</summary>
        internal const string GoodCode = "PublicLic-Key";
    }
}
