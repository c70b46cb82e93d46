/*
 * Declares the storage operations: deleting, saving and refreshing entities, getting one entity by
 * a long id, and listing all entities of a type or only filtered ones.
 */
using Neits.Common;
using Neits.PersistenceService;
using System.Collections.Generic;

namespace Projecturo.Connectivity
{
    public interface IStorage
    {
        void Delete(object entity);
        T Get<T>(long id);
        IList<T> GetList<T>();
        IList<T> GetList<T>(Filter filter);
        void Refresh(object entity);
        void Save(object entity);
    }
}
