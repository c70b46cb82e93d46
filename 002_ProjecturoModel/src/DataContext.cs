/*
 * Implements IDataContext with just a settable id and name; projects, tickets, categories,
 * versions and users point to it.
 */
using Neits.Common;

namespace Projecturo.Model
{
    public class DataContext : IDataContext
    {
        #region IInstanceIdentifier Member

        public virtual long Id
        {
            get;
            set;
        }

        #endregion

        #region IName Member

        public virtual string Name
        {
            get;
            set;
        }

        #endregion
    }
}
