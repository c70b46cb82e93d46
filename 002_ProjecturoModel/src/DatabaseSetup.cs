/*
 * Prepares the test database once for the whole test assembly, before any test runs.
 */
using Microsoft.VisualStudio.TestTools.UnitTesting;
using Microsoft.VisualStudio.TeamSystem.Data.UnitTesting;
using System.Data.SqlClient;

namespace Projecturo.Model
{
    [TestClass]
    public class DatabaseSetup
    {
        [AssemblyInitialize]
        public static void IntializeAssembly(TestContext ctx)
        {
            // Deploy before generating, so the data-generation step finds the schema in place.
            DatabaseTestClass.TestService.DeployDatabaseProject();
            DatabaseTestClass.TestService.GenerateData();
        }
    }
}
