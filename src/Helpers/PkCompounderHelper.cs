/*
 * Holds the SQL text used to read prescription fills, patients, doctors, formulas and allergies,
 * and to mark doctors as veterinarians. It also holds extension methods that turn doctor and
 * patient models into insert and update statements, and the connection string. The constant
 * queries take @ parameters that the caller binds. The statement builders instead write every
 * value straight into the SQL text: strings go through Escape inside single quotes, dates go
 * through FormatDate, and ids and weight are written unquoted. The builders write the model's id
 * exactly as it stands, so it must be set before the statement is built.
 */
using System;
using AltaVel.Integration.Models;
using AltaVel.Integration.Properties;

namespace AltaVel.Integration.Helpers
{
    public static class PkCompounderHelper
	{
		public const string PkUpdateDateRangeSql = @"
			select
				rxo.RXFILL_ID as RxFillId,
				rxo.RX_NUMBER as RxNumber,
				pr.PATIENT_ID as PatiendId,
				pr.DOCTOR_ID as DoctorId,
				pr.FORMULA_ID as FormulaId,
				pr.DATE_WRITTEN as DateWritten,
				pr.SIG as Sig,
				pr.REFILLS as Refills,
				pr.REFILLS_REMAINING as RefillsRemaining,
				rxo.FILL_DATE as FillDate,
				rxo.QUANTITY as QtyDispensed,
				rxo.DAYS_SUPPLY as DaySupply,
				pat.FIRSTNAME as PatientFirstName,
				pat.LASTNAME as PatientLastName,
				pat.REGADDRESS1 as PatientAddress1,
				pat.REGADDRESS2 as PatientAddress2,
				pat.REGCITY as PatientCity,
				pat.REGSTATE as PatientState,
				pat.REGZIP as PatientZip,
				pat.BIRTHDATE as BirthDate,
				pat.GENDER as Gender,
				pat.PHONE1 as PatientPhone1,
				pat.PHONE2 as PatientPhone2,
				pat.EMAIL as PatientEmail,
				pat.SPECIES as Species,
				pat.INSURANCE1ID as Insurance1Id,
				pins.NAME as Insurance1,
				pat.GROUPNUMBER1 as GroupNumber1,
				pat.CARDNUMBER1 as CardNumber1,
				pat.INSURANCE2ID as Insurance2Id,
				sins.NAME as Insurance2,
				pat.GROUPNUMBER2 as GroupNumber2,
				pat.CARDNUMBER2 as CardNumber2,
				doc.FIRSTNAME as DoctorFirstName,
				doc.LASTNAME as DoctorLastName,
				doc.TITLE as DoctorTitle,
				doc.REGADDRESS1 as DoctorAddress1,
				doc.REGADDRESS2 as DoctorAddress2,
				doc.REGCITY as DoctorCity,
				doc.REGSTATE as DoctorState,
				doc.REGZIP as DoctorZip,
				doc.PHONE1 as DoctorPhone,
				doc.PHONE2 as DoctorPhone2,
				doc.CELLULAR as CellPhone,
				doc.FAX as Fax,
				doc.EMAIL as DoctorEmail,
				doc.DEA as DoctorDea,
				doc.NAT_PROV_PROV_ID as DoctorNpi,
				doc.TYPEOFPRACTICE as DoctorSpecialty,
				drg.NAME as DrugName,
				drg.STRENGTH as DrugStrength,
				drg.FORM as DrugForm,
				drg.SPEEDCODE as DrugSpeedCode,
				drg.UNIT_AWP as FormulaUnitAwp,
				drg.MANUFACTURER as FormulaMfg,
				rxo.PATIENT_PRICE as PatientPrice,
				rxo.CO_PAY as PatientCopay,
				rxo.INSURANCE_PAY as InsurancePay,
				rxo.PHARMACY_COST as PharmacyCost,
				rxo.SHIPPING_PRICE as ShippingPrice,
				al.DESCRIPTION as PatientAllergy,
				pr.TOTAL_QTY_ON_RX as TotalQty,
				pr.QUANTITY_UNITS as QtyUnits,
				rxo.DATE_SOLD as SoldDate,
				pat.WEIGHT_KG as Weight,
				pat.DECEASED as Deceased,
				pat.PETNAME
			from RXFILL rxo
			join RXMAIN pr
				on pr.rxmain_id = rxo.rxmain_id
			join PATIENT pat
				on pat.PATIENT_ID = pr.PATIENT_ID
			join DOCTOR doc
				on doc.DOCTOR_ID = pr.DOCTOR_ID
			join FORMULA drg
				on drg.FORMULA_ID = pr.FORMULA_ID
			left outer join INSURANCE pins
				on pat.INSURANCE1ID = pins.INSURANCE_ID
			left outer join INSURANCE sins
				on pat.INSURANCE2ID = sins.INSURANCE_ID
			left outer join PATALLERGY pal
				on pat.PATIENT_ID = pal.PATIENT_ID
			left outer join ALLERGY al
				on pal.ALLERGY_ID = al.ALLERGY_ID
			where doc.TYPEOFPRACTICE = 'VETERINARIAN'
			and (rxo.FILL_DATE BETWEEN @START_DATE AND @END_DATE
			or rxo.RXFILL_ID in ([RXFILL_IDS]))
			order by rxo.FILL_DATE
			";

