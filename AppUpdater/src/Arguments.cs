/*
 * Turns command-line tokens into a case-insensitive name/value lookup. A token starting with -, --
 * or / names a parameter. An = or : inside that token gives its value inline; otherwise the next
 * bare token becomes the value, and a name left without one gets "true". The constructor parses
 * everything in one pass, and the indexer only reads the result.
 */
using System;
using System.Text.RegularExpressions;
using System.Collections.Specialized;

namespace AppUpdater
{
    public class Arguments
    {
        StringDictionary Parameters;
        public Arguments(string[] Args)
        {
            Parameters = new StringDictionary();
            // Split with a limit of 3 gives one part for a bare value, two for "-name" (an empty
            // part before the prefix, then the name) and three for "-name=value".
            Regex Spliter = new Regex(@"^-{1,2}|^/|=|:", RegexOptions.IgnoreCase | RegexOptions.Compiled);
            // Captures the text between an optional leading quote and an optional trailing quote,
            // so "a b" in quotes becomes a b.
            Regex Remover = new Regex(@"^['""]?(.*?)['""]?$", RegexOptions.IgnoreCase | RegexOptions.Compiled);
            string Parameter = null;
            string[] Parts;
            // Parameter holds a name still waiting for its value across iterations; for example
            // {"-v", "1.2", "/x"} yields v=1.2 and x=true.
            foreach (string Txt in Args)
            {
                Parts = Spliter.Split(Txt, 3);
                switch (Parts.Length)
                {
                    case 1:
                        if (Parameter != null)
                        {
                            // The first value seen for a name wins, and later duplicates are
                            // dropped.
                            if (!Parameters.ContainsKey(Parameter))
                            {
                                Parts[0] =
                                    Remover.Replace(Parts[0], "$1");
                                Parameters.Add(Parameter, Parts[0]);
                            }
                            Parameter = null;
                        }
                        break;
                    case 2:
                        if (Parameter != null)
                        {
                            if (!Parameters.ContainsKey(Parameter))
                                Parameters.Add(Parameter, "true");
                        }
                        Parameter = Parts[1];
                        break;
                    case 3:
                        if (Parameter != null)
                        {
                            if (!Parameters.ContainsKey(Parameter))
                                Parameters.Add(Parameter, "true");
                        }
                        Parameter = Parts[1];
                        if (!Parameters.ContainsKey(Parameter))
                        {
                            Parts[2] = Remover.Replace(Parts[2], "$1");
                            Parameters.Add(Parameter, Parts[2]);
                        }
                        Parameter = null;
                        break;
                }
            }
            // A name at the very end has no value token left after it, so it becomes a flag.
            if (Parameter != null)
            {
                if (!Parameters.ContainsKey(Parameter))
                    Parameters.Add(Parameter, "true");
            }
        }
        /// <summary>
        /// StringDictionary returns null for a name never given, so callers can test for presence.
        /// </summary>
        public string this[string Param]
        {
            get
            {
                return (Parameters[Param]);
            }
        }
    }
}
