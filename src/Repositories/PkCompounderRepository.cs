/*
 * Reads veterinary prescription fills, doctors, patients, formulas and ingredients from a Firebird
 * database, and writes doctor and patient records back to it, mapping each result row by column
 * position into the integration models. The constructor opens one connection, which is kept in a
 * private property and shared by every method. Each method builds its own FbCommand, reads its
 * rows, then closes the reader, disposes the command and closes the connection before it returns
 * normally. Nothing reopens that connection, so a second query on the same instance finds it
 * closed; create a new repository for each call. The patient-allergy join repeats rows, one per
 * allergy. GetPatientAllergies folds these back together, and GetRxFillTransactions and
 * GetRxFillTransactionById then reduce the rows to one item per fill. ToIdList reduces
 * comma-separated ID strings to integers before they are spliced into SQL text.
 */
using FirebirdSql.Data.FirebirdClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using AltaVel.Integration.Helpers;
using AltaVel.Integration.Models;

namespace AltaVel.Integration.Repositories
{
	/// <summary>
	/// Keeps no cache, so every call goes to the database through the single connection opened in
	/// the constructor.
	/// </summary>
	public class PkCompounderRepository : IPkCompounderRepository, IIntegrationBase
	{
		/// <summary>
		/// Shared by every method. The query methods close it when they finish, and no method opens
		/// it again.
		/// </summary>
		private FbConnection PkConnection { get; set; }
		/// <summary>
		/// Holds the current method's command. Each method replaces it with a new FbCommand and
		/// disposes it once the rows have been read.
		/// </summary>
		private FbCommand PkCommand { get; set; }
		/// <summary>
		/// Reader for the current command. It is overwritten by each query and closed before the
		/// connection is closed.
		/// </summary>
		private FbDataReader PkReader { get; set; }

		public PkCompounderRepository()
		{
			// The connection is opened right away, so constructing the repository fails if
			// PkCompounderHelper.ConnectionString cannot be used to open a connection.
			PkConnection = new FbConnection(PkCompounderHelper.ConnectionString);
			PkConnection.Open();
		}

