/*
 * Holds one flat row of a transaction query result that LINQ to SQL can fill straight from
 * database columns, combining identifiers, fill and sale dates, quantities, free text, and fields
 * grouped under patient, pet, doctor, drug and price names. Each private field backs exactly one
 * public property. The ColumnAttribute on each property tells the mapper which field to write
 * through Storage and what SQL type the column has. No code here runs on its own: callers create
 * the object and then read or write properties in any order, with no shared state beyond the
 * fields of one instance.
 */
namespace AltaVel.Integration {
    
    
    /// <summary>
    /// Derives only from object and carries no table, key or association attributes, so the
    /// ColumnAttribute entries are its whole mapping. Equals and GetHashCode are not overridden, so
    /// two instances holding identical values are still distinct objects in comparisons and hash
    /// sets.
    /// </summary>
    public class getRxTransactionsResult : object {
        
        /// <summary>
        /// Each field name is its property name with a leading underscore, and it must match the
        /// Storage string exactly. If a field is renamed without also changing Storage, the mapper
        /// no longer finds it. Value-type fields are Nullable so that a database NULL becomes null
        /// rather than 0 or DateTime.MinValue.
        /// </summary>
        private System.Nullable<int> _RxFillId;
        
        private System.Nullable<int> _RxNumber;
        
        private System.Nullable<int> _PatientId;
        
        private System.Nullable<int> _DoctorId;
        
        private System.Nullable<int> _FormulaId;
        
        private System.Nullable<System.DateTime> _DateWritten;
        
        private string _Sig;
        
        private string _QtyUnits;
        
        private System.Nullable<int> _Refills;
        
        private System.Nullable<int> _RefillsRemaining;
        
        private System.Nullable<System.DateTime> _FillDate;
        
        private System.Nullable<System.DateTime> _SoldDate;
        
        private System.Nullable<double> _QtyDispensed;
        
        private System.Nullable<int> _DaysSupply;
        
        private string _PatientFirstName;
        
        private string _PatientLastName;
        
        private string _PatientAddress1;
        
        private string _PatientAddress2;
        
        private string _PatientCity;
        
        private string _PatientState;
        
        private string _PatientZip;
        
        private System.Nullable<System.DateTime> _PatientBirthDate;
        
        private string _PatientGender;
        
        private string _PatientPhone;
        
        private string _PatientCell;
        
        private string _PatientEmail;
        
        private string _PetName;
        
        private System.Nullable<System.DateTime> _PetBirthDate;
        
        private string _PetGender;
        
        private string _PetSpecies;
        
        private System.Nullable<double> _PetWeight;
        
        private string _PetDeceased;
        
        private string _PetAllergies;
        
        private string _DoctorFirstName;
        
        private string _DoctorLastName;
        
        private string _DoctorAddress1;
        
        private string _DoctorAddress2;
        
        private string _DoctorCity;
        
        private string _DoctorState;
        
        private string _DoctorZip;
        
        private string _DoctorPhone;
        
        private string _DoctorPhone2;
        
        private string _DoctorFax;
        
        private string _DoctorEmail;
        
        private string _DoctorDea;
        
        private string _DoctorNpi;
        
        private string _DrugName;
        
        private string _DrugStrength;
        
        private string _DrugForm;
        
        private string _FormulaMfg;
        
        private System.Nullable<double> _PatientPrice;
        
        private System.Nullable<double> _PharmacyCost;
        
        /// <summary>
        /// Leaves every field at its default, so each string and each Nullable reads as null until
        /// assigned. A fresh object therefore looks like a row whose columns are all NULL. A public
        /// parameterless constructor lets the mapper create an instance before writing into the
        /// backing fields.
        /// </summary>
        public getRxTransactionsResult() {
        }
        
        /// <summary>
        /// Storage names the field the mapper writes when it loads a row, so loading sets _RxFillId
        /// directly and never calls this setter. Any logic added to a setter will not run on load.
        /// DbType Int is a 32-bit SQL integer mapped onto int?, and a NULL column gives null.
        /// </summary>
        [System.Data.Linq.Mapping.ColumnAttribute(Storage="_RxFillId", DbType="Int")]
        public System.Nullable<int> RxFillId {
            get {
                return this._RxFillId;
            }
            set {
                // The lifted != on Nullable<int> treats two nulls as equal and treats null against
                // any number as different. For example, null against 0 gives true, so assigning 0
                // over null does store 0. The guard skips only a repeated write: no event is
                // raised and no change is recorded, here or in any other setter of this class.
                if ((this._RxFillId != value)) {
                    this._RxFillId = value;
                }
            }
        }
        
