/*
 * Maps rows of the dbo.MenuConfig table to objects for LINQ to SQL: two nullable int columns and
 * two text columns, each in a private storage field behind a property. A setter acts only when the
 * value differs, calling the Changing hook with the new value, assigning it, then calling the
 * Changed hook. The hooks have no bodies here, so without another implementing part a setter only
 * stores the value.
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
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.MenuConfig")]
    public partial class MenuConfig
    {
        /// <summary>
        /// Every column here can hold NULL, so a new object has all four fields null.
        /// </summary>
        private System.Nullable<int> _MoDeid;

        private string _ModeName;

        private string _MenuID;

        /// <summary>
        /// IsVisible is int?, not bool, so null, 0, 1 and any other integer are distinct stored
        /// values; nothing here turns them into a visibility rule.
        /// </summary>
        private System.Nullable<int> _IsVisible;

        public MenuConfig()
        {
            OnCreated();
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MoDeid", DbType="Int")]
        public System.Nullable<int> MoDeid
        {
            get
            {
                return this._MoDeid;
            }
            set
            {
                // Null over null counts as equal and skips the hooks, while 0 over null counts as
                // a change.
                if ((this._MoDeid != value))
                {
                    this.OnMoDeidChanging(value);
                    this._MoDeid = value;
                    this.OnMoDeidChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ModeName", DbType="VarChar(200)")]
        public string ModeName
        {
            get
            {
                return this._ModeName;
            }
            set
            {
                if ((this._ModeName != value))
                {
                    this.OnModeNameChanging(value);
                    this._ModeName = value;
                    this.OnModeNameChanged();
                }
            }
        }

        /// <summary>
        /// MenuID is VarChar(20) text here, so "01" and "1" are different values to the setter, and
        /// no length check is made.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MenuID", DbType="VarChar(20)")]
        public string MenuID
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsVisible", DbType="Int")]
        public System.Nullable<int> IsVisible
        {
            get
            {
                return this._IsVisible;
            }
            set
            {
                if ((this._IsVisible != value))
                {
                    this.OnIsVisibleChanging(value);
                    this._IsVisible = value;
                    this.OnIsVisibleChanged();
                }
            }
        }
    }
    #region 定义所有分部方法
    public partial class MenuConfig
    {
        partial void OnCreated();

        partial void OnMoDeidChanging(System.Nullable<int> value);

        partial void OnMoDeidChanged();

        partial void OnModeNameChanging(string value);

        partial void OnModeNameChanged();

        partial void OnMenuIDChanging(string value);

        partial void OnMenuIDChanged();

        partial void OnIsVisibleChanging(System.Nullable<int> value);

        partial void OnIsVisibleChanged();
    }
    #endregion
}
