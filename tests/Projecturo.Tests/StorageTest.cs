/*
 * Checks Storage against the database. Each test first signs in as admin, so the stamps and data
 * context that saving adds can be compared with the signed-in user. SaveTicket builds a project, a
 * category and a version, and saves each before the ticket that points to them. The tests then
 * read back, filter, change, refresh and delete tickets through the same IStorage.
 */
using System;
using System.Linq;
using System.Threading;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using Neits.PersistenceService;
using Projecturo.Connectivity;
using Projecturo.Model;

namespace Projecturo.Tests
{
    [TestClass]
    public class StorageTest
    {
        private User administrator;
        private IStorage storage;

        [TestInitialize]
        public void SignInAsAdministrator()
        {
            storage = LoginTest.SignIn("admin", "admin").Connectivity.Storage;
            // The principal set by SignIn is the stored administrator, and the stamps below are
            // compared with this instance by reference.
            administrator = (User)Thread.CurrentPrincipal;
        }

        private Ticket SaveTicket(string name)
        {
            Project project = new Project { Name = name + " project" };
            // Each object is saved before the objects that refer to it.
            storage.Save(project);
            Category category = new Category { Name = "Bugs", Project = project };
            storage.Save(category);
            Model.Version version = new Model.Version { Name = "1.0", Project = project };
            storage.Save(version);
            Ticket ticket = new Ticket
            {
                Name = name, Project = project, Category = category, Version = version, AssignedTo = administrator,
                Type = TicketType.Issue, Priority = TicketPriority.High, State = TicketState.Assigned
            };
            storage.Save(ticket);
            return ticket;
        }

        private static void AssertNow(DateTime stamp)
        {
            // Passes when the stamp is within 10 seconds of now, before or after; for example, a
            // stamp 3 s old gives 3 < 10. The stamp is shown when the check fails.
            Assert.IsTrue(Math.Abs((DateTime.Now - stamp).TotalSeconds) < 10, stamp.ToString());
        }

        [TestMethod]
        public void SaveStampsNewTicketAndReadsItBack()
        {
            Ticket ticket = SaveTicket("Save");

            Assert.IsTrue(ticket.Id > 0);
            AssertNow(ticket.CreateDate);
            AssertNow(ticket.ChangeDate);
            // Save sets the creator and the changer on the object passed in, so these are the very
            // principal instance.
            Assert.AreSame(administrator, ticket.CreatedBy);
            Assert.AreSame(administrator, ticket.ChangedBy);
            Assert.AreSame(administrator.DataContext, ticket.DataContext);

            Ticket stored = storage.Get<Ticket>(ticket.Id);
            Assert.AreEqual("Save", stored.Name);
            Assert.AreEqual(ticket.Project.Id, stored.Project.Id);
            Assert.AreEqual(ticket.Category.Id, stored.Category.Id);
            Assert.AreEqual("1.0", stored.Version.Name);
            Assert.AreEqual(administrator.Id, stored.AssignedTo.Id);
            Assert.AreEqual(administrator.Id, stored.CreatedBy.Id);
            Assert.AreEqual(administrator.DataContext.Id, stored.DataContext.Id);
            Assert.AreEqual(TicketType.Issue, stored.Type);
            Assert.AreEqual(TicketPriority.High, stored.Priority);
            Assert.AreEqual(TicketState.Assigned, stored.State);
            // The project read back lists its tickets; a project made just now holds only this
            // one.
            Assert.AreEqual(ticket.Id, stored.Project.Tickets.Single().Id);
            Assert.IsTrue(storage.GetList<Ticket>().Any(t => t.Id == ticket.Id));
            // Both conditions must hold, so the same name with the state Closed finds nothing
            // below.
            Assert.AreEqual(ticket.Id, storage.GetList<Ticket>(new Filter { { "Name", "Save" }, { "State", TicketState.Assigned } }).Single().Id);
            Assert.AreEqual(0, storage.GetList<Ticket>(new Filter { { "Name", "Save" }, { "State", TicketState.Closed } }).Count);

            DateTime changeDate = stored.ChangeDate;
            stored.State = TicketState.Closed;
            storage.Save(stored);

            Ticket saved = storage.Get<Ticket>(ticket.Id);
            Assert.AreEqual(TicketState.Closed, saved.State);
            // The create date must survive an update; a gap under 1 ms is accepted in place of
            // exact equality.
            Assert.IsTrue(Math.Abs((saved.CreateDate - ticket.CreateDate).TotalMilliseconds) < 1);
            // Saving an existing ticket moves its change date forward.
            Assert.IsTrue(saved.ChangeDate > changeDate);
        }

        [TestMethod]
        public void RefreshTakesBackUnsavedChangeAndDeleteRemoves()
        {
            Ticket ticket = SaveTicket("Refresh");
            ticket.Name = "Not saved";

            // Refresh reloads the fields from the database, which drops the unsaved name.
            storage.Refresh(ticket);
            Assert.AreEqual("Refresh", ticket.Name);

            storage.Delete(ticket);
            // Get gives null for an id that is no longer stored.
            Assert.IsNull(storage.Get<Ticket>(ticket.Id));
        }
    }
}
