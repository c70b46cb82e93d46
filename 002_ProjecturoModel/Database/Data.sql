-- The first data context and its administrator (user name admin, password admin).
insert into DataContext (Name) values ('Projecturo');

insert into "User" (DataContext, FirstName, LastName, IsActive, Password, ShortName, Username, Role, CreateDate, ChangeDate)
    select Id, 'Projecturo', 'Administrator', true, 'admin', 'admin', 'admin', 1, localtimestamp, localtimestamp
    from DataContext where Name = 'Projecturo';