		public const string PkUpdateRxFillIdSql = @"
			select
				rxo.RXFILL_ID as RxFillId,
				rxo.RX_NUMBER as RxNumber,
				pr.PATIENT_ID as PatiendId,
				pr.DOCTOR_ID as DoctorId,
				pr.FORMULA_ID as FormulaId,
				pr.DATE_WRITTEN as DateWritten,
				pr.SIG as Sig,
				pr.REFILLS as Refills,
				pr.REFILLS_REMAINING as RefillsRemaining,
				rxo.FILL_DATE as FillDate,
				rxo.QUANTITY as QtyDispensed,
				rxo.DAYS_SUPPLY as DaySupply,
				pat.FIRSTNAME as PatientFirstName,
				pat.LASTNAME as PatientLastName,
				pat.REGADDRESS1 as PatientAddress1,
				pat.REGADDRESS2 as PatientAddress2,
				pat.REGCITY as PatientCity,
				pat.REGSTATE as PatientState,
				pat.REGZIP as PatientZip,
				pat.BIRTHDATE as BirthDate,
				pat.GENDER as Gender,
				pat.PHONE1 as PatientPhone1,
				pat.PHONE2 as PatientPhone2,
				pat.EMAIL as PatientEmail,
				pat.SPECIES as Species,
				pat.INSURANCE1ID as Insurance1Id,
				pins.NAME as Insurance1,
				pat.GROUPNUMBER1 as GroupNumber1,
				pat.CARDNUMBER1 as CardNumber1,
				pat.INSURANCE2ID as Insurance2Id,
				sins.NAME as Insurance2,
				pat.GROUPNUMBER2 as GroupNumber2,
				pat.CARDNUMBER2 as CardNumber2,
				doc.FIRSTNAME as DoctorFirstName,
				doc.LASTNAME as DoctorLastName,
				doc.TITLE as DoctorTitle,
				doc.REGADDRESS1 as DoctorAddress1,
				doc.REGADDRESS2 as DoctorAddress2,
				doc.REGCITY as DoctorCity,
				doc.REGSTATE as DoctorState,
				doc.REGZIP as DoctorZip,
				doc.PHONE1 as DoctorPhone,
				doc.PHONE2 as DoctorPhone2,
				doc.CELLULAR as CellPhone,
				doc.FAX as Fax,
				doc.EMAIL as DoctorEmail,
				doc.DEA as DoctorDea,
				doc.NAT_PROV_PROV_ID as DoctorNpi,
				doc.TYPEOFPRACTICE as DoctorSpecialty,
				drg.NAME as DrugName,
				drg.STRENGTH as DrugStrength,
				drg.FORM as DrugForm,
				drg.SPEEDCODE as DrugSpeedCode,
				drg.UNIT_AWP as FormulaUnitAwp,
				drg.MANUFACTURER as FormulaMfg,
				rxo.PATIENT_PRICE as PatientPrice,
				rxo.CO_PAY as PatientCopay,
				rxo.INSURANCE_PAY as InsurancePay,
				rxo.PHARMACY_COST as PharmacyCost,
				rxo.SHIPPING_PRICE as ShippingPrice,
				al.DESCRIPTION as PatientAllergy,
				pr.TOTAL_QTY_ON_RX as TotalQty,
				pr.QUANTITY_UNITS as QtyUnits,
				rxo.DATE_SOLD as SoldDate,
				pat.WEIGHT_KG as Weight,
				pat.DECEASED as Deceased,
				pat.PETNAME
			from RXFILL rxo
			join RXMAIN pr
				on pr.rxmain_id = rxo.rxmain_id
			join PATIENT pat
				on pat.PATIENT_ID = pr.PATIENT_ID
			join DOCTOR doc
				on doc.DOCTOR_ID = pr.DOCTOR_ID
			join FORMULA drg
				on drg.FORMULA_ID = pr.FORMULA_ID
			left outer join INSURANCE pins
				on pat.INSURANCE1ID = pins.INSURANCE_ID
			left outer join INSURANCE sins
				on pat.INSURANCE2ID = sins.INSURANCE_ID
			left outer join PATALLERGY pal
				on pat.PATIENT_ID = pal.PATIENT_ID
			left outer join ALLERGY al
				on pal.ALLERGY_ID = al.ALLERGY_ID
			where rxo.RXFILL_ID = @RX_FILL_ID
			";

