#pragma warning disable 1591

namespace AltaVel.Integration
{
    using System.Data.Linq.Mapping;
    using System.Data.Linq;
    
    
    /// <summary>
    /// Each instance holds one result row. With no Table mapping and no column marked as a primary
    /// key, instances act as plain data holders once filled, and no identity tracking merges two
    /// rows that share an MDID.
    /// </summary>
    public class getDoctorResult
    {
        
        /// <summary>
        /// Backing field written directly by LINQ to SQL through the Storage name; as an int it
        /// cannot be null and stays 0 until a row or the setter fills it.
        /// </summary>
        private int _MDID;
        
        private string _LastName;
        
        /// <summary>
        /// Holds the raw bytes of the Image column wrapped in a Binary; null stands for a NULL
        /// column value.
        /// </summary>
        private System.Data.Linq.Binary _DoctorImage;
        
        private string _FirstName;
        
        private string _MI;
        
        private string _Title;
        
        private string _AddressLine1;
        
        private string _AddressLine2;
        
        private string _City;
        
        private string _State;
        
        private string _Zip;
        
        private string _Telephone;
        
        private string _Telephone2;
        
        private string _FaxNumber;
        
        /// <summary>
        /// Nullable, so a NULL DateTime column arrives as null rather than as DateTime.MinValue.
        /// </summary>
        private System.Nullable<System.DateTime> _DateLastSeen;
        
        private string _Practice;
        
        private string _Comments;
        
        private string _DEA;
        
        private string _StateLic;
        
        private string _Provider1;
        
        private string _Provider2;
        
        private string _StateIssued;
        
        private string _EMail;
        
        private System.Nullable<int> _ImportID;
        
        private string _UserName;
        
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
        /// Holds the rowversion bytes of the row as read; the database produces this value, and
        /// nothing here computes it.
        /// </summary>
        private System.Data.Linq.Binary _LastChanged;
        
        private string _Password;
        
        private System.Nullable<System.DateTime> _DateChanged;
        
        private System.Nullable<System.DateTime> _DateUploaded;
        
        private string _PrescriberLocationCode;
        
        private string _SPI;
        
        private System.Nullable<int> _PrimaryID;
        
        private string _PrimaryName;
        
        private System.Nullable<int> _SalesRep;
        
        private string _ShippingAddressLine1;
        
        private string _ShippingAddressLine2;
        
        private string _ShippingCity;
        
        private string _ShippingState;
        
        private string _ShippingZip;
        
        private string _ShippingCountry;
        
        private string _Country;
        
        /// <summary>
        /// Plain bool because the column is Bit NOT NULL; a fresh instance starts at false.
        /// </summary>
        private bool _FaxRequests;
        
        private System.Nullable<int> _NumberOfScripts;
        
        /// <summary>
        /// The four money-like figures use nullable double to match the Float columns, so NULL
        /// stays distinguishable from 0.
        /// </summary>
        private System.Nullable<double> _AveragePrice;
        
        private System.Nullable<double> _AverageCost;
        
        private System.Nullable<double> _TotalPrice;
        
        private System.Nullable<double> _TotalCost;
        
        private System.Nullable<System.DateTime> _LastRxDate;
        
        private string _DoctorCustomCaption1;
        
        private string _DoctorCustomCaption2;
        
        private string _DoctorCustomCaption3;
        
        private string _DoctorCustomCaption4;
        
        private string _DoctorCustomCaption5;
        
        private string _DoctorCustomCaption6;
        
        private string _DoctorCustomCaption7;
        
        private string _DoctorCustomCaption8;
        
        private string _DoctorCustomCaption9;
        
        private string _DoctorCustomCaption10;
        
        /// <summary>
        /// LINQ to SQL needs a parameterless constructor to create the object before it fills the
        /// fields. Until then strings, Binary values and nullables are null, MDID is 0 and
        /// FaxRequests is false.
        /// </summary>
        public getDoctorResult()
        {
        }
        
