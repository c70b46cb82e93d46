// Stand-in for the Neits framework's persistence interface and filter, written from their callers in Projecturo.
using System.Collections.Generic;

namespace Neits.PersistenceService
{
    /// <summary>
    /// Equality conditions on property names; an object meets the filter when all of them hold.
    /// </summary>
    public class Filter : Dictionary<string, object>
    {
    }

    public interface IPersistenceService
    {
        void Delete(object entity);
        T Get<T>(long id);
        IList<T> GetList<T>();
        IList<T> GetList<T>(Filter filter);
        void Refresh(object entity);
        void Save(object entity);
    }
}