		/// <summary>
		/// Returns each distinct RX_NUMBER, REFILLS and REFILLS_REMAINING combination among
		/// prescriptions that have a fill dated inside the range. A prescription filled twice in
		/// the range still appears once, because its three values are the same on both rows.
		/// </summary>
		public const string PkRefillsUpdateSql = @"
			select distinct
				pr.RX_NUMBER as RxNumber,
				pr.REFILLS as Refills,
				pr.REFILLS_REMAINING as RefillsRemaining
			from RXFILL rxo
			join RXMAIN pr
				on pr.rxmain_id = rxo.rxmain_id
			where rxo.FILL_DATE BETWEEN @START_DATE AND @END_DATE
			order by rxo.FILL_DATE
			";

		public const string PkPatientAllergiesSql = @"
			select distinct
				pal.PATIENT_ID,
				pal.ALLERGY_ID,
				al.DESCRIPTION
			from PATALLERGY pal
			join ALLERGY al
				on pal.ALLERGY_ID = al.ALLERGY_ID
			where pal.PATIENT_ID = @PatientId
			";

		/// <summary>
		/// Each run advances the DOCTOR_ID_GEN sequence and returns the new value, read through a
		/// system table that has one row, so every call uses up a number even if no insert follows.
		/// </summary>
		public const string PkGetMaxDoctorIdSql = @"
			select next value for DOCTOR_ID_GEN
			from rdb$database
			";

		public const string PkGetDoctorSql = @"
			select 
				doc.FIRSTNAME as DoctorFirstName,
				doc.LASTNAME as DoctorLastName,
				doc.TITLE as DoctorTitle,
				doc.REGADDRESS1 as DoctorAddress1,
				doc.REGADDRESS2 as DoctorAddress2,
				doc.REGCITY as DoctorCity,
				doc.REGSTATE as DoctorState,
				doc.REGZIP as DoctorZip,
				doc.PHONE1 as DoctorPhone,
				doc.PHONE2 as DoctorPhone2,
				doc.CELLULAR as CellPhone,
				doc.FAX as Fax,
				doc.EMAIL as DoctorEmail,
				doc.DEA as DoctorDea,
				doc.NAT_PROV_PROV_ID as DoctorNpi,
				doc.TYPEOFPRACTICE as DoctorSpecialty
			from DOCTOR doc
			where doc.DOCTOR_ID = @DoctorId
			";