        /// <summary>
        /// Int NOT NULL maps to a non-nullable int, so a NULL in this column has no representation
        /// here; every other Int column in the class is nullable.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MDID", DbType="Int NOT NULL")]
        public int MDID
        {
            get
            {
                return this._MDID;
            }
            set
            {
                // Assigns only when the value differs. For example, with _MDID at 7, setting 7
                // skips the store and setting 8 stores it; because no event follows, both paths
                // leave the object in the same observable state.
                if ((this._MDID != value))
                {
                    this._MDID = value;
                }
            }
        }
        
        /// <summary>
        /// The length in DbType is mapping metadata only. The setter does no length check, so a
        /// 60-character last name is held in memory as it is.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LastName", DbType="NVarChar(50)")]
        public string LastName
        {
            get
            {
                return this._LastName;
            }
            set
            {
                // String != compares by value and treats null and "" as different, so setting ""
                // over a null name stores "".
                if ((this._LastName != value))
                {
                    this._LastName = value;
                }
            }
        }
        
        /// <summary>
        /// Image columns map to System.Data.Linq.Binary, which wraps a byte array.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DoctorImage", DbType="Image")]
        public System.Data.Linq.Binary DoctorImage
        {
            get
            {
                return this._DoctorImage;
            }
            set
            {
                // Binary overloads != to compare contents, so a different Binary instance holding
                // the same bytes counts as equal and the existing instance is kept.
                if ((this._DoctorImage != value))
                {
                    this._DoctorImage = value;
                }
            }
        }
        
        /// <summary>
        /// Same NVarChar(50) width as LastName.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FirstName", DbType="NVarChar(50)")]
        public string FirstName
        {
            get
            {
                return this._FirstName;
            }
            set
            {
                if ((this._FirstName != value))
                {
                    this._FirstName = value;
                }
            }
        }
        
        /// <summary>
        /// The column holds at most one character, but the string property accepts longer values in
        /// memory without complaint.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MI", DbType="NVarChar(1)")]
        public string MI
        {
            get
            {
                return this._MI;
            }
            set
            {
                if ((this._MI != value))
                {
                    this._MI = value;
                }
            }
        }
        
        /// <summary>
        /// NVarChar(5); as with the other strings, the width is not enforced by the setter.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Title", DbType="NVarChar(5)")]
        public string Title
        {
            get
            {
                return this._Title;
            }
            set
            {
                if ((this._Title != value))
                {
                    this._Title = value;
                }
            }
        }
        
