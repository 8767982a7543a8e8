/*
 * Holds the SQL text used to read veterinary prescription fills, prescribers and patients from the
 * pharmacy database, and the mappers that turn those query rows into RxFillTransaction objects.
 * The three Sql strings return columns whose aliases match PioneerRxTransaction properties. The
 * To* extension methods copy them across, filling missing numbers with defaults and dates with the
 * current time. The pet name and species are both drawn from the pet's first and middle names:
 * GetPioneerRxPetName keeps the text before an opening parenthesis, and GetPioneerRxSpecies pulls
 * the text inside the parentheses.
 */
namespace AltaVel.Integration.Helpers
{
	using Models;
	using System;
	using System.Collections.Generic;
	using System.ServiceModel;
	using System.Linq;

	public static class PioneerRxHelper
	{
		public const string DOCTOR_SPECIALTY = "VETERINARIAN";

		/// <summary>
		/// Returns one row per fill of an animal patient whose fill date or completed date lies in
		/// the range, or whose composite fill id is in the id list. The composite id is RxNumber
		/// times 100 plus the refill number, so Rx 1234 refill 2 gives 123402; ids stay distinct
		/// only while refill numbers stay below 100. Owner name and email fall back to the pet's
		/// own person record when no owner is linked. The allergy subquery joins allergens with
		/// leading commas and stuff drops the first one, so ",A,B" becomes "A,B". The fax and cell
		/// joins match on person and phone type, so several phones of one type give several rows
		/// for the same fill. The placeholders sit inside quotes and the in-list, so they are text
		/// tokens rather than bound parameters.
		/// </summary>
		public const string GetTransactionSql =
			@"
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

		/// <summary>
		/// Reads one prescriber by person id, with the same name, address and phone columns as the
		/// transaction query. The prescriber type join matches on the 'D.V.M.' text alone and has
		/// no link to the person, so every row carries that type's id. If more than one type has
		/// that text, the rows repeat.
		/// </summary>
		public const string GetDoctorSql =
			@"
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
		    ";

		/// <summary>
		/// Reads one patient by person id, with the owner fallbacks, pet columns and allergy list
		/// built the same way as in the transaction query. It adds identity, language, height and
		/// raw weight columns. The pet's middle name is returned as PetSpecies and its weight in
		/// ounces is divided by 16 into pounds.
		/// </summary>
		public const string GetPatientSql =
			@"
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
			";

		/// <summary>
		/// Looks up the prescriber type id whose text is 'D.V.M.', the same row the doctor query
		/// joins to.
		/// </summary>
		public const string GetPrescriberTypeIdSql =
			@"
			select 
				prescribertype.PrescriberTypeID
			from Person.PrescriberType prescribertype
			where  prescribertype.PrescriberTypeText = 'D.V.M.'
			";

		/// <summary>
		/// Maps every query row to one RxFillTransaction, keeping row order and count. Missing ids
		/// and counts become zero or Guid.Empty through GetValueOrDefault. DateWritten falls back
		/// to the fill date, then the sold date, then the current time, and FillDate falls back to
		/// the sold date, then the current time. Prices of zero are treated the same as missing and
		/// become null. The names are cleaned by GetPioneerRxPetName, which trims and throws on
		/// null, so a row with no first name stops the whole conversion.
		/// </summary>
		public static List<RxFillTransaction> ToRxFillTransaction(this IEnumerable<PioneerRxTransaction> result)
		{
			// Select is lazy, so any exception from the name or species helpers surfaces when
			// ToList runs.
			var transactions = result.Select(r => new RxFillTransaction
			{
				RxFillId = r.RxFillId.GetValueOrDefault(),
				RxNumber = r.RxNumber.GetValueOrDefault(),
				PatientGuid = r.PatientId.GetValueOrDefault(),
				PatientId = r.PatientExternalId.GetValueOrDefault(),
				DoctorGuid = r.DoctorId.GetValueOrDefault(),
				DoctorId = r.DoctorExternalId.GetValueOrDefault(),
				FormulaId = r.FormulaId.GetValueOrDefault(),
				DateWritten = r.DateWritten ?? r.FillDate ?? r.SoldDate ?? DateTime.Now,
				Sig = r.Sig,
				QtyUnits = r.QtyUnits,
				Refills = r.Refills.GetValueOrDefault(),
				RefillsRemaining = r.RefillsRemaining.GetValueOrDefault(),
				FillDate = r.FillDate ?? r.SoldDate ?? DateTime.Now,
				SoldDate = r.SoldDate,
				QtyDispensed = (double)r.QtyDispensed.GetValueOrDefault(),
				DaySupply = r.DaysSupply,
				PatientFirstName = GetPioneerRxPetName(r.PatientFirstName),
				PatientLastName = r.PatientLastName,
				PetName = GetPioneerRxPetName(r.PetName),
				PatientAddress1 = r.PatientAddress,
				PatientCity = r.PatientCity,
				PatientState = r.PatientState,
				PatientZip = r.PatientZip,
				BirthDate = r.PatientBirthDate,
				Gender = r.PatientGender,
				PatientPhone1 = r.PatientPhone,
				PatientEmail = r.PatientEmail,
				PetBirthDate = r.PetBirthDate,
				PetGender = r.PetGender,
				Species = GetPioneerRxSpecies(r.PetName, r.PetSpecies),
				Weight = r.PetWeight.ToString(),
				Deceased = r.PetDeceased,
				PatAllergies = r.PetAllergies,
				DoctorFirstName = r.DoctorFirstName,
				DoctorMiddleName = r.DoctorMiddleName,
				DoctorLastName = r.DoctorLastName,
				DoctorSuffix = r.DoctorSuffix,
				DoctorAddress1 = r.DoctorAddress,
				DoctorCity = r.DoctorCity,
				DoctorState = r.DoctorState,
				DoctorZip = r.DoctorZip,
				DoctorPhone = r.DoctorPhone,
				Fax = r.DoctorFax,
				DoctorEmail = r.DoctorEmail,
				DoctorDea = r.DoctorDea,
				DoctorNpi = r.DoctorNpi,
				StateLicense = r.StateLicense,
				DoctorSpecialty = DOCTOR_SPECIALTY,
				DrugName = r.DrugName,
				DrugStrength = r.DrugStrength,
				DrugForm = r.DrugForm,
				FormulaUnitAwp = r.FormulaUnitAwp.GetValueOrDefault(),
				FormulaMfg = r.FormulaMfg,
				PatientPrice = r.PatientPrice.HasValue && r.PatientPrice != 0 ? (double)r.PatientPrice.Value : (double?)null,
				PharmacyCost = r.PharmacyCost.HasValue && r.PharmacyCost != 0 ? (double)r.PharmacyCost.Value : (double?)null
			}).ToList();

			// The list is newly built, so callers may change it without affecting the source rows.
			return transactions;
        }

