/* A small seed for the PK stand-in database. */
insert into INSURANCE values (1, 'PET CARE MUTUAL');

insert into DOCTOR (DOCTOR_ID, FIRSTNAME, LASTNAME, TITLE, REGADDRESS1, REGCITY, REGSTATE, REGZIP, PHONE1, FAX, EMAIL, DEA, NAT_PROV_PROV_ID, TYPEOFPRACTICE, BUSINESSNAME)
    values (1, 'Anna', 'Barker', 'DVM', '1 Kennel Rd', 'Austin', 'TX', '78701', '512-555-0101', '512-555-0109', 'abarker@vets.test', 'AB1234567', '1111111111', 'VETERINARIAN', 'Austin Animal Clinic');
insert into DOCTOR (DOCTOR_ID, FIRSTNAME, LASTNAME, TITLE, REGCITY, REGSTATE, PHONE1, DEA, TYPEOFPRACTICE, BUSINESSNAME)
    values (2, 'Carl', 'Dunn', 'DVM', 'Austin', 'TX', '512-555-0202', 'CD7654321', 'VETERINARIAN', 'Hill Country Vets');
insert into DOCTOR (DOCTOR_ID, FIRSTNAME, LASTNAME, TITLE, REGCITY, REGSTATE, PHONE1, DEA, TYPEOFPRACTICE)
    values (3, 'Eve', 'Frost', 'MD', 'Dallas', 'TX', '214-555-0303', 'EF1111111', 'FAMILY PRACTICE');
insert into DOCTOR (DOCTOR_ID, FIRSTNAME, LASTNAME, TITLE, REGCITY, REGSTATE, PHONE1, DEA)
    values (4, 'Gus', 'Hale', 'DVM', 'Waco', 'TX', '254-555-0404', 'GH2222222');
insert into DOCTOR (DOCTOR_ID, FIRSTNAME, LASTNAME, TITLE, REGCITY, REGSTATE, PHONE1, DEA, TYPEOFPRACTICE)
    values (5, 'Ida', 'Jones', 'DVM', 'Waco', 'TX', '254-555-0505', 'IJ3333333', '');
insert into DOCTOR (DOCTOR_ID, FIRSTNAME, LASTNAME, TITLE, REGCITY, REGSTATE, PHONE1, TYPEOFPRACTICE)
    values (6, 'Kim', 'Lowe', 'DVM', 'Austin', 'TX', '512-555-0606', 'VETERINARIAN');
set generator DOCTOR_ID_GEN to 100;

insert into PATIENT (PATIENT_ID, FIRSTNAME, LASTNAME, PETNAME, REGADDRESS1, REGCITY, REGSTATE, REGZIP, BIRTHDATE, GENDER, PHONE1, EMAIL, SPECIES, INSURANCE1ID, GROUPNUMBER1, CARDNUMBER1, WEIGHT_KG, DECEASED)
    values (1, 'Mary "Rex"', 'Smith', 'Rex', '10 Elm St', 'Austin', 'TX', '78702', '2018-04-01', 'M', '512-555-1001', 'mary@pets.test', 'CANINE', 1, 'G1', 'C1', 30.5, 'F');
insert into PATIENT (PATIENT_ID, FIRSTNAME, LASTNAME, PETNAME, REGCITY, REGSTATE, BIRTHDATE, GENDER, PHONE1, SPECIES, WEIGHT_KG, DECEASED)
    values (2, 'Tom "Tabby"', 'Brown', 'Tabby', 'Austin', 'TX', '2020-06-15', 'F', '512-555-1002', 'FELINE', 4.2, 'F');
insert into PATIENT (PATIENT_ID, FIRSTNAME, LASTNAME, REGCITY, REGSTATE, BIRTHDATE, GENDER, PHONE1, SPECIES, DECEASED)
    values (3, 'Hank', 'Human', 'Austin', 'TX', '1970-01-20', 'M', '512-555-1003', 'HUMAN', 'F');
