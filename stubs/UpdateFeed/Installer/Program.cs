// Stands in for the installer of a new version that the update feed offers: it only says it ran.
using System;

namespace Installer
{
    static class Program
    {
        static void Main()
        {
            Console.WriteLine("Installer stand-in ran from " + AppDomain.CurrentDomain.BaseDirectory);
        }
    }
}