        [System.Data.Linq.Mapping.ColumnAttribute(Storage="_RxNumber", DbType="Int")]
        public System.Nullable<int> RxNumber {
            get {
                return this._RxNumber;
            }
            set {
                if ((this._RxNumber != value)) {
                    this._RxNumber = value;
                }
            }
        }
        
        [System.Data.Linq.Mapping.ColumnAttribute(Storage="_PatientId", DbType="Int")]
        public System.Nullable<int> PatientId {
            get {
                return this._PatientId;
            }
            set {
                if ((this._PatientId != value)) {
                    this._PatientId = value;
                }
            }
        }
        
        [System.Data.Linq.Mapping.ColumnAttribute(Storage="_DoctorId", DbType="Int")]
        public System.Nullable<int> DoctorId {
            get {
                return this._DoctorId;
            }
            set {
                if ((this._DoctorId != value)) {
                    this._DoctorId = value;
                }
            }
        }
        
        [System.Data.Linq.Mapping.ColumnAttribute(Storage="_FormulaId", DbType="Int")]
        public System.Nullable<int> FormulaId {
            get {
                return this._FormulaId;
            }
            set {
                if ((this._FormulaId != value)) {
                    this._FormulaId = value;
                }
            }
        }
        
        /// <summary>
        /// DateTime equality compares tick counts and ignores Kind. A value that differs only in
        /// Kind, such as Utc against Local with the same ticks, counts as equal. In that case the
        /// setter keeps the old value along with its old Kind.
        /// </summary>
        [System.Data.Linq.Mapping.ColumnAttribute(Storage="_DateWritten", DbType="DateTime")]
        public System.Nullable<System.DateTime> DateWritten {
            get {
                return this._DateWritten;
            }
            set {
                if ((this._DateWritten != value)) {
                    this._DateWritten = value;
                }
            }
        }
        
        /// <summary>
        /// UpdateCheck.Never leaves Sig out of the optimistic concurrency comparison that LINQ to
        /// SQL builds for updates, because SQL Server cannot compare ntext values in a WHERE
        /// clause. String != is an ordinal value comparison, so a change in letter case alone
        /// counts as a change and is stored.
        /// </summary>
        [System.Data.Linq.Mapping.ColumnAttribute(Storage="_Sig", DbType="NText", UpdateCheck=System.Data.Linq.Mapping.UpdateCheck.Never)]
        public string Sig {
            get {
                return this._Sig;
            }
            set {
                if ((this._Sig != value)) {
                    this._Sig = value;
                }
            }
        }
        
        /// <summary>
        /// VarChar(50) is a non-Unicode column while the property is a .NET string, so characters
        /// outside the column's code page may be replaced when written to the database. The setter
        /// neither trims nor checks length, so a 60-character value is held here unchanged.
        /// </summary>
        [System.Data.Linq.Mapping.ColumnAttribute(Storage="_QtyUnits", DbType="VarChar(50)")]
        public string QtyUnits {
            get {
                return this._QtyUnits;
            }
            set {
                if ((this._QtyUnits != value)) {
                    this._QtyUnits = value;
                }
            }
        }
        
        /// <summary>
        /// Refills and RefillsRemaining are separate nullable columns, and nothing in this class
        /// links them. A RefillsRemaining larger than Refills, or a negative count, is stored
        /// exactly as given.
        /// </summary>
        [System.Data.Linq.Mapping.ColumnAttribute(Storage="_Refills", DbType="Int")]
        public System.Nullable<int> Refills {
            get {
                return this._Refills;
            }
            set {
                if ((this._Refills != value)) {
                    this._Refills = value;
                }
            }
        }
        
        [System.Data.Linq.Mapping.ColumnAttribute(Storage="_RefillsRemaining", DbType="Int")]
        public System.Nullable<int> RefillsRemaining {
            get {
                return this._RefillsRemaining;
            }
            set {
                if ((this._RefillsRemaining != value)) {
                    this._RefillsRemaining = value;
                }
            }
        }
        
