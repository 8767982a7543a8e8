-- Stand-in for the RXData database (SQL Server, reached through the TDS stand-in): the tables
-- that its procedures read and write, with the columns that getDoctorResult, getPatientResult and
-- getRxTransactionsResult name, and every procedure that RxDataSqlDataContext calls, as functions.
create schema dbo;

create sequence dbo.rowversion_seq;
-- A new row version, as SQL Server's rowversion gives one on every insert and update.
create function dbo.new_rowversion() returns bytea language sql
    as $$select int8send(nextval('dbo.rowversion_seq'))$$;

create table dbo.doctors (
    mdid serial primary key,
    lastname varchar(50),
    doctorimage bytea,
    firstname varchar(50),
    mi varchar(1),
    title varchar(5),
    addressline1 varchar(75),
    addressline2 varchar(30),
    city varchar(50),
    state varchar(3),
    zip varchar(10),
    telephone varchar(15),
    telephone2 varchar(15),
    faxnumber varchar(15),
    datelastseen timestamp,
    practice varchar(50),
    comments text,
    dea varchar(14),
    statelic varchar(20),
    provider1 varchar(15),
    provider2 varchar(15),
    stateissued varchar(15),
    email varchar(50),
    importid int,
    username varchar(50),
    customfield1 varchar(100),
    customfield2 varchar(100),
    customfield3 varchar(100),
    customfield4 varchar(100),
    customfield5 varchar(100),
    customfield6 varchar(100),
    customfield7 varchar(100),
    customfield8 varchar(100),
    customfield9 varchar(100),
    customfield10 varchar(100),
    lastchanged bytea not null default dbo.new_rowversion(),
    password varchar(50),
    datechanged timestamp,
    dateuploaded timestamp,
    prescriberlocationcode varchar(3),
    spi varchar(50),
    primaryid int,
    primaryname varchar(120),
    salesrep int,
    shippingaddressline1 varchar(50),
    shippingaddressline2 varchar(50),
    shippingcity varchar(50),
    shippingstate varchar(3),
    shippingzip varchar(15),
    shippingcountry varchar(25),
    country varchar(25),
    faxrequests boolean not null default false,
    usepmsrefnum boolean);

create table dbo.patients (
    patientid serial primary key,
    lastname varchar(50),
    firstname varchar(50),
    mi varchar(1),
    addressline1 varchar(50),
    addressline2 varchar(50),
    city varchar(25),
    state varchar(10),
    zipcode varchar(10),
    country varchar(50),
    billingaddress varchar(25),
    billingcity varchar(25),
    billingstate varchar(10),
    billingzipcode varchar(10),
    telephone varchar(14),
    fax varchar(14),
    gender varchar(1),
    birthdate timestamp,
    accountnumber varchar(10),
    medicalrecordnum varchar(10),
    unit varchar(30),
    room varchar(30),
    location varchar(15),
    weightkg double precision,
    heightcm double precision,
    notes text,
    chargeaccount boolean not null default false,
    arcustomerid int,
    marriagestatus varchar(1),
    studentstatus varchar(1),
    workphone varchar(14),
    email varchar(50),
    patinsid int,
    conditions text,
    easyopen boolean not null default false,
    ssn varchar(25),
    pricetableid int,
    allergieslarge text,
    importid int,
    diagnosis varchar(200),
    username varchar(50),
    deleted boolean,
    injurydate timestamp,
    injurytype varchar(100),
    employerid int,
    spanish boolean,
    qblistid varchar(100),
    hippa boolean,
    hippadate timestamp,
    autocharge boolean,
    facilityid int,
    mdid int,
    admitdate timestamp,
    ccnumber varchar(25),
    ccexpmonth varchar(2),
    ccexpyear varchar(2),
    ccname varchar(41),
    ccaddress varchar(41),
    cczip varchar(41),
    ccaddresssame boolean,
    datechanged timestamp,
    dateuploaded timestamp,
    beginbalance double precision,
    password varchar(50),
    hippasignatureid int,
    patientimage bytea,
    customfield1 varchar(100),
    customfield2 varchar(100),
    customfield3 varchar(100),
    customfield4 varchar(100),
    customfield5 varchar(100),
    customfield6 varchar(100),
    customfield7 varchar(100),
    customfield8 varchar(100),
    customfield9 varchar(100),
    customfield10 varchar(100),
    lastchanged bytea not null default dbo.new_rowversion(),
    idqualifier varchar(2),
    useinternalid boolean,
    pregnancy int,
    smoker int,
    patlocation varchar(50),
    ssfileid varchar(50),
    allergies varchar(30),
    foreignsigs varchar(1),
    patallid int,
    allowtext boolean,
    inactive boolean,
    enabledispill boolean,
    units varchar(8),
    residence int,
    pet boolean,
    ispet boolean,
    breedid int,
    petweight double precision,
    petspay boolean,
    petweightform varchar(50),
    shownotesonprescription boolean,
    patientcell varchar(14),
    cyclefill boolean,
    cyclefillinterval int,
    lastcyclefilldate timestamp,
    nextcyclefilldate timestamp,
    bed varchar(30),
    emaradmitsent boolean,
    dischargedate timestamp,
    sendtopleio boolean,
    shippingaddress varchar(100),
    shippingcity varchar(50),
    shippingstate varchar(10),
    shippingzipcode varchar(10),
    shippingtype int,
    title int,
    usepmsrefnum boolean);

