/*
 * Passes every storage call straight to the injected persistence service. Save first stamps audit
 * data on entities that carry an instance identifier: creation date and user for new ones, change
 * date and user on every save, and the current user's data context.
 */
using Unity;
using Neits.Common;
using Neits.PersistenceService;
using Neits.UserService;
using System;
using System.Collections.Generic;
using System.Threading;

namespace Projecturo.Connectivity
{
    public class Storage : IStorage
    {
        [Dependency]
        public IPersistenceService PersistenceService { get; set; }

        public void Delete(object entity)
        {
            PersistenceService.Delete(entity);
        }

        public T Get<T>(long id)
        {
            return PersistenceService.Get<T>(id);
        }

        public IList<T> GetList<T>()
        {
            return PersistenceService.GetList<T>();
        }

        public IList<T> GetList<T>(Filter filter)
        {
            return PersistenceService.GetList<T>(filter);
        }

        public void Refresh(object entity)
        {
            PersistenceService.Refresh(entity);
        }

        public void Save(object entity)
        {
            // Entities without an identifier skip all stamping and are saved as they are.
            IInstanceIdentifier instanceIdentifier = entity as IInstanceIdentifier;
            if (instanceIdentifier != null)
            {
                // An entity whose Id is below 1, such as 0, is treated as new, so its creation
                // fields are set only then. CreatedBy becomes null if the thread principal is not
                // an IUser.
                if (entity is ICreated && instanceIdentifier.Id < 1)
                {
                    ((ICreated)entity).CreateDate = DateTime.Now;
                    ((ICreated)entity).CreatedBy = Thread.CurrentPrincipal as IUser;
                }
                // Change fields are set on every save, including the first.
                if (entity is IChanged)
                {
                    ((IChanged)entity).ChangeDate = DateTime.Now;
                    ((IChanged)entity).ChangedBy = Thread.CurrentPrincipal as IUser;
                }
                if (entity is IHasDataContext)
                {
                    ((IHasDataContext)entity).DataContext = (Thread.CurrentPrincipal as IUser).DataContext;
                }
            }
            PersistenceService.Save(entity);
        }
    }
}
