/*
 * Maps rows of the dbo.MenuTemplateConfig table to objects for LINQ to SQL. It holds a
 * database-generated NId, a required int MenuID, two required text columns and a nullable int.
 * Each property wraps its private storage field, and its setter, only on a real change, calls the
 * Changing hook with the new value, assigns it, then calls the Changed hook. The hooks are
 * declared without bodies in the second partial part.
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
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.MenuTemplateConfig")]
    public partial class MenuTemplateConfig
    {
        private int _NId;

        private int _MenuID;

        private string _Caption;

        private string _Name;

        private System.Nullable<int> _IsChecked;

        /// <summary>
        /// Only OnCreated runs: NId and MenuID start at 0, Caption and Name at null even though
        /// their columns are NOT NULL, and IsChecked at null.
        /// </summary>
        public MenuTemplateConfig()
        {
            OnCreated();
        }

        /// <summary>
        /// The database assigns NId on insert through IDENTITY. LINQ to SQL leaves it out of the
        /// INSERT and, with AutoSync.Always, writes the value read back into _NId after inserts and
        /// updates, so NId reads 0 before the first insert.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NId", AutoSync=AutoSync.Always, DbType="Int NOT NULL IDENTITY", IsDbGenerated=true)]
        public int NId
        {
            get
            {
                return this._NId;
            }
            set
            {
                if ((this._NId != value))
                {
                    this.OnNIdChanging(value);
                    this._NId = value;
                    this.OnNIdChanged();
                }
            }
        }

        /// <summary>
        /// MenuID here is a non-null int. The setter accepts any int, including 0, the value a new
        /// object starts with.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MenuID", DbType="Int NOT NULL")]
        public int MenuID
        {
            get
            {
                return this._MenuID;
            }
            set
            {
                if ((this._MenuID != value))
                {
                    this.OnMenuIDChanging(value);
                    this._MenuID = value;
                    this.OnMenuIDChanged();
                }
            }
        }

        /// <summary>
        /// Caption and Name are limited to 50 characters and marked CanBeNull=false, yet their
        /// setters check neither length nor null.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Caption", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
        public string Caption
        {
            get
            {
                return this._Caption;
            }
            set
            {
                if ((this._Caption != value))
                {
                    this.OnCaptionChanging(value);
                    this._Caption = value;
                    this.OnCaptionChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Name", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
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
        /// IsChecked is int?, so null, 0 and 1 are three different stored states, and setting 0
        /// over null runs the hooks.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsChecked", DbType="Int")]
        public System.Nullable<int> IsChecked
        {
            get
            {
                return this._IsChecked;
            }
            set
            {
                if ((this._IsChecked != value))
                {
                    this.OnIsCheckedChanging(value);
                    this._IsChecked = value;
                    this.OnIsCheckedChanged();
                }
            }
        }
    }
    #region 定义所有分部方法
    public partial class MenuTemplateConfig
    {
        partial void OnCreated();

        /// <summary>
        /// The NId hooks run when code assigns NId directly, but not when the generated value is
        /// written back through _NId.
        /// </summary>
        partial void OnNIdChanging(int value);


        partial void OnNIdChanged();


        partial void OnMenuIDChanging(int value);


        partial void OnMenuIDChanged();


        partial void OnCaptionChanging(string value);


        partial void OnCaptionChanged();


        partial void OnNameChanging(string value);


        partial void OnNameChanged();


        partial void OnIsCheckedChanging(System.Nullable<int> value);


        partial void OnIsCheckedChanged();
    }
    #endregion
}