        [System.Data.Linq.Mapping.ColumnAttribute(Storage="_FillDate", DbType="DateTime")]
        public System.Nullable<System.DateTime> FillDate {
            get {
                return this._FillDate;
            }
            set {
                if ((this._FillDate != value)) {
                    this._FillDate = value;
                }
            }
        }
        
        [System.Data.Linq.Mapping.ColumnAttribute(Storage="_SoldDate", DbType="DateTime")]
        public System.Nullable<System.DateTime> SoldDate {
            get {
                return this._SoldDate;
            }
            set {
                if ((this._SoldDate != value)) {
                    this._SoldDate = value;
                }
            }
        }
        
        /// <summary>
        /// Float maps SQL float onto double, so fractional quantities such as 2.5 are kept. NaN
        /// compares unequal to itself, so assigning NaN over NaN still performs the write.
        /// </summary>
        [System.Data.Linq.Mapping.ColumnAttribute(Storage="_QtyDispensed", DbType="Float")]
        public System.Nullable<double> QtyDispensed {
            get {
                return this._QtyDispensed;
            }
            set {
                if ((this._QtyDispensed != value)) {
                    this._QtyDispensed = value;
                }
            }
        }
        
        [System.Data.Linq.Mapping.ColumnAttribute(Storage="_DaysSupply", DbType="Int")]
        public System.Nullable<int> DaysSupply {
            get {
                return this._DaysSupply;
            }
            set {
                if ((this._DaysSupply != value)) {
                    this._DaysSupply = value;
                }
            }
        }
        
        /// <summary>
        /// The name columns are NVarChar and hold any Unicode text, unlike the VarChar address
        /// columns that follow. The length 50 is mapping metadata only and is not checked when the
        /// property is set.
        /// </summary>
        [System.Data.Linq.Mapping.ColumnAttribute(Storage="_PatientFirstName", DbType="NVarChar(50)")]
        public string PatientFirstName {
            get {
                return this._PatientFirstName;
            }
            set {
                if ((this._PatientFirstName != value)) {
                    this._PatientFirstName = value;
                }
            }
        }
        
        [System.Data.Linq.Mapping.ColumnAttribute(Storage="_PatientLastName", DbType="NVarChar(50)")]
        public string PatientLastName {
            get {
                return this._PatientLastName;
            }
            set {
                if ((this._PatientLastName != value)) {
                    this._PatientLastName = value;
                }
            }
        }
        
        [System.Data.Linq.Mapping.ColumnAttribute(Storage="_PatientAddress1", DbType="VarChar(50)")]
        public string PatientAddress1 {
            get {
                return this._PatientAddress1;
            }
            set {
                if ((this._PatientAddress1 != value)) {
                    this._PatientAddress1 = value;
                }
            }
        }
        
        [System.Data.Linq.Mapping.ColumnAttribute(Storage="_PatientAddress2", DbType="VarChar(50)")]
        public string PatientAddress2 {
            get {
                return this._PatientAddress2;
            }
            set {
                if ((this._PatientAddress2 != value)) {
                    this._PatientAddress2 = value;
                }
            }
        }
        
        /// <summary>
        /// By column definition, city allows up to 25 characters and state up to 10. Any
        /// enforcement of these widths happens in the database, not in this class.
        /// </summary>
        [System.Data.Linq.Mapping.ColumnAttribute(Storage="_PatientCity", DbType="NVarChar(25)")]
        public string PatientCity {
            get {
                return this._PatientCity;
            }
            set {
                if ((this._PatientCity != value)) {
                    this._PatientCity = value;
                }
            }
        }
        
        [System.Data.Linq.Mapping.ColumnAttribute(Storage="_PatientState", DbType="NVarChar(10)")]
        public string PatientState {
            get {
                return this._PatientState;
            }
            set {
                if ((this._PatientState != value)) {
                    this._PatientState = value;
                }
            }
        }
        
        [System.Data.Linq.Mapping.ColumnAttribute(Storage="_PatientZip", DbType="NVarChar(10)")]
        public string PatientZip {
            get {
                return this._PatientZip;
            }
            set {
                if ((this._PatientZip != value)) {
                    this._PatientZip = value;
                }
            }
        }
        
