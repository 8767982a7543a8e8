-- Stand-in for the PioneerRx pharmacy database and its central database (the same schema in
-- both): only the tables and columns that PioneeRxRepository's queries name, and the procedures
-- API.PatientSave and API.PrescriberSave as functions.
create schema person;
create schema prescription;
create schema item;
create schema api;

create table person.person (
    personid uuid primary key,
    firstname varchar(50),
    middlename varchar(30),
    lastname varchar(50),
    suffix varchar(10),
    emailaddress varchar(255),
    gender char(1),
    dateofbirth timestamp,
    heightinches int,
    weightoz int,
    externalid varchar(50),
    alternateid varchar(50),
    alternateidtypeid int,
    driverslicensenumber varchar(50),
    driverslicensestatecode char(2),
    driverslicenseexpirationdate timestamp,
    identificationexpirationdate timestamp,
    languagetypeid int,
    racetypeid int,
    unencryptedssn char(9),
    primaryaddressid uuid,
    primaryphoneid uuid);

create table person.personaddress (
    addressid uuid primary key,
    personid uuid not null,
    address varchar(200),
    city varchar(40),
    statecode char(2),
    zipcode varchar(15));

create table person.personphone (
    phoneid uuid primary key,
    personid uuid not null,
    phonetypeid uuid not null,
    phonenumber varchar(15));

create table person.patient (
    personid uuid primary key,
    animalownerid uuid,
    statustypepatientid uuid,
    allergystatustypeid int,
    ezopen int);

create table person.patientallergy (
    personid uuid not null,
    allergendescription varchar(100),
    isallergic boolean not null);

create table person.prescribertype (
    prescribertypeid uuid primary key,
    prescribertypetext varchar(20));

create table person.prescriber (
    personid uuid primary key,
    dea varchar(9),
    npi varchar(20),
    statelicense varchar(20),
    medcaidlicensenumber varchar(20),
    upin varchar(10),
    groupcode varchar(20),
    marketerid uuid,
    prescribertypeid uuid);

create table item.itemtype (
    itemtypeid uuid primary key,
    itemtypetext varchar(50));

create table item.item (
    itemid uuid primary key,
    itemcentralkey int,
    itemname varchar(100),
    strength varchar(30),
    itemtypeid uuid,
    awp numeric(18,4),
    manufacturer varchar(75));

create table prescription.quantitytype (
    quantitytypeid uuid primary key,
    quantitytypetext varchar(20));

create table prescription.rx (
    rxid uuid primary key,
    rxnumber int not null,
    patientid uuid,
    prescriberid uuid,
    prescribeditemid uuid,
    datewritten timestamp,
    directionstranslated text,
    quantity numeric(18,4),
    quantitytypeid uuid,
    numberofrefillsallowed int,
    numberofrefillsfilled int);

create table prescription.rxtransaction (
    rxtransactionid uuid primary key,
    rxid uuid not null,
    refillnumber int not null,
    datefilled timestamp,
    completeddate timestamp,
    dispensedquantity numeric(18,4),
    dayssupply int,
    dispenseditemid uuid,
    totalpricesubmitted numeric(18,2),
    acquisitioncost numeric(18,2));

-- The person's primary address and primary phone (of type main), and a fax number when given;
-- a null argument keeps what is stored.
create function api.saveperson_contact(id uuid, address text, city text, zipcode text, statecode text,
    phone text, fax text) returns void language plpgsql as $$
#variable_conflict use_variable
declare
    main_phone constant uuid := '11111111-0000-0000-0000-000000000001';
    fax_phone constant uuid := '37FB5391-892C-432E-A41B-6CFD81F60B3E';
    a uuid;
    p uuid;
begin
    select t.primaryaddressid, t.primaryphoneid into a, p from person.person t where t.personid = id;
    if a is null then
        a := gen_random_uuid();
        insert into person.personaddress (addressid, personid) values (a, id);
        update person.person t set primaryaddressid = a where t.personid = id;
    end if;
    update person.personaddress t set address = coalesce(address, t.address), city = coalesce(city, t.city),
        zipcode = coalesce(zipcode, t.zipcode), statecode = coalesce(statecode, t.statecode) where t.addressid = a;
    if p is null then
        p := gen_random_uuid();
        insert into person.personphone (phoneid, personid, phonetypeid) values (p, id, main_phone);
        update person.person t set primaryphoneid = p where t.personid = id;
    end if;
    update person.personphone t set phonenumber = coalesce(phone, t.phonenumber) where t.phoneid = p;
    if fax is not null then
        update person.personphone t set phonenumber = fax where t.personid = id and t.phonetypeid = fax_phone;
        if not found then
            insert into person.personphone values (gen_random_uuid(), id, fax_phone, fax);
        end if;
    end if;
