/*
 * Defines the ticket model: its priority, state and type enums, and the Ticket class that links a
 * named, described work item to its category, assignee, version and project along with creation
 * and change stamps. Each property is a virtual auto-property with no validation.
 */
using System;
using Neits.Common;
using Neits.UserService;

namespace Projecturo.Model
{
    /// <summary>
    /// Numbering starts at 1, so a field left at its default of 0, as in a freshly constructed
    /// Ticket, holds no named priority.
    /// </summary>
    public enum TicketPriority
    {
        Low = 1,
        Medium = 2,
        High = 3
    }

    /// <summary>
    /// The values are only labels; nothing here restricts which state may follow which.
    /// </summary>
    public enum TicketState
    {
        New = 1,
        Assigned = 2,
        Accepted = 3,
        Started = 4,
        Reviewable = 5,
        Resolved = 6,
        Closed = 7,
        Feedback = 8,
        Halted = 9
    }

    public enum TicketType
    {
        Feature = 1,
        Issue = 2,
        Task = 3
    }

    public class Ticket : IInstanceIdentifier, IHasDataContext, ICreated, IChanged, IName, IDescription
    {
        #region IInstanceIdentifier Member

        public virtual long Id
        {
            get;
            set;
        }

        #endregion

        #region IHasDataContext Member

        public virtual IDataContext DataContext { get; set; }

        #endregion

        #region ICreated Member

        public virtual DateTime CreateDate { get; set; }
        public virtual IUser CreatedBy { get; set; }

        #endregion

        #region IChanged Member

        public virtual DateTime ChangeDate { get; set; }
        public virtual IUser ChangedBy { get; set; }

        #endregion

        #region IName Member

        public virtual string Name
        {
            get;
            set;
        }

        #endregion

        #region IDescription Member

        public virtual string Description
        {
            get;
            set;
        }

        #endregion

        public virtual TicketType Type
        {
            get;
            set;
        }

        public virtual TicketPriority Priority
        {
            get;
            set;
        }

        public virtual TicketState State
        {
            get;
            set;
        }

        public virtual Category Category
        {
            get;
            set;
        }

        public virtual IUser AssignedTo
        {
            get;
            set;
        }

        /// <summary>
        /// Resolves to Projecturo.Model.Version, not System.Version: the enclosing namespace is
        /// searched before the file's using directives.
        /// </summary>
        public virtual Version Version
        {
            get;
            set;
        }

        public virtual Project Project
        {
            get;
            set;
        }
            
    }
}