		/// <summary>
		/// Returns fills written by VETERINARIAN doctors whose fill date lies between startDate and
		/// endDate. It also returns any such fill whose id appears in pkRxFillIds, even if that
		/// fill is outside the range. The result has one item per fill, in fill-date order, with
		/// the patient's allergies merged. With the default "0", no extra fills are added unless a
		/// fill with id 0 exists.
		/// </summary>
		public List<RxFillTransaction> GetRxFillTransactions(DateTime startDate, DateTime endDate, string pkRxFillIds = "0")
		{
			var lst = new List<RxFillTransaction>();
			RxFillTransaction item = null;
			var allergyLst = new List<RxFillTransaction>();
			var patientIds = new List<int>();
			var rtf = string.Empty;
			var sig = string.Empty;
			
			// The positional reads below depend on the column order in this select: adding,
			// removing or moving a column shifts every PkReader[n] after it. The outer joins to
			// PATALLERGY and ALLERGY return one row per allergy, so a fill appears once for each
			// allergy of its patient, or once with a null allergy when there are none. The id list
			// is spliced in as text in place of [RXFILL_IDS], because a single bound parameter
			// cannot supply several values to IN.
			PkCommand = new FbCommand()
			{
				Connection = PkConnection,
				CommandText = @"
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
			".Replace("[RXFILL_IDS]", ToIdList(pkRxFillIds))
			};

			// Parameters are added in order and then set by position, so index 0 is @START_DATE
			// and index 1 is @END_DATE. BETWEEN includes both bounds.
			PkCommand.Parameters.Add("@START_DATE", FbDbType.Date);
			PkCommand.Parameters.Add("@END_DATE", FbDbType.Date);
			PkCommand.Parameters[0].Value = startDate;
			PkCommand.Parameters[1].Value= endDate;

			PkReader = PkCommand.ExecuteReader();
			while (PkReader.Read())
			{
				// Reset on every row so that a fill with a null SIG gets an empty string instead
				// of the previous row's text.
				sig = string.Empty;
				if (PkReader[6] != DBNull.Value)
				{
					// SIG arrives as a blob of bytes. It is decoded with the platform default
					// encoding, control characters such as line breaks are stripped, and the
					// remaining text is passed to ConvertRtfToText.
					rtf = Encoding.Default.GetString(PkReader[6] as byte[]);
					rtf = new string(rtf.Where(c => !char.IsControl(c)).ToArray());
					sig = rtf.ConvertRtfToText();
				}

				item = new RxFillTransaction()
				{
					RxFillId = Convert.ToInt32(PkReader[0]),
					RxNumber = Convert.ToInt32(PkReader[1]),
					PatientId = Convert.ToInt32(PkReader[2]),
					DoctorId = Convert.ToInt32(PkReader[3]),
					FormulaId = Convert.ToInt32(PkReader[4]),
					DateWritten = Convert.ToDateTime(PkReader[5]),
					Sig = sig,
					Refills = PkReader[7].ConvertToInt(),
					RefillsRemaining = PkReader[8].ConvertToInt(),
					FillDate = Convert.ToDateTime(PkReader[9]),
					QtyDispensed = Convert.ToDouble(PkReader[10]),
					DaySupply = PkReader[11].ConvertToNullabelInt(),
					PatientFirstName = PkReader[12].ToString(),
					PatientLastName = PkReader[13].ToString(),
					PatientAddress1 = PkReader[14].ToString(),
					PatientAddress2 = PkReader[15].ToString(),
					PatientCity = PkReader[16].ToString(),
					PatientState = PkReader[17].ToString(),
					PatientZip = PkReader[18].ToString(),
					BirthDate = PkReader[19].ConvertToDate(),
					Gender = PkReader[20].ToString(),
					PatientPhone1 = PkReader[21].ToString(),
					PatientPhone2 = PkReader[22].ToString(),
					PatientEmail = PkReader[23].ToString(),
					Species = PkReader[24].ToString(),
					Insurance1Id = PkReader[25].ConvertToInt(),
					Insurance1 = PkReader[26].ToString(),
					GroupNumber1 = PkReader[27].ToString(),
					CardNumber1 = PkReader[28].ToString(),
					Insurance2Id = PkReader[29].ConvertToNullabelInt(),
					Insurance2 = PkReader[30].ToString(),
					GroupNumber2 = PkReader[31].ToString(),
					CardNumber2 = PkReader[32].ToString(),
					DoctorFirstName = PkReader[33].ToString(),
					DoctorLastName = PkReader[34].ToString(),
					DoctorTitle = PkReader[35].ToString(),
					DoctorAddress1 = PkReader[36].ToString(),
					DoctorAddress2 = PkReader[37].ToString(),
					DoctorCity = PkReader[38].ToString(),
					DoctorState = PkReader[39].ToString(),
					DoctorZip = PkReader[40].ToString(),
					DoctorPhone = PkReader[41].ToString(),
					DoctorPhone2 = PkReader[42].ToString(),
					CellPhone = PkReader[43].ToString(),
					Fax = PkReader[44].ToString(),
					DoctorEmail = PkReader[45].ToString(),
					DoctorDea = PkReader[46].ToString(),
					DoctorNpi = PkReader[47].ToString(),
					DoctorSpecialty = PkReader[48].ToString(),
					DrugName = PkReader[49].ToString(),
					DrugStrength = PkReader[50].ToString(),
					DrugForm = PkReader[51].ToString(),
					DrugSpeedCode = PkReader[52].ToString(),
					FormulaUnitAwp = Convert.ToDecimal(PkReader[53]),
					FormulaMfg = PkReader[54].ToString(),
					PatientPrice = PkReader[55].ConvertToNullabelDouble(),
					PatientCopay = PkReader[56].ConvertToNullabelDouble(),
					InsurancePay = PkReader[57].ConvertToNullabelDouble(),
					PharmacyCost = PkReader[58].ConvertToNullabelDouble(),
					ShippingPrice = PkReader[59].ConvertToNullabelDouble(),
					PatAllergies = PkReader[60].ToString(),
					QtyUnits = PkReader[61].ConvertToInt().ToString() + " " + PkReader[62].ToString(),
					SoldDate = PkReader[63].ConvertToDate(),
					Weight = PkReader[64].ToString(),
					Deceased = PkReader[65].ToString(),
					PetName = PkReader[66].ToString()
				};

				// Every joined row is added, so at this point lst can hold several items for the
				// same fill, each with a different single allergy.
				lst.Add(item);
			}
			PkReader.Close();
			PkCommand.Dispose();
			// The connection is closed before the merging below, which works only on the items
			// already in memory.
			PkConnection.Close();

			// Get Patient Ids
			patientIds = lst.Select(it => it.PatientId).Distinct().ToList();
			// Allergies are merged per patient across all of that patient's rows. The join
			// attaches the same allergy rows to every fill of a patient, so each fill ends up with
			// the same text. The Where and ToList copy references, so setting PatAllergies on
			// allergyLst updates the items in lst. Example: patient 5 with fills 10 and 11 and
			// allergies PENICILLIN and SULFA yields four rows, and all four become "PENICILLIN;
			// SULFA".
			foreach (int patientId in patientIds)
			{
				// Get all rows for a patient.
				allergyLst = lst.Where(it => it.PatientId == patientId).ToList();

				// Get available allergies.
				var patAllergies = GetPatientAllergies(allergyLst);

				// Set allergies for all rows of the same patient.
				allergyLst.ForEach(it => it.PatAllergies = patAllergies);
			}

			// Get an item for each rx fill transaction.
			lst = lst.GroupBy(it => it.RxFillId).Select(it => it.First()).ToList();

			// GroupBy keeps groups in order of first appearance, and First takes the earliest row
			// of each group. The list therefore stays in fill-date order with one item per
			// RxFillId, so the four rows in the example become two.
			return lst;
		}