insert into PATIENT (PATIENT_ID, FIRSTNAME, LASTNAME, PETNAME, REGCITY, REGSTATE, BIRTHDATE, GENDER, SPECIES, DECEASED)
    values (4, 'Joe "Polly"', 'Green', 'Polly', 'Waco', 'TX', '2015-02-02', 'F', 'AVIAN', 'F');
set generator PATIENT_ID_GEN to 100;

insert into ALLERGY values (1, 'PENICILLIN');
insert into ALLERGY values (2, 'SULFA');
insert into PATALLERGY values (1, 1);
insert into PATALLERGY values (1, 2);

insert into UNITS values (1, 'MG', 'MILLIGRAM');
insert into UNITS values (2, 'ML', 'MILLILITER');
insert into CHEMICAL values (1, 'GABAPENTIN', 'POWDER');
insert into CHEMICAL values (2, 'CHICKEN FLAVOR', 'LIQUID');
insert into CHEMICAL values (3, 'METHYLCELLULOSE', 'POWDER');

insert into FORMULA (FORMULA_ID, NAME, GENERIC_NAME, FORM, STRENGTH, QUANTITY_1, QUANTITY_UNITS, COMMON_USES, LABELING, INSTRUCTIONS, THERAPEUTIC_CLASS, SPEEDCODE, UNIT_AWP, MANUFACTURER)
    values (1, 'GABAPENTIN 50MG/ML SUSP', 'GABAPENTIN', 'SUSPENSION', '50MG/ML', 100, 'ML', 'PAIN', 'SHAKE WELL', '{\rtf1\ansi Mix the powder with the base.\par Shake well.}', 'ANALGESIC', 'GABA50', 0.4500, 'IN HOUSE');
insert into FORMULA (FORMULA_ID, NAME, FORM, STRENGTH, QUANTITY_1, QUANTITY_UNITS, UNIT_AWP)
    values (2, 'ENROFLOXACIN 22.7MG CHEW', 'CHEW', '22.7MG', 30, 'EA', 1.2000);
insert into FORMCHEM values (1, 1, 5, 1, 'T', 1);
insert into FORMCHEM values (1, 2, 2, 2, 'T', 2);
insert into FORMCHEM values (1, 3, 1, 1, 'F', 3);

insert into RXMAIN values (1, 5001, 1, 1, 1, '2026-11-01', '{\rtf1\ansi Give 1 mL by mouth\par twice daily.}', 3, 2, 100, 'ML');
insert into RXMAIN values (2, 5002, 2, 2, 2, '2026-11-05', null, 1, 1, 30, 'EA');
insert into RXMAIN values (3, 5003, 3, 1, 2, '2026-11-06', null, 0, 0, 30, 'EA');
insert into RXMAIN values (4, 5004, 4, 4, 2, '2026-11-07', null, 0, 0, 30, 'EA');
insert into RXMAIN values (5, 5005, 2, 3, 2, '2026-11-08', null, 0, 0, 30, 'EA');
insert into RXMAIN values (6, 5006, 1, 5, 1, '2026-11-09', null, 0, 0, 100, 'ML');

insert into RXFILL values (1, 1, 5001, '2026-11-02', 100, 30, 25.00, 5.00, 20.00, 8.00, 0, '2026-11-03');
insert into RXFILL values (2, 1, 5001, '2026-12-02', 100, 30, 25.00, 5.00, 20.00, 8.00, 0, null);
insert into RXFILL values (3, 2, 5002, '2026-11-05', 30, 15, 12.50, null, null, 4.00, null, '2026-11-05');
insert into RXFILL values (4, 3, 5003, '2026-11-06', 30, 30, 9.99, null, null, 3.00, null, null);
insert into RXFILL values (5, 4, 5004, '2026-11-07', 30, 30, 9.99, null, null, 3.00, null, null);
insert into RXFILL values (6, 5, 5005, '2026-11-08', 30, 30, 9.99, null, null, 3.00, null, null);
insert into RXFILL values (7, 2, 5002, '2026-10-01', 30, 15, 12.50, null, null, 4.00, null, null);
commit;
