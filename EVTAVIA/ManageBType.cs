/*
 * Maps rows of the dbo.ManageBType table to objects for LINQ to SQL, with three text columns. Each
 * column is stored in a private field and wrapped by a property whose setter, on a real change,
 * calls a Changing hook with the new value, assigns it, then calls a Changed hook. The hooks are
 * declared without bodies in the second part.
 */
using System;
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
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.ManageBType")]
    public partial class ManageBType
    {
        private string _ManageBtypeID;

        private string _ETypeID;

        private string _Type;

        /// <summary>
        /// Only OnCreated runs, so all three strings start as null, including Type despite its NOT
        /// NULL column.
        /// </summary>
        public ManageBType()
        {
            OnCreated();
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ManageBtypeID", DbType="VarChar(50)")]
        public string ManageBtypeID
        {
            get
            {
                return this._ManageBtypeID;
            }
            set
            {
                if ((this._ManageBtypeID != value))
                {
                    this.OnManageBtypeIDChanging(value);
                    this._ManageBtypeID = value;
                    this.OnManageBtypeIDChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ETypeID", DbType="VarChar(50)")]
        public string ETypeID
        {
            get
            {
                return this._ETypeID;
            }
            set
            {
                if ((this._ETypeID != value))
                {
                    this.OnETypeIDChanging(value);
                    this._ETypeID = value;
                    this.OnETypeIDChanged();
                }
            }
        }

        /// <summary>
        /// Type is limited to 10 characters and marked CanBeNull=false, but this class checks
        /// neither rule, so null or an 11-character value passes the setter.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Type", DbType="VarChar(10) NOT NULL", CanBeNull=false)]
        public string Type
        {
            get
            {
                return this._Type;
            }
            set
            {
                // The comparison is by content and case-sensitive, so "A" over "a" runs both
                // hooks, while an equal string runs none.
                if ((this._Type != value))
                {
                    this.OnTypeChanging(value);
                    this._Type = value;
                    this.OnTypeChanged();
                }
            }
        }
    }
    #region 定义所有分部方法
    public partial class ManageBType
    {
        partial void OnCreated();

        partial void OnManageBtypeIDChanging(string value);

        partial void OnManageBtypeIDChanged();

        partial void OnETypeIDChanging(string value);

        partial void OnETypeIDChanged();

        partial void OnTypeChanging(string value);

        partial void OnTypeChanged();
    }
    #endregion
}
