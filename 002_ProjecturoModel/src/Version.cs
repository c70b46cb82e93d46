/*
 * Holds a project version with an id, a data context, creation and change stamps, a name, a
 * description and its owning project. Every member is virtual with no validation. Inside this
 * namespace the name Version refers to this class rather than System.Version, which Ticket.Version
 * relies on.
 */
using System;
using Neits.Common;
using Neits.UserService;

namespace Projecturo.Model
{
    public class Version : IInstanceIdentifier, IHasDataContext, ICreated, IChanged, IName, IDescription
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
        
        /// <summary>
        /// Backing field for Project; the property stores and returns it unchanged and accepts
        /// null.
        /// </summary>
        Project project;
        public virtual Project Project
        {
            get
            {
                return project;
            }
            set
            {
                project = value;
            }
        }
    }
}
