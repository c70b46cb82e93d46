// Stand-in for the Neits framework's persistence service: it hands on to NHibernate, configured by
// hibernate.cfg.xml in the program's folder.
using System.Collections.Generic;
using NHibernate;
using NHibernate.Cfg;
using NHibernate.Criterion;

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

    public class PersistenceService : IPersistenceService
    {
        private readonly ISessionFactory sessionFactory = new Configuration().Configure().BuildSessionFactory();

        public void Delete(object entity)
        {
            using (ISession session = sessionFactory.OpenSession())
            using (ITransaction transaction = session.BeginTransaction())
            {
                session.Delete(entity);
                transaction.Commit();
            }
        }

        public T Get<T>(long id)
        {
            using (ISession session = sessionFactory.OpenSession())
            {
                return session.Get<T>(id);
            }
        }

        public IList<T> GetList<T>()
        {
            return GetList<T>(new Filter());
        }

        public IList<T> GetList<T>(Filter filter)
        {
            using (ISession session = sessionFactory.OpenSession())
            {
                ICriteria criteria = session.CreateCriteria(typeof(T));
                foreach (KeyValuePair<string, object> condition in filter)
                {
                    criteria.Add(Restrictions.Eq(condition.Key, condition.Value));
                }
                return criteria.List<T>();
            }
        }

        public void Refresh(object entity)
        {
            using (ISession session = sessionFactory.OpenSession())
            {
                session.Refresh(entity);
            }
        }

        public void Save(object entity)
        {
            using (ISession session = sessionFactory.OpenSession())
            using (ITransaction transaction = session.BeginTransaction())
            {
                session.SaveOrUpdate(entity);
                transaction.Commit();
            }
        }
    }
}
