/*
 * Holds one patient row read through LINQ to SQL, with one private field and one public property
 * per column. Each property carries a ColumnAttribute: its Storage names the private field, and
 * its DbType records the column's SQL type and whether it allows NULL. When LINQ to SQL builds an
 * object from a row, it calls the public parameterless constructor and then writes each column
 * value straight into the named private field, without going through the setter. The setters run
 * only when other code assigns a property, and each one writes only if the new value differs from
 * the stored one. Instances share no state, and no call order is needed beyond construction.
 */
namespace AltaVel.Integration
{
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Data;
    using System.Linq.Expressions;
    using System;

    /// <summary>
    /// No TableAttribute and no column flagged IsPrimaryKey appear here, so nothing in this class
    /// marks it as an updatable table entity; it is a flat row shape. The C# type of each property
    /// follows its column: a NOT NULL column of a value type becomes a plain int, bool or DateTime,
    /// and a nullable one becomes System.Nullable. Code that reads the nullable properties must
    /// test HasValue or compare with null before it uses the value.
    /// </summary>
    public class getPatientResult {
        
        /// <summary>
        /// PatientID is the only Int column declared NOT NULL, so this field is a plain int; a new
        /// instance holds 0 here until a row or a caller supplies a value.
        /// </summary>
        private int _PatientID;
        
        /// <summary>
        /// A string field starts as null, and a NULL column also arrives as null, so this field
        /// alone cannot tell an unfilled instance from a row whose column was empty.
        /// </summary>
        private string _LastName;
        
        private string _FirstName;
        
        private string _MI;
        
        private string _AddressLine1;
        
        private string _AddressLine2;
        
        private string _City;
        
        private string _State;
        
        private string _ZipCode;
        
        private string _Country;
        
        private string _BillingAddress;
        
        private string _BillingCity;
        
        private string _BillingState;
        
        private string _BillingZipCode;
        
        private string _Telephone;
        
        private string _Fax;
        
        private string _Gender;
        
        /// <summary>
        /// Null here means the column held NULL. That is different from DateTime.MinValue, which is
        /// what the non-nullable DateTime fields near the end of the class hold until they are set.
        /// </summary>
        private System.Nullable<System.DateTime> _Birthdate;
        
        private string _AccountNumber;
        
        private string _MedicalRecordNum;
        
        /// <summary>
        /// Unit (NVarChar(30)) and Units further down (NVarChar(8)) are separate columns with
        /// separate fields; assigning one never changes the other.
        /// </summary>
        private string _Unit;
        
        private string _Room;
        
        private string _Location;
        
        /// <summary>
        /// Both measurement fields come from SQL float columns, which map to double. Null means the
        /// column held no value, while 0.0 is a real stored value distinct from null.
        /// </summary>
        private System.Nullable<double> _WeightKg;
        
        private System.Nullable<double> _HeightCm;
        
        /// <summary>
        /// Notes, Conditions and AllergiesLarge come from NText columns, so they can hold far
        /// longer text than the fixed-width string fields around them.
        /// </summary>
        private string _Notes;
        
        /// <summary>
        /// ChargeAccount and EasyOpen come from Bit NOT NULL columns, so they are plain bools and
        /// start as false. Unlike the nullable bit fields, they have no way to express a missing
        /// value.
        /// </summary>
        private bool _ChargeAccount;
        
        private System.Nullable<int> _ARCustomerID;
        
        private string _MarriageStatus;
        
        private string _StudentStatus;
        
        private string _WorkPhone;
        
        private string _EMail;
        
        private System.Nullable<int> _PatInsID;
        
        private string _Conditions;
        
        private bool _EasyOpen;
        
        private string _SSN;
        
        private System.Nullable<int> _PriceTableID;
        
        private string _AllergiesLarge;
        
        private System.Nullable<int> _ImportID;
        
        private string _Diagnosis;
        
        private string _UserName;
        
        /// <summary>
        /// Each nullable bool field has three states: true, false and null. In memory, Deleted ==
        /// true is false when the field is null, while Deleted != false is true for null, so each
        /// test groups null differently.
        /// </summary>
        private System.Nullable<bool> _Deleted;
        
        private System.Nullable<System.DateTime> _InjuryDate;
        
        private string _InjuryType;
        
        private System.Nullable<int> _EmployerID;
        
        private System.Nullable<bool> _Spanish;
        
        private string _QBListID;
        
        private System.Nullable<bool> _HIPPA;
        
        private System.Nullable<System.DateTime> _HIPPADATE;
        
        private System.Nullable<bool> _AutoCharge;
        
        private System.Nullable<int> _FacilityID;
        
        private System.Nullable<int> _MDID;
        
        private System.Nullable<System.DateTime> _AdmitDate;
        
        private string _CCNumber;
        
        private string _CCExpMonth;
        
        private string _CCExpYear;
        
        private string _CCName;
        
        private string _CCAddress;
        
        private string _CCZip;
        
        private System.Nullable<bool> _CCAddressSame;
        
        private System.Nullable<System.DateTime> _DateChanged;
        
        private System.Nullable<System.DateTime> _DateUploaded;
        
        private System.Nullable<double> _BeginBalance;
        
        private string _Password;
        
        private System.Nullable<int> _HIPPASignatureID;
        
        /// <summary>
        /// Holds the bytes of an Image column wrapped in System.Data.Linq.Binary; it is null when
        /// the column was NULL or before a row is loaded.
        /// </summary>
        private System.Data.Linq.Binary _PatientImage;
        
        private string _CustomField1;
        
        private string _CustomField2;
        
        private string _CustomField3;
        
        private string _CustomField4;
        
        private string _CustomField5;
        
        private string _CustomField6;
        
        private string _CustomField7;
        
        private string _CustomField8;
        
        private string _CustomField9;
        
        private string _CustomField10;
        
        /// <summary>
        /// LastChanged maps a rowversion column, which SQL Server stores as an 8-byte value and
        /// changes every time the row is written. The mapping declares it CanBeNull=false, but the
        /// field is a reference type and is null until filled.
        /// </summary>
        private System.Data.Linq.Binary _LastChanged;
        
        private string _IDQualifier;
        
        private System.Nullable<bool> _UseInternalID;
        
        /// <summary>
        /// Pregnancy and Smoker are nullable ints rather than bools, so each can carry more than
        /// two coded states plus null; this class gives the numbers no meaning.
        /// </summary>
        private System.Nullable<int> _Pregnancy;
        
        private System.Nullable<int> _Smoker;
        
        private string _PatLocation;
        
        private string _SSFileID;
        
        private string _Allergies;
        
        private string _ForeignSigs;
        
        private System.Nullable<int> _PatAllID;
        