create table dbo.drugs (
    drugid serial primary key,
    drugname varchar(100),
    drugstrength varchar(18),
    drugform varchar(50),
    manufacturer varchar(75));

create table dbo.prescriptions (
    rxnumber int primary key,
    patientid int not null references dbo.patients,
    mdid int not null references dbo.doctors,
    drugid int not null references dbo.drugs,
    datewritten timestamp,
    sig text,
    qtyunits varchar(50),
    refills int,
    refillsremaining int);

create table dbo.fills (
    rxfillid int primary key,
    rxnumber int not null references dbo.prescriptions,
    filldate timestamp,
    solddate timestamp,
    qtydispensed double precision,
    dayssupply int,
    patientprice double precision,
    pharmacycost double precision);

-- Fills dated in the range, or whose id is in the comma-separated id list.
create function dbo.getrxtransactions(startdate timestamp, enddate timestamp, rxfillids text)
returns table (rxfillid int, rxnumber int, patientid int, doctorid int, formulaid int, datewritten timestamp,
    sig text, qtyunits text, refills int, refillsremaining int, filldate timestamp, solddate timestamp,
    qtydispensed double precision, dayssupply int, patientfirstname text, patientlastname text,
    patientaddress1 text, patientaddress2 text, patientcity text, patientstate text, patientzip text,
    patientbirthdate timestamp, patientgender text, patientphone text, patientcell text, patientemail text,
    petname text, petbirthdate timestamp, petgender text, petspecies text, petweight double precision,
    petdeceased text, petallergies text, doctorfirstname text, doctorlastname text, doctoraddress1 text,
    doctoraddress2 text, doctorcity text, doctorstate text, doctorzip text, doctorphone text,
    doctorphone2 text, doctorfax text, doctoremail text, doctordea text, doctornpi text, drugname text,
    drugstrength text, drugform text, formulamfg text, patientprice double precision,
    pharmacycost double precision)
language sql stable as $$
    select f.rxfillid, f.rxnumber, p.patientid, d.mdid, r.drugid, r.datewritten, r.sig, r.qtyunits, r.refills,
        r.refillsremaining, f.filldate, f.solddate, f.qtydispensed, f.dayssupply, p.firstname, p.lastname,
        p.addressline1, p.addressline2, p.city, p.state, p.zipcode, p.birthdate, p.gender, p.telephone,
        p.patientcell, p.email, p.firstname, p.birthdate, p.gender, '', p.petweight,
        case when p.deleted then 'T' else 'F' end, p.allergies, d.firstname, d.lastname, d.addressline1,
        d.addressline2, d.city, d.state, d.zip, d.telephone, d.telephone2, d.faxnumber, d.email, d.dea, '',
        g.drugname, g.drugstrength, g.drugform, g.manufacturer, f.patientprice, f.pharmacycost
    from dbo.fills f
    join dbo.prescriptions r on r.rxnumber = f.rxnumber
    join dbo.patients p on p.patientid = r.patientid
    join dbo.doctors d on d.mdid = r.mdid
    join dbo.drugs g on g.drugid = r.drugid
    where f.filldate between startdate and enddate
        or f.rxfillid in (select trim(id)::int from unnest(string_to_array(rxfillids, ',')) id
                          where trim(id) ~ '^[0-9]+$')
    order by f.filldate
