/* Stand-in for the PK compounding database (Firebird): the plainest schema holding only the
   tables, columns and generators that PkCompounderRepository and PkCompounderHelper use. */
create table INSURANCE (
    INSURANCE_ID integer not null primary key,
    NAME varchar(60));

create table DOCTOR (
    DOCTOR_ID integer not null primary key,
    FIRSTNAME varchar(40),
    LASTNAME varchar(40),
    TITLE varchar(10),
    REGADDRESS1 varchar(60),
    REGADDRESS2 varchar(60),
    REGCITY varchar(40),
    REGSTATE varchar(2),
    REGZIP varchar(10),
    PHONE1 varchar(20),
    PHONE2 varchar(20),
    CELLULAR varchar(20),
    FAX varchar(20),
    EMAIL varchar(60),
    DEA varchar(15),
    NAT_PROV_PROV_ID varchar(15),
    TYPEOFPRACTICE varchar(30),
    BUSINESSNAME varchar(60),
    DATE_ENTERED date,
    LAST_MODIFIED date,
    ACTIVATED char(1),
    MEMO varchar(200));

create table PATIENT (
    PATIENT_ID integer not null primary key,
    FIRSTNAME varchar(60),
    LASTNAME varchar(40),
    PETNAME varchar(40),
    REGADDRESS1 varchar(60),
    REGADDRESS2 varchar(60),
    REGCITY varchar(40),
    REGSTATE varchar(2),
    REGZIP varchar(10),
    BIRTHDATE date,
    GENDER char(1),
    PHONE1 varchar(20),
    PHONE2 varchar(20),
    EMAIL varchar(60),
    SPECIES varchar(30),
    INSURANCE1ID integer,
    GROUPNUMBER1 varchar(20),
    CARDNUMBER1 varchar(20),
    INSURANCE2ID integer,
    GROUPNUMBER2 varchar(20),
    CARDNUMBER2 varchar(20),
    WEIGHT_KG double precision,
    DECEASED char(1),
    DATE_ENTERED date,
    LAST_MODIFIED date,
    ACTIVATED char(1),
    MEMO varchar(200));

create table ALLERGY (
    ALLERGY_ID integer not null primary key,
    DESCRIPTION varchar(60));

create table PATALLERGY (
    PATIENT_ID integer not null,
    ALLERGY_ID integer not null,
    primary key (PATIENT_ID, ALLERGY_ID));

create table FORMULA (
    FORMULA_ID integer not null primary key,
    NAME varchar(100),
    GENERIC_NAME varchar(100),
    FORM varchar(30),
    STRENGTH varchar(30),
    QUANTITY_1 numeric(15,4),
    QUANTITY_UNITS varchar(10),
    COMMON_USES varchar(200),
    LABELING varchar(200),
    INSTRUCTIONS blob sub_type 0,
    THERAPEUTIC_CLASS varchar(60),
    SPEEDCODE varchar(20),
    UNIT_AWP numeric(15,4) default 0 not null,
    MANUFACTURER varchar(60));

create table UNITS (
    UNIT_ID integer not null primary key,
    CODE varchar(10),
    DESCRIPTION varchar(40));

create table CHEMICAL (
    CHEMICAL_ID integer not null primary key,
    NAME varchar(100),
    FORM varchar(30));

create table FORMCHEM (
    FORMULA_ID integer not null,
    CHEMICAL_ID integer not null,
    QUANTITY_1 numeric(15,4),
    UNIT_ID integer,
    ACTIVE_INGREDIENT char(1),
    DISPLAY_ORDER_ID integer,
    primary key (FORMULA_ID, CHEMICAL_ID));

create table RXMAIN (
    RXMAIN_ID integer not null primary key,
    RX_NUMBER integer not null,
    PATIENT_ID integer not null,
    DOCTOR_ID integer not null,
    FORMULA_ID integer not null,
    DATE_WRITTEN date not null,
    SIG blob sub_type 0,
    REFILLS integer,
    REFILLS_REMAINING integer,
    TOTAL_QTY_ON_RX numeric(15,4),
    QUANTITY_UNITS varchar(10));

create table RXFILL (
    RXFILL_ID integer not null primary key,
    RXMAIN_ID integer not null,
    RX_NUMBER integer not null,
    FILL_DATE date not null,
    QUANTITY numeric(15,4) not null,
    DAYS_SUPPLY integer,
    PATIENT_PRICE numeric(15,2),
    CO_PAY numeric(15,2),
    INSURANCE_PAY numeric(15,2),
    PHARMACY_COST numeric(15,2),
    SHIPPING_PRICE numeric(15,2),
    DATE_SOLD date);

create generator DOCTOR_ID_GEN;
create generator PATIENT_ID_GEN;
commit;