        /// <summary>
        /// The first address line is declared wider (75) than the second (30), so the two lines do
        /// not share a limit.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AddressLine1", DbType="NVarChar(75)")]
        public string AddressLine1
        {
            get
            {
                return this._AddressLine1;
            }
            set
            {
                if ((this._AddressLine1 != value))
                {
                    this._AddressLine1 = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AddressLine2", DbType="NVarChar(30)")]
        public string AddressLine2
        {
            get
            {
                return this._AddressLine2;
            }
            set
            {
                if ((this._AddressLine2 != value))
                {
                    this._AddressLine2 = value;
                }
            }
        }
        
        /// <summary>
        /// City is NVarChar(50), matching ShippingCity further down.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_City", DbType="NVarChar(50)")]
        public string City
        {
            get
            {
                return this._City;
            }
            set
            {
                if ((this._City != value))
                {
                    this._City = value;
                }
            }
        }
        
        /// <summary>
        /// State allows three characters, the same width as ShippingState.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_State", DbType="NVarChar(3)")]
        public string State
        {
            get
            {
                return this._State;
            }
            set
            {
                if ((this._State != value))
                {
                    this._State = value;
                }
            }
        }
        
        /// <summary>
        /// Zip allows 10 characters, while ShippingZip allows 15.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Zip", DbType="NVarChar(10)")]
        public string Zip
        {
            get
            {
                return this._Zip;
            }
            set
            {
                if ((this._Zip != value))
                {
                    this._Zip = value;
                }
            }
        }
        
        /// <summary>
        /// Telephone, Telephone2 and FaxNumber all share the NVarChar(15) width.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Telephone", DbType="NVarChar(15)")]
        public string Telephone
        {
            get
            {
                return this._Telephone;
            }
            set
            {
                if ((this._Telephone != value))
                {
                    this._Telephone = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Telephone2", DbType="NVarChar(15)")]
        public string Telephone2
        {
            get
            {
                return this._Telephone2;
            }
            set
            {
                if ((this._Telephone2 != value))
                {
                    this._Telephone2 = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FaxNumber", DbType="NVarChar(15)")]
        public string FaxNumber
        {
            get
            {
                return this._FaxNumber;
            }
            set
            {
                if ((this._FaxNumber != value))
                {
                    this._FaxNumber = value;
                }
            }
        }
        
        /// <summary>
        /// The nullable DateTime mirrors a column that allows NULL.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DateLastSeen", DbType="DateTime")]
        public System.Nullable<System.DateTime> DateLastSeen
        {
            get
            {
                return this._DateLastSeen;
            }
            set
            {
                // Lifted != on nullables: null against null counts as equal and skips the store,
                // while null against a date, or two different dates, stores the new value.
                if ((this._DateLastSeen != value))
                {
                    this._DateLastSeen = value;
                }
            }
        }
        
        /// <summary>
        /// Practice is NVarChar(50).
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Practice", DbType="NVarChar(50)")]
        public string Practice
        {
            get
            {
                return this._Practice;
            }
            set
            {
                if ((this._Practice != value))
                {
                    this._Practice = value;
                }
            }
        }
        
        /// <summary>
        /// UpdateCheck.Never keeps this column out of LINQ to SQL optimistic concurrency
        /// comparisons; SQL Server ntext values cannot take part in equality comparisons, so
        /// including them would fail.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Comments", DbType="NText", UpdateCheck=UpdateCheck.Never)]
        public string Comments
        {
            get
            {
                return this._Comments;
            }
            set
            {
                if ((this._Comments != value))
                {
                    this._Comments = value;
                }
            }
        }
        
        /// <summary>
        /// DEA is NVarChar(14).
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DEA", DbType="NVarChar(14)")]
        public string DEA
        {
            get
            {
                return this._DEA;
            }
            set
            {
                if ((this._DEA != value))
                {
                    this._DEA = value;
                }
            }
        }
        
        /// <summary>
        /// Declared VarChar rather than NVarChar, so the mapping describes a non-Unicode column,
        /// although the property is still a .NET string.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StateLic", DbType="VarChar(20)")]
        public string StateLic
        {
            get
            {
                return this._StateLic;
            }
            set
            {
                if ((this._StateLic != value))
                {
                    this._StateLic = value;
                }
            }
        }
        
        /// <summary>
        /// Provider1 and Provider2 share the NVarChar(15) width.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Provider1", DbType="NVarChar(15)")]
        public string Provider1
        {
            get
            {
                return this._Provider1;
            }
            set
            {
                if ((this._Provider1 != value))
                {
                    this._Provider1 = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Provider2", DbType="NVarChar(15)")]
        public string Provider2
        {
            get
            {
                return this._Provider2;
            }
            set
            {
                if ((this._Provider2 != value))
                {
                    this._Provider2 = value;
                }
            }
        }
        
        /// <summary>
        /// Another non-Unicode column, VarChar(15).
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StateIssued", DbType="VarChar(15)")]
        public string StateIssued
        {
            get
            {
                return this._StateIssued;
            }
            set
            {
                if ((this._StateIssued != value))
                {
                    this._StateIssued = value;
                }
            }
        }
        
        /// <summary>
        /// EMail is NVarChar(50); the setter does not check its format.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EMail", DbType="NVarChar(50)")]
        public string EMail
        {
            get
            {
                return this._EMail;
            }
            set
            {
                if ((this._EMail != value))
                {
                    this._EMail = value;
                }
            }
        }
        
        /// <summary>
        /// Nullable int, so a missing ImportID reads as null rather than 0.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImportID", DbType="Int")]
        public System.Nullable<int> ImportID
        {
            get
            {
                return this._ImportID;
            }
            set
            {
                if ((this._ImportID != value))
                {
                    this._ImportID = value;
                }
            }
        }
        
        /// <summary>
        /// UserName is NVarChar(50).
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserName", DbType="NVarChar(50)")]
        public string UserName
        {
            get
            {
                return this._UserName;
            }
            set
            {
                if ((this._UserName != value))
                {
                    this._UserName = value;
                }
            }
        }
        
        /// <summary>
        /// CustomField1 through CustomField10 share one shape: non-Unicode VarChar(100) strings
        /// with identical compare-then-store setters.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomField1", DbType="VarChar(100)")]
        public string CustomField1
        {
            get
            {
                return this._CustomField1;
            }
            set
            {
                if ((this._CustomField1 != value))
                {
                    this._CustomField1 = value;
                }
            }
        }
        
        /// <summary>
        /// Same VarChar(100) mapping as CustomField1.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomField2", DbType="VarChar(100)")]
        public string CustomField2
        {
            get
            {
                return this._CustomField2;
            }
            set
            {
                if ((this._CustomField2 != value))
                {
                    this._CustomField2 = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomField3", DbType="VarChar(100)")]
        public string CustomField3
        {
            get
            {
                return this._CustomField3;
            }
            set
            {
                if ((this._CustomField3 != value))
                {
                    this._CustomField3 = value;
                }
            }
        }
        
        /// <summary>
        /// Same VarChar(100) mapping; the number in the name only ties the property to its own
        /// column.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomField4", DbType="VarChar(100)")]
        public string CustomField4
        {
            get
            {
                return this._CustomField4;
            }
            set
            {
                if ((this._CustomField4 != value))
                {
                    this._CustomField4 = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomField5", DbType="VarChar(100)")]
        public string CustomField5
        {
            get
            {
                return this._CustomField5;
            }
            set
            {
                if ((this._CustomField5 != value))
                {
                    this._CustomField5 = value;
                }
            }
        }
        
        /// <summary>
        /// CustomField6 follows the same VarChar(100) mapping.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomField6", DbType="VarChar(100)")]
        public string CustomField6
        {
            get
            {
                return this._CustomField6;
            }
            set
            {
                if ((this._CustomField6 != value))
                {
                    this._CustomField6 = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomField7", DbType="VarChar(100)")]
        public string CustomField7
        {
            get
            {
                return this._CustomField7;
            }
            set
            {
                if ((this._CustomField7 != value))
                {
                    this._CustomField7 = value;
                }
            }
        }
        
        /// <summary>
        /// CustomField8 follows the same VarChar(100) mapping.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomField8", DbType="VarChar(100)")]
        public string CustomField8
        {
            get
            {
                return this._CustomField8;
            }
            set
            {
                if ((this._CustomField8 != value))
                {
                    this._CustomField8 = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomField9", DbType="VarChar(100)")]
        public string CustomField9
        {
            get
            {
                return this._CustomField9;
            }
            set
            {
                if ((this._CustomField9 != value))
                {
                    this._CustomField9 = value;
                }
            }
        }
        
        /// <summary>
        /// Last of the ten custom fields, with the same VarChar(100) mapping.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomField10", DbType="VarChar(100)")]
        public string CustomField10
        {
            get
            {
                return this._CustomField10;
            }
            set
            {
                if ((this._CustomField10 != value))
                {
                    this._CustomField10 = value;
                }
            }
        }
        
        /// <summary>
        /// The rowversion column is declared NOT NULL with CanBeNull=false, so the mapping expects
        /// a value in every row. The attribute does not set IsVersion, so LINQ to SQL handles it as
        /// an ordinary column value here, and assigning the property changes only the in-memory
        /// copy.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LastChanged", DbType="rowversion NOT NULL", CanBeNull=false)]
        public System.Data.Linq.Binary LastChanged
        {
            get
            {
                return this._LastChanged;
            }
            set
            {
                // As with DoctorImage, Binary != compares the bytes, so an equal version value
                // leaves the stored instance in place.
                if ((this._LastChanged != value))
                {
                    this._LastChanged = value;
                }
            }
        }
        
        /// <summary>
        /// Mapped as an ordinary NVarChar(50) string, handled exactly like the other text columns.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Password", DbType="NVarChar(50)")]
        public string Password
        {
            get
            {
                return this._Password;
            }
            set
            {
                if ((this._Password != value))
                {
                    this._Password = value;
                }
            }
        }
        
        /// <summary>
        /// DateChanged and DateUploaded are both nullable DateTime columns that allow NULL.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DateChanged", DbType="DateTime")]
        public System.Nullable<System.DateTime> DateChanged
        {
            get
            {
                return this._DateChanged;
            }
            set
            {
                if ((this._DateChanged != value))
                {
                    this._DateChanged = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DateUploaded", DbType="DateTime")]
        public System.Nullable<System.DateTime> DateUploaded
        {
            get
            {
                return this._DateUploaded;
            }
            set
            {
                if ((this._DateUploaded != value))
                {
                    this._DateUploaded = value;
                }
            }
        }
        
        /// <summary>
        /// VarChar(3), a short non-Unicode code column.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PrescriberLocationCode", DbType="VarChar(3)")]
        public string PrescriberLocationCode
        {
            get
            {
                return this._PrescriberLocationCode;
            }
            set
            {
                if ((this._PrescriberLocationCode != value))
                {
                    this._PrescriberLocationCode = value;
                }
            }
        }
        
        /// <summary>
        /// SPI is NVarChar(50).
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SPI", DbType="NVarChar(50)")]
        public string SPI
        {
            get
            {
                return this._SPI;
            }
            set
            {
                if ((this._SPI != value))
                {
                    this._SPI = value;
                }
            }
        }
        
        /// <summary>
        /// Nullable int paired with PrimaryName below.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PrimaryID", DbType="Int")]
        public System.Nullable<int> PrimaryID
        {
            get
            {
                return this._PrimaryID;
            }
            set
            {
                if ((this._PrimaryID != value))
                {
                    this._PrimaryID = value;
                }
            }
        }
        
        /// <summary>
        /// NVarChar(120) is the widest bounded Unicode column in the class.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PrimaryName", DbType="NVarChar(120)")]
        public string PrimaryName
        {
            get
            {
                return this._PrimaryName;
            }
            set
            {
                if ((this._PrimaryName != value))
                {
                    this._PrimaryName = value;
                }
            }
        }
        
        /// <summary>
        /// SalesRep is a nullable int holding a number, not a name.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SalesRep", DbType="Int")]
        public System.Nullable<int> SalesRep
        {
            get
            {
                return this._SalesRep;
            }
            set
            {
                if ((this._SalesRep != value))
                {
                    this._SalesRep = value;
                }
            }
        }
        
        /// <summary>
        /// The shipping address block mirrors the main address, but its line widths differ: both
        /// shipping lines are 50, against 75 and 30 for the main lines.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ShippingAddressLine1", DbType="NVarChar(50)")]
        public string ShippingAddressLine1
        {
            get
            {
                return this._ShippingAddressLine1;
            }
            set
            {
                if ((this._ShippingAddressLine1 != value))
                {
                    this._ShippingAddressLine1 = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ShippingAddressLine2", DbType="NVarChar(50)")]
        public string ShippingAddressLine2
        {
            get
            {
                return this._ShippingAddressLine2;
            }
            set
            {
                if ((this._ShippingAddressLine2 != value))
                {
                    this._ShippingAddressLine2 = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ShippingCity", DbType="NVarChar(50)")]
        public string ShippingCity
        {
            get
            {
                return this._ShippingCity;
            }
            set
            {
                if ((this._ShippingCity != value))
                {
                    this._ShippingCity = value;
                }
            }
        }
        
        /// <summary>
        /// Three characters, like State.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ShippingState", DbType="NVarChar(3)")]
        public string ShippingState
        {
            get
            {
                return this._ShippingState;
            }
            set
            {
                if ((this._ShippingState != value))
                {
                    this._ShippingState = value;
                }
            }
        }
        
        /// <summary>
        /// Fifteen characters, wider than the 10 allowed for Zip.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ShippingZip", DbType="NVarChar(15)")]
        public string ShippingZip
        {
            get
            {
                return this._ShippingZip;
            }
            set
            {
                if ((this._ShippingZip != value))
                {
                    this._ShippingZip = value;
                }
            }
        }
        
        /// <summary>
        /// ShippingCountry and Country both allow 25 characters.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ShippingCountry", DbType="NVarChar(25)")]
        public string ShippingCountry
        {
            get
            {
                return this._ShippingCountry;
            }
            set
            {
                if ((this._ShippingCountry != value))
                {
                    this._ShippingCountry = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Country", DbType="NVarChar(25)")]
        public string Country
        {
            get
            {
                return this._Country;
            }
            set
            {
                if ((this._Country != value))
                {
                    this._Country = value;
                }
            }
        }
        
        /// <summary>
        /// Bit NOT NULL maps to bool, so there is no third state for a missing value.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FaxRequests", DbType="Bit NOT NULL")]
        public bool FaxRequests
        {
            get
            {
                return this._FaxRequests;
            }
            set
            {
                if ((this._FaxRequests != value))
                {
                    this._FaxRequests = value;
                }
            }
        }
        
        /// <summary>
        /// Nullable int count; null and 0 stay distinct.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NumberOfScripts", DbType="Int")]
        public System.Nullable<int> NumberOfScripts
        {
            get
            {
                return this._NumberOfScripts;
            }
            set
            {
                if ((this._NumberOfScripts != value))
                {
                    this._NumberOfScripts = value;
                }
            }
        }
        
        /// <summary>
        /// SQL Float is an 8-byte floating point value, which is why it maps to double.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AveragePrice", DbType="Float")]
        public System.Nullable<double> AveragePrice
        {
            get
            {
                return this._AveragePrice;
            }
            set
            {
                // double.NaN != NaN is true, so setting NaN over NaN still stores it. The outcome
                // is the same, because nothing observes the assignment.
                if ((this._AveragePrice != value))
                {
                    this._AveragePrice = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AverageCost", DbType="Float")]
        public System.Nullable<double> AverageCost
        {
            get
            {
                return this._AverageCost;
            }
            set
            {
                if ((this._AverageCost != value))
                {
                    this._AverageCost = value;
                }
            }
        }
        
        /// <summary>
        /// TotalPrice and TotalCost use the same nullable Float mapping as the averages.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TotalPrice", DbType="Float")]
        public System.Nullable<double> TotalPrice
        {
            get
            {
                return this._TotalPrice;
            }
            set
            {
                if ((this._TotalPrice != value))
                {
                    this._TotalPrice = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TotalCost", DbType="Float")]
        public System.Nullable<double> TotalCost
        {
            get
            {
                return this._TotalCost;
            }
            set
            {
                if ((this._TotalCost != value))
                {
                    this._TotalCost = value;
                }
            }
        }
        
        /// <summary>
        /// Nullable DateTime, so a NULL LastRxDate stays null.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LastRxDate", DbType="DateTime")]
        public System.Nullable<System.DateTime> LastRxDate
        {
            get
            {
                return this._LastRxDate;
            }
            set
            {
                if ((this._LastRxDate != value))
                {
                    this._LastRxDate = value;
                }
            }
        }
        
        /// <summary>
        /// DoctorCustomCaption1 through DoctorCustomCaption10 are VarChar(20), much narrower than
        /// the VarChar(100) CustomField columns. The class itself does not link any caption to any
        /// field.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DoctorCustomCaption1", DbType="VarChar(20)")]
        public string DoctorCustomCaption1
        {
            get
            {
                return this._DoctorCustomCaption1;
            }
            set
            {
                if ((this._DoctorCustomCaption1 != value))
                {
                    this._DoctorCustomCaption1 = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DoctorCustomCaption2", DbType="VarChar(20)")]
        public string DoctorCustomCaption2
        {
            get
            {
                return this._DoctorCustomCaption2;
            }
            set
            {
                if ((this._DoctorCustomCaption2 != value))
                {
                    this._DoctorCustomCaption2 = value;
                }
            }
        }
        
        /// <summary>
        /// Same VarChar(20) mapping as the other caption columns.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DoctorCustomCaption3", DbType="VarChar(20)")]
        public string DoctorCustomCaption3
        {
            get
            {
                return this._DoctorCustomCaption3;
            }
            set
            {
                if ((this._DoctorCustomCaption3 != value))
                {
                    this._DoctorCustomCaption3 = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DoctorCustomCaption4", DbType="VarChar(20)")]
        public string DoctorCustomCaption4
        {
            get
            {
                return this._DoctorCustomCaption4;
            }
            set
            {
                if ((this._DoctorCustomCaption4 != value))
                {
                    this._DoctorCustomCaption4 = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DoctorCustomCaption5", DbType="VarChar(20)")]
        public string DoctorCustomCaption5
        {
            get
            {
                return this._DoctorCustomCaption5;
            }
            set
            {
                if ((this._DoctorCustomCaption5 != value))
                {
                    this._DoctorCustomCaption5 = value;
                }
            }
        }
        
        /// <summary>
        /// Same VarChar(20) mapping as the other caption columns.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DoctorCustomCaption6", DbType="VarChar(20)")]
        public string DoctorCustomCaption6
        {
            get
            {
                return this._DoctorCustomCaption6;
            }
            set
            {
                if ((this._DoctorCustomCaption6 != value))
                {
                    this._DoctorCustomCaption6 = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DoctorCustomCaption7", DbType="VarChar(20)")]
        public string DoctorCustomCaption7
        {
            get
            {
                return this._DoctorCustomCaption7;
            }
            set
            {
                if ((this._DoctorCustomCaption7 != value))
                {
                    this._DoctorCustomCaption7 = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DoctorCustomCaption8", DbType="VarChar(20)")]
        public string DoctorCustomCaption8
        {
            get
            {
                return this._DoctorCustomCaption8;
            }
            set
            {
                if ((this._DoctorCustomCaption8 != value))
                {
                    this._DoctorCustomCaption8 = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DoctorCustomCaption9", DbType="VarChar(20)")]
        public string DoctorCustomCaption9
        {
            get
            {
                return this._DoctorCustomCaption9;
            }
            set
            {
                if ((this._DoctorCustomCaption9 != value))
                {
                    this._DoctorCustomCaption9 = value;
                }
            }
        }
        
        /// <summary>
        /// Last mapped column; like every setter in the class, it stores only when the value
        /// differs and raises no event.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DoctorCustomCaption10", DbType="VarChar(20)")]
        public string DoctorCustomCaption10
        {
            get
            {
                return this._DoctorCustomCaption10;
            }
            set
            {
                if ((this._DoctorCustomCaption10 != value))
                {
                    this._DoctorCustomCaption10 = value;
                }
            }
        }
    }
}
#pragma warning restore 1591
