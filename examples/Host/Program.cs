using System;
using System.IO;

namespace Examples.Host
{
    /// <summary>
    /// Serves one page of the example site and prints its HTML:
    ///     mono Host.exe PAGE [QUERY]        e.g. Customers.aspx "name=Acme Trading"
    /// The site is the folder above this program's bin; its database is made from Cube.sql on first run.
    /// </summary>
    static class Program
    {
        static int Main(string[] args)
        {
            if (args.Length == 0)
            {
                Console.Error.WriteLine("usage: Host PAGE [QUERY]");
                return 2;
            }
            string siteDir = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ".."));
            Directory.SetCurrentDirectory(siteDir);
            SiteHost host = SiteHost.Create(siteDir);
            if (host.MakeDatabase(Path.Combine(siteDir, "bin", "Database", "Cube.sql")))
                Console.Error.WriteLine("Made the site's database from Cube.sql.");
            SiteResponse response = host.Process(args[0], args.Length > 1 ? args[1] : "", null, null);
            Console.WriteLine(response.Body);
            return response.Status == 200 ? 0 : 1;
        }
    }
}