		/// <summary>
		/// Loads one fill by id, without the veterinarian filter of the list query. It merges that
		/// fill's allergy rows and returns a single item, and throws when the id matches no fill.
		/// </summary>
		public RxFillTransaction GetRxFillTransactionById(int rxFillId)
		{
			RxFillTransaction ret = null;
			var lst = new List<RxFillTransaction>();
			var rtf = string.Empty;
			var sig = string.Empty;
			var allergies = string.Empty;

			// Uses the same select and column order as GetRxFillTransactions, so the positional
			// reads below are identical; only the where clause differs.
			PkCommand = new FbCommand()
			{
				Connection = PkConnection,
				CommandText = @"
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
			"
			};

			// Bound as an integer parameter, so the id does not go into the SQL text.
			PkCommand.Parameters.Add("@RX_FILL_ID", FbDbType.Integer);
			PkCommand.Parameters[0].Value = rxFillId;

			PkReader = PkCommand.ExecuteReader();
			while (PkReader.Read())
			{
				if (PkReader[6] != DBNull.Value)
				{
					// Decoded the same way as in GetRxFillTransactions: default encoding, control
					// characters removed, then ConvertRtfToText.
					rtf = Encoding.Default.GetString(PkReader[6] as byte[]);
					rtf = new string(rtf.Where(c => !char.IsControl(c)).ToArray());
					sig = rtf.ConvertRtfToText();
				}

				// ret is overwritten on each row. After the loop only lst is used, and ret is
				// reassigned from it.
				ret = new RxFillTransaction()
				{
					RxFillId = Convert.ToInt32(PkReader[0]),
					RxNumber = Convert.ToInt32(PkReader[1]),
					PatientId = Convert.ToInt32(PkReader[2]),
					DoctorId = Convert.ToInt32(PkReader[3]),
					FormulaId = Convert.ToInt32(PkReader[4]),
					DateWritten = Convert.ToDateTime(PkReader[5]),
					Sig = sig,
					Refills = PkReader[7].ConvertToInt(),
					RefillsRemaining = PkReader[8].ConvertToInt(),
					FillDate = Convert.ToDateTime(PkReader[9]),
					QtyDispensed = Convert.ToDouble(PkReader[10]),
					DaySupply = PkReader[11].ConvertToNullabelInt(),
					PatientFirstName = PkReader[12].ToString(),
					PatientLastName = PkReader[13].ToString(),
					PatientAddress1 = PkReader[14].ToString(),
					PatientAddress2 = PkReader[15].ToString(),
					PatientCity = PkReader[16].ToString(),
					PatientState = PkReader[17].ToString(),
					PatientZip = PkReader[18].ToString(),
					BirthDate = PkReader[19].ConvertToDate(),
					Gender = PkReader[20].ToString(),
					PatientPhone1 = PkReader[21].ToString(),
					PatientPhone2 = PkReader[22].ToString(),
					PatientEmail = PkReader[23].ToString(),
					Species = PkReader[24].ToString(),
					Insurance1Id = PkReader[25].ConvertToInt(),
					Insurance1 = PkReader[26].ToString(),
					GroupNumber1 = PkReader[27].ToString(),
					CardNumber1 = PkReader[28].ToString(),
					Insurance2Id = PkReader[29].ConvertToNullabelInt(),
					Insurance2 = PkReader[30].ToString(),
					GroupNumber2 = PkReader[31].ToString(),
					CardNumber2 = PkReader[32].ToString(),
					DoctorFirstName = PkReader[33].ToString(),
					DoctorLastName = PkReader[34].ToString(),
					DoctorTitle = PkReader[35].ToString(),
					DoctorAddress1 = PkReader[36].ToString(),
					DoctorAddress2 = PkReader[37].ToString(),
					DoctorCity = PkReader[38].ToString(),
					DoctorState = PkReader[39].ToString(),
					DoctorZip = PkReader[40].ToString(),
					DoctorPhone = PkReader[41].ToString(),
					DoctorPhone2 = PkReader[42].ToString(),
					CellPhone = PkReader[43].ToString(),
					Fax = PkReader[44].ToString(),
					DoctorEmail = PkReader[45].ToString(),
					DoctorDea = PkReader[46].ToString(),
					DoctorNpi = PkReader[47].ToString(),
					DoctorSpecialty = PkReader[48].ToString(),
					DrugName = PkReader[49].ToString(),
					DrugStrength = PkReader[50].ToString(),
					DrugForm = PkReader[51].ToString(),
					DrugSpeedCode = PkReader[52].ToString(),
					FormulaUnitAwp = Convert.ToDecimal(PkReader[53]),
					FormulaMfg = PkReader[54].ToString(),
					PatientPrice = PkReader[55].ConvertToNullabelDouble(),
					PatientCopay = PkReader[56].ConvertToNullabelDouble(),
					InsurancePay = PkReader[57].ConvertToNullabelDouble(),
					PharmacyCost = PkReader[58].ConvertToNullabelDouble(),
					ShippingPrice = PkReader[59].ConvertToNullabelDouble(),
					PatAllergies = PkReader[60].ToString(),
					QtyUnits = PkReader[61].ConvertToInt().ToString() + " " + PkReader[62].ToString(),
					SoldDate = PkReader[63].ConvertToDate(),
					Weight = PkReader[64].ToString(),
					Deceased = PkReader[65].ToString(),
					PetName = PkReader[66].ToString()
				};

				// One item is added per allergy row of this fill.
				lst.Add(ret);
			}
			PkReader.Close();
			PkCommand.Dispose();
			// Closed before the empty check, so the exception below is thrown with the connection
			// already closed.
			PkConnection.Close();

			// Zero rows means the id matched no fill. Because the allergy joins are outer, an
			// existing fill always yields at least one row.
			if (lst.Count > 0)
			{
				// Get available allergies.
				allergies = GetPatientAllergies(lst);

				// Set allergies for all rows of the same rx.
				lst.ForEach(it => it.PatAllergies = allergies);

				// Get an item for each rx fill transaction.
				lst = lst.GroupBy(it => it.RxFillId).Select(it => it.First()).ToList();

				// Every row here has the same RxFillId, so the grouping leaves a single item,
				// which already carries the merged allergy text.
				ret = lst.First();
			}
			else
			{
				// A caller catching this gets the requested id in the message.
				throw new Exception("Rx Fill ID provided is invalid: " + rxFillId + ". No PK Orders were found.");
			}
			
			return ret;
		}
		