		/// <summary>
		/// Works like the doctor query above, but advances PATIENT_ID_GEN, so each run uses up one
		/// patient number.
		/// </summary>
		public const string PkGetMaxPatientIdSql = @"
			select next value for PATIENT_ID_GEN
			from rdb$database
			";

		/// <summary>
		/// Returns one patient's details. The allergy outer joins give one row per allergy, or a
		/// single row with a null allergy when the patient has none.
		/// </summary>
		public const string PkGetPatientSql = @"
			select
				pat.FIRSTNAME as PatientFirstName,
				pat.LASTNAME as PatientLastName,
				pat.REGADDRESS1 as PatientAddress1,
				pat.REGADDRESS2 as PatientAddress2,
				pat.REGCITY as PatientCity,
				pat.REGSTATE as PatientState,
				pat.REGZIP as PatientZip,
				pat.BIRTHDATE as BirthDate,
				pat.GENDER as Gender,
				pat.PHONE1 as PatientPhone1,
				pat.PHONE2 as PatientPhone2,
				pat.EMAIL as PatientEmail,
				pat.SPECIES as Species,
				pat.WEIGHT_KG as Weight,
				pat.DECEASED as Deceased,
				al.DESCRIPTION as PatientAllergy,
				pat.PETNAME
			from PATIENT pat
			left outer join PATALLERGY pal
				on pat.PATIENT_ID = pal.PATIENT_ID
			left outer join ALLERGY al
				on pal.ALLERGY_ID = al.ALLERGY_ID
			where pat.PATIENT_ID = @PatientId
			";

		public const string PkGetFormulaSql = @"
			select
				FORMULA_ID,
				NAME,
				GENERIC_NAME,
				FORM,
				STRENGTH,
				QUANTITY_1,
				QUANTITY_UNITS,
				COMMON_USES,
				LABELING,
				INSTRUCTIONS ,
				THERAPEUTIC_CLASS
			from FORMULA
			where FORMULA_ID = @FormulaId
			";

		public const string PkGetFormulaIngredientsSql = @"
			select
				a.CHEMICAL_ID,
				b.FORMULA_ID,
				a.NAME,
				a.FORM,
				b.QUANTITY_1,
				c.CODE,
				c.DESCRIPTION
			from CHEMICAL a
			join FORMCHEM b
				on a.CHEMICAL_ID = b.CHEMICAL_ID
			join UNITS c
				on b.UNIT_ID = c.UNIT_ID
			join FORMULA d
				on d.FORMULA_ID = b.FORMULA_ID
			where b.ACTIVE_INGREDIENT = 'T'
			and d.FORMULA_ID = @FormulaId
			order by b.DISPLAY_ORDER_ID
			";

		/// <summary>
		/// Finds doctors who wrote a prescription for a patient whose species is set and is not
		/// 'HUMAN', and whose TYPEOFPRACTICE is null or empty. A doctor with any practice type
		/// already set is not listed. A null species does not count as non-human.
		/// </summary>
		public const string PkGetVetsWithNoSpecialty = @"
			select distinct
				d.DOCTOR_ID,
				d.FIRSTNAME,
				d.LASTNAME,
				d.REGADDRESS1,
				d.REGADDRESS2,
				d.REGCITY,
				d.REGSTATE,
				d.REGZIP,
				d.PHONE1,
				d.DEA,
				d.TYPEOFPRACTICE
			from RXMAIN rx
			join PATIENT p
				on rx.PATIENT_ID = p.PATIENT_ID
			join doctor d
				on rx.DOCTOR_ID = d.DOCTOR_ID
			where p.SPECIES is not null
				and p.SPECIES != 'HUMAN'
			and (d.TYPEOFPRACTICE is null
				or d.TYPEOFPRACTICE = '')
			";

