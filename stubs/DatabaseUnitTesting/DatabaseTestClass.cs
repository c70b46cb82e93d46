// Stand-in for Visual Studio's database unit testing: it deploys the database project's scripts,
// copied to Database/ beside the tests, on the database named by the tests' hibernate.cfg.xml.
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Npgsql;

namespace Microsoft.VisualStudio.TeamSystem.Data.UnitTesting
{
    public class DatabaseTestClass
    {
        private static readonly DatabaseTestService testService = new DatabaseTestService();

        public static DatabaseTestService TestService
        {
            get { return testService; }
        }
    }

    public class DatabaseTestService
    {
        /// <summary>
        /// Drops and creates the tables (Database/Schema.sql).
        /// </summary>
        public void DeployDatabaseProject()
        {
            RunScript("Schema.sql");
        }

        /// <summary>
        /// Fills the deployed tables with the first data (Database/Data.sql).
        /// </summary>
        public void GenerateData()
        {
            RunScript("Data.sql");
        }

        private static void RunScript(string fileName)
        {
            string connectionString = XDocument.Load(Path.Combine(AppContext.BaseDirectory, "hibernate.cfg.xml"))
                .Descendants().First(element => (string)element.Attribute("name") == "connection.connection_string").Value;
            using (NpgsqlConnection connection = new NpgsqlConnection(connectionString))
            using (NpgsqlCommand command = new NpgsqlCommand(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Database", fileName)), connection))
            {
                connection.Open();
                command.ExecuteNonQuery();
            }
        }
    }
}
