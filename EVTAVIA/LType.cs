/*
 * Maps rows of the dbo.LType table to objects for LINQ to SQL. Each private field is the storage
 * the mapping reads and writes, and each public property wraps one field with the same change
 * pattern. A setter compares the new value with the stored one. Only if they differ does it call
 * the matching Changing hook with the proposed value, store the value, then call the Changed hook.
 * The second partial part declares those hooks without bodies, so they do nothing unless another
 * part of the class supplies them.
 */
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace EVTAVIA
{
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.LType")]
    public partial class LType
    {
        /// <summary>
        /// After construction every field holds its default until a setter or the mapping fills it:
        /// null for each string, 0 for the short and int fields, false for the bools.
        /// </summary>
        private string _TypeID;

        private string _ParID;

        /// <summary>
        /// The column is SmallInt, which covers -32768 to 32767, the same range the C# short type
        /// already enforces, so the setter needs no range check.
        /// </summary>
        private short _Leveal;

        /// <summary>
        /// SonNum and SonCount are separate NOT NULL int columns, and nothing in this class relates
        /// one value to the other.
        /// </summary>
        private int _SonNum;

        private int _SonCount;

        private string _KTypeID;

        private string _UserCode;

        private string _FullName;

        private string _Name;

        private bool _SysFlag;

        private bool _Deleted;

        private string _Comment;

        private string _PyCode;

        /// <summary>
        /// The constructor only runs the OnCreated hook and sets no field, so all defaults stand.
        /// </summary>
        public LType()
        {
            OnCreated();
        }

        /// <summary>
        /// Storage names the field LINQ to SQL reads and writes directly. Rows loaded from the
        /// database therefore fill _TypeID without passing through this setter and without firing
        /// its hooks.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TypeID", DbType="VarChar(50)")]
        public string TypeID
        {
            get
            {
                return this._TypeID;
            }
            set
            {
                // String != compares contents, so assigning an equal string from another instance,
                // or null over null, keeps the old value and fires no hook. Assigning "ab" over
                // "AB" counts as a change because the comparison is case-sensitive.
                if ((this._TypeID != value))
                {
                    // The hook runs while _TypeID still holds the old value, so an implementation
                    // can compare old and new. If the hook throws, the assignment below never
                    // happens.
                    this.OnTypeIDChanging(value);
                    this._TypeID = value;
                    this.OnTypeIDChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ParID", DbType="VarChar(50)")]
        public string ParID
        {
            get
            {
                return this._ParID;
            }
            set
            {
                if ((this._ParID != value))
                {
                    this.OnParIDChanging(value);
                    this._ParID = value;
                    this.OnParIDChanged();
                }
            }
        }

        /// <summary>
        /// The hooks for Leveal are named OnLeveal_typeChanging and OnLeveal_typeChanged, so an
        /// implementation must use those names, not ones built from the property name alone.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Leveal", DbType="SmallInt NOT NULL")]
        public short Leveal
        {
            get
            {
                return this._Leveal;
            }
            set
            {
                if ((this._Leveal != value))
                {
                    this.OnLeveal_typeChanging(value);
                    this._Leveal = value;
                    this.OnLeveal_typeChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SonNum", DbType="Int NOT NULL")]
        public int SonNum
        {
            get
            {
                return this._SonNum;
            }
            set
            {
                if ((this._SonNum != value))
                {
                    this.OnSonNumChanging(value);
                    this._SonNum = value;
                    this.OnSonNumChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SonCount", DbType="Int NOT NULL")]
        public int SonCount
        {
            get
            {
                return this._SonCount;
            }
            set
            {
                if ((this._SonCount != value))
                {
                    this.OnSonCountChanging(value);
                    this._SonCount = value;
                    this.OnSonCountChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_KTypeID", DbType="VarChar(50)")]
        public string KTypeID
        {
            get
            {
                return this._KTypeID;
            }
            set
            {
                if ((this._KTypeID != value))
                {
                    this.OnKTypeIDChanging(value);
                    this._KTypeID = value;
                    this.OnKTypeIDChanged();
                }
            }
        }

        /// <summary>
        /// CanBeNull=false tells the mapping the column is required, but the setter itself neither
        /// rejects null nor checks the 30-character limit.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserCode", DbType="VarChar(30) NOT NULL", CanBeNull=false)]
        public string UserCode
        {
            get
            {
                return this._UserCode;
            }
            set
            {
                if ((this._UserCode != value))
                {
                    this.OnUserCodeChanging(value);
                    this._UserCode = value;
                    this.OnUserCodeChanged();
                }
            }
        }

        /// <summary>
        /// As with UserCode, FullName is required and limited to 66 characters in the mapping only;
        /// the setter accepts null or any length.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FullName", DbType="VarChar(66) NOT NULL", CanBeNull=false)]
        public string FullName
        {
            get
            {
                return this._FullName;
            }
            set
            {
                if ((this._FullName != value))
                {
                    this.OnFullNameChanging(value);
                    this._FullName = value;
                    this.OnFullNameChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Name", DbType="VarChar(26)")]
        public string Name
        {
            get
            {
                return this._Name;
            }
            set
            {
                if ((this._Name != value))
                {
                    this.OnNameChanging(value);
                    this._Name = value;
                    this.OnNameChanged();
                }
            }
        }

        /// <summary>
        /// Bit NOT NULL maps to a plain bool, so the value is only ever true or false, and a new
        /// object starts at false.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SysFlag", DbType="Bit NOT NULL")]
        public bool SysFlag
        {
            get
            {
                return this._SysFlag;
            }
            set
            {
                if ((this._SysFlag != value))
                {
                    this.OnSysFlagChanging(value);
                    this._SysFlag = value;
                    this.OnSysFlagChanged();
                }
            }
        }

        /// <summary>
        /// Deleted is an ordinary column: setting it to true only changes this field and runs the
        /// hooks. This setter removes no row.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Deleted", DbType="Bit NOT NULL")]
        public bool Deleted
        {
            get
            {
                return this._Deleted;
            }
            set
            {
                if ((this._Deleted != value))
                {
                    this.OnDeletedChanging(value);
                    this._Deleted = value;
                    this.OnDeletedChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Comment", DbType="VarChar(256)")]
        public string Comment
        {
            get
            {
                return this._Comment;
            }
            set
            {
                if ((this._Comment != value))
                {
                    this.OnCommentChanging(value);
                    this._Comment = value;
                    this.OnCommentChanged();
                }
            }
        }

        /// <summary>
        /// PyCode allows up to 500 characters against 26 for Name; no setter in this class derives
        /// one from the other.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PyCode", DbType="VarChar(500)")]
        public string PyCode
        {
            get
            {
                return this._PyCode;
            }
            set
            {
                if ((this._PyCode != value))
                {
                    this.OnPyCodeChanging(value);
                    this._PyCode = value;
                    this.OnPyCodeChanged();
                }
            }
        }
    }
    #region 定义所有分部方法
    public partial class LType
    {
        /// <summary>
        /// OnCreated, like every hook declared below, is a void partial method with no body here.
        /// When no part of the class implements such a method, C# drops each call to it, including
        /// evaluation of its arguments.
        /// </summary>
        partial void OnCreated();

        /// <summary>
        /// Each Changing hook takes the proposed value as typed by its property. Since it returns
        /// nothing, it can only observe, act on other state, or throw to stop the assignment.
        /// </summary>
        partial void OnTypeIDChanging(string value);

        /// <summary>
        /// Changed hooks take no argument, so an implementation reads the new value back through
        /// the property.
        /// </summary>
        partial void OnTypeIDChanged();

        partial void OnParIDChanging(string value);

        partial void OnParIDChanged();

        partial void OnLeveal_typeChanging(short value);

        partial void OnLeveal_typeChanged();

        partial void OnSonNumChanging(int value);

        partial void OnSonNumChanged();

        partial void OnSonCountChanging(int value);

        partial void OnSonCountChanged();

        partial void OnKTypeIDChanging(string value);

        partial void OnKTypeIDChanged();

        partial void OnUserCodeChanging(string value);

        partial void OnUserCodeChanged();

        partial void OnFullNameChanging(string value);

        partial void OnFullNameChanged();

        partial void OnNameChanging(string value);

        partial void OnNameChanged();

        partial void OnSysFlagChanging(bool value);

        partial void OnSysFlagChanged();

        partial void OnDeletedChanging(bool value);

        partial void OnDeletedChanged();

        partial void OnCommentChanging(string value);

        partial void OnCommentChanged();

        partial void OnPyCodeChanging(string value);

        partial void OnPyCodeChanged();
    }
    #endregion
}
