/*
 * Implements IUser as a stored user record with names, credentials, an active flag, a role, stamps
 * and projects, and adds the IPrincipal members on top. Identity builds a fresh UserIdentity from
 * ShortName and Id on every read, and IsInRole matches a role name against the Role enum.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Security.Principal;
using Neits.Common;
using Neits.UserService;

namespace Projecturo.Model
{
    public class User : IUser
    {

        #region IHasDataContext Member

        public virtual IDataContext DataContext { get; set; }

        #endregion

        #region IUser Member

        public virtual string FirstName
        {
            get;
            set;
        }

        public virtual bool IsActive
        {
            get;
            set;
        }

        public virtual string LastName
        {
            get;
            set;
        }

        public virtual string Password
        {
            get;
            set;
        }

        public virtual string ShortName
        {
            get;
            set;
        }

        public virtual string Username
        {
            get;
            set;
        }

        public virtual UserRoles Role
        {
            get;
            set;
        }

        public virtual DateTime CreateDate { get; set; }

        public virtual DateTime ChangeDate { get; set; }

        public virtual IUser CreatedBy { get; set; }

        public virtual IUser ChangedBy { get; set; }

        public virtual IList<Project> Projects{
            get;
            set;
        }
        #endregion

        #region IInstanceIdentifier Member

        public virtual long Id
        {
            get;
            set;
        }

        #endregion

        #region IPrincipal Member

        /// <summary>
        /// Each access allocates a new identity, so changes to ShortName or Id show up on the next
        /// read while earlier identities keep their old values.
        /// </summary>
        public virtual System.Security.Principal.IIdentity Identity
        {
            get
            {
                UserIdentity identity = new UserIdentity();
                identity.Name = this.ShortName;
                // An id of 0, the default before one is assigned, gives an unauthenticated
                // identity; any positive id counts as authenticated.
                identity.IsAuthenticated = this.Id > 0;
                return identity;
            }
        }

        /// <summary>
        /// Null or empty roles return false. Otherwise the role name is compared
        /// without regard to case after trimming, so " administrator " matches Administrator. Role
        /// Unknown matches the text "Unknown".
        /// </summary>
        public virtual bool IsInRole(string role)
        {
            if (string.IsNullOrEmpty(role))
            {
                return false;
            }
            // Role.ToString gives the enum member name; a value outside UserRoles, such as 7 cast
            // to the enum, yields "7" and would match the text "7".
            return string.Equals(this.Role.ToString(), role.Trim(), StringComparison.OrdinalIgnoreCase);
        }

        #endregion
    }

}
