// Stand-in for the Neits framework's common interfaces, written from their callers in Projecturo.
using System;
using Neits.UserService;

namespace Neits.Common
{
    public interface IInstanceIdentifier
    {
        long Id { get; set; }
    }

    public interface IName
    {
        string Name { get; set; }
    }

    public interface IDescription
    {
        string Description { get; set; }
    }

    public interface IDataContext : IInstanceIdentifier, IName
    {
    }

    public interface IHasDataContext
    {
        IDataContext DataContext { get; set; }
    }

    public interface ICreated
    {
        DateTime CreateDate { get; set; }
        IUser CreatedBy { get; set; }
    }

    public interface IChanged
    {
        DateTime ChangeDate { get; set; }
        IUser ChangedBy { get; set; }
    }
}