$$;

create function dbo.getdoctor(mdid int) returns setof dbo.doctors language sql stable
    as 'select * from dbo.doctors d where d.mdid = getdoctor.mdid';

create function dbo.getpatient(patientid int) returns setof dbo.patients language sql stable
    as 'select * from dbo.patients p where p.patientid = getpatient.patientid';

-- Inserts a doctor; the new id and row version come back through the OUTPUT parameters.
create function dbo.createdoctor(lastname text, firstname text, mi text, title text, address1 text, address2 text, city text,
    state text, zipcode text, phone1 text, phone2 text, fax text, datelastseen timestamp,
    practice text, comments text, dea text, statelicense text, provider1 text, provider2 text,
    email text, importid int, username text, customfield1 text, customfield2 text, customfield3 text,
    customfield4 text, customfield5 text, customfield6 text, customfield7 text, customfield8 text,
    customfield9 text, customfield10 text, password text, dateuploaded timestamp,
    prescriberlocationcode text, usepmsrefnum boolean, doctorimage bytea, stateissued text,
    primaryid int, primaryname text, spi text, salesrep int, shippingaddressline1 text,
    shippingaddressline2 text, shippingcity text, shippingstate text, shippingzip text,
    shippingcountry text, inout mdid int, lastchanged bytea, inout rowversion bytea,
    out return_value int)
language plpgsql as $$
#variable_conflict use_variable
begin
    insert into dbo.doctors (lastname, firstname, mi, title, addressline1, addressline2, city, state, zip, telephone,
        telephone2, faxnumber, datelastseen, practice, comments, dea, statelic, provider1,
        provider2, email, importid, username, customfield1, customfield2, customfield3,
        customfield4, customfield5, customfield6, customfield7, customfield8, customfield9,
        customfield10, password, dateuploaded, prescriberlocationcode, usepmsrefnum, doctorimage,
        stateissued, primaryid, primaryname, spi, salesrep, shippingaddressline1,
        shippingaddressline2, shippingcity, shippingstate, shippingzip, shippingcountry, datechanged)
    values (lastname, firstname, mi, title, address1, address2, city, state, zipcode, phone1, phone2, fax,
        datelastseen, practice, comments, dea, statelicense, provider1, provider2, email,
        importid, username, customfield1, customfield2, customfield3, customfield4, customfield5,
        customfield6, customfield7, customfield8, customfield9, customfield10, password,
        dateuploaded, prescriberlocationcode, usepmsrefnum, doctorimage, stateissued, primaryid,
        primaryname, spi, salesrep, shippingaddressline1, shippingaddressline2, shippingcity,
        shippingstate, shippingzip, shippingcountry, now())
    returning doctors.mdid, doctors.lastchanged into mdid, rowversion;
    return_value := 0;
end $$;

-- Updates the doctor with every given value and gives it a new row version.
create function dbo.updatedoctor(mdid int, lastname text, firstname text, mi text, title text, addressline1 text, addressline2 text,
    city text, state text, zip text, telephone text, telephone2 text, faxnumber text,
    datelastseen timestamp, practice text, comments text, dea text, statelic text, provider1 text,
    provider2 text, email text, importid int, username text, customfield1 text, customfield2 text,
    customfield3 text, customfield4 text, customfield5 text, customfield6 text, customfield7 text,
    customfield8 text, customfield9 text, customfield10 text, lastchanged bytea, password text,
    datechanged timestamp, dateuploaded timestamp, prescriberlocationcode text, faxrequests boolean,
    doctorimage bytea, stateissued text, primaryid int, primaryname text, spi text, salesrep int,
    shippingaddressline1 text, shippingaddressline2 text, shippingcity text, shippingstate text,
    shippingzip text, shippingcountry text, country text, inout rowversion bytea,
    out return_value int)
