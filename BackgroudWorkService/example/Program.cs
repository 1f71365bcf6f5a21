/*
 * Loads the workConfiguration section from this program's config file and prints every configured
 * work as a fixed-width row. It then looks one work up in the Works collection by its class name
 * and prints that work's assembly, interval and due time.
 */
using System;
using System.Configuration;
using BackgroudWorkService;

namespace BackgroudWorkServiceExample
{
    /// <summary>
    /// Reads the works listed in this program's config file, then looks one up by its class.
    /// </summary>
    static class Program
    {
        static void Main()
        {
            WorkConfiguration configuration = (WorkConfiguration)ConfigurationManager.GetSection("workConfiguration");
            // The header and each row use the same format string so the columns line up; negative
            // widths left-align the text and positive ones right-align the numbers.
            Console.WriteLine("{0,-40} {1,-22} {2,12} {3,8}", "WorkClass", "WorkAssembly", "Interval", "DueTime");
            foreach (WorkElement work in configuration.Works)
            {
                Console.WriteLine("{0,-40} {1,-22} {2,12} {3,8}", work.WorkClass, work.WorkAssembly, work.ExecuteInterval, work.DueTime);
            }

            // The Works indexer takes a WorkClass value, the same value shown in the first column.
            WorkElement found = configuration.Works["OnlineWorks.CheckUpdateWork"];
            Console.WriteLine();
            Console.WriteLine("By class OnlineWorks.CheckUpdateWork: assembly {0}, every {1} ms, due after {2}", found.WorkAssembly, found.ExecuteInterval, found.DueTime);
        }
    }
}
