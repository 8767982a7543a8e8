-- A small seed for the RXData stand-in database: vets, and pets whose first name holds the
-- species in parentheses.
insert into dbo.doctors (mdid, lastname, firstname, mi, title, addressline1, addressline2, city, state, zip, telephone, telephone2, faxnumber, practice, dea, email, statelic, customfield1)
values (1, 'Barker', 'Anna', 'Q', 'DVM', '1 Kennel Rd', null, 'Austin', 'TX', '78701', '5125550101', '5125550199', '5125550109', 'Veterinary', 'AB1234567', 'abarker@vets.test', 'TX-VET-1', 'kept'),
       (2, 'Dunn', 'Carl', null, 'DVM', '2 Barn Ln', 'Suite 5', 'Waco', 'TX', '76701', '2545550202', null, null, 'Veterinary', 'CD7654321', null, null, null);
alter sequence dbo.doctors_mdid_seq restart with 101;

insert into dbo.patients (patientid, lastname, firstname, addressline1, city, state, zipcode, country, telephone, patientcell, gender, birthdate, email, petweight, deleted, allergies, notes)
values (1, 'Smith', 'Rex (Canine)', '10 Elm St', 'Austin', 'TX', '78702', 'USA', '5125551001', '5125551099', 'M', '2018-04-01', 'mary@pets.test', 30.5, false, 'PENICILLIN', 'kept'),
       (2, 'Brown', 'Tabby (Feline)', '22 Oak Ave', 'Austin', 'TX', '78703', 'USA', '5125551002', null, 'F', '2020-06-15', null, 4.2, false, null, null),
       (3, 'Green', 'Oldie (Equine)', null, 'Waco', 'TX', null, 'USA', null, null, 'F', '2001-02-02', null, 450, true, null, null);
alter sequence dbo.patients_patientid_seq restart with 101;

insert into dbo.drugs values (1, 'CARPROFEN', '75MG', 'TABLET', 'VETCO'), (2, 'GABAPENTIN', '50MG/ML', 'SUSPENSION', 'IN HOUSE');

insert into dbo.prescriptions values
    (5001, 1, 1, 1, '2026-11-01', 'Give 1 tablet by mouth twice daily', '30 TABLET', 3, 2),
    (5002, 2, 2, 2, '2026-11-05', 'Give 1 ml daily', '100 ML', 0, 0),
    (5003, 3, 1, 1, '2026-09-01', 'Give 2 tablets daily', '60 TABLET', 0, 0);
insert into dbo.fills values
    (1, 5001, '2026-11-02 10:00', '2026-11-03 09:00', 30, 15, 25.00, 8.00),
    (2, 5001, '2026-12-02 10:00', null, 30, 15, 25.00, 8.00),
    (3, 5002, '2026-11-05 10:00', null, 100, 30, 0, 3.50),
    (4, 5003, '2026-09-02 10:00', null, null, 30, 40.00, 12.00);