language plpgsql as $$
#variable_conflict use_variable
begin
    update dbo.doctors d set lastname = lastname, firstname = firstname, mi = mi, title = title, addressline1 = addressline1,
        addressline2 = addressline2, city = city, state = state, zip = zip,
        telephone = telephone, telephone2 = telephone2, faxnumber = faxnumber,
        datelastseen = datelastseen, practice = practice, comments = comments, dea = dea,
        statelic = statelic, provider1 = provider1, provider2 = provider2, email = email,
        importid = importid, username = username, customfield1 = customfield1,
        customfield2 = customfield2, customfield3 = customfield3, customfield4 = customfield4,
        customfield5 = customfield5, customfield6 = customfield6, customfield7 = customfield7,
        customfield8 = customfield8, customfield9 = customfield9, customfield10 = customfield10,
        password = password, dateuploaded = dateuploaded,
        prescriberlocationcode = prescriberlocationcode, faxrequests = faxrequests,
        doctorimage = doctorimage, stateissued = stateissued, primaryid = primaryid,
        primaryname = primaryname, spi = spi, salesrep = salesrep,
        shippingaddressline1 = shippingaddressline1, shippingaddressline2 = shippingaddressline2,
        shippingcity = shippingcity, shippingstate = shippingstate, shippingzip = shippingzip,
        shippingcountry = shippingcountry, country = country, datechanged = now(), lastchanged = dbo.new_rowversion()
    where d.mdid = mdid
    returning d.lastchanged into rowversion;
    return_value := 0;
end $$;

-- Inserts a patient; its return value is the new patient id.
create function dbo.createpatient(lastname text, firstname text, addressline1 text, addressline2 text, city text, state text,
    zipcode text, country text, telephone text, phone2 text, gender text, birthdate timestamp,
    accountnumber text, medicalrecordnum text, email text, out return_value int)
language plpgsql as $$
#variable_conflict use_variable
begin
    insert into dbo.patients (lastname, firstname, addressline1, addressline2, city, state, zipcode, country, telephone,
        patientcell, gender, birthdate, accountnumber, medicalrecordnum, email, datechanged)
    values (lastname, firstname, addressline1, addressline2, city, state, zipcode, country, telephone,
        phone2, gender, birthdate, accountnumber, medicalrecordnum, email, now())
    returning patients.patientid into return_value;
end $$;

-- UpdatePatient has more parameters than a PostgreSQL function may take (100), so its values come
-- in one row of this type, which the TDS stand-in builds by parameter name.
create type dbo.updatepatient_args as (patientid int, lastname text, firstname text, mi text, addressline1 text, addressline2 text,
    city text, state text, zipcode text, country text, billingaddress text, billingcity text,
    billingstate text, billingzipcode text, telephone text, fax text, gender text,
    birthdate timestamp, accountnumber text, medicalrecordnum text, unit text, room text,
    location text, weight double precision, heightcm double precision, notes text,
    chargeaccount boolean, arcustomerid int, marriagestatus text, studentstatus text, workphone text,
    email text, patinsid int, conditions text, easyopen boolean, ssn text, pricetableid int,
    allergieslarge text, importid int, diagnosis text, username text, deleted boolean,
    injurydate timestamp, injurytype text, employerid int, spanish boolean, qblistid text,
    hippa boolean, hippadate timestamp, autocharge boolean, facilityid int, mdid int,
    admitdate timestamp, ccnumber text, ccexpmonth text, ccexpyear text, ccname text, ccaddress text,
    cczip text, ccaddresssame boolean, dateuploaded timestamp, pregnancy int, smoker int,
    patlocation text, beginbalance double precision, customfield1 text, customfield2 text,
    customfield3 text, customfield4 text, customfield5 text, customfield6 text, customfield7 text,
    customfield8 text, customfield9 text, customfield10 text, idqualifier text,
    useinternalid boolean, password text, patientimage bytea, lastchanged bytea, residence int,
    shownotesonprescription boolean, patientcell text, cyclefill boolean, cyclefillinterval int,
    lastcyclefilldate timestamp, nextcyclefilldate timestamp, usepmsrefnum boolean, breedid int,
    petweight double precision, petspay boolean, petweightform text, bed text, emaradmitsent boolean,
    dischargedate timestamp, sendtopleio boolean, shippingaddress text, shippingcity text,
    shippingstate text, shippingzipcode text, shippingtype int, title int, allowtext boolean,
    inactive boolean, enabledispill boolean);