		/// <summary>
		/// Returns the refill counts for each prescription number that had a fill in the date
		/// range, with one item per RxNumber. Unlike GetRxFillTransactions, no veterinarian filter
		/// applies here.
		/// </summary>
		public List<RxFillTransaction> GetRxRefills(DateTime startDate, DateTime endDate)
		{
			var lst= new List<RxFillTransaction>();
			RxFillTransaction item = null;
	
			// select distinct drops rows that repeat the same number and counts. The GroupBy after
			// the loop still keeps only the first item per RxNumber if the counts differ.
			PkCommand = new FbCommand()
			{
				Connection = PkConnection,
				CommandText = @"
			select distinct
				pr.RX_NUMBER as RxNumber,
				pr.REFILLS as Refills,
				pr.REFILLS_REMAINING as RefillsRemaining
			from RXFILL rxo
			join RXMAIN pr
				on pr.rxmain_id = rxo.rxmain_id
			where rxo.FILL_DATE BETWEEN @START_DATE AND @END_DATE
			order by rxo.FILL_DATE
			"
			};

			PkCommand.Parameters.Add("@START_DATE", FbDbType.Date);
			PkCommand.Parameters.Add("@END_DATE", FbDbType.Date);
			PkCommand.Parameters[0].Value = startDate;
			PkCommand.Parameters[1].Value = endDate;

			PkReader = PkCommand.ExecuteReader();
			while (PkReader.Read())
			{
				// Convert.ToInt32 throws InvalidCastException on a null REFILLS or
				// REFILLS_REMAINING. DateWritten and FillDate are not selected, so they are set to
				// the current time.
				item = new RxFillTransaction()
				{
					RxNumber = Convert.ToInt32(PkReader[0]),
					Refills = Convert.ToInt32(PkReader[1]),
					RefillsRemaining = Convert.ToInt32(PkReader[2]),
					DateWritten = DateTime.Now,
					FillDate = DateTime.Now
				};

				lst.Add(item);
			}
			PkReader.Close();
			PkCommand.Dispose();
			PkConnection.Close();

			// Get an item for each rx fill transaction.
			lst = lst.GroupBy(it => it.RxNumber).Select(it => it.First()).ToList();

			// Ordered by FILL_DATE, keeping the first row seen for each RxNumber.
			return lst;
		}
			
		/// <summary>
		/// Delegates to GetPkDoctorById, which throws for an unknown id and closes the connection.
		/// </summary>
		public RxFillTransaction GetDoctor(int doctorId)
		{
			RxFillTransaction it = null;

			it = GetPkDoctorById(doctorId);		

			return it;
		}


		/// <summary>
		/// A DoctorId of 0 marks a new doctor: an id is taken from DOCTOR_ID_GEN and an insert is
		/// run. Any other id runs an update. Either way the row is read back and returned as an
		/// RxFillTransaction that holds only doctor fields.
		/// </summary>
		public RxFillTransaction SaveDoctor(IntegrationDoctor doctor)
		{
			RxFillTransaction it = null;
			var newDoctorId = 0;
			var sql = string.Empty;

			if (doctor.DoctorId == 0)
			{
				// rdb$database has a single row, so this yields one generator value. Taking a
				// value advances the generator even if the insert later fails.
				PkCommand = new FbCommand()
				{
					Connection = PkConnection,
					CommandText = @"
			select next value for DOCTOR_ID_GEN
			from rdb$database
			"
				};

				PkReader = PkCommand.ExecuteReader();
				while (PkReader.Read())
				{
					newDoctorId = Convert.ToInt32(PkReader[0]);
				}
				PkReader.Close();
				PkCommand.Dispose();

				// Zero is the value that marks a new doctor at the top of this method, so it is
				// refused as a generated id.
				if (newDoctorId == 0)
				{
					throw new Exception("Error getting max Doctor ID");
				}

				// The id is written onto the caller's object before the SQL is built, and it stays
				// there even if the insert then fails.
				doctor.DoctorId = newDoctorId;
				sql = doctor.ToInsertSql();
			}
			else
			{
				sql = doctor.ToUpdateSql();
			}

			// The connection is still open at this point, because neither the generator query nor
			// this method closes it. GetPkDoctorById below is what closes it, so it has to run
			// last.
			PkCommand = new FbCommand()
			{
				Connection = PkConnection,
				CommandText = sql
			};
			PkCommand.ExecuteNonQuery();

			// Reads back by doctor.DoctorId, which for a new doctor is the generated id. This also
			// confirms that the row now exists.
			it = GetPkDoctorById(doctor.DoctorId);

			return it;
		}