        /// <summary>
        /// A missing birth date stays null. No age, default date or range check is derived from it
        /// here.
        /// </summary>
        [System.Data.Linq.Mapping.ColumnAttribute(Storage="_PatientBirthDate", DbType="DateTime")]
        public System.Nullable<System.DateTime> PatientBirthDate {
            get {
                return this._PatientBirthDate;
            }
            set {
                if ((this._PatientBirthDate != value)) {
                    this._PatientBirthDate = value;
                }
            }
        }
        
        /// <summary>
        /// NVarChar(1) holds one character as a string, so a value loaded from the database is
        /// null, empty or a single character. Assignment in code still accepts a longer string,
        /// such as "Male", without complaint.
        /// </summary>
        [System.Data.Linq.Mapping.ColumnAttribute(Storage="_PatientGender", DbType="NVarChar(1)")]
        public string PatientGender {
            get {
                return this._PatientGender;
            }
            set {
                if ((this._PatientGender != value)) {
                    this._PatientGender = value;
                }
            }
        }
        
        [System.Data.Linq.Mapping.ColumnAttribute(Storage="_PatientPhone", DbType="NVarChar(14)")]
        public string PatientPhone {
            get {
                return this._PatientPhone;
            }
            set {
                if ((this._PatientPhone != value)) {
                    this._PatientPhone = value;
                }
            }
        }
        
        [System.Data.Linq.Mapping.ColumnAttribute(Storage="_PatientCell", DbType="NVarChar(14)")]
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
        /// The email column is stored as plain text of up to 50 characters. No format check is
        /// made, so any string, including an empty one, is accepted.
        /// </summary>
        [System.Data.Linq.Mapping.ColumnAttribute(Storage="_PatientEmail", DbType="NVarChar(50)")]
        public string PatientEmail {
            get {
                return this._PatientEmail;
            }
            set {
                if ((this._PatientEmail != value)) {
                    this._PatientEmail = value;
                }
            }
        }
        
        [System.Data.Linq.Mapping.ColumnAttribute(Storage="_PetName", DbType="NVarChar(50)")]
        public string PetName {
            get {
                return this._PetName;
            }
            set {
                if ((this._PetName != value)) {
                    this._PetName = value;
                }
            }
        }
        
        [System.Data.Linq.Mapping.ColumnAttribute(Storage="_PetBirthDate", DbType="DateTime")]
        public System.Nullable<System.DateTime> PetBirthDate {
            get {
                return this._PetBirthDate;
            }
            set {
                if ((this._PetBirthDate != value)) {
                    this._PetBirthDate = value;
                }
            }
        }
        
        [System.Data.Linq.Mapping.ColumnAttribute(Storage="_PetGender", DbType="NVarChar(1)")]
        public string PetGender {
            get {
                return this._PetGender;
            }
            set {
                if ((this._PetGender != value)) {
                    this._PetGender = value;
                }
            }
        }
        
        /// <summary>
        /// CanBeNull=false together with NOT NULL tells the mapper this column never yields NULL.
        /// The .NET string can still be set to null in code, and the constructor leaves it null
        /// until a value is assigned.
        /// </summary>
        [System.Data.Linq.Mapping.ColumnAttribute(Storage="_PetSpecies", DbType="VarChar(1) NOT NULL", CanBeNull=false)]
        public string PetSpecies {
            get {
                return this._PetSpecies;
            }
            set {
                if ((this._PetSpecies != value)) {
                    this._PetSpecies = value;
                }
            }
        }
        
        /// <summary>
        /// Weight is a double from a float column, with null meaning no value. No unit conversion
        /// or lower bound is applied, so 0 and negative numbers are stored as given.
        /// </summary>
        [System.Data.Linq.Mapping.ColumnAttribute(Storage="_PetWeight", DbType="Float")]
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
        /// Same non-null single-character mapping as PetSpecies. The property type does not stop
        /// code from assigning null or a longer string.
        /// </summary>
        [System.Data.Linq.Mapping.ColumnAttribute(Storage="_PetDeceased", DbType="VarChar(1) NOT NULL", CanBeNull=false)]
        public string PetDeceased {
            get {
                return this._PetDeceased;
            }
            set {
                if ((this._PetDeceased != value)) {
                    this._PetDeceased = value;
                }
            }
        }
        