        private System.Nullable<bool> _AllowText;
        
        private System.Nullable<bool> _Inactive;
        
        private System.Nullable<bool> _EnableDispill;
        
        private string _Units;
        
        private System.Nullable<int> _Residence;
        
        private System.Nullable<bool> _Pet;
        
        /// <summary>
        /// Pet and IsPet are two independent nullable bit columns; nothing in this class keeps them
        /// in step, so one can be true while the other is null or false.
        /// </summary>
        private System.Nullable<bool> _IsPet;
        
        private System.Nullable<int> _BreedID;
        
        private System.Nullable<double> _PetWeight;
        
        private System.Nullable<bool> _PetSpay;
        
        private string _PetWeightForm;
        
        private System.Nullable<bool> _ShowNotesOnPrescription;
        
        private string _PatientCell;
        
        private System.Nullable<bool> _CycleFill;
        
        /// <summary>
        /// CycleFillInterval is stored as read. No code here adds it to LastCycleFillDate to
        /// produce NextCycleFillDate; each date comes straight from its own column.
        /// </summary>
        private System.Nullable<int> _CycleFillInterval;
        
        private System.Nullable<System.DateTime> _LastCycleFillDate;
        
        private System.Nullable<System.DateTime> _NextCycleFillDate;
        
        private string _Bed;
        
        private System.Nullable<bool> _EMarAdmitSent;
        
        private System.Nullable<System.DateTime> _DischargeDate;
        
        private System.Nullable<bool> _SendToPleio;
        
        private string _ShippingAddress;
        
        private string _ShippingCity;
        
        private string _ShippingState;
        
        private string _ShippingZipCode;
        
        private System.Nullable<int> _ShippingType;
        
        private System.Nullable<int> _Title;
        
        /// <summary>
        /// Facility is a VarChar(100) NOT NULL text field that sits alongside the nullable
        /// FacilityID int; the text and the number are separate fields with no lookup between them
        /// here.
        /// </summary>
        private string _Facility;
        
        /// <summary>
        /// LastCycleFill, NextCycleFill and Discharge are DateTime NOT NULL columns kept apart from
        /// the nullable LastCycleFillDate, NextCycleFillDate and DischargeDate fields. These
        /// non-nullable fields start at DateTime.MinValue, which is below the range that SQL
        /// Server's datetime type can store.
        /// </summary>
        private System.DateTime _LastCycleFill;
        
        private System.DateTime _NextCycleFill;
        
        private System.DateTime _Discharge;
        
        /// <summary>
        /// InActive1 is a Bit NOT NULL column distinct from the nullable Inactive field, and the
        /// two can disagree; for example, Inactive may be null while InActive1 is false.
        /// </summary>
        private bool _InActive1;
        
        private string _Employer;
        
        private string _PrimaryCareDoctor;
        
        private string _BillTo;
        
        /// <summary>
        /// DefaultInsurance and PriceTable are mapped with CanBeNull=false, but as string fields
        /// they still start as null until a row or a caller fills them.
        /// </summary>
        private string _DefaultInsurance;
        
        private string _PriceTable;
        
        /// <summary>
        /// The ten caption fields are VarChar(20), much shorter than the VarChar(100) CustomField1
        /// through CustomField10 values, and each is stored independently of them.
        /// </summary>
        private string _PatientCustomCaption1;
        
        private string _PatientCustomCaption2;
        
        private string _PatientCustomCaption3;
        
        private string _PatientCustomCaption4;
        
        private string _PatientCustomCaption5;
        
        private string _PatientCustomCaption6;
        
        private string _PatientCustomCaption7;
        
        private string _PatientCustomCaption8;
        
        private string _PatientCustomCaption9;
        
        private string _PatientCustomCaption10;
        
        /// <summary>
        /// LINQ to SQL needs this public parameterless constructor to create an instance before it
        /// writes column values into the private fields. It sets nothing itself, so every field
        /// starts at its C# default: 0, false, null or DateTime.MinValue.
        /// </summary>
        public getPatientResult() {
        }
        
        /// <summary>
        /// Because Storage names _PatientID, LINQ to SQL fills this field directly when it reads a
        /// row, and the setter below is skipped. The DbType Int NOT NULL matches the plain int
        /// type.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PatientID", DbType="Int NOT NULL")]
        public int PatientID {
            // Returns the stored field exactly as it is, with no loading, conversion or default
            // substitution when the getter runs.
            get {
                return this._PatientID;
            }
            // The same compare-then-assign pattern is used by every setter in the class. No change
            // event is raised, so skipping an equal value only avoids a redundant write. Example:
            // if the field holds 42 and 42 is assigned, 42 != 42 is false and nothing is written.
            set {
                if ((this._PatientID != value)) {
                    this._PatientID = value;
                }
            }
        }
        
