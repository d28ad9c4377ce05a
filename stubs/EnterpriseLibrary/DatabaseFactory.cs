// STAND-IN: not Microsoft's Enterprise Library. Makes the SQLite-backed Database (Database.cs) for a
// connection string named in the application's .config file.
using System;
using System.Configuration;

namespace Microsoft.Practices.EnterpriseLibrary.Data
{
    public static class DatabaseFactory
    {
        public static Database CreateDatabase(string name)
        {
            ConnectionStringSettings settings = ConfigurationManager.ConnectionStrings[name];
            if (settings == null)
                throw new ConfigurationErrorsException("The connection string '" + name + "' is not in the configuration file.");
            return new Database(settings.ConnectionString);
        }
    }
}
