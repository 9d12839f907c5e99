using System;
using PublicLic;

namespace PublicLicExample
{
    /// <summary>A host program's part: asks PublicLic whether this software is licensed on this machine.</summary>
    class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            string pass = args.Length > 0 ? args[0] : "PublicLic-Host";
            PublicSys sys = new PublicSys();
            if (sys.Authenticate(pass, "PublicLicExample", "PLE-100"))
            {
                Console.WriteLine("PublicLicExample is licensed.");
            }
            else
            {
                Console.WriteLine("PublicLicExample is not licensed.");
            }
        }
    }
}
