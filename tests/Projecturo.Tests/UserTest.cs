/*
 * Checks User as a principal without any database, on objects built in memory.
 */
using Microsoft.VisualStudio.TestTools.UnitTesting;
using Projecturo.Model;

namespace Projecturo.Tests
{
    [TestClass]
    public class UserTest
    {
        [TestMethod]
        public void IdentityTakesShortNameAndIsAuthenticatedOnlyWhenStored()
        {
            User user = new User { ShortName = "jdoe" };
            Assert.AreEqual("jdoe", user.Identity.Name);
            Assert.IsFalse(user.Identity.IsAuthenticated);
            // An id of 7 stands for a stored user; with no id set, IsAuthenticated is false.
            user.Id = 7;
            Assert.IsTrue(user.Identity.IsAuthenticated);
        }

        [TestMethod]
        public void IsInRoleMatchesTrimmedRoleNameIgnoringCase()
        {
            User user = new User { Role = UserRoles.Administrator };
            // Surrounding spaces and letter case do not matter, and null or empty matches no role.
            Assert.IsTrue(user.IsInRole(" administrator "));
            Assert.IsFalse(user.IsInRole("Reader"));
            Assert.IsFalse(user.IsInRole(null));
            Assert.IsFalse(user.IsInRole(""));
        }
    }
}