		/// <summary>
		/// Delegates to GetPkPatientById, which throws for an unknown id and returns the patient's
		/// merged allergies.
		/// </summary>
		public RxFillTransaction GetPatient(int patientId)
		{
			RxFillTransaction it = null;

			it = GetPkPatientById(patientId);

			return it;
		}

		/// <summary>
		/// Follows the same flow as SaveDoctor, using PATIENT_ID_GEN and the patient's insert or
		/// update SQL. The read-back goes through GetPkPatientById, so the result includes merged
		/// allergies.
		/// </summary>
		public RxFillTransaction SavePatient(IntegrationPatient patient)
		{
			RxFillTransaction it = null;
			var newPatientId = 0;
			var sql = string.Empty;

			if (patient.PatientId == 0)
			{
				// The single row of rdb$database gives one generator value, which is consumed even
				// if the insert then fails.
				PkCommand = new FbCommand()
				{
					Connection = PkConnection,
					CommandText = @"
			select next value for PATIENT_ID_GEN
			from rdb$database
			"
				};

				PkReader = PkCommand.ExecuteReader();
				while (PkReader.Read())
				{
					newPatientId = Convert.ToInt32(PkReader[0]);
				}
				PkReader.Close();
				PkCommand.Dispose();

				if (newPatientId == 0)
				{
					throw new Exception("Error getting max Patient ID");
				}

				// The generated id stays on the caller's patient object even if the insert that
				// follows fails.
				patient.PatientId = newPatientId;
				sql = patient.ToInsertSql();
			}
			else
			{
				sql = patient.ToUpdateSql();
			}

			PkCommand = new FbCommand()
			{
				Connection = PkConnection,
				CommandText = sql
			};
			PkCommand.ExecuteNonQuery();

			// This read-back closes the connection, so it must come after ExecuteNonQuery.
			it = GetPkPatientById(patient.PatientId);

			return it;
		}

		/// <summary>
		/// Loads one FORMULA row by id and throws when none matches. INSTRUCTIONS, column 9, is a
		/// blob decoded the same way as SIG.
		/// </summary>
		public IntegrationDrug GetDrug(int formulaId)
		{
			IntegrationDrug it = null;
			var rtf = string.Empty;
			var instructions = string.Empty;

			PkCommand = new FbCommand()
			{
				Connection = PkConnection,
				CommandText = @"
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
			"
			};

			PkCommand.Parameters.Add("@FormulaId", FbDbType.Integer);
			PkCommand.Parameters[0].Value = formulaId;

			PkReader = PkCommand.ExecuteReader();
			while (PkReader.Read())
			{
				// instructions stays empty when INSTRUCTIONS is null.
				if (PkReader[9] != DBNull.Value)
				{
					rtf = Encoding.Default.GetString(PkReader[9] as byte[]);
					rtf = new string(rtf.Where(c => !char.IsControl(c)).ToArray());
					instructions = rtf.ConvertRtfToText();
				}

				// FormulaId and Quantity go through ToString and then Convert, so a null
				// FORMULA_ID or QUANTITY_1 becomes an empty string and throws FormatException. The
				// decimal is formatted and parsed with the current culture.
				it = new IntegrationDrug()
				{					
					FormulaId = Convert.ToInt32(PkReader[0].ToString()),
					FormulaName= PkReader[1].ToString(),
					GenericName = PkReader[2].ToString(),
					Form = PkReader[3].ToString(),
					Strength = PkReader[4].ToString(),
					Quantity = Convert.ToDecimal(PkReader[5].ToString()),
					QuantityUnits = PkReader[6].ToString(),
					CommonUses = PkReader[7].ToString(),
					Labeling = PkReader[8].ToString(),
					Instructions = instructions,
					TherapeuticClass = PkReader[10].ToString()					
				};
			}
			PkReader.Close();
			PkCommand.Dispose();
			PkConnection.Close();

			// it stays null only when the reader returned no rows.
			if (it == null)
			{
				throw new Exception("Formula ID provided is invalid: " + formulaId + ". No matching PK Formula was found.");
			}

			return it;
		}


