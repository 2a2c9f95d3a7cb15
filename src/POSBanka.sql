create table POSBanka (
    POSID bigint not null,
    BankaID bigint not null,
    BankaNo int null,
    BankaYazi nvarchar(50) null,
    primary key (POSID, BankaID)
);