		/// <summary>
		/// Applies the same selection as PkGetVetsWithNoSpecialty and sets TYPEOFPRACTICE to
		/// 'VETERINARIAN' for those doctors. After it runs, the query above returns nothing for
		/// them, and the fill queries begin to include their prescriptions.
		/// </summary>
		public const string PkSetVeterinarians = @"
			update DOCTOR
			set TYPEOFPRACTICE = 'VETERINARIAN'
			where DOCTOR_ID in
				(select distinct 
					d.DOCTOR_ID
				from RXMAIN rx
				join PATIENT p
					on rx.PATIENT_ID = p.PATIENT_ID
				join DOCTOR d
					on rx.DOCTOR_ID = d.DOCTOR_ID
				where p.SPECIES is not null
					and p.SPECIES != 'HUMAN'
				and (d.TYPEOFPRACTICE is null
					or d.TYPEOFPRACTICE = ''))
			";

		/// <summary>
		/// Returns every doctor whose practice type is exactly 'VETERINARIAN', whether or not they
		/// have prescriptions.
		/// </summary>
		public const string PkGetVets = @"
			select 
				d.DOCTOR_ID,
				d.FIRSTNAME,
				d.LASTNAME,
				d.REGADDRESS1,
				d.REGADDRESS2,
				d.REGCITY,
				d.REGSTATE,
				d.REGZIP,
				d.PHONE1,
				d.FAX,
				d.DEA,
				d.TYPEOFPRACTICE
			from doctor d
			where d.TYPEOFPRACTICE = 'VETERINARIAN'
			";

		public const string PkGetPracticeVets = @"
			select 
				d.DOCTOR_ID,
				d.FIRSTNAME,
				d.LASTNAME,
				d.REGADDRESS1,
				d.REGADDRESS2,
				d.REGCITY,
				d.REGSTATE,
				d.REGZIP,
				d.PHONE1,
				d.FAX,
				d.DEA,
				d.TYPEOFPRACTICE,
                d.BUSINESSNAME
			from doctor d
			where d.TYPEOFPRACTICE = 'VETERINARIAN'
            and d.BUSINESSNAME is not null
            and d.BUSINESSNAME != ''
            and d.DOCTOR_ID not in (@PracticeDoctorIds)
            order by d.BUSINESSNAME, d.LASTNAME, d.FIRSTNAME
            ";

		/// <summary>
		/// Finds patients recorded as species 'HUMAN' who have a prescription from a doctor marked
		/// as a veterinarian. DISTINCT keeps one row per patient even when there are several such
		/// prescriptions.
		/// </summary>
		public const string PkGetHumanVetPatients = @"
			select distinct
				p.PATIENT_ID,
				p.FIRSTNAME,
				p.LASTNAME,
				p.PETNAME,
				p.REGADDRESS1,
				p.REGADDRESS2,
				p.REGCITY,
				p.REGSTATE,
				p.REGZIP,
				p.PHONE1,
				p.SPECIES
			from RXMAIN rx
			join PATIENT p
				on rx.PATIENT_ID = p.PATIENT_ID
			join DOCTOR d
				on rx.DOCTOR_ID = d.DOCTOR_ID
			where d.TYPEOFPRACTICE = 'VETERINARIAN'
			and p.SPECIES = 'HUMAN'
			";

