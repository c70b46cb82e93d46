-- Drops and creates the tables of the mappings in Mappings/.
drop table if exists UserProject, Ticket, Version, Category, Project, "User", DataContext;

create table DataContext (Id bigserial primary key, Name varchar(255));

create table "User" (Id bigserial primary key, DataContext bigint, FirstName varchar(255), LastName varchar(255),
    IsActive boolean, Password varchar(255), ShortName varchar(255), Username varchar(255), Role integer,
    CreateDate timestamp, CreatedBy bigint, ChangeDate timestamp, ChangedBy bigint);

create table Project (Id bigserial primary key, DataContext bigint, Name varchar(255), Description text,
    CreateDate timestamp, CreatedBy bigint, ChangeDate timestamp, ChangedBy bigint);

create table Category (Id bigserial primary key, DataContext bigint, Name varchar(255), Description text,
    CreateDate timestamp, CreatedBy bigint, ChangeDate timestamp, ChangedBy bigint, Project bigint);

create table Version (Id bigserial primary key, DataContext bigint, Name varchar(255), Description text,
    CreateDate timestamp, CreatedBy bigint, ChangeDate timestamp, ChangedBy bigint, Project bigint);

create table Ticket (Id bigserial primary key, DataContext bigint, Name varchar(255), Description text,
    CreateDate timestamp, CreatedBy bigint, ChangeDate timestamp, ChangedBy bigint,
    Type integer, Priority integer, State integer, Category bigint, AssignedTo bigint, Version bigint, Project bigint);

create table UserProject (Id bigserial primary key, UserId bigint, ProjectId bigint);