		/// <summary>
		/// Builds a doctor-only transaction with the patient, Rx and formula ids zeroed and both
		/// dates set to now. Every row is mapped, but only the first is returned, and an empty
		/// input yields null. Extra rows from the fax or cell joins are dropped.
		/// </summary>
		public static RxFillTransaction ToDoctorModel(this IEnumerable<PioneerRxTransaction> result)
		{
			// PatientGuid is set through new Guid(), which is Guid.Empty.
			var transactions = result.Select(r => new RxFillTransaction
			{
				RxFillId = 0,
				RxNumber = 0,
				PatientId = 0,
				PatientGuid = new Guid(),
				DoctorGuid = r.DoctorId.GetValueOrDefault(),
				DoctorId = r.DoctorExternalId.GetValueOrDefault(),
				FormulaId = 0,
				DateWritten = DateTime.Now,
				FillDate = DateTime.Now,
				DoctorFirstName = r.DoctorFirstName,
				DoctorMiddleName = r.DoctorMiddleName,
				DoctorLastName = r.DoctorLastName,
				DoctorSuffix = r.DoctorSuffix,
				DoctorAddress1 = r.DoctorAddress,
				DoctorCity = r.DoctorCity,
				DoctorState = r.DoctorState,
				DoctorZip = r.DoctorZip,
				DoctorPhone = r.DoctorPhone,
				Fax = r.DoctorFax,
				DoctorEmail = r.DoctorEmail,
				DoctorDea = r.DoctorDea,
				DoctorNpi = r.DoctorNpi,
				StateLicense = r.StateLicense,
				DoctorSpecialty = DOCTOR_SPECIALTY
			}).ToList();

			// Returns null when the doctor query returned no rows.
			return transactions.FirstOrDefault();
		}

		/// <summary>
		/// Builds a patient-only transaction with the Rx, doctor and formula ids zeroed and both
		/// dates set to now. It returns the first mapped row or null when there are none. Species
		/// comes from the raw pet first name together with the middle name, as in
		/// ToRxFillTransaction.
		/// </summary>
		public static RxFillTransaction ToPatientModel(this IEnumerable<PioneerRxTransaction> result)
		{
			// DoctorGuid is not set here, so it keeps whatever default RxFillTransaction gives it.
			var transactions = result.Select(r => new RxFillTransaction
			{
				RxFillId = 0,
				RxNumber = 0,
				PatientGuid = r.PatientId.GetValueOrDefault(),
				PatientId = r.PatientExternalId.GetValueOrDefault(),
				DoctorId = 0,
				FormulaId = 0,
				DateWritten = DateTime.Now,
				FillDate = DateTime.Now,
				PatientFirstName = GetPioneerRxPetName(r.PatientFirstName),
				PatientLastName = r.PatientLastName,
				PetName = GetPioneerRxPetName(r.PetName),
				PatientAddress1 = r.PatientAddress,
				PatientCity = r.PatientCity,
				PatientState = r.PatientState,
				PatientZip = r.PatientZip,
				BirthDate = r.PatientBirthDate,
				Gender = r.PatientGender,
				PatientPhone1 = r.PatientPhone,
				PatientEmail = r.PatientEmail,
				PetBirthDate = r.PetBirthDate,
				PetGender = r.PetGender,
				Species = GetPioneerRxSpecies(r.PetName, r.PetSpecies),
				Weight = r.PetWeight.ToString(),
				Deceased = r.PetDeceased,
				PatAllergies = r.PetAllergies
			}).ToList();

			// Returns null when the patient query returned no rows.
			return transactions.FirstOrDefault();
		}