		/// <summary>
		/// Returns a formula's active ingredients (ACTIVE_INGREDIENT = 'T') in DISPLAY_ORDER_ID
		/// order, with the unit code and description. The join to UNITS is inner, so an ingredient
		/// without a matching unit is left out. An unknown formula gives an empty list, not an
		/// exception.
		/// </summary>
		public List<IntegrationFormulaIngredient> GetFormulaIngredients(int formulaId)
		{
			List<IntegrationFormulaIngredient> lst = new List<IntegrationFormulaIngredient>();
			IntegrationFormulaIngredient it = null;

			PkCommand = new FbCommand()
			{
				Connection = PkConnection,
				CommandText = @"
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
			"
			};

			PkCommand.Parameters.Add("@FormulaId", FbDbType.Integer);
			PkCommand.Parameters[0].Value = formulaId;

			PkReader = PkCommand.ExecuteReader();
			while (PkReader.Read())
			{
				// A null QUANTITY_1 becomes an empty string here, and Convert.ToDecimal throws
				// FormatException on it.
				it = new IntegrationFormulaIngredient()
				{
					ChemicalId = Convert.ToInt32(PkReader[0].ToString()),
					FormulaId = Convert.ToInt32(PkReader[1].ToString()),
					ChemicalName = PkReader[2].ToString(),
					Form = PkReader[3].ToString(),
					Quantity = Convert.ToDecimal(PkReader[4].ToString()),
					Code = PkReader[5].ToString(),
					Description = PkReader[6].ToString()
				};

				lst.Add(it);
			}
			PkReader.Close();
			PkCommand.Dispose();
			PkConnection.Close();

			return lst;
		}

		/// <summary>
		/// Lists every doctor whose TYPEOFPRACTICE is exactly VETERINARIAN, in no stated order.
		/// </summary>
		public List<IntegrationDoctor> GetVets()
		{
			List<IntegrationDoctor> lst = new List<IntegrationDoctor>();
			IntegrationDoctor it = null;

			PkCommand = new FbCommand()
			{
				Connection = PkConnection,
				CommandText = @"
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
			"
			};

			PkReader = PkCommand.ExecuteReader();
			while (PkReader.Read())
			{
				it = new IntegrationDoctor()
				{
					DoctorId = Convert.ToInt32(PkReader[0]),
					DoctorFirstName = PkReader[1].ToString(),
					DoctorLastName = PkReader[2].ToString(),
					DoctorAddress1 = PkReader[3].ToString(),
					DoctorAddress2 = PkReader[4].ToString(),
					DoctorCity = PkReader[5].ToString(),
					DoctorState = PkReader[6].ToString(),
					DoctorZip = PkReader[7].ToString(),
					DoctorPhone = PkReader[8].ToString(),
					Fax = PkReader[9].ToString(),
					DoctorDea = PkReader[10].ToString(),
					DoctorSpecialty = PkReader[11].ToString()
				};

				lst.Add(it);
			}
			PkReader.Close();
			PkCommand.Dispose();
			PkConnection.Close();

			return lst;
		}

		/// <summary>
		/// Lists veterinarians with a non-empty business name, excluding the ids in
		/// practiceDoctorIds, sorted by business name, then last name, then first name.
		/// </summary>
		public List<IntegrationDoctor> GetPracticeVets(string practiceDoctorIds)
		{
			List<IntegrationDoctor> lst = new List<IntegrationDoctor>();
			IntegrationDoctor it = null;

			// @PracticeDoctorIds is replaced as text, not bound. If no id in practiceDoctorIds
			// parses, ToIdList returns "0", and the filter becomes not in (0), which excludes
			// nothing unless a doctor has id 0.
			PkCommand = new FbCommand()
			{
				Connection = PkConnection,
				CommandText = @"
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
            ".Replace("@PracticeDoctorIds", ToIdList(practiceDoctorIds))
			};

			PkReader = PkCommand.ExecuteReader();
			while (PkReader.Read())
			{
				// PracticeName comes from BUSINESSNAME, the extra column 12 that GetVets does not
				// select.
				it = new IntegrationDoctor()
				{
					DoctorId = Convert.ToInt32(PkReader[0]),
					DoctorFirstName = PkReader[1].ToString(),
					DoctorLastName = PkReader[2].ToString(),
					DoctorAddress1 = PkReader[3].ToString(),
					DoctorAddress2 = PkReader[4].ToString(),
					DoctorCity = PkReader[5].ToString(),
					DoctorState = PkReader[6].ToString(),
					DoctorZip = PkReader[7].ToString(),
					DoctorPhone = PkReader[8].ToString(),
					Fax = PkReader[9].ToString(),
					DoctorDea = PkReader[10].ToString(),
					DoctorSpecialty = PkReader[11].ToString(),
					PracticeName = PkReader[12].ToString(),
				};

				lst.Add(it);
			}
			PkReader.Close();
			PkCommand.Dispose();
			PkConnection.Close();

			return lst;
		}

