using System;
using System.IO;
using Business_Logic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Model.Common;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Backend.Tests
{
    /// <summary>
    /// A fresh CubeConn database made from Database/Cube.sql, one for each test class.
    /// </summary>
    public class CubeDatabase
    {
        /// <summary>
        /// The fixture is built once per test class and shared by every test in that class.
        /// </summary>
        public CubeDatabase()
        {
            // The file name is fixed and shared by every test class, so test parallelization is
            // turned off for the whole assembly. File.Delete does nothing if the file is absent.
            File.Delete("cube-test.db");
            Database database = DatabaseFactory.CreateDatabase("CubeConn");
            string script = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Database", "Cube.sql"));
            // The whole script runs as one command.
            database.ExecuteNonQuery(database.GetSqlStringCommand(script));
        }
    }

    public abstract class CubeTest : IClassFixture<CubeDatabase>
    {
        /// <summary>
        /// Each test inserts only a few rows, so a single page of 20 holds them all.
        /// </summary>
        protected static readonly PageInfo FirstPage = new PageInfo { PageIndex = 1, PageSize = 20 };

        /// <summary>
        /// The error log rows written so far, as text, to show with a failed check.
        /// </summary>
        protected static string ErrorLog()
        {
            // An empty log joins to "", which is what AssertNoErrorLogged compares against.
            return string.Join("\n", new error_logBL().geterror_logList(null, "", new PageInfo { PageIndex = 1, PageSize = 100 })
                .ConvertAll(row => row.fun_module + " " + row.obj_id + ": " + row.erro_text));
        }

        protected static void AssertNoErrorLogged()
        {
            // Comparing text instead of counting rows makes a failure print the logged errors.
            Assert.Equal("", ErrorLog());
        }
    }
}