-- Updates the patient with every given value (Weight in pounds, stored as WeightKg) and gives it a
-- new row version.
create function dbo.updatepatient(a dbo.updatepatient_args, out rowversion bytea, out return_value int)
language plpgsql as $$
begin
    update dbo.patients p set weightkg = a.weight / 2.2, lastname = a.lastname, firstname = a.firstname, mi = a.mi, addressline1 = a.addressline1,
        addressline2 = a.addressline2, city = a.city, state = a.state, zipcode = a.zipcode,
        country = a.country, billingaddress = a.billingaddress, billingcity = a.billingcity,
        billingstate = a.billingstate, billingzipcode = a.billingzipcode,
        telephone = a.telephone, fax = a.fax, gender = a.gender, birthdate = a.birthdate,
        accountnumber = a.accountnumber, medicalrecordnum = a.medicalrecordnum, unit = a.unit,
        room = a.room, location = a.location, heightcm = a.heightcm, notes = a.notes,
        chargeaccount = a.chargeaccount, arcustomerid = a.arcustomerid,
        marriagestatus = a.marriagestatus, studentstatus = a.studentstatus,
        workphone = a.workphone, email = a.email, patinsid = a.patinsid,
        conditions = a.conditions, easyopen = a.easyopen, ssn = a.ssn,
        pricetableid = a.pricetableid, allergieslarge = a.allergieslarge, importid = a.importid,
        diagnosis = a.diagnosis, username = a.username, deleted = a.deleted,
        injurydate = a.injurydate, injurytype = a.injurytype, employerid = a.employerid,
        spanish = a.spanish, qblistid = a.qblistid, hippa = a.hippa, hippadate = a.hippadate,
        autocharge = a.autocharge, facilityid = a.facilityid, mdid = a.mdid,
        admitdate = a.admitdate, ccnumber = a.ccnumber, ccexpmonth = a.ccexpmonth,
        ccexpyear = a.ccexpyear, ccname = a.ccname, ccaddress = a.ccaddress, cczip = a.cczip,
        ccaddresssame = a.ccaddresssame, dateuploaded = a.dateuploaded, pregnancy = a.pregnancy,
        smoker = a.smoker, patlocation = a.patlocation, beginbalance = a.beginbalance,
        customfield1 = a.customfield1, customfield2 = a.customfield2,
        customfield3 = a.customfield3, customfield4 = a.customfield4,
        customfield5 = a.customfield5, customfield6 = a.customfield6,
        customfield7 = a.customfield7, customfield8 = a.customfield8,
        customfield9 = a.customfield9, customfield10 = a.customfield10,
        idqualifier = a.idqualifier, useinternalid = a.useinternalid, password = a.password,
        patientimage = a.patientimage, residence = a.residence,
        shownotesonprescription = a.shownotesonprescription, patientcell = a.patientcell,
        cyclefill = a.cyclefill, cyclefillinterval = a.cyclefillinterval,
        lastcyclefilldate = a.lastcyclefilldate, nextcyclefilldate = a.nextcyclefilldate,
        usepmsrefnum = a.usepmsrefnum, breedid = a.breedid, petweight = a.petweight,
        petspay = a.petspay, petweightform = a.petweightform, bed = a.bed,
        emaradmitsent = a.emaradmitsent, dischargedate = a.dischargedate,
        sendtopleio = a.sendtopleio, shippingaddress = a.shippingaddress,
        shippingcity = a.shippingcity, shippingstate = a.shippingstate,
        shippingzipcode = a.shippingzipcode, shippingtype = a.shippingtype, title = a.title,
        allowtext = a.allowtext, inactive = a.inactive, enabledispill = a.enabledispill, datechanged = now(), lastchanged = dbo.new_rowversion()
    where p.patientid = a.patientid
    returning p.lastchanged into rowversion;
    return_value := 0;
end $$;