        /// <summary>
        /// NVarChar(50) is a Unicode column of at most 50 characters. The setter does not check
        /// length, so a 60-character string is held in memory as given.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LastName", DbType="NVarChar(50)")]
        public string LastName {
            get {
                return this._LastName;
            }
            set {
                // The string != operator compares contents, not references, so assigning an equal
                // string built elsewhere is skipped. Null and "" are unequal, so assigning "" over
                // null does perform the write.
                if ((this._LastName != value)) {
                    this._LastName = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FirstName", DbType="NVarChar(50)")]
        public string FirstName {
            get {
                return this._FirstName;
            }
            set {
                if ((this._FirstName != value)) {
                    this._FirstName = value;
                }
            }
        }
        
        /// <summary>
        /// The column is NVarChar(1), one character wide, but the property type is string, so
        /// nothing here prevents a longer value from being assigned.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MI", DbType="NVarChar(1)")]
        public string MI {
            get {
                return this._MI;
            }
            set {
                if ((this._MI != value)) {
                    this._MI = value;
                }
            }
        }
        
        /// <summary>
        /// AddressLine1 and AddressLine2 use VarChar rather than NVarChar, so the column stores
        /// non-Unicode text; characters outside the database code page may not survive a round
        /// trip.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AddressLine1", DbType="VarChar(50)")]
        public string AddressLine1 {
            get {
                return this._AddressLine1;
            }
            set {
                if ((this._AddressLine1 != value)) {
                    this._AddressLine1 = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AddressLine2", DbType="VarChar(50)")]
        public string AddressLine2 {
            get {
                return this._AddressLine2;
            }
            set {
                if ((this._AddressLine2 != value)) {
                    this._AddressLine2 = value;
                }
            }
        }
        
        /// <summary>
        /// City is NVarChar(25) while ShippingCity further down is NVarChar(50), so a city name
        /// that fits the shipping column may be too long for this one.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_City", DbType="NVarChar(25)")]
        public string City {
            get {
                return this._City;
            }
            set {
                if ((this._City != value)) {
                    this._City = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_State", DbType="NVarChar(10)")]
        public string State {
            get {
                return this._State;
            }
            set {
                if ((this._State != value)) {
                    this._State = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ZipCode", DbType="NVarChar(10)")]
        public string ZipCode {
            get {
                return this._ZipCode;
            }
            set {
                if ((this._ZipCode != value)) {
                    this._ZipCode = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Country", DbType="NVarChar(50)")]
        public string Country {
            get {
                return this._Country;
            }
            set {
                if ((this._Country != value)) {
                    this._Country = value;
                }
            }
        }
        
        /// <summary>
        /// BillingAddress is NVarChar(25), half the width of the 50-character AddressLine1. Copying
        /// a full street address into it can exceed the billing column even though the in-memory
        /// string accepts it.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillingAddress", DbType="NVarChar(25)")]
        public string BillingAddress {
            get {
                return this._BillingAddress;
            }
            set {
                if ((this._BillingAddress != value)) {
                    this._BillingAddress = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillingCity", DbType="NVarChar(25)")]
        public string BillingCity {
            get {
                return this._BillingCity;
            }
            set {
                if ((this._BillingCity != value)) {
                    this._BillingCity = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillingState", DbType="NVarChar(10)")]
        public string BillingState {
            get {
                return this._BillingState;
            }
            set {
                if ((this._BillingState != value)) {
                    this._BillingState = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillingZipCode", DbType="NVarChar(10)")]
        public string BillingZipCode {
            get {
                return this._BillingZipCode;
            }
            set {
                if ((this._BillingZipCode != value)) {
                    this._BillingZipCode = value;
                }
            }
        }
        
        /// <summary>
        /// Telephone, Fax, WorkPhone and PatientCell all map to NVarChar(14) columns. A formatted
        /// number longer than 14 characters fits in this string but not in the column.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Telephone", DbType="NVarChar(14)")]
        public string Telephone {
            get {
                return this._Telephone;
            }
            set {
                if ((this._Telephone != value)) {
                    this._Telephone = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Fax", DbType="NVarChar(14)")]
        public string Fax {
            get {
                return this._Fax;
            }
            set {
                if ((this._Fax != value)) {
                    this._Fax = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Gender", DbType="NVarChar(1)")]
        public string Gender {
            get {
                return this._Gender;
            }
            set {
                if ((this._Gender != value)) {
                    this._Gender = value;
                }
            }
        }
        
        /// <summary>
        /// Birthdate is nullable, and reading .Value while it is null throws
        /// InvalidOperationException, so callers test HasValue or use GetValueOrDefault first.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Birthdate", DbType="DateTime")]
        public System.Nullable<System.DateTime> Birthdate {
            get {
                return this._Birthdate;
            }
            set {
                // The lifted != on Nullable<DateTime> is true when exactly one side is null, so
                // assigning a date over null, or null over a date, always writes. Two nulls
                // compare equal and skip the write.
                if ((this._Birthdate != value)) {
                    this._Birthdate = value;
                }
            }
        }
        
        /// <summary>
        /// AccountNumber and MedicalRecordNum are 10-character NVarChar columns held as strings, so
        /// leading zeros and letters are kept exactly as read rather than parsed as numbers.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountNumber", DbType="NVarChar(10)")]
        public string AccountNumber {
            get {
                return this._AccountNumber;
            }
            set {
                if ((this._AccountNumber != value)) {
                    this._AccountNumber = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MedicalRecordNum", DbType="NVarChar(10)")]
        public string MedicalRecordNum {
            get {
                return this._MedicalRecordNum;
            }
            set {
                if ((this._MedicalRecordNum != value)) {
                    this._MedicalRecordNum = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Unit", DbType="NVarChar(30)")]
        public string Unit {
            get {
                return this._Unit;
            }
            set {
                if ((this._Unit != value)) {
                    this._Unit = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Room", DbType="NVarChar(30)")]
        public string Room {
            get {
                return this._Room;
            }
            set {
                if ((this._Room != value)) {
                    this._Room = value;
                }
            }
        }
        
        /// <summary>
        /// Location is NVarChar(15) and is separate from both PatLocation (NVarChar(50)) and the
        /// text Facility column; each property reads only its own field.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Location", DbType="NVarChar(15)")]
        public string Location {
            get {
                return this._Location;
            }
            set {
                if ((this._Location != value)) {
                    this._Location = value;
                }
            }
        }
        
        /// <summary>
        /// SQL Server float maps to double here. Example: the field holds null and 70.5 is
        /// assigned, so null != 70.5 is true and 70.5 is stored; assigning 70.5 again compares
        /// equal and the write is skipped.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_WeightKg", DbType="Float")]
        public System.Nullable<double> WeightKg {
            get {
                return this._WeightKg;
            }
            set {
                // Since NaN never equals itself, assigning double.NaN passes this test and writes
                // every time; the stored result is the same either way.
                if ((this._WeightKg != value)) {
                    this._WeightKg = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HeightCm", DbType="Float")]
        public System.Nullable<double> HeightCm {
            get {
                return this._HeightCm;
            }
            set {
                if ((this._HeightCm != value)) {
                    this._HeightCm = value;
                }
            }
        }
        
        /// <summary>
        /// UpdateCheck.Never leaves this NText column out of LINQ to SQL's optimistic-concurrency
        /// comparison, because SQL Server cannot compare ntext values with the equality operator.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Notes", DbType="NText", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
        public string Notes {
            get {
                return this._Notes;
            }
            set {
                if ((this._Notes != value)) {
                    this._Notes = value;
                }
            }
        }
        
        /// <summary>
        /// Bit NOT NULL maps to a plain bool, so a NULL from the database has no representation in
        /// this type; the column's NOT NULL constraint is what keeps the two aligned.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChargeAccount", DbType="Bit NOT NULL")]
        public bool ChargeAccount {
            get {
                return this._ChargeAccount;
            }
            set {
                if ((this._ChargeAccount != value)) {
                    this._ChargeAccount = value;
                }
            }
        }
        
        /// <summary>
        /// ARCustomerID and the other nullable Int columns use int? so that a NULL column stays
        /// null rather than being confused with a stored 0.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ARCustomerID", DbType="Int")]
        public System.Nullable<int> ARCustomerID {
            get {
                return this._ARCustomerID;
            }
            set {
                if ((this._ARCustomerID != value)) {
                    this._ARCustomerID = value;
                }
            }
        }
        
        /// <summary>
        /// MarriageStatus and StudentStatus are one-character NVarChar columns; nothing in this
        /// class restricts which character they hold.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MarriageStatus", DbType="NVarChar(1)")]
        public string MarriageStatus {
            get {
                return this._MarriageStatus;
            }
            set {
                if ((this._MarriageStatus != value)) {
                    this._MarriageStatus = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StudentStatus", DbType="NVarChar(1)")]
        public string StudentStatus {
            get {
                return this._StudentStatus;
            }
            set {
                if ((this._StudentStatus != value)) {
                    this._StudentStatus = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_WorkPhone", DbType="NVarChar(14)")]
        public string WorkPhone {
            get {
                return this._WorkPhone;
            }
            set {
                if ((this._WorkPhone != value)) {
                    this._WorkPhone = value;
                }
            }
        }
        
        /// <summary>
        /// EMail is a plain NVarChar(50) string, and no format check happens when it is assigned.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EMail", DbType="NVarChar(50)")]
        public string EMail {
            get {
                return this._EMail;
            }
            set {
                if ((this._EMail != value)) {
                    this._EMail = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PatInsID", DbType="Int")]
        public System.Nullable<int> PatInsID {
            get {
                return this._PatInsID;
            }
            set {
                if ((this._PatInsID != value)) {
                    this._PatInsID = value;
                }
            }
        }
        
        /// <summary>
        /// Conditions has the same NText type and UpdateCheck.Never setting as Notes, so it too is
        /// left out of concurrency comparisons.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Conditions", DbType="NText", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
        public string Conditions {
            get {
                return this._Conditions;
            }
            set {
                if ((this._Conditions != value)) {
                    this._Conditions = value;
                }
            }
        }
        
        /// <summary>
        /// EasyOpen, like ChargeAccount, is a non-nullable bool, so false is both its starting
        /// value and a genuine value read from the row.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EasyOpen", DbType="Bit NOT NULL")]
        public bool EasyOpen {
            get {
                return this._EasyOpen;
            }
            set {
                if ((this._EasyOpen != value)) {
                    this._EasyOpen = value;
                }
            }
        }
        
        /// <summary>
        /// The column is NVarChar(25), and the setter stores whatever string it is given, with no
        /// trimming or reformatting.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SSN", DbType="NVarChar(25)")]
        public string SSN {
            get {
                return this._SSN;
            }
            set {
                if ((this._SSN != value)) {
                    this._SSN = value;
                }
            }
        }
        
        /// <summary>
        /// PriceTableID is a nullable int kept apart from the PriceTable text near the end of the
        /// class; changing one does not update the other.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PriceTableID", DbType="Int")]
        public System.Nullable<int> PriceTableID {
            get {
                return this._PriceTableID;
            }
            set {
                if ((this._PriceTableID != value)) {
                    this._PriceTableID = value;
                }
            }
        }
        
        /// <summary>
        /// AllergiesLarge is NText, while the Allergies field below is NVarChar(30). They are
        /// separate columns, and this class copies nothing between them.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AllergiesLarge", DbType="NText", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
        public string AllergiesLarge {
            get {
                return this._AllergiesLarge;
            }
            set {
                if ((this._AllergiesLarge != value)) {
                    this._AllergiesLarge = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImportID", DbType="Int")]
        public System.Nullable<int> ImportID {
            get {
                return this._ImportID;
            }
            set {
                if ((this._ImportID != value)) {
                    this._ImportID = value;
                }
            }
        }
        
        /// <summary>
        /// Diagnosis is VarChar(200), one of the wider fixed-length strings, and like the address
        /// lines it stores non-Unicode text.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Diagnosis", DbType="VarChar(200)")]
        public string Diagnosis {
            get {
                return this._Diagnosis;
            }
            set {
                if ((this._Diagnosis != value)) {
                    this._Diagnosis = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserName", DbType="NVarChar(50)")]
        public string UserName {
            get {
                return this._UserName;
            }
            set {
                if ((this._UserName != value)) {
                    this._UserName = value;
                }
            }
        }
        
        /// <summary>
        /// Deleted is a nullable bit. In memory, a filter on Deleted == true drops objects where it
        /// is null, while Deleted != true keeps them.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Deleted", DbType="Bit")]
        public System.Nullable<bool> Deleted {
            get {
                return this._Deleted;
            }
            set {
                if ((this._Deleted != value)) {
                    this._Deleted = value;
                }
            }
        }
        
        /// <summary>
        /// InjuryDate is nullable like Birthdate; null means the column was empty, not that a
        /// default date was stored.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InjuryDate", DbType="DateTime")]
        public System.Nullable<System.DateTime> InjuryDate {
            get {
                return this._InjuryDate;
            }
            set {
                if ((this._InjuryDate != value)) {
                    this._InjuryDate = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InjuryType", DbType="VarChar(100)")]
        public string InjuryType {
            get {
                return this._InjuryType;
            }
            set {
                if ((this._InjuryType != value)) {
                    this._InjuryType = value;
                }
            }
        }
        
        /// <summary>
        /// EmployerID (int?) and Employer (NVarChar(101)) are separate fields, and this class does
        /// not resolve one from the other.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EmployerID", DbType="Int")]
        public System.Nullable<int> EmployerID {
            get {
                return this._EmployerID;
            }
            set {
                if ((this._EmployerID != value)) {
                    this._EmployerID = value;
                }
            }
        }
        
        /// <summary>
        /// On bool?, the lifted != treats null and false as different, so assigning false to a
        /// field that holds null performs the write.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Spanish", DbType="Bit")]
        public System.Nullable<bool> Spanish {
            get {
                return this._Spanish;
            }
            set {
                if ((this._Spanish != value)) {
                    this._Spanish = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QBListID", DbType="VarChar(100)")]
        public string QBListID {
            get {
                return this._QBListID;
            }
            set {
                if ((this._QBListID != value)) {
                    this._QBListID = value;
                }
            }
        }
        
        /// <summary>
        /// HIPPA and HIPPADATE are independent columns; setting the flag does not stamp the date,
        /// and setting the date does not set the flag.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HIPPA", DbType="Bit")]
        public System.Nullable<bool> HIPPA {
            get {
                return this._HIPPA;
            }
            set {
                if ((this._HIPPA != value)) {
                    this._HIPPA = value;
                }
            }
        }
        
        /// <summary>
        /// HIPPADATE is a nullable DateTime, so it can be null while HIPPA is true, or hold a date
        /// while HIPPA is null.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HIPPADATE", DbType="DateTime")]
        public System.Nullable<System.DateTime> HIPPADATE {
            get {
                return this._HIPPADATE;
            }
            set {
                if ((this._HIPPADATE != value)) {
                    this._HIPPADATE = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AutoCharge", DbType="Bit")]
        public System.Nullable<bool> AutoCharge {
            get {
                return this._AutoCharge;
            }
            set {
                if ((this._AutoCharge != value)) {
                    this._AutoCharge = value;
                }
            }
        }
        
        /// <summary>
        /// FacilityID is nullable while the text Facility column near the end is NOT NULL, so the
        /// mapping allows a row with a facility name but no FacilityID.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FacilityID", DbType="Int")]
        public System.Nullable<int> FacilityID {
            get {
                return this._FacilityID;
            }
            set {
                if ((this._FacilityID != value)) {
                    this._FacilityID = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MDID", DbType="Int")]
        public System.Nullable<int> MDID {
            get {
                return this._MDID;
            }
            set {
                if ((this._MDID != value)) {
                    this._MDID = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AdmitDate", DbType="DateTime")]
        public System.Nullable<System.DateTime> AdmitDate {
            get {
                return this._AdmitDate;
            }
            set {
                if ((this._AdmitDate != value)) {
                    this._AdmitDate = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CCNumber", DbType="VarChar(25)")]
        public string CCNumber {
            get {
                return this._CCNumber;
            }
            set {
                if ((this._CCNumber != value)) {
                    this._CCNumber = value;
                }
            }
        }
        
        /// <summary>
        /// CCExpMonth and CCExpYear are two-character VarChar columns held as strings, so comparing
        /// them directly is an ordinal string comparison unless the caller parses them to numbers.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CCExpMonth", DbType="VarChar(2)")]
        public string CCExpMonth {
            get {
                return this._CCExpMonth;
            }
            set {
                if ((this._CCExpMonth != value)) {
                    this._CCExpMonth = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CCExpYear", DbType="VarChar(2)")]
        public string CCExpYear {
            get {
                return this._CCExpYear;
            }
            set {
                if ((this._CCExpYear != value)) {
                    this._CCExpYear = value;
                }
            }
        }
        
        /// <summary>
        /// CCName, CCAddress and CCZip all share the VarChar(41) width, so each holds at most 41
        /// non-Unicode characters in the database.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CCName", DbType="VarChar(41)")]
        public string CCName {
            get {
                return this._CCName;
            }
            set {
                if ((this._CCName != value)) {
                    this._CCName = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CCAddress", DbType="VarChar(41)")]
        public string CCAddress {
            get {
                return this._CCAddress;
            }
            set {
                if ((this._CCAddress != value)) {
                    this._CCAddress = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CCZip", DbType="VarChar(41)")]
        public string CCZip {
            get {
                return this._CCZip;
            }
            set {
                if ((this._CCZip != value)) {
                    this._CCZip = value;
                }
            }
        }
        
        /// <summary>
        /// CCAddressSame is a nullable bit; nothing here copies CCAddress or CCZip from any other
        /// address field based on its value.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CCAddressSame", DbType="Bit")]
        public System.Nullable<bool> CCAddressSame {
            get {
                return this._CCAddressSame;
            }
            set {
                if ((this._CCAddressSame != value)) {
                    this._CCAddressSame = value;
                }
            }
        }
        
        /// <summary>
        /// DateChanged and DateUploaded are nullable timestamps taken straight from their columns;
        /// this class never sets them on its own when other properties change.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DateChanged", DbType="DateTime")]
        public System.Nullable<System.DateTime> DateChanged {
            get {
                return this._DateChanged;
            }
            set {
                if ((this._DateChanged != value)) {
                    this._DateChanged = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DateUploaded", DbType="DateTime")]
        public System.Nullable<System.DateTime> DateUploaded {
            get {
                return this._DateUploaded;
            }
            set {
                if ((this._DateUploaded != value)) {
                    this._DateUploaded = value;
                }
            }
        }
        
        /// <summary>
        /// BeginBalance is double?, so amounts carry binary floating-point rounding; for example,
        /// 0.1 + 0.2 is not exactly 0.3 as a double.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BeginBalance", DbType="Float")]
        public System.Nullable<double> BeginBalance {
            get {
                return this._BeginBalance;
            }
            set {
                if ((this._BeginBalance != value)) {
                    this._BeginBalance = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Password", DbType="VarChar(50)")]
        public string Password {
            get {
                return this._Password;
            }
            set {
                if ((this._Password != value)) {
                    this._Password = value;
                }
            }
        }
        
        /// <summary>
        /// HIPPASignatureID is a nullable int, stored independently of HIPPA and HIPPADATE.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HIPPASignatureID", DbType="Int")]
        public System.Nullable<int> HIPPASignatureID {
            get {
                return this._HIPPASignatureID;
            }
            set {
                if ((this._HIPPASignatureID != value)) {
                    this._HIPPASignatureID = value;
                }
            }
        }
        
        /// <summary>
        /// The Image column maps to Binary. Binary overloads != to compare contents, so assigning a
        /// different Binary object with the same bytes skips the write.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PatientImage", DbType="Image")]
        public System.Data.Linq.Binary PatientImage {
            get {
                return this._PatientImage;
            }
            set {
                // Both sides of this != can be null; two nulls compare equal and skip, while null
                // against any Binary compares unequal and writes.
                if ((this._PatientImage != value)) {
                    this._PatientImage = value;
                }
            }
        }
        
        /// <summary>
        /// CustomField1 through CustomField10 are ten identically mapped VarChar(100) columns, and
        /// nothing in this class ties them to the PatientCustomCaption fields.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomField1", DbType="VarChar(100)")]
        public string CustomField1 {
            get {
                return this._CustomField1;
            }
            set {
                if ((this._CustomField1 != value)) {
                    this._CustomField1 = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomField2", DbType="VarChar(100)")]
        public string CustomField2 {
            get {
                return this._CustomField2;
            }
            set {
                if ((this._CustomField2 != value)) {
                    this._CustomField2 = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomField3", DbType="VarChar(100)")]
        public string CustomField3 {
            get {
                return this._CustomField3;
            }
            set {
                if ((this._CustomField3 != value)) {
                    this._CustomField3 = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomField4", DbType="VarChar(100)")]
        public string CustomField4 {
            get {
                return this._CustomField4;
            }
            set {
                if ((this._CustomField4 != value)) {
                    this._CustomField4 = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomField5", DbType="VarChar(100)")]
        public string CustomField5 {
            get {
                return this._CustomField5;
            }
            set {
                if ((this._CustomField5 != value)) {
                    this._CustomField5 = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomField6", DbType="VarChar(100)")]
        public string CustomField6 {
            get {
                return this._CustomField6;
            }
            set {
                if ((this._CustomField6 != value)) {
                    this._CustomField6 = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomField7", DbType="VarChar(100)")]
        public string CustomField7 {
            get {
                return this._CustomField7;
            }
            set {
                if ((this._CustomField7 != value)) {
                    this._CustomField7 = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomField8", DbType="VarChar(100)")]
        public string CustomField8 {
            get {
                return this._CustomField8;
            }
            set {
                if ((this._CustomField8 != value)) {
                    this._CustomField8 = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomField9", DbType="VarChar(100)")]
        public string CustomField9 {
            get {
                return this._CustomField9;
            }
            set {
                if ((this._CustomField9 != value)) {
                    this._CustomField9 = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomField10", DbType="VarChar(100)")]
        public string CustomField10 {
            get {
                return this._CustomField10;
            }
            set {
                if ((this._CustomField10 != value)) {
                    this._CustomField10 = value;
                }
            }
        }
        
        /// <summary>
        /// Because the database changes a rowversion on every update of the row, two reads of the
        /// same row that return different LastChanged bytes show the row was written in between.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LastChanged", DbType="rowversion NOT NULL", CanBeNull=false)]
        public System.Data.Linq.Binary LastChanged {
            get {
                return this._LastChanged;
            }
            set {
                // The Binary != here is content-based, so two reads that return the same 8 bytes
                // compare equal, and the field keeps its existing object.
                if ((this._LastChanged != value)) {
                    this._LastChanged = value;
                }
            }
        }
        
        /// <summary>
        /// IDQualifier is a VarChar(2) column, two characters at most, held as a string.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IDQualifier", DbType="VarChar(2)")]
        public string IDQualifier {
            get {
                return this._IDQualifier;
            }
            set {
                if ((this._IDQualifier != value)) {
                    this._IDQualifier = value;
                }
            }
        }
        
        /// <summary>
        /// UseInternalID has three states like the other nullable flags, and callers decide how
        /// null is treated, since the getter returns it unchanged.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UseInternalID", DbType="Bit")]
        public System.Nullable<bool> UseInternalID {
            get {
                return this._UseInternalID;
            }
            set {
                if ((this._UseInternalID != value)) {
                    this._UseInternalID = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Pregnancy", DbType="Int")]
        public System.Nullable<int> Pregnancy {
            get {
                return this._Pregnancy;
            }
            set {
                if ((this._Pregnancy != value)) {
                    this._Pregnancy = value;
                }
            }
        }
        
        /// <summary>
        /// Smoker, like Pregnancy, is stored as int?; example: null then 2 assigned gives null != 2
        /// as true, so 2 is stored.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Smoker", DbType="Int")]
        public System.Nullable<int> Smoker {
            get {
                return this._Smoker;
            }
            set {
                if ((this._Smoker != value)) {
                    this._Smoker = value;
                }
            }
        }
        
        /// <summary>
        /// PatLocation is NVarChar(50), wider than Location above, and the two fields are filled
        /// from different columns.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PatLocation", DbType="NVarChar(50)")]
        public string PatLocation {
            get {
                return this._PatLocation;
            }
            set {
                if ((this._PatLocation != value)) {
                    this._PatLocation = value;
                }
            }
        }
        
        /// <summary>
        /// SSFileID is an NVarChar(50) string column stored as read.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SSFileID", DbType="NVarChar(50)")]
        public string SSFileID {
            get {
                return this._SSFileID;
            }
            set {
                if ((this._SSFileID != value)) {
                    this._SSFileID = value;
                }
            }
        }
        
        /// <summary>
        /// Allergies allows only 30 characters, far shorter than the NText AllergiesLarge column;
        /// each property reads only its own field.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Allergies", DbType="NVarChar(30)")]
        public string Allergies {
            get {
                return this._Allergies;
            }
            set {
                if ((this._Allergies != value)) {
                    this._Allergies = value;
                }
            }
        }
        
        /// <summary>
        /// ForeignSigs is another one-character NVarChar column held in a string.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ForeignSigs", DbType="NVarChar(1)")]
        public string ForeignSigs {
            get {
                return this._ForeignSigs;
            }
            set {
                if ((this._ForeignSigs != value)) {
                    this._ForeignSigs = value;
                }
            }
        }
        
        /// <summary>
        /// PatAllID is a nullable int column, stored independently of the other ID fields.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PatAllID", DbType="Int")]
        public System.Nullable<int> PatAllID {
            get {
                return this._PatAllID;
            }
            set {
                if ((this._PatAllID != value)) {
                    this._PatAllID = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AllowText", DbType="Bit")]
        public System.Nullable<bool> AllowText {
            get {
                return this._AllowText;
            }
            set {
                if ((this._AllowText != value)) {
                    this._AllowText = value;
                }
            }
        }
        
        /// <summary>
        /// Inactive is the nullable flag; InActive1 near the end is the separate Bit NOT NULL
        /// column, and this class never reconciles them.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Inactive", DbType="Bit")]
        public System.Nullable<bool> Inactive {
            get {
                return this._Inactive;
            }
            set {
                if ((this._Inactive != value)) {
                    this._Inactive = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EnableDispill", DbType="Bit")]
        public System.Nullable<bool> EnableDispill {
            get {
                return this._EnableDispill;
            }
            set {
                if ((this._EnableDispill != value)) {
                    this._EnableDispill = value;
                }
            }
        }
        
        /// <summary>
        /// Units allows only 8 characters, against 30 for Unit, so the two columns cannot hold the
        /// same longer values.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Units", DbType="NVarChar(8)")]
        public string Units {
            get {
                return this._Units;
            }
            set {
                if ((this._Units != value)) {
                    this._Units = value;
                }
            }
        }
        
        /// <summary>
        /// Residence is an int? column, so its value is a number or null, not text.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Residence", DbType="Int")]
        public System.Nullable<int> Residence {
            get {
                return this._Residence;
            }
            set {
                if ((this._Residence != value)) {
                    this._Residence = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Pet", DbType="Bit")]
        public System.Nullable<bool> Pet {
            get {
                return this._Pet;
            }
            set {
                if ((this._Pet != value)) {
                    this._Pet = value;
                }
            }
        }
        
        /// <summary>
        /// IsPet shares nothing with Pet except its type; each setter writes only its own field.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsPet", DbType="Bit")]
        public System.Nullable<bool> IsPet {
            get {
                return this._IsPet;
            }
            set {
                if ((this._IsPet != value)) {
                    this._IsPet = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BreedID", DbType="Int")]
        public System.Nullable<int> BreedID {
            get {
                return this._BreedID;
            }
            set {
                if ((this._BreedID != value)) {
                    this._BreedID = value;
                }
            }
        }
        
        /// <summary>
        /// PetWeight is a double? separate from WeightKg, and PetWeightForm is a separate
        /// NVarChar(50) text; no conversion runs between them.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PetWeight", DbType="Float")]
        public System.Nullable<double> PetWeight {
            get {
                return this._PetWeight;
            }
            set {
                if ((this._PetWeight != value)) {
                    this._PetWeight = value;
                }
            }
        }
        
        /// <summary>
        /// PetSpay is a nullable bit, stored independently of Pet and IsPet.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PetSpay", DbType="Bit")]
        public System.Nullable<bool> PetSpay {
            get {
                return this._PetSpay;
            }
            set {
                if ((this._PetSpay != value)) {
                    this._PetSpay = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PetWeightForm", DbType="NVarChar(50)")]
        public string PetWeightForm {
            get {
                return this._PetWeightForm;
            }
            set {
                if ((this._PetWeightForm != value)) {
                    this._PetWeightForm = value;
                }
            }
        }
        
        /// <summary>
        /// ShowNotesOnPrescription is a nullable bit; null, false and true are all distinct values
        /// of this field.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ShowNotesOnPrescription", DbType="Bit")]
        public System.Nullable<bool> ShowNotesOnPrescription {
            get {
                return this._ShowNotesOnPrescription;
            }
            set {
                if ((this._ShowNotesOnPrescription != value)) {
                    this._ShowNotesOnPrescription = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PatientCell", DbType="NVarChar(14)")]
        public string PatientCell {
            get {
                return this._PatientCell;
            }
            set {
                if ((this._PatientCell != value)) {
                    this._PatientCell = value;
                }
            }
        }
        
        /// <summary>
        /// CycleFill is a nullable flag, stored independently of CycleFillInterval and the
        /// cycle-fill dates.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CycleFill", DbType="Bit")]
        public System.Nullable<bool> CycleFill {
            get {
                return this._CycleFill;
            }
            set {
                if ((this._CycleFill != value)) {
                    this._CycleFill = value;
                }
            }
        }
        
        /// <summary>
        /// Example: the field holds 30 and 30 is assigned, so the lifted != gives false and the
        /// write is skipped; assigning null then gives 30 != null as true, and the field becomes
        /// null.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CycleFillInterval", DbType="Int")]
        public System.Nullable<int> CycleFillInterval {
            get {
                return this._CycleFillInterval;
            }
            set {
                if ((this._CycleFillInterval != value)) {
                    this._CycleFillInterval = value;
                }
            }
        }
        
        /// <summary>
        /// LastCycleFillDate is nullable, while LastCycleFill near the end is a non-nullable
        /// DateTime from a separate column; the two can hold different values.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LastCycleFillDate", DbType="DateTime")]
        public System.Nullable<System.DateTime> LastCycleFillDate {
            get {
                return this._LastCycleFillDate;
            }
            set {
                if ((this._LastCycleFillDate != value)) {
                    this._LastCycleFillDate = value;
                }
            }
        }
        
        /// <summary>
        /// NextCycleFillDate, like LastCycleFillDate, is null whenever its column held NULL, and is
        /// not recomputed by this class.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NextCycleFillDate", DbType="DateTime")]
        public System.Nullable<System.DateTime> NextCycleFillDate {
            get {
                return this._NextCycleFillDate;
            }
            set {
                if ((this._NextCycleFillDate != value)) {
                    this._NextCycleFillDate = value;
                }
            }
        }
        
        /// <summary>
        /// Bed is NVarChar(30), the same width as Unit and Room.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Bed", DbType="NVarChar(30)")]
        public string Bed {
            get {
                return this._Bed;
            }
            set {
                if ((this._Bed != value)) {
                    this._Bed = value;
                }
            }
        }
        
        /// <summary>
        /// EMarAdmitSent is a nullable bit, stored as read and never changed by other setters here.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EMarAdmitSent", DbType="Bit")]
        public System.Nullable<bool> EMarAdmitSent {
            get {
                return this._EMarAdmitSent;
            }
            set {
                if ((this._EMarAdmitSent != value)) {
                    this._EMarAdmitSent = value;
                }
            }
        }
        
        /// <summary>
        /// DischargeDate is nullable, and its NOT NULL companion column Discharge is held in a
        /// separate field.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DischargeDate", DbType="DateTime")]
        public System.Nullable<System.DateTime> DischargeDate {
            get {
                return this._DischargeDate;
            }
            set {
                if ((this._DischargeDate != value)) {
                    this._DischargeDate = value;
                }
            }
        }
        
        /// <summary>
        /// SendToPleio is a nullable bit that no other member of this class reads or sets.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SendToPleio", DbType="Bit")]
        public System.Nullable<bool> SendToPleio {
            get {
                return this._SendToPleio;
            }
            set {
                if ((this._SendToPleio != value)) {
                    this._SendToPleio = value;
                }
            }
        }
        
        /// <summary>
        /// ShippingAddress is NVarChar(100), four times the width of the 25-character
        /// BillingAddress, so shipping and billing addresses differ in how much they can hold.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ShippingAddress", DbType="NVarChar(100)")]
        public string ShippingAddress {
            get {
                return this._ShippingAddress;
            }
            set {
                if ((this._ShippingAddress != value)) {
                    this._ShippingAddress = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ShippingCity", DbType="NVarChar(50)")]
        public string ShippingCity {
            get {
                return this._ShippingCity;
            }
            set {
                if ((this._ShippingCity != value)) {
                    this._ShippingCity = value;
                }
            }
        }
        
        /// <summary>
        /// ShippingState and ShippingZipCode match the 10-character widths of State and ZipCode.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ShippingState", DbType="NVarChar(10)")]
        public string ShippingState {
            get {
                return this._ShippingState;
            }
            set {
                if ((this._ShippingState != value)) {
                    this._ShippingState = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ShippingZipCode", DbType="NVarChar(10)")]
        public string ShippingZipCode {
            get {
                return this._ShippingZipCode;
            }
            set {
                if ((this._ShippingZipCode != value)) {
                    this._ShippingZipCode = value;
                }
            }
        }
        
        /// <summary>
        /// ShippingType is an int?, so it holds a numeric code or null rather than text.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ShippingType", DbType="Int")]
        public System.Nullable<int> ShippingType {
            get {
                return this._ShippingType;
            }
            set {
                if ((this._ShippingType != value)) {
                    this._ShippingType = value;
                }
            }
        }
        
        /// <summary>
        /// Title is also a nullable int rather than a string, so it holds a numeric code, not the
        /// text of a title.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Title", DbType="Int")]
        public System.Nullable<int> Title {
            get {
                return this._Title;
            }
            set {
                if ((this._Title != value)) {
                    this._Title = value;
                }
            }
        }
        
        /// <summary>
        /// CanBeNull=false tells LINQ to SQL that the column never holds NULL, but the string
        /// property itself still accepts null from any caller.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Facility", DbType="VarChar(100) NOT NULL", CanBeNull=false)]
        public string Facility {
            get {
                return this._Facility;
            }
            set {
                if ((this._Facility != value)) {
                    this._Facility = value;
                }
            }
        }
        
        /// <summary>
        /// DateTime equality compares ticks only and ignores Kind, so assigning the same instant
        /// with a different Kind compares equal and leaves the stored Kind unchanged.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LastCycleFill", DbType="DateTime NOT NULL")]
        public System.DateTime LastCycleFill {
            get {
                return this._LastCycleFill;
            }
            set {
                // Example: an unset field holds DateTime.MinValue, so assigning any later date
                // compares unequal and writes; assigning MinValue again skips the write.
                if ((this._LastCycleFill != value)) {
                    this._LastCycleFill = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NextCycleFill", DbType="DateTime NOT NULL")]
        public System.DateTime NextCycleFill {
            get {
                return this._NextCycleFill;
            }
            set {
                if ((this._NextCycleFill != value)) {
                    this._NextCycleFill = value;
                }
            }
        }
        
        /// <summary>
        /// Discharge is non-nullable, so code cannot test it for null; a field never filled still
        /// reads as DateTime.MinValue.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Discharge", DbType="DateTime NOT NULL")]
        public System.DateTime Discharge {
            get {
                return this._Discharge;
            }
            set {
                if ((this._Discharge != value)) {
                    this._Discharge = value;
                }
            }
        }
        
        /// <summary>
        /// InActive1 is a plain bool; false is both its starting value and a valid value from the
        /// row.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InActive1", DbType="Bit NOT NULL")]
        public bool InActive1 {
            get {
                return this._InActive1;
            }
            set {
                if ((this._InActive1 != value)) {
                    this._InActive1 = value;
                }
            }
        }
        
        /// <summary>
        /// Employer, PrimaryCareDoctor and BillTo share an NVarChar(101) width and are text
        /// columns, not IDs.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Employer", DbType="NVarChar(101)")]
        public string Employer {
            get {
                return this._Employer;
            }
            set {
                if ((this._Employer != value)) {
                    this._Employer = value;
                }
            }
        }
        
        /// <summary>
        /// PrimaryCareDoctor is text and is stored independently of the MDID int earlier in the
        /// class.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PrimaryCareDoctor", DbType="NVarChar(101)")]
        public string PrimaryCareDoctor {
            get {
                return this._PrimaryCareDoctor;
            }
            set {
                if ((this._PrimaryCareDoctor != value)) {
                    this._PrimaryCareDoctor = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillTo", DbType="NVarChar(101)")]
        public string BillTo {
            get {
                return this._BillTo;
            }
            set {
                if ((this._BillTo != value)) {
                    this._BillTo = value;
                }
            }
        }
        
        /// <summary>
        /// DefaultInsurance is NVarChar(12) NOT NULL, so the column always holds text, though this
        /// field is null until filled.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DefaultInsurance", DbType="NVarChar(12) NOT NULL", CanBeNull=false)]
        public string DefaultInsurance {
            get {
                return this._DefaultInsurance;
            }
            set {
                if ((this._DefaultInsurance != value)) {
                    this._DefaultInsurance = value;
                }
            }
        }
        
        /// <summary>
        /// PriceTable is NVarChar(16) NOT NULL text, stored independently of the PriceTableID
        /// number.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PriceTable", DbType="NVarChar(16) NOT NULL", CanBeNull=false)]
        public string PriceTable {
            get {
                return this._PriceTable;
            }
            set {
                if ((this._PriceTable != value)) {
                    this._PriceTable = value;
                }
            }
        }
        
        /// <summary>
        /// PatientCustomCaption1 through PatientCustomCaption10 are VarChar(20) columns; each
        /// setter writes only its own field.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PatientCustomCaption1", DbType="VarChar(20)")]
        public string PatientCustomCaption1 {
            get {
                return this._PatientCustomCaption1;
            }
            set {
                if ((this._PatientCustomCaption1 != value)) {
                    this._PatientCustomCaption1 = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PatientCustomCaption2", DbType="VarChar(20)")]
        public string PatientCustomCaption2 {
            get {
                return this._PatientCustomCaption2;
            }
            set {
                if ((this._PatientCustomCaption2 != value)) {
                    this._PatientCustomCaption2 = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PatientCustomCaption3", DbType="VarChar(20)")]
        public string PatientCustomCaption3 {
            get {
                return this._PatientCustomCaption3;
            }
            set {
                if ((this._PatientCustomCaption3 != value)) {
                    this._PatientCustomCaption3 = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PatientCustomCaption4", DbType="VarChar(20)")]
        public string PatientCustomCaption4 {
            get {
                return this._PatientCustomCaption4;
            }
            set {
                if ((this._PatientCustomCaption4 != value)) {
                    this._PatientCustomCaption4 = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PatientCustomCaption5", DbType="VarChar(20)")]
        public string PatientCustomCaption5 {
            get {
                return this._PatientCustomCaption5;
            }
            set {
                if ((this._PatientCustomCaption5 != value)) {
                    this._PatientCustomCaption5 = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PatientCustomCaption6", DbType="VarChar(20)")]
        public string PatientCustomCaption6 {
            get {
                return this._PatientCustomCaption6;
            }
            set {
                if ((this._PatientCustomCaption6 != value)) {
                    this._PatientCustomCaption6 = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PatientCustomCaption7", DbType="VarChar(20)")]
        public string PatientCustomCaption7 {
            get {
                return this._PatientCustomCaption7;
            }
            set {
                if ((this._PatientCustomCaption7 != value)) {
                    this._PatientCustomCaption7 = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PatientCustomCaption8", DbType="VarChar(20)")]
        public string PatientCustomCaption8 {
            get {
                return this._PatientCustomCaption8;
            }
            set {
                if ((this._PatientCustomCaption8 != value)) {
                    this._PatientCustomCaption8 = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PatientCustomCaption9", DbType="VarChar(20)")]
        public string PatientCustomCaption9 {
            get {
                return this._PatientCustomCaption9;
            }
            set {
                if ((this._PatientCustomCaption9 != value)) {
                    this._PatientCustomCaption9 = value;
                }
            }
        }
        
        /// <summary>
        /// This is the last column property; its setter follows the same compare-then-assign step
        /// as all the others, so assigning an equal caption leaves the field untouched.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PatientCustomCaption10", DbType="VarChar(20)")]
        public string PatientCustomCaption10 {
            get {
                return this._PatientCustomCaption10;
            }
            set {
                if ((this._PatientCustomCaption10 != value)) {
                    this._PatientCustomCaption10 = value;
                }
            }
        }
    }
}