end $$;

-- Inserts or updates the person and its patient row; a null argument keeps what is stored.
-- Returns 0.
create function api.patientsave(personid uuid, emailaddress text, firstname text, middlename text,
    lastname text, suffix text, gender text, dateofbirth timestamp, unencryptedssn text, address text,
    city text, zipcode text, statecode text, primaryphonenumber text, primaryfaxnumber text, version int,
    externalid text, racetypeid int, animalownerid uuid, driverslicensenumber text,
    driverslicensestatecode text, driverslicenseexpirationdate timestamp, alternateid text,
    alternateidtypeid int, identificationexpirationdate timestamp, languagetypeid int, heightinches int,
    weightozs int, easyopen int, out return_value int) language plpgsql as $$
#variable_conflict use_variable
begin
    insert into person.person (personid) values (personid) on conflict do nothing;
    update person.person t set emailaddress = coalesce(emailaddress, t.emailaddress),
        firstname = coalesce(firstname, t.firstname), middlename = coalesce(middlename, t.middlename),
        lastname = coalesce(lastname, t.lastname), suffix = coalesce(suffix, t.suffix),
        gender = coalesce(gender, t.gender), dateofbirth = coalesce(dateofbirth, t.dateofbirth),
        unencryptedssn = coalesce(unencryptedssn, t.unencryptedssn), externalid = coalesce(externalid, t.externalid),
        racetypeid = coalesce(racetypeid, t.racetypeid),
        driverslicensenumber = coalesce(driverslicensenumber, t.driverslicensenumber),
        driverslicensestatecode = coalesce(driverslicensestatecode, t.driverslicensestatecode),
        driverslicenseexpirationdate = coalesce(driverslicenseexpirationdate, t.driverslicenseexpirationdate),
        alternateid = coalesce(alternateid, t.alternateid), alternateidtypeid = coalesce(alternateidtypeid, t.alternateidtypeid),
        identificationexpirationdate = coalesce(identificationexpirationdate, t.identificationexpirationdate),
        languagetypeid = coalesce(languagetypeid, t.languagetypeid), heightinches = coalesce(heightinches, t.heightinches),
        weightoz = coalesce(weightozs, t.weightoz)
        where t.personid = personid;
    perform api.saveperson_contact(personid, address, city, zipcode, statecode, primaryphonenumber, primaryfaxnumber);
    insert into person.patient (personid) values (personid) on conflict do nothing;
    update person.patient t set animalownerid = coalesce(animalownerid, t.animalownerid),
        ezopen = coalesce(easyopen, t.ezopen) where t.personid = personid;
    return_value := 0;
end $$;

-- Inserts or updates the person and its prescriber row; a null argument keeps what is stored.
-- Returns 0.
create function api.prescribersave(personid uuid, emailaddress text, firstname text, middlename text,
    lastname text, suffix text, dea text, npi text, statelicense text, medcaidlicensenumber text,
    address text, city text, zipcode text, statecode text, primaryphonenumber text, primaryfaxnumber text,
    version int, externalid text, alternateid text, upin text, prescribertypeid uuid, groupcode text,
    marketerid uuid, out return_value int) language plpgsql as $$
#variable_conflict use_variable
begin
    insert into person.person (personid) values (personid) on conflict do nothing;
    update person.person t set emailaddress = coalesce(emailaddress, t.emailaddress),
        firstname = coalesce(firstname, t.firstname), middlename = coalesce(middlename, t.middlename),
        lastname = coalesce(lastname, t.lastname), suffix = coalesce(suffix, t.suffix),
        externalid = coalesce(externalid, t.externalid), alternateid = coalesce(alternateid, t.alternateid)
        where t.personid = personid;
    perform api.saveperson_contact(personid, address, city, zipcode, statecode, primaryphonenumber, primaryfaxnumber);
    insert into person.prescriber (personid) values (personid) on conflict do nothing;
    update person.prescriber t set dea = coalesce(dea, t.dea), npi = coalesce(npi, t.npi),
        statelicense = coalesce(statelicense, t.statelicense),
        medcaidlicensenumber = coalesce(medcaidlicensenumber, t.medcaidlicensenumber),
        upin = coalesce(upin, t.upin), groupcode = coalesce(groupcode, t.groupcode),
        marketerid = coalesce(marketerid, t.marketerid), prescribertypeid = coalesce(prescribertypeid, t.prescribertypeid)
        where t.personid = personid;
    return_value := 0;
end $$;