        /// <summary>
        /// Allergies fit in 30 Unicode characters by column width. Longer text is held in memory
        /// but may be rejected or cut by the database when written.
        /// </summary>
        [System.Data.Linq.Mapping.ColumnAttribute(Storage="_PetAllergies", DbType="NVarChar(30)")]
        public string PetAllergies {
            get {
                return this._PetAllergies;
            }
            set {
                if ((this._PetAllergies != value)) {
                    this._PetAllergies = value;
                }
            }
        }
        
        [System.Data.Linq.Mapping.ColumnAttribute(Storage="_DoctorFirstName", DbType="NVarChar(50)")]
        public string DoctorFirstName {
            get {
                return this._DoctorFirstName;
            }
            set {
                if ((this._DoctorFirstName != value)) {
                    this._DoctorFirstName = value;
                }
            }
        }
        
        [System.Data.Linq.Mapping.ColumnAttribute(Storage="_DoctorLastName", DbType="NVarChar(50)")]
        public string DoctorLastName {
            get {
                return this._DoctorLastName;
            }
            set {
                if ((this._DoctorLastName != value)) {
                    this._DoctorLastName = value;
                }
            }
        }
        
        [System.Data.Linq.Mapping.ColumnAttribute(Storage="_DoctorAddress1", DbType="NVarChar(75)")]
        public string DoctorAddress1 {
            get {
                return this._DoctorAddress1;
            }
            set {
                if ((this._DoctorAddress1 != value)) {
                    this._DoctorAddress1 = value;
                }
            }
        }
        
        [System.Data.Linq.Mapping.ColumnAttribute(Storage="_DoctorAddress2", DbType="NVarChar(30)")]
        public string DoctorAddress2 {
            get {
                return this._DoctorAddress2;
            }
            set {
                if ((this._DoctorAddress2 != value)) {
                    this._DoctorAddress2 = value;
                }
            }
        }
        
        [System.Data.Linq.Mapping.ColumnAttribute(Storage="_DoctorCity", DbType="NVarChar(50)")]
        public string DoctorCity {
            get {
                return this._DoctorCity;
            }
            set {
                if ((this._DoctorCity != value)) {
                    this._DoctorCity = value;
                }
            }
        }
        
        /// <summary>
        /// DoctorState is NVarChar(3), while PatientState is NVarChar(10). A value that fits the
        /// patient column may therefore exceed the doctor column's width even though both
        /// properties are plain strings.
        /// </summary>
        [System.Data.Linq.Mapping.ColumnAttribute(Storage="_DoctorState", DbType="NVarChar(3)")]
        public string DoctorState {
            get {
                return this._DoctorState;
            }
            set {
                if ((this._DoctorState != value)) {
                    this._DoctorState = value;
                }
            }
        }
        
        [System.Data.Linq.Mapping.ColumnAttribute(Storage="_DoctorZip", DbType="NVarChar(10)")]
        public string DoctorZip {
            get {
                return this._DoctorZip;
            }
            set {
                if ((this._DoctorZip != value)) {
                    this._DoctorZip = value;
                }
            }
        }
        
        /// <summary>
        /// The doctor phone and fax columns are 15 characters wide, one more than the patient phone
        /// columns at 14. No digits-only or format check is made on either.
        /// </summary>
        [System.Data.Linq.Mapping.ColumnAttribute(Storage="_DoctorPhone", DbType="NVarChar(15)")]
        public string DoctorPhone {
            get {
                return this._DoctorPhone;
            }
            set {
                if ((this._DoctorPhone != value)) {
                    this._DoctorPhone = value;
                }
            }
        }
        
        [System.Data.Linq.Mapping.ColumnAttribute(Storage="_DoctorPhone2", DbType="NVarChar(15)")]
        public string DoctorPhone2 {
            get {
                return this._DoctorPhone2;
            }
            set {
                if ((this._DoctorPhone2 != value)) {
                    this._DoctorPhone2 = value;
                }
            }
        }
        
