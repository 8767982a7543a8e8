#pragma warning disable 1591

namespace AltaVel.Integration
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Reflection;
	using System.Linq.Expressions;
	using System;

	[global::System.Data.Linq.Mapping.DatabaseAttribute(Name="PioneerPharmacySystem")]
	public class PionerRxDataContext : System.Data.Linq.DataContext
	{
		
		private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();
		
    public PionerRxDataContext() : 
				base(global::System.Configuration.ConfigurationManager.ConnectionStrings["PioneerPharmacySystemConnectionString"].ConnectionString, mappingSource)
		{
		}
		
		public PionerRxDataContext(string connection) : 
				base(connection, mappingSource)
		{
		}
		
		public PionerRxDataContext(System.Data.IDbConnection connection) : 
				base(connection, mappingSource)
		{
		}
		
		public PionerRxDataContext(string connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
		}
		
		public PionerRxDataContext(System.Data.IDbConnection connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="API.PatientSave")]
		public int PatientSave([global::System.Data.Linq.Mapping.ParameterAttribute(Name="PersonID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> personID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="EmailAddress", DbType="VarChar(255)")] string emailAddress, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="FirstName", DbType="VarChar(50)")] string firstName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="MiddleName", DbType="VarChar(30)")] string middleName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="LastName", DbType="VarChar(50)")] string lastName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="Suffix", DbType="VarChar(10)")] string suffix, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="Gender", DbType="Char(1)")] System.Nullable<char> gender, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="DateOfBirth", DbType="DateTime")] System.Nullable<System.DateTime> dateOfBirth, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="UnencryptedSSN", DbType="Char(9)")] string unencryptedSSN, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="Address", DbType="VarChar(200)")] string address, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="City", DbType="VarChar(40)")] string city, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ZipCode", DbType="VarChar(15)")] string zipCode, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="StateCode", DbType="Char(2)")] string stateCode, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="PrimaryPhoneNumber", DbType="VarChar(15)")] string primaryPhoneNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="PrimaryFaxNumber", DbType="VarChar(15)")] string primaryFaxNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="Version", DbType="Int")] System.Nullable<int> version, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ExternalID", DbType="VarChar(50)")] string externalID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="RaceTypeID", DbType="Int")] System.Nullable<int> raceTypeID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="AnimalOwnerID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> animalOwnerID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="DriversLicenseNumber", DbType="VarChar(50)")] string driversLicenseNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="DriversLicenseStateCode", DbType="Char(2)")] string driversLicenseStateCode, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="DriversLicenseExpirationDate", DbType="DateTime")] System.Nullable<System.DateTime> driversLicenseExpirationDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="AlternateID", DbType="VarChar(50)")] string alternateID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="AlternateIDTypeID", DbType="Int")] System.Nullable<int> alternateIDTypeID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="IdentificationExpirationDate", DbType="DateTime")] System.Nullable<System.DateTime> identificationExpirationDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="LanguageTypeID", DbType="Int")] System.Nullable<int> languageTypeID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="HeightInches", DbType="Int")] System.Nullable<int> heightInches, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="WeightOzs", DbType="Int")] System.Nullable<int> weightOzs, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="EasyOpen", DbType="Int")] System.Nullable<int> easyOpen)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), personID, emailAddress, firstName, middleName, lastName, suffix, gender, dateOfBirth, unencryptedSSN, address, city, zipCode, stateCode, primaryPhoneNumber, primaryFaxNumber, version, externalID, raceTypeID, animalOwnerID, driversLicenseNumber, driversLicenseStateCode, driversLicenseExpirationDate, alternateID, alternateIDTypeID, identificationExpirationDate, languageTypeID, heightInches, weightOzs, easyOpen);
			return ((int)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="API.PrescriberSave")]
		public int PrescriberSave([global::System.Data.Linq.Mapping.ParameterAttribute(Name="PersonID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> personID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="EmailAddress", DbType="VarChar(255)")] string emailAddress, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="FirstName", DbType="VarChar(50)")] string firstName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="MiddleName", DbType="VarChar(30)")] string middleName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="LastName", DbType="VarChar(50)")] string lastName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="Suffix", DbType="VarChar(10)")] string suffix, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="DEA", DbType="VarChar(9)")] string dEA, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="NPI", DbType="VarChar(20)")] string nPI, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="StateLicense", DbType="VarChar(20)")] string stateLicense, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="MedcaidLicenseNumber", DbType="VarChar(20)")] string medcaidLicenseNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="Address", DbType="VarChar(200)")] string address, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="City", DbType="VarChar(40)")] string city, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ZipCode", DbType="VarChar(15)")] string zipCode, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="StateCode", DbType="Char(2)")] string stateCode, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="PrimaryPhoneNumber", DbType="VarChar(15)")] string primaryPhoneNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="PrimaryFaxNumber", DbType="VarChar(15)")] string primaryFaxNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="Version", DbType="Int")] System.Nullable<int> version, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ExternalID", DbType="VarChar(50)")] string externalID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="AlternateID", DbType="VarChar(50)")] string alternateID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="UPIN", DbType="VarChar(10)")] string uPIN, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="PrescriberTypeID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> prescriberTypeID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="GroupCode", DbType="VarChar(20)")] string groupCode, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="MarketerID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> marketerID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), personID, emailAddress, firstName, middleName, lastName, suffix, dEA, nPI, stateLicense, medcaidLicenseNumber, address, city, zipCode, stateCode, primaryPhoneNumber, primaryFaxNumber, version, externalID, alternateID, uPIN, prescriberTypeID, groupCode, marketerID);
			return ((int)(result.ReturnValue));
		}
	}
}
#pragma warning restore 1591