		/// <summary>
		/// Finds doctors with a null or empty TYPEOFPRACTICE who wrote at least one prescription
		/// for a patient whose species is set and is not HUMAN. This is the same set that
		/// SetVeterinarians updates. distinct gives one row per doctor, however many such
		/// prescriptions exist.
		/// </summary>
		public List<IntegrationDoctor> GetVetsWithNoSpecialty()
		{
			List<IntegrationDoctor> lst = new List<IntegrationDoctor>();
			IntegrationDoctor it = null;

			PkCommand = new FbCommand()
			{
				Connection = PkConnection,
				CommandText = @"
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
			"
			};

			PkReader = PkCommand.ExecuteReader();
			while (PkReader.Read())
			{
				// FAX is not selected here, so DEA is column 9 and TYPEOFPRACTICE is column 10,
				// unlike in GetVets.
				it = new IntegrationDoctor()
				{
					DoctorId = Convert.ToInt32(PkReader[0]),
					DoctorFirstName = PkReader[1].ToString(),
					DoctorLastName = PkReader[2].ToString(),
					DoctorAddress1 = PkReader[3].ToString(),
					DoctorAddress2 = PkReader[4].ToString(),
					DoctorCity = PkReader[5].ToString(),
					DoctorState = PkReader[6].ToString(),
					DoctorZip = PkReader[7].ToString(),
					DoctorPhone = PkReader[8].ToString(),
					DoctorDea = PkReader[9].ToString(),
					DoctorSpecialty = PkReader[10].ToString()
				};

				lst.Add(it);
			}
			PkReader.Close();
			PkCommand.Dispose();
			PkConnection.Close();

			return lst;
		}

		/// <summary>
		/// Marks as VETERINARIAN every doctor that GetVetsWithNoSpecialty would list, and returns
		/// the number of DOCTOR rows updated. Afterwards those doctors appear in GetVets and in the
		/// veterinarian-only fill query, and running it again returns 0 unless new matches appear.
		/// </summary>
		public int SetVeterinarians()
		{
			int ret = 0;

			PkCommand = new FbCommand()
			{
				Connection = PkConnection,
				CommandText = @"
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
			"
			};

			// No reader is needed; ExecuteNonQuery returns the count of updated rows.
			ret = PkCommand.ExecuteNonQuery();
			PkCommand.Dispose();
			PkConnection.Close();
			
			return ret;
		}

		#region Human Vet Patients
		/// <summary>
		/// Lists each patient with species HUMAN who has a prescription from a doctor marked
		/// VETERINARIAN. distinct gives one row per patient, however many such prescriptions exist.
		/// </summary>
		public List<IntegrationPatient> GetHumanVetPatients()
		{
			List<IntegrationPatient> lst = new List<IntegrationPatient>();
			IntegrationPatient it = null;

			PkCommand = new FbCommand()
			{
				Connection = PkConnection,
				CommandText = @"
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
			"
			};

			PkReader = PkCommand.ExecuteReader();
			while (PkReader.Read())
			{
				it = new IntegrationPatient()
				{
					PatientId = Convert.ToInt32(PkReader[0]),
					PatientFirstName = PkReader[1].ToString(),
					PatientLastName = PkReader[2].ToString(),					
					PetName = PkReader[3].ToString(),
					PatientAddress1 = PkReader[4].ToString(),
					PatientAddress2 = PkReader[5].ToString(),
					PatientCity = PkReader[6].ToString(),
					PatientState = PkReader[7].ToString(),
					PatientZip = PkReader[8].ToString(),
					PatientPhone1 = PkReader[9].ToString(),
					PatientSpecies = PkReader[10].ToString()					
				};

				lst.Add(it);
			}
			PkReader.Close();
			PkCommand.Dispose();
			PkConnection.Close();

			return lst;
		}

		#endregion
		#region Privates
		/// <summary>
		/// Reads one doctor and wraps it in an RxFillTransaction whose other ids are 0 and whose
		/// dates are the current time. DoctorId is copied from the argument rather than read. The
		/// method throws when no row matches, after closing the connection.
		/// </summary>
		private RxFillTransaction GetPkDoctorById(int doctorId)
		{
			RxFillTransaction ret = null;

			PkCommand = new FbCommand()
			{
				Connection = PkConnection,
				CommandText = @"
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
			"
			};

			PkCommand.Parameters.Add("@DoctorId", FbDbType.Integer);
			PkCommand.Parameters[0].Value = doctorId;

			PkReader = PkCommand.ExecuteReader();
			while (PkReader.Read())
			{
				// Indexes start at 0 with FIRSTNAME because only doctor columns are selected here.
				ret = new RxFillTransaction()
				{
					RxFillId = 0,
					RxNumber = 0,
					PatientId = 0,
					DoctorId = doctorId,
					FormulaId = 0,
					DateWritten = DateTime.Now,
					FillDate = DateTime.Now,
					DoctorFirstName = PkReader[0].ToString(),
					DoctorLastName = PkReader[1].ToString(),
					DoctorTitle = PkReader[2].ToString(),
					DoctorAddress1 = PkReader[3].ToString(),
					DoctorAddress2 = PkReader[4].ToString(),
					DoctorCity = PkReader[5].ToString(),
					DoctorState = PkReader[6].ToString(),
					DoctorZip = PkReader[7].ToString(),
					DoctorPhone = PkReader[8].ToString(),
					DoctorPhone2 = PkReader[9].ToString(),
					CellPhone = PkReader[10].ToString(),
					Fax = PkReader[11].ToString(),
					DoctorEmail = PkReader[12].ToString(),
					DoctorDea = PkReader[13].ToString(),
					DoctorNpi = PkReader[14].ToString(),
					DoctorSpecialty = PkReader[15].ToString()
				};
			}
			PkReader.Close();
			PkCommand.Dispose();
			PkConnection.Close();

			if (ret == null)
			{
				throw new Exception("Doctor ID provided is invalid: " + doctorId + ". No matching PK Doctors were found.");
			}

			return ret;
		}

