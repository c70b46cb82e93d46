/*
 * Represents a project with an id, a data context, creation and change stamps, a name, a
 * description and its list of tickets. All members are virtual and store values without
 * validation.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Neits.Common;
using Neits.UserService;

namespace Projecturo.Model
{
    public class Project : IInstanceIdentifier, IHasDataContext, ICreated, IChanged, IName, IDescription
    {
        #region IInstanceIdentifier Member

        public virtual long Id
        {
            get;
            set;
        }

        #endregion

        /// <summary>
        /// Starts as an empty list so a new project's Tickets can be iterated or appended to at
        /// once; the setter may replace it, including with null.
        /// </summary>
        private IList<Ticket> tickets = new List<Ticket>();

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

        /// <summary>
        /// The getter returns the field itself, so tickets a caller adds to it belong to this
        /// project directly.
        /// </summary>
        public virtual IList<Ticket> Tickets
        {
            get
            {
                return tickets;
            }
            set
            {
                tickets = value;
            }
        }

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
    }
}