		/// <summary>
		/// Builds an INSERT for DOCTOR from the model. DATE_ENTERED and LAST_MODIFIED are both set
		/// to today's local date, and ACTIVATED is set to 'T'.
		/// </summary>
		public static string ToInsertSql(this IntegrationDoctor doctor)
		{
			// A null text field reaches the SQL as an empty quoted string, not NULL, because
			// Escape returns null and interpolation renders null as empty text. For example, a
			// null Fax becomes ''. A last name of O'Neil is written as 'O''Neil'.
			var sql = $@"
				insert into DOCTOR
					(DOCTOR_ID,
					FIRSTNAME,
					LASTNAME,
					TITLE,
					REGADDRESS1,
					REGADDRESS2,
					REGCITY,
					REGSTATE,
					REGZIP,
					PHONE1,
					PHONE2,
					CELLULAR,
					FAX,
					EMAIL,
					DEA,
					NAT_PROV_PROV_ID,
					TYPEOFPRACTICE,
					DATE_ENTERED,
					LAST_MODIFIED,
					ACTIVATED,
					MEMO)
				values
					({doctor.DoctorId},'{Escape(doctor.DoctorFirstName)}','{Escape(doctor.DoctorLastName)}','{Escape(doctor.DoctorTitle)}','{Escape(doctor.DoctorAddress1)}','{Escape(doctor.DoctorAddress2)}','{Escape(doctor.DoctorCity)}','{Escape(doctor.DoctorState)}','{Escape(doctor.DoctorZip)}','{Escape(doctor.DoctorPhone)}','{Escape(doctor.DoctorPhone2)}','{Escape(doctor.CellPhone)}','{Escape(doctor.Fax)}','{Escape(doctor.DoctorEmail)}','{Escape(doctor.DoctorDea)}','{Escape(doctor.DoctorNpi)}','{Escape(doctor.DoctorSpecialty)}','{PkCompounderHelper.FormatDate(System.DateTime.Now.Date)}','{PkCompounderHelper.FormatDate(System.DateTime.Now.Date)}','T','Inserted from AltaVel')";

			return sql;
		}

		/// <summary>
		/// Builds an UPDATE for the doctor row whose DOCTOR_ID equals the model's DoctorId. It
		/// rewrites the contact fields, DEA and NAT_PROV_PROV_ID, sets LAST_MODIFIED to today and
		/// replaces MEMO. TYPEOFPRACTICE is not among the columns it sets.
		/// </summary>
		public static string ToUpdateSql(this IntegrationDoctor doctor)
		{
			// No space separates the closing quote of MEMO and where. The statement still reads as
			// intended, because the quote ends the string literal before the keyword.
			var sql = $@"
				update DOCTOR
				set
					FIRSTNAME = '{Escape(doctor.DoctorFirstName)}',LASTNAME = '{Escape(doctor.DoctorLastName)}',TITLE = '{Escape(doctor.DoctorTitle)}',REGADDRESS1 = '{Escape(doctor.DoctorAddress1)}',REGADDRESS2 = '{Escape(doctor.DoctorAddress2)}',REGCITY = '{Escape(doctor.DoctorCity)}',REGSTATE = '{Escape(doctor.DoctorState)}',REGZIP = '{Escape(doctor.DoctorZip)}',PHONE1 = '{Escape(doctor.DoctorPhone)}',PHONE2 = '{Escape(doctor.DoctorPhone2)}',CELLULAR = '{Escape(doctor.CellPhone)}',FAX = '{Escape(doctor.Fax)}',EMAIL = '{Escape(doctor.DoctorEmail)}',DEA = '{Escape(doctor.DoctorDea)}',NAT_PROV_PROV_ID = '{Escape(doctor.DoctorNpi)}',LAST_MODIFIED = '{FormatDate(System.DateTime.Now.Date)}',MEMO = 'Updated by Veterinarian in AltaVel'where DOCTOR_ID = {doctor.DoctorId}";

			return sql;
		}

		/// <summary>
		/// Builds an INSERT for PATIENT. FIRSTNAME takes PatientFullFirstName, BIRTHDATE goes
		/// through FormatDate, DECEASED is not written, and the entry and modified dates are both
		/// today.
		/// </summary>
		public static string ToInsertSql(this IntegrationPatient patient)
		{
			// Weight is written unquoted. When Weight has no value, the literal NULL is written.
			// Otherwise its ToString text is written, so a weight of 12.5 becomes 12.5 in the
			// VALUES list.
			var sql = $@"
				insert into PATIENT
					(PATIENT_ID,
					FIRSTNAME,
					LASTNAME,
					PETNAME,
					REGADDRESS1,
					REGADDRESS2,
					REGCITY,
					REGSTATE,
					REGZIP,
					BIRTHDATE,
					GENDER,
					PHONE1,
					PHONE2,
					EMAIL,
					SPECIES,
					WEIGHT_KG,
					DATE_ENTERED,
					LAST_MODIFIED,
					ACTIVATED,
					MEMO)
				values
					({patient.PatientId},'{Escape(patient.PatientFullFirstName)}','{Escape(patient.PatientLastName)}','{Escape(patient.PetName)}','{Escape(patient.PatientAddress1)}','{Escape(patient.PatientAddress2)}','{Escape(patient.PatientCity)}','{Escape(patient.PatientState)}','{Escape(patient.PatientZip)}','{FormatDate(patient.BirthDate)}','{Escape(patient.PatientGender)}','{Escape(patient.PatientPhone1)}','{Escape(patient.PatientPhone2)}','{Escape(patient.PatientEmail)}','{Escape(patient.PatientSpecies)}',{(!patient.Weight.HasValue ? "NULL" : patient.Weight.ToString())},'{FormatDate(System.DateTime.Now.Date)}','{FormatDate(System.DateTime.Now.Date)}','T','Inserted by Veterinarian in AltaVel')";

			return sql;
		}

