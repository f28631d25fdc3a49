/*
 * Maps a table of basic-information type entries for LINQ to SQL, binding each property to a
 * column and to a private storage field that the framework reads and writes directly. Num comes
 * from an identity column. The remaining columns are nullable strings whose size and encoding
 * differ per column: VarChar(100) for the naming fields, Unicode for EditionName and Comment, and
 * VarChar(300) for the five Feld columns. The setters store only a changed value and raise no
 * events.
 */
using System.Data.Linq.Mapping;

namespace EVTAVIA
{
    /// <summary>
    /// Maps dbo.GoodsDravinix_BasicInfoType. Unlike the BasicInfo tables above, its key is Int, not
    /// BigInt, and most text columns are VarChar, not NVarChar.
    /// </summary>
    [Table(Name = "dbo.GoodsDravinix_BasicInfoType")]
    public class GoodsDravinix_BasicInfoType{

        #region 属性列表



        private int _Num;

        /// <summary>
        /// Int identity caps Num at 2,147,483,647. No member carries IsPrimaryKey, and LINQ to SQL
        /// will not insert, update or delete an entity without one, so this class serves queries
        /// but not SubmitChanges writes.
        /// </summary>
        [Column(Storage = "_Num", AutoSync = AutoSync.Always, DbType = "Int NOT NULL IDENTITY", IsDbGenerated = true)]
        public int Num
        {
            get
            {
                return this._Num;
            }
            set
            {
                if (this._Num != value)
                {
                    this._Num = value;
                }
            }
        }



        private string _Type;

        /// <summary>
        /// VarChar is non-Unicode, so characters outside the column collation's code page are not
        /// kept as typed and are typically stored as '?'.
        /// </summary>
        [Column(Storage = "_Type", DbType = "VarChar(100)")]
        public string Type
        {
            get
            {
                return this._Type;
            }
            set
            {
                if (this._Type != value)
                {
                    this._Type = value;
                }
            }
        }



        private string _BasicInfoType;

        /// <summary>
        /// These three naming columns allow at most 100 characters here, while the same-named
        /// columns in the BasicInfoSer and BasicInfoToPda tables allow 120. A 110-character value
        /// fits there but is rejected here when submitted.
        /// </summary>
        [Column(Storage = "_BasicInfoType", DbType = "VarChar(100)")]
        public string BasicInfoType
        {
            get
            {
                return this._BasicInfoType;
            }
            set
            {
                if (this._BasicInfoType != value)
                {
                    this._BasicInfoType = value;
                }
            }
        }



        private string _BasicInfoTable;

        [Column(Storage = "_BasicInfoTable", DbType = "VarChar(100)")]
        public string BasicInfoTable
        {
            get
            {
                return this._BasicInfoTable;
            }
            set
            {
                if (this._BasicInfoTable != value)
                {
                    this._BasicInfoTable = value;
                }
            }
        }



        private string _BasicInfoName;

        [Column(Storage = "_BasicInfoName", DbType = "VarChar(100)")]
        public string BasicInfoName
        {
            get
            {
                return this._BasicInfoName;
            }
            set
            {
                if (this._BasicInfoName != value)
                {
                    this._BasicInfoName = value;
                }
            }
        }



        private string _EditionName;

        /// <summary>
        /// EditionName is the widest column in this mapping, holding up to 600 Unicode characters.
        /// </summary>
        [Column(Storage = "_EditionName", DbType = "NVarChar(600)")]
        public string EditionName
        {
            get
            {
                return this._EditionName;
            }
            set
            {
                if (this._EditionName != value)
                {
                    this._EditionName = value;
                }
            }
        }



        private string _Comment;

        /// <summary>
        /// Comment holds up to 150 Unicode characters, more than the 120 allowed in the BasicInfo
        /// tables.
        /// </summary>
        [Column(Storage = "_Comment", DbType = "NVarChar(150)")]
        public string Comment
        {
            get
            {
                return this._Comment;
            }
            set
            {
                if (this._Comment != value)
                {
                    this._Comment = value;
                }
            }
        }



        private string _Feld1;

        /// <summary>
        /// Feld1 to Feld5 share one mapping, VarChar(300), and carry no rule beyond that length.
        /// </summary>
        [Column(Storage = "_Feld1", DbType = "VarChar(300)")]
        public string Feld1
        {
            get
            {
                return this._Feld1;
            }
            set
            {
                if (this._Feld1 != value)
                {
                    this._Feld1 = value;
                }
            }
        }



        private string _Feld2;

        [Column(Storage = "_Feld2", DbType = "VarChar(300)")]
        public string Feld2
        {
            get
            {
                return this._Feld2;
            }
            set
            {
                if (this._Feld2 != value)
                {
                    this._Feld2 = value;
                }
            }
        }



        private string _Feld3;

        [Column(Storage = "_Feld3", DbType = "VarChar(300)")]
        public string Feld3
        {
            get
            {
                return this._Feld3;
            }
            set
            {
                if (this._Feld3 != value)
                {
                    this._Feld3 = value;
                }
            }
        }



        private string _Feld4;

        [Column(Storage = "_Feld4", DbType = "VarChar(300)")]
        public string Feld4
        {
            get
            {
                return this._Feld4;
            }
            set
            {
                if (this._Feld4 != value)
                {
                    this._Feld4 = value;
                }
            }
        }



        private string _Feld5;

        [Column(Storage = "_Feld5", DbType = "VarChar(300)")]
        public string Feld5
        {
            get
            {
                return this._Feld5;
            }
            set
            {
                if (this._Feld5 != value)
                {
                    this._Feld5 = value;
                }
            }
        }


        #endregion

    }
}