        [System.Data.Linq.Mapping.ColumnAttribute(Storage="_DoctorFax", DbType="NVarChar(15)")]
        public string DoctorFax {
            get {
                return this._DoctorFax;
            }
            set {
                if ((this._DoctorFax != value)) {
                    this._DoctorFax = value;
                }
            }
        }
        
        [System.Data.Linq.Mapping.ColumnAttribute(Storage="_DoctorEmail", DbType="NVarChar(50)")]
        public string DoctorEmail {
            get {
                return this._DoctorEmail;
            }
            set {
                if ((this._DoctorEmail != value)) {
                    this._DoctorEmail = value;
                }
            }
        }
        
        /// <summary>
        /// Stored as NVarChar(14) with no format validation. Whatever text the query returns is
        /// kept as is.
        /// </summary>
        [System.Data.Linq.Mapping.ColumnAttribute(Storage="_DoctorDea", DbType="NVarChar(14)")]
        public string DoctorDea {
            get {
                return this._DoctorDea;
            }
            set {
                if ((this._DoctorDea != value)) {
                    this._DoctorDea = value;
                }
            }
        }
        
        /// <summary>
        /// Mapped as VarChar(1) NOT NULL with CanBeNull=false, so the mapper expects exactly one
        /// non-null character from the column. Code may still assign null or a longer string
        /// through the setter.
        /// </summary>
        [System.Data.Linq.Mapping.ColumnAttribute(Storage="_DoctorNpi", DbType="VarChar(1) NOT NULL", CanBeNull=false)]
        public string DoctorNpi {
            get {
                return this._DoctorNpi;
            }
            set {
                if ((this._DoctorNpi != value)) {
                    this._DoctorNpi = value;
                }
            }
        }
        
        /// <summary>
        /// VarChar(100) is the widest length-bounded column in this class. Only Sig, as NText, has
        /// no stated length.
        /// </summary>
        [System.Data.Linq.Mapping.ColumnAttribute(Storage="_DrugName", DbType="VarChar(100)")]
        public string DrugName {
            get {
                return this._DrugName;
            }
            set {
                if ((this._DrugName != value)) {
                    this._DrugName = value;
                }
            }
        }
        
        [System.Data.Linq.Mapping.ColumnAttribute(Storage="_DrugStrength", DbType="NVarChar(18)")]
        public string DrugStrength {
            get {
                return this._DrugStrength;
            }
            set {
                if ((this._DrugStrength != value)) {
                    this._DrugStrength = value;
                }
            }
        }
        
        [System.Data.Linq.Mapping.ColumnAttribute(Storage="_DrugForm", DbType="VarChar(50)")]
        public string DrugForm {
            get {
                return this._DrugForm;
            }
            set {
                if ((this._DrugForm != value)) {
                    this._DrugForm = value;
                }
            }
        }
        
        [System.Data.Linq.Mapping.ColumnAttribute(Storage="_FormulaMfg", DbType="VarChar(75)")]
        public string FormulaMfg {
            get {
                return this._FormulaMfg;
            }
            set {
                if ((this._FormulaMfg != value)) {
                    this._FormulaMfg = value;
                }
            }
        }
        
        /// <summary>
        /// Prices are float columns mapped to double, so amounts are binary floating point; for
        /// example, 0.1 + 0.2 gives 0.30000000000000004. No rounding is applied here, and null
        /// means no price was returned.
        /// </summary>
        [System.Data.Linq.Mapping.ColumnAttribute(Storage="_PatientPrice", DbType="Float")]
        public System.Nullable<double> PatientPrice {
            get {
                return this._PatientPrice;
            }
            set {
                if ((this._PatientPrice != value)) {
                    this._PatientPrice = value;
                }
            }
        }
        
        /// <summary>
        /// Nothing ties PharmacyCost to PatientPrice. A margin such as 12.50 - 8.00 = 4.50 is left
        /// for callers to compute, and either value may be null, which lifts any arithmetic result
        /// to null.
        /// </summary>
        [System.Data.Linq.Mapping.ColumnAttribute(Storage="_PharmacyCost", DbType="Float")]
        public System.Nullable<double> PharmacyCost {
            get {
                return this._PharmacyCost;
            }
            set {
                if ((this._PharmacyCost != value)) {
                    this._PharmacyCost = value;
                }
            }
        }
    }
}
