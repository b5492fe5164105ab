// STAND-IN: not the AutoIt interpreter, which these machines lack. A small console program built
// as AutoIt3.exe, called as ActionHandler calls the real one: the script's path, then each
// argument in quotes. It prints one line with the script path and its arguments, then runs the
// script's Sleep(N) lines (waits N ms) and Exit(N) lines (ends with code N) in order, skips every
// other line, and ends with 0.
using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading;

namespace BraviTix.Tools.Stubs
{
    static class AutoIt3
    {
        static int Main(string[] args)
        {
            Console.WriteLine(string.Join(" ", args));

            // The path arrives as .\AutoIt\Scripts\T.au3.
            string sScriptPath = args[0].Replace('\\', Path.DirectorySeparatorChar);
            foreach (string sLine in File.ReadAllLines(sScriptPath))
            {
                Match oMatch = Regex.Match(sLine.Trim(), @"^(Sleep|Exit)\((\d+)\)$", RegexOptions.IgnoreCase);
                if (!oMatch.Success)
                {
                    continue;
                }

                int iValue = Convert.ToInt32(oMatch.Groups[2].Value);
                if (string.Equals(oMatch.Groups[1].Value, "Sleep", StringComparison.OrdinalIgnoreCase))
                {
                    Thread.Sleep(iValue);
                }
                else
                {
                    return iValue;
                }
            }
            return 0;
        }
    }
}
