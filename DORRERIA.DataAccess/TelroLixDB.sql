-- Schema of database TelroLixDB, in SQL that SQLite runs: one table an entity type of the model,
-- named as the type, one column a property (Customer.CityName in column City).

create table [Bank] (
    [Id] integer primary key autoincrement
);
create table [BankAccount] (
    [Id] integer primary key autoincrement,
    [Number] nvarchar null,
    [Name] nvarchar null,
    [RoutingNumber] nvarchar null,
    [BankId] int null,
    [CustomerId] int null,
    [Type] int not null,
    [CreatedOn] datetime not null,
    [ModifiedOn] datetime not null,
    [Active] bit not null
);
create table [BizArea] (
    [Id] integer primary key autoincrement,
    [BizAreaDescription] nvarchar null,
    [CreatedOn] datetime not null,
    [ModifiedOn] datetime not null,
    [Active] bit not null
);
create table [City] (
    [Id] integer primary key autoincrement,
    [Name] nvarchar null,
    [CountryId] int null,
    [StateId] int null,
    [CityTimeZoneId] int null,
    [CreatedOn] datetime not null,
    [ModifiedOn] datetime not null,
    [Active] bit not null
);
create table [CityTimeZone] (
    [Id] integer primary key autoincrement,
    [Name] nvarchar null,
    [HoursDiff] int not null,
    [CountryId] int null,
    [CreatedOn] datetime not null,
    [ModifiedOn] datetime not null,
    [Active] bit not null
);
create table [Contact] (
    [Id] integer primary key autoincrement,
    [CustomerId] int null,
    [CityId] int null,
    [CountryId] int null,
    [StateId] int null
);
create table [Country] (
    [Id] integer primary key autoincrement,
    [Name] nvarchar null,
    [CreatedOn] datetime not null,
    [ModifiedOn] datetime not null,
    [Active] bit not null
);
create table [Customer] (
    [Id] integer primary key autoincrement,
    [LegalName] nvarchar null,
    [Dba] nvarchar null,
    [Tin] nvarchar null,
    [Address] nvarchar null,
    [ZipPostal] nvarchar null,
    [Phone] nvarchar null,
    [PhoneExt] nvarchar null,
    [Fax] nvarchar null,
    [Email] nvarchar null,
    [Url] nvarchar null,
    [DebitAccountId] int not null,
    [OFACStatus] int not null,
    [RegistrationStatus] int not null,
    [CountryId] int null,
    [StateId] int null,
    [CityId] int null,
    [Duns] nvarchar null,
    [City] nvarchar null,
    [CreatedOn] datetime not null,
    [ModifiedOn] datetime not null,
    [Active] bit not null
);
create table [CustomerRelation] (
    [Id] integer primary key autoincrement,
    [RelationTypeId] int not null,
    [CustomerId] int null,
    [Customer1Id] int null,
    [Customer2Id] int null,
    [BankAccountId] int null,
    [BankAccount1Id] int null,
    [BankAccount2Id] int null,
    [BankAccount3Id] int null,
    [CreatedOn] datetime not null,
    [ModifiedOn] datetime not null,
    [Active] bit not null
);
create table [DisputeCategory] (
    [Id] integer primary key autoincrement
);
create table [DisputeReason] (
    [Id] integer primary key autoincrement
);
create table [DORRERIATask] (
    [Id] integer primary key autoincrement
);
create table [RegistrationQueue] (
    [Id] integer primary key autoincrement,
    [RequestIP] nvarchar null,
    [Status] int not null,
    [Processed] datetime not null,
    [UserId] int null,
    [CustomerId] int null,
    [CreatedOn] datetime not null,
    [ModifiedOn] datetime not null,
    [Active] bit not null
);
create table [State] (
    [Id] integer primary key autoincrement,
    [Name] nvarchar null,
    [CountryId] int null
);
create table [Transaction] (
    [Id] integer primary key autoincrement,
    [Number] nvarchar not null,
    [RecordType] int null,
    [RelatedNumber] nvarchar null,
    [Receiver] nvarchar null,
    [Creator] nvarchar null,
    [DepartureDate] datetime null,
    [ArrivalDate] datetime null,
    [DueDate] datetime null,
    [Amount] decimal(18, 2) not null,
    [Description] nvarchar null,
    [PayorRefNumber] nvarchar null,
    [BizAreaId] int not null,
    [TransactionTypeId] int not null,
    [TransactionStatusId] int null,
    [BillerId] int not null,
    [PayorId] int not null,
    [UserId] int null,
    [CurrencyId] int null,
    [DisputedAmount] decimal(18, 2) null,
    [DisputedRefNumber] nvarchar null,
    [CreatedOn] datetime not null,
    [ModifiedOn] datetime not null,
    [Active] bit not null
);
create table [TransactionAttachment] (
    [Id] integer primary key autoincrement,
    [TransactionId] int null,
    [UserId] int null,
    [FilePath] nvarchar not null,
    [Description] nvarchar null,
    [AttachmentType] int null,
    [ViewableByOtherParty] bit null,
    [FileName] nvarchar null,
    [FileExtension] nvarchar null,
    [CreatedOn] datetime not null,
    [ModifiedOn] datetime not null,
    [Active] bit not null
);
create table [TransactionComment] (
    [Id] integer primary key autoincrement,
    [TransactionId] int null,
    [CustomerId] int null,
    [Comment] nvarchar null,
    [UserId] int null,
    [CreatedOn] datetime not null,
    [ModifiedOn] datetime not null,
    [Active] bit not null
);
create table [TransactionCurrency] (
    [Id] integer primary key autoincrement
);
create table [TransactionDisputeDetail] (
    [Id] integer primary key autoincrement,
    [TransactionId] int null,
    [DisputeReasonId] int not null,
    [DisputeCategoryId] int not null,
    [Description] nvarchar null,
    [UserId] int null,
    [CreatedOn] datetime not null,
    [ModifiedOn] datetime not null,
    [Active] bit not null
);
create table [TransactionHistory] (
    [Id] integer primary key autoincrement,
    [TransactionId] int null,
    [MofidiedOn] datetime null,
    [ModifiedBy] nvarchar null,
    [Action] nvarchar null,
    [Target] nvarchar null,
    [OldValue] nvarchar null,
    [NewValue] nvarchar null,
    [Disputing] bit not null
);
create table [TransactionRelatedNumber] (
    [Id] integer primary key autoincrement,
    [TransactionId] int null,
    [Number] nvarchar null,
    [Container] nvarchar null,
    [Amount] decimal(18, 2) null,
    [UserId] int null,
    [CreatedOn] datetime not null,
    [ModifiedOn] datetime not null,
    [Active] bit not null
);
create table [TransactionStatus] (
    [Id] integer primary key autoincrement
);
create table [TransactionType] (
    [Id] integer primary key autoincrement
);
create table [User] (
    [Id] integer primary key autoincrement,
    [UserName] nvarchar null,
    [CustomerId] int null,
    [Active] bit not null
);
