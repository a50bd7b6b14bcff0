/*
 * Compares the two inputs named by the first two arguments with CPCompare, builds an XML document
 * from the result, and writes it to the console or to the optional third path.
 */
using System;

namespace Autodesk.AutoCAD.ADMigrator
{
    internal class Program
    {
        static public int Main(string[] args)
        {
            int exitCode = 1;

            try
            {
                // Any argument count other than two or three prints the messages and returns 1.
                if (args.Length != 2 && args.Length != 3)
                {
                    printErrorMessage();
                    return 1;
                }

                CPCompare cpCompare = new CPCompare(args[0], args[1]);
                if (!cpCompare.IsCompareArgValid())
                    printErrorMessage();

                CPCompareResult result = cpCompare.Compare() as CPCompareResult;
                var xmlDoc = result.DumpDocument();

                // Output to console or file when path specified.
                if (args.Length == 2)
                    xmlDoc.Save(Console.Out);
                else
                    xmlDoc.Save(args[2]);

                // Reached only when comparing and saving succeed; any exception prints its message
                // and leaves the exit code at 1.
                exitCode = 0;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            return exitCode;
        }

        static void printErrorMessage()
        {
            foreach (string errMessage in CPCompare.PrintCompareErrorMessage())
                Console.WriteLine(errMessage);
        }
    }
}