		/// <summary>
		/// Builds an UPDATE for the patient row matching PatientId. Unlike the insert, it also
		/// writes DECEASED, passed through Escape and quoted like the other text fields.
		/// </summary>
		public static string ToUpdateSql(this IntegrationPatient patient)
		{
			// As in the insert, empty or null strings become '' rather than NULL, and a missing
			// weight becomes the NULL literal.
			var sql = $@"
				update PATIENT
				set
					FIRSTNAME = '{Escape(patient.PatientFullFirstName)}',LASTNAME = '{Escape(patient.PatientLastName)}',PETNAME = '{Escape(patient.PetName)}',REGADDRESS1 = '{Escape(patient.PatientAddress1)}',REGADDRESS2 = '{Escape(patient.PatientAddress2)}',REGCITY = '{Escape(patient.PatientCity)}',REGSTATE = '{Escape(patient.PatientState)}',REGZIP = '{Escape(patient.PatientZip)}',BIRTHDATE = '{FormatDate(patient.BirthDate)}',GENDER = '{Escape(patient.PatientGender)}',PHONE1 = '{Escape(patient.PatientPhone1)}',PHONE2 = '{Escape(patient.PatientPhone2)}',EMAIL = '{Escape(patient.PatientEmail)}',SPECIES = '{Escape(patient.PatientSpecies)}',WEIGHT_KG = {(!patient.Weight.HasValue ? "NULL" : patient.Weight.ToString())},DECEASED = '{Escape(patient.Deceased)}',LAST_MODIFIED = '{FormatDate(System.DateTime.Now.Date)}'where PATIENT_ID = {patient.PatientId}";

			return sql;
		}

		/// <summary>
		/// In this custom format the hyphens are literal characters, so the output does not depend
		/// on the culture's date separator. Month 3, day 5 becomes "03-05-" followed by the
		/// four-digit year. No time part is included.
		/// </summary>
		private static string FormatDate(System.DateTime dt) => $"{dt:MM-dd-yyyy}";

		/// <summary>
		/// Doubles every single quote so the value can sit inside a quoted SQL literal. For
		/// example, O'Brien becomes O''Brien. Null input gives null, which an interpolated string
		/// renders as nothing.
		/// </summary>
		private static string Escape(object value) => value?.ToString()?.Replace("'", "''");

		/// <summary>
		/// Evaluated once when the class is initialized, from Settings.Default. Settings changed
		/// afterwards are not picked up unless this field is reassigned. Values are inserted as-is
		/// into key=value pairs separated by semicolons.
		/// </summary>
		public static string ConnectionString =
			$"Database={Settings.Default.Database};DataSource={Settings.Default.DataSource};Port={Settings.Default.Port};User={Settings.Default.User};Password={Settings.Default.Password};Dialect={Settings.Default.Dialect};Charset={Settings.Default.Charset};Role={Settings.Default.Role};Connection lifetime={Settings.Default.ConnectionLifetime};Pooling={Settings.Default.Pooling};MinPoolSize={Settings.Default.MinPoolSize};MaxPoolSize={Settings.Default.MaxPoolSize};Packet Size={Settings.Default.PacketSize};ServerType={Settings.Default.ServerType}";
	}
}
