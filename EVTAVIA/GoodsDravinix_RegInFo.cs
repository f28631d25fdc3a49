/*
 * Maps rows of dbo.GoodsDravinix_RegInFo for LINQ to SQL: a database-generated SysID, three text
 * columns, a comment and a rowversion. Every column is marked UpdateCheck.Never, so none takes
 * part in optimistic concurrency checks except through DBTimesTamp. DBTimesTamp is the version
 * member, and the database changes its value on every write.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace EVTAVIA
{
    [Table(Name = "dbo.GoodsDravinix_RegInFo")]
    public class GoodsDravinix_RegInFo
    {
        private int _SysID;
        private string _RegSysID;
        private string _RegSysModule;
        private string _RegActivationCode;
        private Binary _DBTimesTamp;
        private string _Comment;

        public GoodsDravinix_RegInFo()
        {
        }

        /// <summary>
        /// IsDbGenerated with AutoSync.Always leaves SysID out of inserts and fills it from the
        /// identity value afterwards; a new object holds 0 until then.
        /// </summary>
        [Column(Storage = "_SysID", AutoSync = AutoSync.Always, DbType = "Int NOT NULL IDENTITY", IsDbGenerated = true, UpdateCheck = UpdateCheck.Never)]
        public int SysID
        {
            get { return this._SysID; }
            set
            {
                if (this._SysID != value)
                {
                    this._SysID = value;
                }
            }
        }

        [Column(Storage = "_RegSysID", DbType = "VarChar(300)", UpdateCheck = UpdateCheck.Never)]
        public string RegSysID
        {
            get { return this._RegSysID; }
            set
            {
                if (this._RegSysID != value)
                {
                    this._RegSysID = value;
                }
            }
        }

        [Column(Storage = "_RegSysModule", DbType = "VarChar(300)", UpdateCheck = UpdateCheck.Never)]
        public string RegSysModule
        {
            get { return this._RegSysModule; }
            set
            {
                if (this._RegSysModule != value)
                {
                    this._RegSysModule = value;
                }
            }
        }

        [Column(Storage = "_RegActivationCode", DbType = "VarChar(300)", UpdateCheck = UpdateCheck.Never)]
        public string RegActivationCode
        {
            get { return this._RegActivationCode; }
            set
            {
                if (this._RegActivationCode != value)
                {
                    this._RegActivationCode = value;
                }
            }
        }

        /// <summary>
        /// IsVersion marks this column as the concurrency token. CanBeNull = false together with
        /// IsDbGenerated means only the database supplies the value, so a new object holds null
        /// until the insert reads it back.
        /// </summary>
        [Column(Storage = "_DBTimesTamp", AutoSync = AutoSync.Always, DbType = "rowversion NOT NULL", CanBeNull = false, IsDbGenerated = true, IsVersion = true, UpdateCheck = UpdateCheck.Never)]
        public Binary DBTimesTamp
        {
            get { return this._DBTimesTamp; }
            set
            {
                // Binary compares byte contents, so assigning an equal rowversion taken from
                // another read changes nothing.
                if (this._DBTimesTamp != value)
                {
                    this._DBTimesTamp = value;
                }
            }
        }

        /// <summary>
        /// Comment allows 500 non-Unicode characters, more than the 300 of the other text columns.
        /// </summary>
        [Column(Storage = "_Comment", DbType = "VarChar(500)", UpdateCheck = UpdateCheck.Never)]
        public string Comment
        {
            get { return this._Comment; }
            set
            {
                if (this._Comment != value)
                {
                    this._Comment = value;
                }
            }
        }
    }
}