		/// <summary>
		/// Returns the name up to the first opening parenthesis, so "BELLA (CANINE)" gives "BELLA "
		/// with the space before the parenthesis kept. A name with no parenthesis comes back
		/// trimmed and otherwise unchanged, and "(CANINE)" gives an empty string. A null name
		/// throws from Trim.
		/// </summary>
		public static string GetPioneerRxPetName(string firstName)
		{
			firstName = firstName.Trim();
			var petName = firstName;

			var indexOfOpenParenthesis = firstName.IndexOf('(');
			if (indexOfOpenParenthesis > -1)
			{
				petName = firstName.Substring(0, indexOfOpenParenthesis);
			}

			return petName;
		}

		/// <summary>
		/// Finds the species written in parentheses, looking first in the pet's first name and then
		/// in the species text. The species text is the middle name in the queries. When the first
		/// name has no parentheses: "REX" with "CANINE" gives "CANINE", and "REX" with "DOG
		/// (CANINE)" gives the text between the parentheses, "CANINE". When the first name holds
		/// both parentheses, "REX (FELINE)" gives "FELINE". An unclosed parenthesis in the first
		/// name continues into the species text, so "REX (CAN" with "INE)" gives "CAN" plus "INE",
		/// that is "CANINE".
		/// </summary>
		public static string GetPioneerRxSpecies(string firstName, string species)
		{
			var petSpecies = string.Empty;

			var indexOfOpenParenthesis = -1;
			var indexOfCloseParenthesis = -1;

			// Every exception, including a null first name or a closing parenthesis before the
			// opening one, is rethrown as a FaultException carrying only the original message.
			try
			{
				firstName = firstName.Trim();
				// A null species is treated as empty, so only the first name is required.
				species = string.IsNullOrEmpty(species) ? string.Empty : species.Trim();

				indexOfOpenParenthesis = firstName.IndexOf('(');
				indexOfCloseParenthesis = firstName.IndexOf(')');

				// no parens in first name
				if (indexOfOpenParenthesis == -1)
				{
					indexOfOpenParenthesis = species.IndexOf('(');
					indexOfCloseParenthesis = species.IndexOf(')');
					// nothing in first name, no parens in species
					if (indexOfOpenParenthesis == -1)
					{
						petSpecies = species;
					}
					// parens in species, return the text between the parens
					else
					{
						// When the species has no closing parenthesis, the length runs to the end
						// of the string, so "DOG (CANINE" still gives "CANINE".
						petSpecies = species.Substring(indexOfOpenParenthesis + 1, indexOfCloseParenthesis > -1 ? indexOfCloseParenthesis - indexOfOpenParenthesis - 1 : species.Length - indexOfOpenParenthesis - 1);
					}
				}
				// parens are in the first name
				else
				{
					// end paren is in the species
					if (indexOfCloseParenthesis == -1)
					{
						indexOfCloseParenthesis = species.IndexOf(')');
						// Takes everything after the opening parenthesis in the first name. It
						// adds the species text up to its first closing parenthesis, or nothing
						// when the species has none.
						petSpecies = firstName.Substring(indexOfOpenParenthesis + 1) + (indexOfCloseParenthesis > -1 ? species.Substring(0, indexOfCloseParenthesis) : string.Empty);
					}
					// end paren is in the firstname
					else
					{
						// Here the closing index is always found, so the text taken is strictly
						// between the two parentheses.
						petSpecies = firstName.Substring(indexOfOpenParenthesis + 1, indexOfCloseParenthesis > -1 ? indexOfCloseParenthesis - indexOfOpenParenthesis - 1 : firstName.Length - indexOfOpenParenthesis - 1);
					}
				}

				return petSpecies;
			}
			catch (Exception ex)
			{
				throw new FaultException(ex.Message);
			}
		}
		/// <summary>
		/// Removes every parenthesis and hyphen, so "(555) 123-4567" becomes "555 1234567". Spaces
		/// and other characters stay, and a null input returns null instead of throwing.
		/// </summary>
		public static string StripSpecialCharacters(this string str)
		{
			var strCopy = str?.Replace("(", string.Empty).Replace(")", string.Empty).Replace("-", string.Empty);

			return strCopy;
		}
	}
}