		/// <summary>
		/// Reads one patient through the same allergy joins as the fill queries and returns a
		/// patient-only RxFillTransaction with allergies merged. It throws when the id matches no
		/// patient.
		/// </summary>
		private RxFillTransaction GetPkPatientById(int patientId)
		{
			RxFillTransaction ret = null;
			var lst = new List<RxFillTransaction>();

			PkCommand = new FbCommand()
			{
				Connection = PkConnection,
				CommandText = @"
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
			"
			};

			PkCommand.Parameters.Add("@PatientId", FbDbType.Integer);
			PkCommand.Parameters[0].Value = patientId;

			PkReader = PkCommand.ExecuteReader();
			// The allergy join can return several rows for one patient; their allergies are merged
			// into the last row, which is the one returned.
			while (PkReader.Read())
			{
				ret = new RxFillTransaction()
				{
					RxFillId = 0,
					RxNumber = 0,
					PatientId = patientId,
					DoctorId = 0,
					FormulaId = 0,
					DateWritten = DateTime.Now,
					FillDate = DateTime.Now,
					PatientFirstName = PkReader[0].ToString(),
					PatientLastName = PkReader[1].ToString(),
					PatientAddress1 = PkReader[2].ToString(),
					PatientAddress2 = PkReader[3].ToString(),
					PatientCity = PkReader[4].ToString(),
					PatientState = PkReader[5].ToString(),
					PatientZip = PkReader[6].ToString(),
					BirthDate = PkReader[7].ConvertToDate(),
					Gender = PkReader[8].ToString(),
					PatientPhone1 = PkReader[9].ToString(),
					PatientPhone2 = PkReader[10].ToString(),
					PatientEmail = PkReader[11].ToString(),
					Species = PkReader[12].ToString(),
					Weight = PkReader[13].ToString(),
					Deceased = PkReader[14].ToString(),
					PatAllergies = PkReader[15].ToString(),
					PetName = PkReader[16].ToString()
				};

				lst.Add(ret);
			}
			PkReader.Close();
			PkCommand.Dispose();
			PkConnection.Close();

			// ret is null only when no row was read. Since both allergy joins are outer, that
			// means no PATIENT row has this id.
			if (ret == null)
			{
				throw new Exception("Patient ID provided is invalid: " + patientId + ". No matching PK Patients were found.");
			}

			// lst holds one row per allergy. This replaces the single description read from the
			// last row with all of them, or with NO KNOWN ALLERGIES.
			ret.PatAllergies = GetPatientAllergies(lst);
			
			return ret;
		}

		/// <summary>
		/// Joins the distinct non-empty allergy texts of the given rows with "; ", in first-seen
		/// order, or returns NO KNOWN ALLERGIES when there are none. Example: rows holding "",
		/// "PENICILLIN", "SULFA" and "PENICILLIN" give "PENICILLIN; SULFA".
		/// </summary>
		private static string GetPatientAllergies(List<RxFillTransaction> lst)
		{
			string patAllergies = "NO KNOWN ALLERGIES";

			var allergies = lst.Where(it => !string.IsNullOrEmpty(it.PatAllergies))
						.Select(it => it.PatAllergies).Distinct();

			// Needed because Aggregate without a seed throws on an empty sequence.
			if (allergies.Count() > 0)
			{
				patAllergies = allergies.Aggregate((i, j) => i + "; " + j);
			}

			return patAllergies;
		}

		/// <summary>
		/// Turns a comma-separated id string into a comma-separated list of integers for an IN
		/// clause. Each part is trimmed and kept only if int.TryParse accepts it. Null input is
		/// treated as "0", and if nothing parses the result is "0". Example: " 12, abc,007," gives
		/// "12,7", and "" gives "0".
		/// </summary>
		private static string ToIdList(string ids)
		{
			var parsedIds = new List<string>();

			foreach (var part in (ids ?? "0").Split(','))
			{
				int id;
				if (int.TryParse(part.Trim(), out id))
				{
					// Rewriting each id from the parsed int leaves only digits and an optional
					// minus sign in the SQL text, so "007" becomes "7".
					parsedIds.Add(id.ToString());
				}
			}

			// The result is never empty, because "in ()" is not valid SQL.
			return parsedIds.Count > 0 ? string.Join(",", parsedIds) : "0";
		}

		#endregion
	}
}
