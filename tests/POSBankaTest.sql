insert into POSBanka values (1, 46, 3, null);
insert into POSBanka values (1, 64, null, 'İş Bankası POS');
insert into POSBanka values (2, 46, 5, 'Akbank POS');
