/*
 * Reads prescription fills, prescribers and animal patients from the pharmacy database as raw SQL
 * text, and writes prescriber and patient changes back through save procedures. Each query is
 * built by replacing placeholders in the text, run through ExecuteQuery into PioneerRxTransaction
 * rows, and turned into RxFillTransaction by PioneerRxHelper. Every save first reads the current
 * pharmacy row, so values the caller does not supply go back unchanged, and the public saves then
 * re-read the record. Prescriber saves go to the pharmacy database and then the central one;
 * patient saves go only to the pharmacy. Each call opens and disposes its own data context.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using AltaVel.Integration.Helpers;
using AltaVel.Integration.Models;
using Models = AltaVel.Integration.Models;

namespace AltaVel.Integration.Repositories
{
	/// <summary>
	/// Holds no state besides the two connection strings. Every method opens its data contexts in
	/// using blocks and closes them before returning, so nothing carries over from one call to the
	/// next.
	/// </summary>
	public class PioneeRxRepository : IPioneeRxRepository, IIntegrationBase
	{
		/// <summary>
		/// Passed as the same argument to every PrescriberSave and PatientSave call in this class,
		/// so a change here reaches all four save paths: SaveDoctor, SavePatient and both external
		/// id setters.
		/// </summary>
		private const int STORED_PROCEDURE_VERSION = 2;
		/// <summary>
		/// Both connection strings are read once, when an instance is constructed. The
		/// ConnectionStrings indexer yields null for a missing name, so an absent entry makes the
		/// constructor throw a NullReferenceException rather than failing at first use. This one
		/// backs every read and the first write of each save.
		/// </summary>
		private string PioneerPharmacySystemConnectionString { get; } = ConfigurationManager.ConnectionStrings["PioneerPharmacySystemConnectionString"].ConnectionString;
		/// <summary>
		/// Used only by the prescriber saves, as their second write after the pharmacy database has
		/// been written.
		/// </summary>
		private string PioneerCentralConnectionString { get; } = ConfigurationManager.ConnectionStrings["PioneerCentralConnectionString"].ConnectionString;
		/// <summary>
		/// Sent as the race type with every PatientSave call. The fill queries compare RaceTypeId
		/// against the literal 8 rather than this constant, so a change here does not reach them.
		/// </summary>
		private const int RACE_TYPE_ID = 8; // prescription is animal related if racetypeid = 8.

		/// <summary>
		/// Takes no arguments; both connection strings come from configuration as the instance is
		/// created.
		/// </summary>
		public PioneeRxRepository() { }

		/// <summary>
		/// get pioneerrx data based on specified filling dates or rxfillid.
		/// </summary>
		/// <param name="startDate">start date to use when filtering pioneerrx data.</param>
		/// <param name="endDate">end date to use when filtering pioneerrx data.</param>
		/// <param name="rxFillIds">comma delimited list of full refill transaction ids.</param>
		/// <returns>list of filtered results.</returns>
		public List<Models.RxFillTransaction> GetRxFillTransactions(DateTime startDate, DateTime endDate, string rxFillIds = "0")
		{
			var rxFillTransactions = new List<Models.RxFillTransaction>();

			// Each row is one transaction, flattened with its prescription, animal, owner,
			// prescriber and item. RxFillId packs RxNumber 123456 and RefillNumber 2 into
			// 12345602. QtyUnits truncates the quantity to a whole number before appending the
			// unit text. RefillsRemaining is allowed minus filled, 5 - 2 = 3, and PetWeight turns
			// ounces into pounds, 40 / 16 = 2.5. The owner's name and email win over the animal's
			// own when an owner is linked. PetDeceased is also 'F' when no Patient row joins.
			// PetAllergies joins the allergen descriptions with commas and drops the leading one,
			// or is null for other statuses.
			var cmdText = @"
			select 
				(rx.RxNumber * 100) + rxtran.RefillNumber as RxFillId,
				rx.RxNumber,
				patientperson.PersonID as PatientId,
				cast(patientperson.ExternalID as int) as PatientExternalId,
				prescriberperson.PersonID as DoctorId,
				cast(prescriberperson.ExternalID as int) as DoctorExternalId,
				item.ItemCentralKey as FormulaId,
				rx.DateWritten,
				rx.DirectionsTranslated as Sig,
				cast(cast(rx.Quantity as int) as varchar) + ' ' + quantitytype.QuantityTypeText as QtyUnits,
				rx.NumberOfRefillsAllowed as Refills,
				rx.NumberOfRefillsAllowed - rx.NumberOfRefillsFilled as RefillsRemaining,
				rxtran.DateFilled as FillDate,
				rxtran.CompletedDate as SoldDate,
				rxtran.DispensedQuantity as QtyDispensed,
				rxtran.DaysSupply,
				isnull(upper(ownerperson.FirstName), upper(patientperson.FirstName)) as PatientFirstName,
				upper(isnull(ownerperson.LastName, patientperson.LastName)) as PatientLastName,
				upper(patientpersonaddress.Address) as PatientAddress,
				upper(patientpersonaddress.City) as PatientCity,
				upper(patientpersonaddress.StateCode) as PatientState,
				patientpersonaddress.ZipCode as PatientZip,
				ownerperson.DateOfBirth as PatientBirthDate,
				upper(ownerperson.Gender) as PatientGender,
				patientpersonphone.PhoneNumber as PatientPhone,
				upper(isnull(ownerperson.EmailAddress, patientperson.EmailAddress)) as PatientEmail,
				upper(patientperson.FirstName) as PetName,
				patientperson.DateOfBirth as PetBirthDate,
				upper(patientperson.Gender) as PetGender,
				upper(patientperson.MiddleName) as PetSpecies,
				cast(patientperson.WeightOz as float) / 16 as PetWeight,
				case patient.StatusTypePatientID 
					when '9A2847DC-E84F-4DC3-BF53-4FBA42743A8D' then 'T' -- deceased
					else 'F'
				end as PetDeceased,
				case patient.AllergyStatusTypeID
					when 1 then 'No Known Allergies'
					when 2 then stuff((select ',' + patientallergy.AllergenDescription
										from Person.PatientAllergy patientallergy (nolock)
										where patientallergy.PersonID = patient.PersonID 
										and patientallergy.IsAllergic = 1
										for xml path('')), 1, 1, '') 
					else null
				end as  PetAllergies,
				upper(prescriberperson.FirstName) as DoctorFirstName,
				upper(prescriberperson.MiddleName) as DoctorMiddleName,
				upper(prescriberperson.LastName) as DoctorLastName,
				upper(prescriberperson.Suffix) as DoctorSuffix,
				upper(prescriberpersonaddress.Address) as DoctorAddress,
				upper(prescriberpersonaddress.City) as DoctorCity,
				upper(prescriberpersonaddress.StateCode) as DoctorState,
				prescriberpersonaddress.ZipCode as DoctorZip,
				prescriberpersonphone.PhoneNumber as DoctorPhone,
				prescriberpersoncell.PhoneNumber as DoctorPhone2,
				prescriberpersonfax.PhoneNumber as DoctorFax,
				upper(prescriberperson.EmailAddress) as DoctorEmail,
				prescriber.DEA as DoctorDea,
				prescriber.NPI as DoctorNpi,
				prescriber.StateLicense,
				upper(item.ItemName) as DrugName,
				upper(item.Strength) as DrugStrength,
				upper(itemtype.ItemTypeText) as DrugForm,
				item.AWP as FormulaUnitAwp,
				upper(item.Manufacturer) as FormulaMfg,
				rxtran.TotalPriceSubmitted as PatientPrice,
				rxtran.AcquisitionCost as PharmacyCost
			from Prescription.RxTransaction rxtran (nolock)
			join Prescription.Rx rx (nolock) 
				on rx.RxID = rxtran.RxID      
			join Prescription.QuantityType quantitytype
				on rx.QuantityTypeID = quantitytype.QuantityTypeID
			-- pet
			left join Person.Person patientperson (nolock) 
				on patientperson.PersonID = rx.PatientID
			left join Person.Patient patient (nolock) 
				on patient.PersonID = patientperson.PersonID
			left join Person.PersonAddress patientpersonaddress (nolock) 
				on patientpersonaddress.AddressID = patientperson.PrimaryAddressID
			left join Person.PersonPhone patientpersonphone (nolock) 
				on patientpersonphone.PhoneID = patientperson.PrimaryPhoneID
			-- client
			left join Person.Person ownerperson (nolock) 
				on ownerperson.PersonID = patient.AnimalOwnerID      
			-- veterinarian
			left join Person.Person prescriberperson (nolock) 
				on prescriberperson.PersonID = rx.PrescriberID
			left join Person.Prescriber prescriber (nolock) 
				on prescriber.PersonID = prescriberperson.PersonID
			left join Person.PersonAddress prescriberpersonaddress (nolock) 
				on prescriberpersonaddress.AddressID = prescriberperson.PrimaryAddressID
			left join Person.PersonPhone prescriberpersonphone (nolock) 
				on prescriberpersonphone.PhoneID = prescriberperson.PrimaryPhoneID
			left join Person.PersonPhone prescriberpersonfax (nolock) 
				on prescriberpersonfax.PersonID = prescriberperson.PersonID 
				and prescriberpersonfax.PhoneTypeID = '37FB5391-892C-432E-A41B-6CFD81F60B3E'
			left join Person.PersonPhone prescriberpersoncell (nolock) 
				on prescriberpersoncell.PersonID = prescriberperson.PersonID 
				and prescriberpersoncell.PhoneTypeID = '859C2036-74EC-44A6-AF73-F72F44C59791'
			-- drug
			left join Item.Item item (nolock) 
				on item.ItemID = isnull(rxtran.DispensedItemID, rx.PrescribedItemID)
			left join Item.ItemType itemtype (nolock) 
				on itemtype.ItemTypeID = item.ItemTypeID
			where patientperson.RaceTypeId = 8 -- animal
			and ((rxtran.DateFilled between '@StartDate' and '@EndDate')
				or (rxtran.CompletedDate between '@StartDate' and '@EndDate')
				or ((rx.RxNumber * 100) + rxtran.RefillNumber in (@TransactionIds)))
		    ";

			// Turns the caller's list into the body of the IN clause. Tokens are split on commas,
			// trimmed, and kept only when made wholly of digits, so ' 101, x,,202 ' becomes
			// '101,202'. A null, empty or fully rejected list falls back to '0' below, which keeps
			// the IN clause valid. A row then matches when its fill or completion date falls in
			// the range, or when its packed RxFillId is listed.
			var transactionIds = string.Join(",", (rxFillIds ?? string.Empty).Split(',')
				.Select(id => id.Trim())
				.Where(id => id.Length > 0 && id.All(char.IsDigit)));

			// The query is built by text substitution, not by SQL parameters. The date
			// placeholders sit inside quotes in the SQL, so they become literals such as
			// '03/07/2024'. Only the date part is kept, so times of day on startDate and endDate
			// are dropped; the end date runs to its last moment, so its whole day is included.
			cmdText = cmdText
				.Replace("@StartDate", $"{startDate:MM/dd/yyyy}")
				.Replace("@EndDate", $"{endDate:MM/dd/yyyy} 23:59:59.997")
				.Replace("@TransactionIds", transactionIds.Length > 0 ? transactionIds : "0");

			// The end bound stops at .997 because a SQL Server datetime column rounds .999 up to
			// the next midnight, which would pull in the following day; .997 is the last value
			// such a column holds. The query runs against the pharmacy database only.
			using (var db = new PionerRxDataContext(this.PioneerPharmacySystemConnectionString))
			{
				// The helper is called inside the using block, so any reading of the results it
				// does happens before the context is disposed.
				var results = db.ExecuteQuery<PioneerRxTransaction>(cmdText);
				rxFillTransactions = PioneerRxHelper.ToRxFillTransaction(results);
			}

			return rxFillTransactions;
		}

		/// <summary>
		/// get rx fill transaction by id.
		/// </summary>
		/// <param name="rxFillId">rx fill id</param>
		/// <returns> rxfilltransaction</returns>
		public RxFillTransaction GetRxFillTransactionById(int rxFillId)
		{
			// Stays null when nothing matches, because FirstOrDefault yields null on an empty
			// list.
			RxFillTransaction rxFillTransaction = null;
			List<RxFillTransaction> lst = null;
			// Same text as the range query above, so both hand ToRxFillTransaction the same
			// columns. Only the values put in for the placeholders differ between the two.
			var cmdText = @"
			select 
				(rx.RxNumber * 100) + rxtran.RefillNumber as RxFillId,
				rx.RxNumber,
				patientperson.PersonID as PatientId,
				cast(patientperson.ExternalID as int) as PatientExternalId,
				prescriberperson.PersonID as DoctorId,
				cast(prescriberperson.ExternalID as int) as DoctorExternalId,
				item.ItemCentralKey as FormulaId,
				rx.DateWritten,
				rx.DirectionsTranslated as Sig,
				cast(cast(rx.Quantity as int) as varchar) + ' ' + quantitytype.QuantityTypeText as QtyUnits,
				rx.NumberOfRefillsAllowed as Refills,
				rx.NumberOfRefillsAllowed - rx.NumberOfRefillsFilled as RefillsRemaining,
				rxtran.DateFilled as FillDate,
				rxtran.CompletedDate as SoldDate,
				rxtran.DispensedQuantity as QtyDispensed,
				rxtran.DaysSupply,
				isnull(upper(ownerperson.FirstName), upper(patientperson.FirstName)) as PatientFirstName,
				upper(isnull(ownerperson.LastName, patientperson.LastName)) as PatientLastName,
				upper(patientpersonaddress.Address) as PatientAddress,
				upper(patientpersonaddress.City) as PatientCity,
				upper(patientpersonaddress.StateCode) as PatientState,
				patientpersonaddress.ZipCode as PatientZip,
				ownerperson.DateOfBirth as PatientBirthDate,
				upper(ownerperson.Gender) as PatientGender,
				patientpersonphone.PhoneNumber as PatientPhone,
				upper(isnull(ownerperson.EmailAddress, patientperson.EmailAddress)) as PatientEmail,
				upper(patientperson.FirstName) as PetName,
				patientperson.DateOfBirth as PetBirthDate,
				upper(patientperson.Gender) as PetGender,
				upper(patientperson.MiddleName) as PetSpecies,
				cast(patientperson.WeightOz as float) / 16 as PetWeight,
				case patient.StatusTypePatientID 
					when '9A2847DC-E84F-4DC3-BF53-4FBA42743A8D' then 'T' -- deceased
					else 'F'
				end as PetDeceased,
				case patient.AllergyStatusTypeID
					when 1 then 'No Known Allergies'
					when 2 then stuff((select ',' + patientallergy.AllergenDescription
										from Person.PatientAllergy patientallergy (nolock)
										where patientallergy.PersonID = patient.PersonID 
										and patientallergy.IsAllergic = 1
										for xml path('')), 1, 1, '') 
					else null
				end as  PetAllergies,
				upper(prescriberperson.FirstName) as DoctorFirstName,
				upper(prescriberperson.MiddleName) as DoctorMiddleName,
				upper(prescriberperson.LastName) as DoctorLastName,
				upper(prescriberperson.Suffix) as DoctorSuffix,
				upper(prescriberpersonaddress.Address) as DoctorAddress,
				upper(prescriberpersonaddress.City) as DoctorCity,
				upper(prescriberpersonaddress.StateCode) as DoctorState,
				prescriberpersonaddress.ZipCode as DoctorZip,
				prescriberpersonphone.PhoneNumber as DoctorPhone,
				prescriberpersoncell.PhoneNumber as DoctorPhone2,
				prescriberpersonfax.PhoneNumber as DoctorFax,
				upper(prescriberperson.EmailAddress) as DoctorEmail,
				prescriber.DEA as DoctorDea,
				prescriber.NPI as DoctorNpi,
				prescriber.StateLicense,
				upper(item.ItemName) as DrugName,
				upper(item.Strength) as DrugStrength,
				upper(itemtype.ItemTypeText) as DrugForm,
				item.AWP as FormulaUnitAwp,
				upper(item.Manufacturer) as FormulaMfg,
				rxtran.TotalPriceSubmitted as PatientPrice,
				rxtran.AcquisitionCost as PharmacyCost
			from Prescription.RxTransaction rxtran (nolock)
			join Prescription.Rx rx (nolock) 
				on rx.RxID = rxtran.RxID      
			join Prescription.QuantityType quantitytype
				on rx.QuantityTypeID = quantitytype.QuantityTypeID
			-- pet
			left join Person.Person patientperson (nolock) 
				on patientperson.PersonID = rx.PatientID
			left join Person.Patient patient (nolock) 
				on patient.PersonID = patientperson.PersonID
			left join Person.PersonAddress patientpersonaddress (nolock) 
				on patientpersonaddress.AddressID = patientperson.PrimaryAddressID
			left join Person.PersonPhone patientpersonphone (nolock) 
				on patientpersonphone.PhoneID = patientperson.PrimaryPhoneID
			-- client
			left join Person.Person ownerperson (nolock) 
				on ownerperson.PersonID = patient.AnimalOwnerID      
			-- veterinarian
			left join Person.Person prescriberperson (nolock) 
				on prescriberperson.PersonID = rx.PrescriberID
			left join Person.Prescriber prescriber (nolock) 
				on prescriber.PersonID = prescriberperson.PersonID
			left join Person.PersonAddress prescriberpersonaddress (nolock) 
				on prescriberpersonaddress.AddressID = prescriberperson.PrimaryAddressID
			left join Person.PersonPhone prescriberpersonphone (nolock) 
				on prescriberpersonphone.PhoneID = prescriberperson.PrimaryPhoneID
			left join Person.PersonPhone prescriberpersonfax (nolock) 
				on prescriberpersonfax.PersonID = prescriberperson.PersonID 
				and prescriberpersonfax.PhoneTypeID = '37FB5391-892C-432E-A41B-6CFD81F60B3E'
			left join Person.PersonPhone prescriberpersoncell (nolock) 
				on prescriberpersoncell.PersonID = prescriberperson.PersonID 
				and prescriberpersoncell.PhoneTypeID = '859C2036-74EC-44A6-AF73-F72F44C59791'
			-- drug
			left join Item.Item item (nolock) 
				on item.ItemID = isnull(rxtran.DispensedItemID, rx.PrescribedItemID)
			left join Item.ItemType itemtype (nolock) 
				on itemtype.ItemTypeID = item.ItemTypeID
			where patientperson.RaceTypeId = 8 -- animal
			and ((rxtran.DateFilled between '@StartDate' and '@EndDate')
				or (rxtran.CompletedDate between '@StartDate' and '@EndDate')
				or ((rx.RxNumber * 100) + rxtran.RefillNumber in (@TransactionIds)))
		    ";

			// Both date bounds become tomorrow's date with no time part, so each BETWEEN compares
			// against a single instant: the midnight that starts tomorrow. Only a fill or
			// completion stamped at exactly that instant matches by date, so the row is otherwise
			// found through its RxFillId alone. For example, rxFillId 12345602 selects refill 2 of
			// prescription 123456.
			cmdText = cmdText
				.Replace("@StartDate", $"{DateTime.Now.AddDays(1):MM/dd/yyyy}")
				.Replace("@EndDate", $"{DateTime.Now.AddDays(1):MM/dd/yyyy}")
				.Replace("@TransactionIds", rxFillId.ToString());

			using (var db = new PionerRxDataContext(this.PioneerPharmacySystemConnectionString))
			{
				// If the joins produce several rows for one fill, every one is parsed here and all
				// but the first are discarded below.
				var results = db.ExecuteQuery<PioneerRxTransaction>(cmdText);

				// Parse Results Into Rx Fill Transactions //
				lst = PioneerRxHelper.ToRxFillTransaction(results);

				// Get First Transaction //
				rxFillTransaction = lst.FirstOrDefault();
			}

			// Null when the helper's list is empty, meaning no animal transaction carries that id.
			return rxFillTransaction;
		}

		/// <summary>
		/// Gets the doctor.
		/// </summary>
		/// <param name="doctorGuid">The doctor unique identifier.</param>
		/// <returns></returns>
		public RxFillTransaction GetDoctor(Guid doctorGuid)
		{
			// Reads the pharmacy database only, so a prescriber that exists only in the central
			// database is not found here.
			var doctorModel = this.GetPioneerRxDoctorById(doctorGuid);
			return doctorModel;
		}

		/// <summary>
		/// Saves the doctor.
		/// </summary>
		/// <param name="doctor">The doctor.</param>
		/// <returns></returns>
		public RxFillTransaction SaveDoctor(IntegrationDoctor doctor)
		{
			// storedDoctor supplies the fields IntegrationDoctor does not carry: alternate id,
			// UPIN, prescriber type, group code and marketer id. It starts as a new instance, so
			// when nothing is found those values are whatever a new PioneerRxTransaction holds.
			RxFillTransaction doctorModel = null;
			var storedDoctor = new PioneerRxTransaction();
			var result = 0;

			// Reads the prescriber's current pharmacy row. The PrescriberType join is tied only to
			// the fixed text, not to the prescriber. PrescriberTypeID is therefore the id of the
			// type with that text, whatever type the prescriber has now, and it is null when no
			// such type exists. More than one type with that text, or several phones of a joined
			// type, would repeat the row. The GUID goes into a quoted literal, so the lookup is by
			// exact PersonID.
			var cmdText = @"
			select 
				prescriberperson.PersonID as DoctorId,
				prescriberperson.AlternateID as DoctorAlternateID,
				cast(prescriberperson.ExternalID as int) as DoctorExternalId,
				upper(prescriberperson.FirstName) as DoctorFirstName,
				upper(prescriberperson.MiddleName) as DoctorMiddleName,
				upper(prescriberperson.LastName) as DoctorLastName,
				upper(prescriberperson.Suffix) as DoctorSuffix,
				upper(prescriberpersonaddress.Address) as DoctorAddress,
				upper(prescriberpersonaddress.City) as DoctorCity,
				upper(prescriberpersonaddress.StateCode) as DoctorState,
				prescriberpersonaddress.ZipCode as DoctorZip,
				prescriberpersonphone.PhoneNumber as DoctorPhone,
				prescriberpersoncell.PhoneNumber as DoctorPhone2,
				prescriberpersonfax.PhoneNumber as DoctorFax,
				upper(prescriberperson.EmailAddress) as DoctorEmail,
				prescribertype.PrescriberTypeID,
				prescriber.MarketerID as DoctorMarketerID,
				prescriber.UPIN as DoctorUpin,
				prescriber.GroupCode as DoctorGroupCode,
				prescriber.DEA as DoctorDea,
				prescriber.NPI as DoctorNpi,
				prescriber.StateLicense
			from Person.Person prescriberperson (nolock) 
			left join Person.Prescriber prescriber (nolock) 
				on prescriber.PersonID = prescriberperson.PersonID
			left join Person.PersonAddress prescriberpersonaddress (nolock) 
				on prescriberpersonaddress.AddressID = prescriberperson.PrimaryAddressID
			left join Person.PersonPhone prescriberpersonphone (nolock) 
				on prescriberpersonphone.PhoneID = prescriberperson.PrimaryPhoneID
			left join Person.PersonPhone prescriberpersonfax (nolock) 
				on prescriberpersonfax.PersonID = prescriberperson.PersonID 
				and prescriberpersonfax.PhoneTypeID = '37FB5391-892C-432E-A41B-6CFD81F60B3E'
			left join Person.PersonPhone prescriberpersoncell (nolock) 
				on prescriberpersoncell.PersonID = prescriberperson.PersonID 
				and prescriberpersoncell.PhoneTypeID = '859C2036-74EC-44A6-AF73-F72F44C59791'
			left join Person.PrescriberType prescribertype
				on prescribertype.PrescriberTypeText = 'D.V.M.'
			where prescriberperson.PersonID = '@DoctorId'
		    ".Replace("@DoctorId", doctor.DoctorGuid.ToString());

			// The lookup and the first save share one pharmacy context. The lookup's results are
			// listed before the save runs.
			using (var pioneer = new PionerRxDataContext(this.PioneerPharmacySystemConnectionString))
			{
				var dbResult = pioneer.ExecuteQuery<PioneerRxTransaction>(cmdText);
				var pioneerresults = dbResult.ToList();

				// An existing prescriber keeps its stored alternate id, UPIN, type, group code and
				// marketer id, because those are passed back unchanged to the save below.
				if (pioneerresults.Any())
				{
					storedDoctor = pioneerresults.First();
				}
				else
				{
					// A new prescriber has no row to copy, so only the type id for the fixed text
					// is fetched. The other preserved fields stay as the new PioneerRxTransaction
					// holds them.
					cmdText = @"
					select 
						prescribertype.PrescriberTypeID
					from Person.PrescriberType prescribertype
					where  prescribertype.PrescriberTypeText = 'D.V.M.'
					";

					var dbResultPrescriber = pioneer.ExecuteQuery<PioneerRxTransaction>(cmdText);
					var pioneerresultsPrescriber = dbResultPrescriber.ToList();

					// If no type has that text either, PrescriberTypeID is left as it was on the
					// new instance.
					if (pioneerresultsPrescriber.Any())
					{
						storedDoctor.PrescriberTypeID = pioneerresultsPrescriber.First().PrescriberTypeID;
					}
				}

				// Names, contact details, DEA and license come from the caller, and the last five
				// arguments come from storedDoctor. Phone and fax pass through
				// StripSpecialCharacters first. The caller's DoctorId goes in the slot that
				// SetPioneerRxDoctorExternalId fills with an external id. The eighth and tenth
				// arguments are always empty strings here.
				result = pioneer.PrescriberSave(
					doctor.DoctorGuid,
					doctor.DoctorEmail,
					doctor.DoctorFirstName,
					doctor.DoctorMiddleName,
					doctor.DoctorLastName,
					doctor.DoctorSuffix,
					doctor.DoctorDea,
					string.Empty,
					doctor.StateLicense,
					string.Empty,
					doctor.DoctorAddress1,
					doctor.DoctorCity,
					doctor.DoctorZip,
					doctor.DoctorState,
					doctor.DoctorPhone.StripSpecialCharacters(),
					doctor.Fax.StripSpecialCharacters(),
					STORED_PROCEDURE_VERSION,
					doctor.DoctorId.ToString(),
					storedDoctor.DoctorAlternateID,
					storedDoctor.DoctorUpin,
					storedDoctor.PrescriberTypeID,
					storedDoctor.DoctorGroupCode,
					storedDoctor.DoctorMarketerID);
			}

			// The central save reuses the pharmacy-side values in storedDoctor, so it must run after the
			// pharmacy lookup. The result of the pharmacy save is overwritten and never checked.
			using (var pioneer = new PionerRxDataContext(this.PioneerCentralConnectionString))
			{
				// Sends exactly the same arguments to the central database. If this call throws,
				// the pharmacy save above has already taken effect, and nothing here rolls it
				// back.
				result = pioneer.PrescriberSave(
					doctor.DoctorGuid,
					doctor.DoctorEmail,
					doctor.DoctorFirstName,
					doctor.DoctorMiddleName,
					doctor.DoctorLastName,
					doctor.DoctorSuffix,
					doctor.DoctorDea,
					string.Empty,
					doctor.StateLicense,
					string.Empty,
					doctor.DoctorAddress1,
					doctor.DoctorCity,
					doctor.DoctorZip,
					doctor.DoctorState,
					doctor.DoctorPhone.StripSpecialCharacters(),
					doctor.Fax.StripSpecialCharacters(),
					STORED_PROCEDURE_VERSION,
					doctor.DoctorId.ToString(),
					storedDoctor.DoctorAlternateID,
					storedDoctor.DoctorUpin,
					storedDoctor.PrescriberTypeID,
					storedDoctor.DoctorGroupCode,
					storedDoctor.DoctorMarketerID);
			}

			// Re-reads from the pharmacy database after both saves. The caller gets the prescriber
			// as the query returns it, upper-cased, rather than the values it sent.
			doctorModel = this.GetPioneerRxDoctorById(doctor.DoctorGuid);
			return doctorModel;
		}

		/// <summary>
		/// Gets the patient.
		/// </summary>
		/// <param name="patientGuid">The patient unique identifier.</param>
		/// <returns></returns>
		public RxFillTransaction GetPatient(Guid patientGuid)
		{
			// Like GetDoctor, this reads the pharmacy database only.
			var patientModel = this.GetPioneerRxPatientById(patientGuid);
			return patientModel;
		}

		/// <summary>
		/// Saves the patient.
		/// </summary>
		/// <param name="patient">The patient.</param>
		/// <returns></returns>
		public RxFillTransaction SavePatient(IntegrationPatient patient)
		{
			// The returned model comes from the re-read at the end, not from the values passed in.
			RxFillTransaction patientModel = null;
			// storedPatient carries the identity, language, height, weight and EzOpen values that
			// IntegrationPatient does not supply. A new instance stands in when the patient has no
			// pharmacy row yet.
			var storedPatient = new PioneerRxTransaction();

			// Reads the animal's current pharmacy row together with its owner. The owner's name
			// and email take precedence over the animal's own, while birth date and gender come
			// only from the owner. The GUID sits inside a quoted literal, so the query matches one
			// PersonID exactly.
			var cmdText = @"
			select 
				patientperson.PersonID as PatientId,
				patientperson.AlternateID as PatientAlternateID,
				patientperson.AlternateIDTypeID as PatientAlternateIDTypeID,
				patientperson.DriversLicenseNumber as PatientDriversLicenseNumber,
				patientperson.DriversLicenseStateCode as PatientDriversLicenseStateCode,
				patientperson.DriversLicenseExpirationDate as PatientDriversLicenseExpirationDate,
				patientperson.IdentificationExpirationDate as PatientIdentificationExpirationDate,
				patientperson.LanguageTypeID as PatientLanguageTypeID,
				patientperson.HeightInches as PatientHeightInches,
				patientperson.WeightOz as PatientWeightOz,
				cast(patientperson.ExternalID as int) as PatientExternalId,
				isnull(upper(ownerperson.FirstName), upper(patientperson.FirstName)) as PatientFirstName,
				upper(isnull(ownerperson.LastName, patientperson.LastName)) as PatientLastName,
				upper(patientpersonaddress.Address) as PatientAddress,
				upper(patientpersonaddress.City) as PatientCity,
				upper(patientpersonaddress.StateCode) as PatientState,
				patientpersonaddress.ZipCode as PatientZip,
				ownerperson.DateOfBirth as PatientBirthDate,
				upper(ownerperson.Gender) as PatientGender,
				patientpersonphone.PhoneNumber as PatientPhone,
				upper(isnull(ownerperson.EmailAddress, patientperson.EmailAddress)) as PatientEmail,
				upper(patientperson.FirstName) as PetName,
				patientperson.DateOfBirth as PetBirthDate,
				upper(patientperson.Gender) as PetGender,
				upper(patientperson.MiddleName) as PetSpecies,
				cast(patientperson.WeightOz as float) / 16 as PetWeight,
				patient.EzOpen as PatientEzOpen,
				case patient.StatusTypePatientID 
					when '9A2847DC-E84F-4DC3-BF53-4FBA42743A8D' then 'T' -- deceased
					else 'F'
				end as PetDeceased,
				case patient.AllergyStatusTypeID
					when 1 then 'No Known Allergies'
					when 2 then stuff((select ',' + patientallergy.AllergenDescription
										from Person.PatientAllergy patientallergy (nolock)
										where patientallergy.PersonID = patient.PersonID 
										and patientallergy.IsAllergic = 1
										for xml path('')), 1, 1, '') 
					else null
				end as  PetAllergies
			from Person.Person patientperson 
			left join Person.Patient patient (nolock) 
				on patient.PersonID = patientperson.PersonID
			left join Person.PersonAddress patientpersonaddress (nolock) 
				on patientpersonaddress.AddressID = patientperson.PrimaryAddressID
			left join Person.PersonPhone patientpersonphone (nolock) 
				on patientpersonphone.PhoneID = patientperson.PrimaryPhoneID
			-- client
			left join Person.Person ownerperson (nolock) 
				on ownerperson.PersonID = patient.AnimalOwnerID      
			where patientperson.PersonID = '@PatientId'
			".Replace("@PatientId", patient.PatientGuid.ToString());

			// Patients are written only to the pharmacy database; this method makes no central
			// save.
			using (var pioneer = new PionerRxDataContext(this.PioneerPharmacySystemConnectionString))
			{
				var dbResult = pioneer.ExecuteQuery<PioneerRxTransaction>(cmdText);
				var pioneerresults = dbResult.ToList();

				// Without a match, storedPatient stays a fresh instance, and the preserved fields
				// reach the save as whatever that instance holds.
				if (pioneerresults.Any())
				{
					storedPatient = pioneerresults.First();
				}

				// The gender argument is the first character of PetGender, so 'MALE' sends 'M',
				// and an empty or null value sends null. The phone is stripped first. The caller's
				// PatientId goes in the external id slot that SetPioneerRxPatientExternalId also
				// uses, and RACE_TYPE_ID follows the version. The stored identity, measurement and
				// EzOpen values go through unchanged. The sixth, ninth, fifteenth and nineteenth
				// arguments are always null here.
				var result = pioneer.PatientSave(
					patient.PatientGuid,
					patient.PatientEmail,
					patient.PetName,
					patient.PioneerRxPetSpecies,
					patient.PatientLastName,
					null,
					!string.IsNullOrEmpty(patient.PetGender) ? patient.PetGender[0] : (char?)null,
					patient.PetBirthDate,
					null,
					patient.PatientAddress1,
					patient.PatientCity,
					patient.PatientZip,
					patient.PatientState,
					patient.PatientPhone1.StripSpecialCharacters(),
					null,
					STORED_PROCEDURE_VERSION,
					patient.PatientId.ToString(),
					RACE_TYPE_ID,
					null,
					storedPatient.PatientDriversLicenseNumber,
					storedPatient.PatientDriversLicenseStateCode,
					storedPatient.PatientDriversLicenseExpirationDate,
					storedPatient.PatientAlternateID,
					storedPatient.PatientAlternateIDTypeID,
					storedPatient.PatientIdentificationExpirationDate,
					storedPatient.PatientLanguageTypeID,
					storedPatient.PatientHeightInches,
					storedPatient.PatientWeightOz,
					storedPatient.PatientEzOpen);
			}

			// Re-reads the saved patient from the pharmacy database, so the caller sees the stored
			// form, including the owner-first name and email rules.
			patientModel = this.GetPioneerRxPatientById(patient.PatientGuid);
			return patientModel;
		}

		/// <summary>
		/// Sets the person external identifier.
		/// </summary>
		/// <param name="lst">The List.</param>
		public void SetPersonExternalId(List<PersonIdTranslation> lst)
		{
			// Entries are handled one at a time, each with its own data contexts and no
			// transaction around the list. Nothing is caught, so an exception stops the loop with
			// the earlier entries already saved.
			foreach (var item in lst)
			{
				// Person types other than Doctor and Patient fall through the switch and are
				// skipped without notice.
				switch (item.PersonType)
				{
					case Models.PersonIdTranslation.PioneerRxPersonType.Doctor:
						this.SetPioneerRxDoctorExternalId(item);
						break;
					case Models.PersonIdTranslation.PioneerRxPersonType.Patient:
						this.SetPioneerRxPatientExternalId(item);
						break;
				}
			}
		}

		#region Private

		private RxFillTransaction GetPioneerRxDoctorById(Guid doctorGuid)
		{
			RxFillTransaction doctorModel = null;

			var cmdText = @"
			select 
				prescriberperson.PersonID as DoctorId,
				prescriberperson.AlternateID as DoctorAlternateID,
				cast(prescriberperson.ExternalID as int) as DoctorExternalId,
				upper(prescriberperson.FirstName) as DoctorFirstName,
				upper(prescriberperson.MiddleName) as DoctorMiddleName,
				upper(prescriberperson.LastName) as DoctorLastName,
				upper(prescriberperson.Suffix) as DoctorSuffix,
				upper(prescriberpersonaddress.Address) as DoctorAddress,
				upper(prescriberpersonaddress.City) as DoctorCity,
				upper(prescriberpersonaddress.StateCode) as DoctorState,
				prescriberpersonaddress.ZipCode as DoctorZip,
				prescriberpersonphone.PhoneNumber as DoctorPhone,
				prescriberpersoncell.PhoneNumber as DoctorPhone2,
				prescriberpersonfax.PhoneNumber as DoctorFax,
				upper(prescriberperson.EmailAddress) as DoctorEmail,
				prescribertype.PrescriberTypeID,
				prescriber.MarketerID as DoctorMarketerID,
				prescriber.UPIN as DoctorUpin,
				prescriber.GroupCode as DoctorGroupCode,
				prescriber.DEA as DoctorDea,
				prescriber.NPI as DoctorNpi,
				prescriber.StateLicense
			from Person.Person prescriberperson (nolock) 
			left join Person.Prescriber prescriber (nolock) 
				on prescriber.PersonID = prescriberperson.PersonID
			left join Person.PersonAddress prescriberpersonaddress (nolock) 
				on prescriberpersonaddress.AddressID = prescriberperson.PrimaryAddressID
			left join Person.PersonPhone prescriberpersonphone (nolock) 
				on prescriberpersonphone.PhoneID = prescriberperson.PrimaryPhoneID
			left join Person.PersonPhone prescriberpersonfax (nolock) 
				on prescriberpersonfax.PersonID = prescriberperson.PersonID 
				and prescriberpersonfax.PhoneTypeID = '37FB5391-892C-432E-A41B-6CFD81F60B3E'
			left join Person.PersonPhone prescriberpersoncell (nolock) 
				on prescriberpersoncell.PersonID = prescriberperson.PersonID 
				and prescriberpersoncell.PhoneTypeID = '859C2036-74EC-44A6-AF73-F72F44C59791'
			left join Person.PrescriberType prescribertype
				on prescribertype.PrescriberTypeText = 'D.V.M.'
			where prescriberperson.PersonID = '@DoctorId'
		    ".Replace("@DoctorId", doctorGuid.ToString());

			using (var db = new PionerRxDataContext(this.PioneerPharmacySystemConnectionString))
			{
				var result = db.ExecuteQuery<PioneerRxTransaction>(cmdText);
				doctorModel = PioneerRxHelper.ToDoctorModel(result);
			}

			return doctorModel;
		}

		/// <summary>
		/// Sets the pioneer rx doctor external identifier.
		/// </summary>
		/// <param name="person">The person.</param>
		private void SetPioneerRxDoctorExternalId(PersonIdTranslation person)
		{
			// Reads the full stored prescriber so every field can be written back unchanged, with
			// only the external id replaced by person.ExternalId.
			var cmdText = @"
			select 
				prescriberperson.PersonID as DoctorId,
				prescriberperson.AlternateID as DoctorAlternateID,
				cast(prescriberperson.ExternalID as int) as DoctorExternalId,
				upper(prescriberperson.FirstName) as DoctorFirstName,
				upper(prescriberperson.MiddleName) as DoctorMiddleName,
				upper(prescriberperson.LastName) as DoctorLastName,
				upper(prescriberperson.Suffix) as DoctorSuffix,
				upper(prescriberpersonaddress.Address) as DoctorAddress,
				upper(prescriberpersonaddress.City) as DoctorCity,
				upper(prescriberpersonaddress.StateCode) as DoctorState,
				prescriberpersonaddress.ZipCode as DoctorZip,
				prescriberpersonphone.PhoneNumber as DoctorPhone,
				prescriberpersoncell.PhoneNumber as DoctorPhone2,
				prescriberpersonfax.PhoneNumber as DoctorFax,
				upper(prescriberperson.EmailAddress) as DoctorEmail,
				prescribertype.PrescriberTypeID,
				prescriber.MarketerID as DoctorMarketerID,
				prescriber.UPIN as DoctorUpin,
				prescriber.GroupCode as DoctorGroupCode,
				prescriber.DEA as DoctorDea,
				prescriber.NPI as DoctorNpi,
				prescriber.StateLicense
			from Person.Person prescriberperson (nolock) 
			left join Person.Prescriber prescriber (nolock) 
				on prescriber.PersonID = prescriberperson.PersonID
			left join Person.PersonAddress prescriberpersonaddress (nolock) 
				on prescriberpersonaddress.AddressID = prescriberperson.PrimaryAddressID
			left join Person.PersonPhone prescriberpersonphone (nolock) 
				on prescriberpersonphone.PhoneID = prescriberperson.PrimaryPhoneID
			left join Person.PersonPhone prescriberpersonfax (nolock) 
				on prescriberpersonfax.PersonID = prescriberperson.PersonID 
				and prescriberpersonfax.PhoneTypeID = '37FB5391-892C-432E-A41B-6CFD81F60B3E'
			left join Person.PersonPhone prescriberpersoncell (nolock) 
				on prescriberpersoncell.PersonID = prescriberperson.PersonID 
				and prescriberpersoncell.PhoneTypeID = '859C2036-74EC-44A6-AF73-F72F44C59791'
			left join Person.PrescriberType prescribertype
				on prescribertype.PrescriberTypeText = 'D.V.M.'
			where prescriberperson.PersonID = '@DoctorId'
		    ".Replace("@DoctorId", person.PersonGuid.ToString());
			var result = 0;

			// Assigned only when the pharmacy row exists, so null means the prescriber was not
			// found.
			PioneerRxTransaction storedDoctor = null;

			using (var pioneer = new PionerRxDataContext(this.PioneerPharmacySystemConnectionString))
			{
				var dbResult = pioneer.ExecuteQuery<PioneerRxTransaction>(cmdText);
				var pioneerresults = dbResult.ToList();

				// A GUID with no pharmacy row causes no write to either database.
				if (pioneerresults.Any())
				{
					storedDoctor = pioneerresults.First();
					// Values go back as read. Names, email and address return in the upper case
					// the query produced, and phone and fax return without StripSpecialCharacters.
					// person.ExternalId takes the slot that SaveDoctor fills with the caller's
					// DoctorId.
					result = pioneer.PrescriberSave(
						 storedDoctor.DoctorId,
						 storedDoctor.DoctorEmail,
						 storedDoctor.DoctorFirstName,
						 storedDoctor.DoctorMiddleName,
						 storedDoctor.DoctorLastName,
						 storedDoctor.DoctorSuffix,
						 storedDoctor.DoctorDea,
						 string.Empty,
						 storedDoctor.StateLicense,
						 string.Empty,
						 storedDoctor.DoctorAddress,
						 storedDoctor.DoctorCity,
						 storedDoctor.DoctorZip,
						 storedDoctor.DoctorState,
						 storedDoctor.DoctorPhone,
						 storedDoctor.DoctorFax,
						 STORED_PROCEDURE_VERSION,
						 person.ExternalId.ToString(),
						 storedDoctor.DoctorAlternateID,
						 storedDoctor.DoctorUpin,
						 storedDoctor.PrescriberTypeID,
						 storedDoctor.DoctorGroupCode,
						 storedDoctor.DoctorMarketerID);
				}
			}

			// storedDoctor is non-null only when the pharmacy lookup found a row, which ties the central
			// write to that lookup.
			if (storedDoctor != null)
			{
				// The central database gets the same arguments as the pharmacy write, taken from
				// the pharmacy row. The save is called whether or not the prescriber already
				// exists there.
				using (var central = new PionerRxDataContext(this.PioneerCentralConnectionString))
				{
					result = central.PrescriberSave(
						storedDoctor.DoctorId,
						storedDoctor.DoctorEmail,
						storedDoctor.DoctorFirstName,
						storedDoctor.DoctorMiddleName,
						storedDoctor.DoctorLastName,
						storedDoctor.DoctorSuffix,
						storedDoctor.DoctorDea,
						string.Empty,
						storedDoctor.StateLicense,
						string.Empty,
						storedDoctor.DoctorAddress,
						storedDoctor.DoctorCity,
						storedDoctor.DoctorZip,
						storedDoctor.DoctorState,
						storedDoctor.DoctorPhone,
						storedDoctor.DoctorFax,
						STORED_PROCEDURE_VERSION,
						person.ExternalId.ToString(),
						storedDoctor.DoctorAlternateID,
						storedDoctor.DoctorUpin,
						storedDoctor.PrescriberTypeID,
						storedDoctor.DoctorGroupCode,
						storedDoctor.DoctorMarketerID);
				}
			}
		}

		/// <summary>
		/// Gets the pioneer rx patient by unique identifier.
		/// </summary>
		/// <param name="patientGuid">The patient unique identifier.</param>
		/// <returns></returns>
		private RxFillTransaction GetPioneerRxPatientById(Guid patientGuid)
		{
			// Same query text as in SavePatient and SetPioneerRxPatientExternalId.
			// PatientBirthDate and PatientGender are null when no owner is linked, because they
			// read only the owner row.
			var cmdText = @"
			select 
				patientperson.PersonID as PatientId,
				patientperson.AlternateID as PatientAlternateID,
				patientperson.AlternateIDTypeID as PatientAlternateIDTypeID,
				patientperson.DriversLicenseNumber as PatientDriversLicenseNumber,
				patientperson.DriversLicenseStateCode as PatientDriversLicenseStateCode,
				patientperson.DriversLicenseExpirationDate as PatientDriversLicenseExpirationDate,
				patientperson.IdentificationExpirationDate as PatientIdentificationExpirationDate,
				patientperson.LanguageTypeID as PatientLanguageTypeID,
				patientperson.HeightInches as PatientHeightInches,
				patientperson.WeightOz as PatientWeightOz,
				cast(patientperson.ExternalID as int) as PatientExternalId,
				isnull(upper(ownerperson.FirstName), upper(patientperson.FirstName)) as PatientFirstName,
				upper(isnull(ownerperson.LastName, patientperson.LastName)) as PatientLastName,
				upper(patientpersonaddress.Address) as PatientAddress,
				upper(patientpersonaddress.City) as PatientCity,
				upper(patientpersonaddress.StateCode) as PatientState,
				patientpersonaddress.ZipCode as PatientZip,
				ownerperson.DateOfBirth as PatientBirthDate,
				upper(ownerperson.Gender) as PatientGender,
				patientpersonphone.PhoneNumber as PatientPhone,
				upper(isnull(ownerperson.EmailAddress, patientperson.EmailAddress)) as PatientEmail,
				upper(patientperson.FirstName) as PetName,
				patientperson.DateOfBirth as PetBirthDate,
				upper(patientperson.Gender) as PetGender,
				upper(patientperson.MiddleName) as PetSpecies,
				cast(patientperson.WeightOz as float) / 16 as PetWeight,
				patient.EzOpen as PatientEzOpen,
				case patient.StatusTypePatientID 
					when '9A2847DC-E84F-4DC3-BF53-4FBA42743A8D' then 'T' -- deceased
					else 'F'
				end as PetDeceased,
				case patient.AllergyStatusTypeID
					when 1 then 'No Known Allergies'
					when 2 then stuff((select ',' + patientallergy.AllergenDescription
										from Person.PatientAllergy patientallergy (nolock)
										where patientallergy.PersonID = patient.PersonID 
										and patientallergy.IsAllergic = 1
										for xml path('')), 1, 1, '') 
					else null
				end as  PetAllergies
			from Person.Person patientperson 
			left join Person.Patient patient (nolock) 
				on patient.PersonID = patientperson.PersonID
			left join Person.PersonAddress patientpersonaddress (nolock) 
				on patientpersonaddress.AddressID = patientperson.PrimaryAddressID
			left join Person.PersonPhone patientpersonphone (nolock) 
				on patientpersonphone.PhoneID = patientperson.PrimaryPhoneID
			-- client
			left join Person.Person ownerperson (nolock) 
				on ownerperson.PersonID = patient.AnimalOwnerID      
			where patientperson.PersonID = '@PatientId'
			".Replace("@PatientId", patientGuid.ToString());

			RxFillTransaction patientModel = null;

			using (var db = new PionerRxDataContext(this.PioneerPharmacySystemConnectionString))
			{
				// ToPatientModel runs inside the using block, so the results are read before the
				// context closes.
				var result = db.ExecuteQuery<PioneerRxTransaction>(cmdText);
				patientModel = PioneerRxHelper.ToPatientModel(result);
			}

			return patientModel;
		}

		/// <summary>
		/// Sets the pioneer rx patient external identifier.
		/// </summary>
		/// <param name="person">The person.</param>
		private void SetPioneerRxPatientExternalId(PersonIdTranslation person)
		{
			// Reads the animal's full stored row so it can be saved back with only the external id
			// changed.
			var cmdText = @"
			select 
				patientperson.PersonID as PatientId,
				patientperson.AlternateID as PatientAlternateID,
				patientperson.AlternateIDTypeID as PatientAlternateIDTypeID,
				patientperson.DriversLicenseNumber as PatientDriversLicenseNumber,
				patientperson.DriversLicenseStateCode as PatientDriversLicenseStateCode,
				patientperson.DriversLicenseExpirationDate as PatientDriversLicenseExpirationDate,
				patientperson.IdentificationExpirationDate as PatientIdentificationExpirationDate,
				patientperson.LanguageTypeID as PatientLanguageTypeID,
				patientperson.HeightInches as PatientHeightInches,
				patientperson.WeightOz as PatientWeightOz,
				cast(patientperson.ExternalID as int) as PatientExternalId,
				isnull(upper(ownerperson.FirstName), upper(patientperson.FirstName)) as PatientFirstName,
				upper(isnull(ownerperson.LastName, patientperson.LastName)) as PatientLastName,
				upper(patientpersonaddress.Address) as PatientAddress,
				upper(patientpersonaddress.City) as PatientCity,
				upper(patientpersonaddress.StateCode) as PatientState,
				patientpersonaddress.ZipCode as PatientZip,
				ownerperson.DateOfBirth as PatientBirthDate,
				upper(ownerperson.Gender) as PatientGender,
				patientpersonphone.PhoneNumber as PatientPhone,
				upper(isnull(ownerperson.EmailAddress, patientperson.EmailAddress)) as PatientEmail,
				upper(patientperson.FirstName) as PetName,
				patientperson.DateOfBirth as PetBirthDate,
				upper(patientperson.Gender) as PetGender,
				upper(patientperson.MiddleName) as PetSpecies,
				cast(patientperson.WeightOz as float) / 16 as PetWeight,
				patient.EzOpen as PatientEzOpen,
				case patient.StatusTypePatientID 
					when '9A2847DC-E84F-4DC3-BF53-4FBA42743A8D' then 'T' -- deceased
					else 'F'
				end as PetDeceased,
				case patient.AllergyStatusTypeID
					when 1 then 'No Known Allergies'
					when 2 then stuff((select ',' + patientallergy.AllergenDescription
										from Person.PatientAllergy patientallergy (nolock)
										where patientallergy.PersonID = patient.PersonID 
										and patientallergy.IsAllergic = 1
										for xml path('')), 1, 1, '') 
					else null
				end as  PetAllergies
			from Person.Person patientperson 
			left join Person.Patient patient (nolock) 
				on patient.PersonID = patientperson.PersonID
			left join Person.PersonAddress patientpersonaddress (nolock) 
				on patientpersonaddress.AddressID = patientperson.PrimaryAddressID
			left join Person.PersonPhone patientpersonphone (nolock) 
				on patientpersonphone.PhoneID = patientperson.PrimaryPhoneID
			-- client
			left join Person.Person ownerperson (nolock) 
				on ownerperson.PersonID = patient.AnimalOwnerID      
			where patientperson.PersonID = '@PatientId'
			".Replace("@PatientId", person.PersonGuid.ToString());

			// The lookup and the save share one pharmacy context. Unlike the prescriber path,
			// there is no central write.
			using (var db = new PionerRxDataContext(this.PioneerPharmacySystemConnectionString))
			{
				var result = db.ExecuteQuery<PioneerRxTransaction>(cmdText);
				var lst = result.ToList();

				// A person GUID with no pharmacy row is skipped, as for doctors.
				if (!lst.Any())
				{
					return;
				}

				// If the joins return several rows, only the first is used.
				var found = lst.First();

				// Values go back as read. The name, email and address fields return upper-cased,
				// PatientLastName carries the owner's last name when an owner is linked, and
				// PetSpecies, read from MiddleName, fills the species slot. Gender follows the
				// same first-character rule as SavePatient. The sixth, ninth and fifteenth
				// arguments are empty strings here, where SavePatient passes null.
				db.PatientSave(
					found.PatientId,
					found.PatientEmail,
					found.PetName,
					found.PetSpecies,
					found.PatientLastName,
					string.Empty,
					!string.IsNullOrEmpty(found.PetGender) ? found.PetGender[0] : (char?)null,
					found.PetBirthDate,
					string.Empty,
					found.PatientAddress,
					found.PatientCity,
					found.PatientZip,
					found.PatientState,
					found.PatientPhone,
					string.Empty,
					STORED_PROCEDURE_VERSION,
					person.ExternalId.ToString(),
					RACE_TYPE_ID,
					null,
					found.PatientDriversLicenseNumber,
					found.PatientDriversLicenseStateCode,
					found.PatientDriversLicenseExpirationDate,
					found.PatientAlternateID,
					found.PatientAlternateIDTypeID,
					found.PatientIdentificationExpirationDate,
					found.PatientLanguageTypeID,
					found.PatientHeightInches,
					found.PatientWeightOz,
					found.PatientEzOpen);
			}
		}

		#endregion
	}
}
