/*
 * Reads one named set of rows from a database and turns it into a list of model objects, held in a
 * small wrapper class with a single list property. GetWltCYDatabase chooses the data source from
 * the exact Table string. Some names build a reader class such as WltBtype, DbBelrator_PRight or
 * DbBelrator_PromoBtype. Others ask PhoneInterfaceManger for the object chosen by editionname. The
 * DataTable that comes back goes through SetGetList, which copies each column into the property of
 * the same name by reflection, and most cases then return the filled wrapper.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Data;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// The class has no fields, so calls do not share state; each call builds its own readers,
    /// tables and wrapper. The nested classes declared after GetWltCYDatabase are the result
    /// wrappers its cases create.
    /// </summary>
    public class UpdateWltCYDatabase
    {
        /// <summary>
        /// 把DataTable转换成对应的值
        /// </summary>
        public IList<T> SetGetList<T>(DataTable table)
        {
            IList<T> result = new List<T>();
            T item = default(T);
            foreach (DataRow dr in table.Rows)
            {
                // A fresh object is created for every row, so no two list entries share an
                // instance even though item is declared outside the loop.
                item = Activator.CreateInstance<T>();
                // Every public property is visited, but a property is written only when a column
                // of the same name exists, so extra properties on the model do no harm and extra
                // columns in the table are ignored.
                foreach (PropertyInfo p in item.GetType().GetProperties())
                {
                    string key = p.Name;

                    // The name is upper-cased only for this check; the row is then read with the
                    // property's own spelling. DataColumnCollection matches names without regard
                    // to case when no two columns differ only by case. For example, a property
                    // CusName finds a column named CUSNAME or cusname either way.
                    if (table.Columns.Contains(key.ToUpper()))
                    {
                       
                            // This comparison is ordinal and case-sensitive, so only these four
                            // exact spellings take the decimal branch. A property spelled ArTotal
                            // would get a string instead, and the four named properties must be
                            // able to accept a decimal value.
                            if (key == "ARTotal" || key == "APTotal" || key == "ARLimit" || key == "APLimit")
                            {
                                // A DBNull cell gives an empty string from ToString. In that case
                                // the cell in the caller's row is overwritten with "0" before
                                // conversion, because Convert.ToDecimal would throw on DBNull.
                                // Example: DBNull becomes "0" in the row and 0m in the object.
                                if (dr[key].ToString() == "") dr[key] = "0";
                                // Text values are parsed with the current culture, so "12.50"
                                // gives 12.50m only where '.' is the decimal separator. A cell
                                // that already holds a number is converted directly.
                                decimal dec = Convert.ToDecimal(dr[key]);
                                p.SetValue(item, dec, null);
                            }
                            else
                            {
                                // Every other matched property receives a trimmed string, so its
                                // type has to accept a string or SetValue will reject it.
                                // Convert.ToString turns a DBNull cell into an empty string.
                                // Example: a cell holding "  A01 " is stored as "A01".
                                object val = Convert.ToString(dr[key]).Trim();
                                if (val is DBNull) val = "";
                                p.SetValue(item, val, null);

                            }
                        
                       

                    }
                }

                result.Add(item);
            }
            // The concrete List<T> is returned behind IList<T>, and each case in GetWltCYDatabase
            // copies it into the wrapper's list with AddRange.
            return result;
        }
        /// <summary>
        /// What comes back depends on Table. For most recognised names it is the nested wrapper
        /// created in that case. For a name that matches no case it is the empty DataTable created
        /// first. Callers therefore have to test the runtime type. DbName goes to every source,
        /// while the second argument is xiwamaxtime, xiwamaxnumber or editionname depending on the
        /// case.
        /// </summary>
        public object GetWltCYDatabase(string editionname, string DbName, string xiwamaxtime,string xiwamaxnumber, string Table)
        {
            // dt stays empty unless a case assigns it, and the final return hands it back when no
            // case returns earlier.
            DataTable dt = new DataTable();
            DataTable dtBrand = new DataTable();
            DataTable dtPTypeUnit = new DataTable();
            DataTable dtPTypePrice = new DataTable();
            DataTable dtPTypeTran = new DataTable();

            DataTable dtPType = new DataTable();
            DataTable dtPtypeClass = new DataTable();
            DataTable dtBType = new DataTable();
            DataTable Vipdata = new DataTable();

            DataTable dt6 = new DataTable();
            DataTable Stockdt = new DataTable();
            DataTable PTypeBarCodedt = new DataTable();

            DataTable ATypedt = new DataTable();
            DataTable PtypeImagedt = new DataTable();
            DataTable Employeedt = new DataTable();
          

            // Names are matched exactly and case-sensitively. "SIZE", "Employee" and
            // "Belrator_EmBaiCusPlan_List" must arrive spelled just as written here.
            switch (Table)
            {
                // Every case uses the same steps: create the wrapper, read a table, create the
                // wrapper's list, fill it through SetGetList, then leave the switch. Only the
                // reader call, the model type and the wrapper class change from case to case.
                case "Belrator_PtypeImage":
                    {
                        var Print = new UpdateWltCYDatabase.PtypeImage();
                        var obj = new Belrator_PtypeImage();
                        // This reader and the one for "Belrator_HttpBillindex" return a DataTable
                        // directly. Most other cases get a DataSet and use only its first table.
                        dt = obj.CYGetList(DbName, xiwamaxtime);

                        // The wrapper's list property starts out null as an auto-property, so it
                        // must be assigned before AddRange. Without this line AddRange would throw
                        // a NullReferenceException.
                        Print.Belrator_PtypeImage = new List<Model.Belrator_PtypeImage>();

                        Print.Belrator_PtypeImage.AddRange(SetGetList<Model.Belrator_PtypeImage>(dt));
                        return Print;
                    }
                case "Belrator_HttpBillindex":
                    {
                        var Print = new UpdateWltCYDatabase.httpbillindex();
                        // The reader here is Belrator_HttpBillindexx, a different type from the
                        // model Model.Belrator_Httpbillindex and from the wrapper httpbillindex.
                        // Only the table from its GetWltCYList is used.
                        var obj = new Belrator_HttpBillindexx();
                        dt = obj.GetWltCYList(DbName, xiwamaxtime);

                        Print.Belrator_Httpbillindex = new List<Model.Belrator_Httpbillindex>();

                        // The wrapper property is Belrator_Httpbillindex with a lower-case i in
                        // index, while the Table name has BillIndex spelled with capitals.
                        Print.Belrator_Httpbillindex.AddRange(SetGetList<Model.Belrator_Httpbillindex>(dt));
                        return Print;
                    }
                case "Belrator_HttpBillindex_list":
                    {
                        var Print = new UpdateWltCYDatabase.httpbillindexlist();
                        var obj = new Belrator_HttpBillindex_listt();
                        // Tables[0] throws when the returned DataSet has no tables at all. The
                        // reader therefore has to return at least one table, even an empty one,
                        // for the result to be an empty list.
                        dtPtypeClass = obj.GetWltCYList(DbName, xiwamaxtime).Tables[0];

                        Print.Belrator_Httpbillindex_list = new List<Model.Belrator_Httpbillindex_list>();

                        Print.Belrator_Httpbillindex_list.AddRange(SetGetList<Model.Belrator_Httpbillindex_list>(dtPtypeClass));
                        return Print;
                    }

                case "Belrator_BtypeLode":
                    {
                        // The wrapper class and the model share the name Belrator_BtypeLode. The
                        // UpdateWltCYDatabase. and Model. prefixes are what keep the two apart in
                        // this case.
                        var Print = new UpdateWltCYDatabase.Belrator_BtypeLode();
                        var obj = new WltBtype();
                        dt = obj.GetAllCYLodeList(DbName, xiwamaxtime).Tables[0];

                        // The wrapper's list property is BelratorBtypeLode, without the underscore
                        // that the model and the Table name carry.
                        Print.BelratorBtypeLode = new List<Model.Belrator_BtypeLode>();

                        Print.BelratorBtypeLode.AddRange(SetGetList<Model.Belrator_BtypeLode>(dt));
                        return Print;
                    }
                case "Belrator_BtypeCusLode":
                    {
                        // This case has the same name overlap as the one above: wrapper and model
                        // are both called Belrator_BtypeCusLode, and the list property drops the
                        // underscore.
                        var Print = new UpdateWltCYDatabase.Belrator_BtypeCusLode();
                        var obj = new WltBtype();
                        dt = obj.GetAllCYCusLodeList(DbName, xiwamaxtime).Tables[0];

                        Print.BelratorBtypeCusLode = new List<Model.Belrator_BtypeCusLode>();

                        Print.BelratorBtypeCusLode.AddRange(SetGetList<Model.Belrator_BtypeCusLode>(dt));
                        return Print;
                    }
                case "Belrator_BRight":
                    {
                        var Print = new UpdateWltCYDatabase.wlt_brightt();

                        // The B right comes from WltBtype, while the P, K, E, A and S rights below
                        // use DbBelrator_PRight.
                        var obj = new WltBtype();
                        dtPtypeClass = obj.GetwltbrightCYList(DbName, xiwamaxtime).Tables[0];

                        Print.Belrator_BRight = new List<Model.Belrator_BRight>();

                        Print.Belrator_BRight.AddRange(SetGetList<Model.Belrator_BRight>(dtPtypeClass));
                        return Print;
                    }
                // The P, K, E, A and S right cases all share one DbBelrator_PRight reader class,
                // each through its own method, all with the time mark.
                case "Belrator_PRight":
                    {
                        var Print = new UpdateWltCYDatabase.wlt_prightt();
                        var obj = new DbBelrator_PRight();
                        // dtBrand is reused by many cases as a holding variable. Each case assigns
                        // it before reading it, so nothing carries over between calls or cases.
                        dtBrand = obj.GetCYList(DbName, xiwamaxtime).Tables[0];
                        Print.Belrator_PRight = new List<Model.Belrator_PRight>();
                        Print.Belrator_PRight.AddRange(SetGetList<Model.Belrator_PRight>(dtBrand));
                        return Print;
                    }
                case "Belrator_KRight":
                    {
                        var Print = new UpdateWltCYDatabase.wlt_krightt();
                        var obj = new DbBelrator_PRight();
                        // The method names in this group differ only in letter case and one letter
                        // (GetCYkTYPEList, GetCYeTYPEList, GetCYATYPEList, GetCYsTYPEList). Each
                        // case has to call the one that matches its model type.
                        dtBrand = obj.GetCYkTYPEList(DbName, xiwamaxtime).Tables[0];
                        Print.Belrator_KRight = new List<Model.Belrator_KRight>();
                        Print.Belrator_KRight.AddRange(SetGetList<Model.Belrator_KRight>(dtBrand));
                        return Print;
                    }
                case "Belrator_ERight":
                    {
                        var Print = new UpdateWltCYDatabase.wlt_erightt();
                        var obj = new DbBelrator_PRight();
                        dtBrand = obj.GetCYeTYPEList(DbName, xiwamaxtime).Tables[0];
                        Print.Belrator_ERight = new List<Model.Belrator_ERight>();
                        Print.Belrator_ERight.AddRange(SetGetList<Model.Belrator_ERight>(dtBrand));
                        return Print;
                    }
                case "Belrator_ARight":
                    {
                        var Print = new UpdateWltCYDatabase.wlt_arightt();
                        var obj = new DbBelrator_PRight();
                        dtBrand = obj.GetCYATYPEList(DbName, xiwamaxtime).Tables[0];
                        Print.Belrator_ARight = new List<Model.Belrator_ARight>();
                        Print.Belrator_ARight.AddRange(SetGetList<Model.Belrator_ARight>(dtBrand));
                        return Print;
                    }
                case "Belrator_SRight":
                    {
                        var Print = new UpdateWltCYDatabase.wlt_srightt();
                        var obj = new DbBelrator_PRight();
                        dtBrand = obj.GetCYsTYPEList(DbName, xiwamaxtime).Tables[0];
                        Print.Belrator_SRight = new List<Model.Belrator_SRight>();
                        Print.Belrator_SRight.AddRange(SetGetList<Model.Belrator_SRight>(dtBrand));
                        return Print;
                    }

                case "Belrator_SysData":
                    {
                        var Print = new UpdateWltCYDatabase.sysdata();
                        var obj = new DBBelrator_Sysdata();
                        // Belrator_SysData reads through DBBelrator_Sysdata's GetCYList with
                        // xiwamaxtime and unwraps the first table of the DataSet.
                        dtBrand = obj.GetCYList(DbName, xiwamaxtime).Tables[0];
                        Print.belrator_sysdata = new List<Model.Belrator_SysData>();
                        Print.belrator_sysdata.AddRange(SetGetList<Model.Belrator_SysData>(dtBrand));
                        return Print;
                    }

                case "Belrator_UserLimit":
                    {
                        // The wrapper for Belrator_UserLimit is the class Users, whose only
                        // property is Belrator_UserLimit.
                        var Print = new UpdateWltCYDatabase.Users();
                        var obj = new DbBelrator_UserLimit();
                        dtBrand = obj.GetCYList(DbName, xiwamaxtime).Tables[0];
                        Print.Belrator_UserLimit = new List<Model.Belrator_UserLimit>();
                        Print.Belrator_UserLimit.AddRange(SetGetList<Model.Belrator_UserLimit>(dtBrand));
                        return Print;
                    }
                case "Belrator_UserPriceLimit":
                    {
                        var Print = new UpdateWltCYDatabase.Belrator_UserPriceLimitt();
                        var obj = new DbBelrator_UserLimit();
                        // This case uses the same DbBelrator_UserLimit reader as
                        // Belrator_UserLimit, but calls GetPriceCYList instead of GetCYList.
                        dtBrand = obj.GetPriceCYList(DbName, xiwamaxtime).Tables[0];
                        Print.Belrator_UserPriceLimit = new List<Model.Belrator_UserPriceLimit>();
                        Print.Belrator_UserPriceLimit.AddRange(SetGetList<Model.Belrator_UserPriceLimit>(dtBrand));
                        return Print;
                    }
                case "Belrator_AutoSignSet":
                    {
                        var Print = new UpdateWltCYDatabase.Belrator_AutoSignSett();
                        var obj = new DbBelrator_AutoSignSet();
                        // Belrator_AutoSignSet has a reader class of its own,
                        // DbBelrator_AutoSignSet, read with xiwamaxtime.
                        dtBrand = obj.GetCYList(DbName, xiwamaxtime).Tables[0];
                        Print.Belrator_AutoSignSet = new List<Model.Belrator_AutoSignSet>();
                        Print.Belrator_AutoSignSet.AddRange(SetGetList<Model.Belrator_AutoSignSet>(dtBrand));
                        return Print;
                    }

                // All the promotion, customer-type, plan, class, collection and user-right cases
                // use DbBelrator_PromoBtype with the time mark.
                case "Belrator_PromoBtype":
                    {
                        var Print = new UpdateWltCYDatabase.Belrator_PromoBtypee();
                        var obj = new DbBelrator_PromoBtype();
                        // In this group GetCYList yields the Belrator_PromoBtype rows. Each other
                        // case creates a new DbBelrator_PromoBtype and calls its own named method
                        // on it.
                        dtBrand = obj.GetCYList(DbName, xiwamaxtime).Tables[0];
                        Print.Belrator_PromoBtype = new List<Model.Belrator_PromoBtype>();
                        Print.Belrator_PromoBtype.AddRange(SetGetList<Model.Belrator_PromoBtype>(dtBrand));
                        return Print;
                    }
                case "Belrator_PromoEtype":
                    {
                        var Print = new UpdateWltCYDatabase.Belrator_PromoEtypee();
                        var obj = new DbBelrator_PromoBtype();
                        dtBrand = obj.GetBelratorPromoEtypeCYList(DbName, xiwamaxtime).Tables[0];
                        Print.Belrator_PromoEtype = new List<Model.Belrator_PromoEtype>();
                        Print.Belrator_PromoEtype.AddRange(SetGetList<Model.Belrator_PromoEtype>(dtBrand));
                        return Print;
                    }
                case "Belrator_PromoPtype":
                    {
                        var Print = new UpdateWltCYDatabase.Belrator_PromoPtypee();
                        var obj = new DbBelrator_PromoBtype();
                        dtBrand = obj.GetBelratorPromoPtypeCYList(DbName, xiwamaxtime).Tables[0];
                        Print.Belrator_PromoPtype = new List<Model.Belrator_PromoPtype>();
                        Print.Belrator_PromoPtype.AddRange(SetGetList<Model.Belrator_PromoPtype>(dtBrand));
                        return Print;
                    }
                case "Belrator_PromoRule":
                    {
                        var Print = new UpdateWltCYDatabase.Belrator_PromoRulee();
                        var obj = new DbBelrator_PromoBtype();
                        dtBrand = obj.GetBelratorPromoRuleCYList(DbName, xiwamaxtime).Tables[0];
                        Print.Belrator_PromoRule = new List<Model.Belrator_PromoRule>();
                        Print.Belrator_PromoRule.AddRange(SetGetList<Model.Belrator_PromoRule>(dtBrand));
                        return Print;
                    }
                case "Belrator_PromoRule_list":
                    {
                        var Print = new UpdateWltCYDatabase.Belrator_PromoRule_listt();
                        var obj = new DbBelrator_PromoBtype();
                        // GetBelratorPromoRulelistCYList fills the rule list entries, which are
                        // kept apart from the Belrator_PromoRule rows read in the case before.
                        dtBrand = obj.GetBelratorPromoRulelistCYList(DbName, xiwamaxtime).Tables[0];
                        Print.Belrator_PromoRule_list = new List<Model.Belrator_PromoRule_list>();
                        Print.Belrator_PromoRule_list.AddRange(SetGetList<Model.Belrator_PromoRule_list>(dtBrand));
                        return Print;
                    }
                case "Belrator_PromoStock":
                    {
                        var Print = new UpdateWltCYDatabase.Belrator_PromoStockk();
                        var obj = new DbBelrator_PromoBtype();
                        dtBrand = obj.GetBelratorPromoStockCYList(DbName, xiwamaxtime).Tables[0];
                        Print.Belrator_PromoStock = new List<Model.Belrator_PromoStock>();
                        Print.Belrator_PromoStock.AddRange(SetGetList<Model.Belrator_PromoStock>(dtBrand));
                        return Print;
                    }
                case "Belrator_CustomerSetType":
                    {
                        var Print = new UpdateWltCYDatabase.Belrator_CustomerSetTypee();
                        var obj = new DbBelrator_PromoBtype();
                        dtBrand = obj.GetBelratorCustomerSetTypeCYList(DbName, xiwamaxtime).Tables[0];
                        Print.Belrator_CustomerSetType = new List<Model.Belrator_CustomerSetType>();
                        Print.Belrator_CustomerSetType.AddRange(SetGetList<Model.Belrator_CustomerSetType>(dtBrand));
                        return Print;
                    }
                case "Belrator_CustomerUnionType":
                    {
                        var Print = new UpdateWltCYDatabase.Belrator_CustomerUnionTypee();
                        var obj = new DbBelrator_PromoBtype();
                        dtBrand = obj.GetBelratorCustomerUnionTypeCYList(DbName, xiwamaxtime).Tables[0];
                        Print.Belrator_CustomerUnionType = new List<Model.Belrator_CustomerUnionType>();
                        Print.Belrator_CustomerUnionType.AddRange(SetGetList<Model.Belrator_CustomerUnionType>(dtBrand));
                        return Print;
                    }
                case "Belrator_EmBaiCusPlan":
                    {
                        var Print = new UpdateWltCYDatabase.belrator_emBaiCusPlann();
                        var obj = new DbBelrator_PromoBtype();
                        // From this case on, the group holds its table in dtPType instead of
                        // dtBrand. The local is scoped to the method and written fresh in each
                        // case.
                        dtPType = obj.GetBelratorEmBaiCusPlanCYList(DbName, xiwamaxtime).Tables[0];
                        Print.Belrator_EmBaiCusPlan = new List<Model.Belrator_EmBaiCusPlan>();
                        Print.Belrator_EmBaiCusPlan.AddRange(SetGetList<Model.Belrator_EmBaiCusPlan>(dtPType));
                        return Print;
                    }
                case "Belrator_EmBaiCusPlan_List":
                    {
                        // The wrapper belrator_emBaiCusPlan_listt names its property
                        // Belrator_EmBaiCusPlan_list with a lower-case list, while the Table name
                        // ends in _List.
                        var Print = new UpdateWltCYDatabase.belrator_emBaiCusPlan_listt();
                        var obj = new DbBelrator_PromoBtype();
                        dtPType = obj.GetBelratorEmBaiCusPlanlistCYList(DbName, xiwamaxtime).Tables[0];
                        Print.Belrator_EmBaiCusPlan_list = new List<Model.Belrator_EmBaiCusPlan_list>();
                        Print.Belrator_EmBaiCusPlan_list.AddRange(SetGetList<Model.Belrator_EmBaiCusPlan_list>(dtPType));
                        return Print;
                    }
                case "Belrator_PtypeClass":
                    {
                        var Print = new UpdateWltCYDatabase.Belrator_PtypeClasss();
                        var obj = new DbBelrator_PromoBtype();
                        dtPType = obj.GetBelratorPtypeClassCYList(DbName, xiwamaxtime).Tables[0];
                        Print.Belrator_PtypeClass = new List<Model.Belrator_PtypeClass>();
                        Print.Belrator_PtypeClass.AddRange(SetGetList<Model.Belrator_PtypeClass>(dtPType));
                        return Print;
                    }

                case "Belrator_PtypeCollection":
                    {
                        var Print = new UpdateWltCYDatabase.Belrator_PtypeCollectionn();
                        var obj = new DbBelrator_PromoBtype();
                        // GetPtypeCollectionCYList is the one method in this group whose name
                        // lacks Belrator.
                        dtPType = obj.GetPtypeCollectionCYList(DbName, xiwamaxtime).Tables[0];
                        Print.Belrator_PtypeCollection = new List<Model.Belrator_PtypeCollection>();
                        Print.Belrator_PtypeCollection.AddRange(SetGetList<Model.Belrator_PtypeCollection>(dtPType));
                        return Print;
                    }

                case "Belrator_UserRight":
                    {
                        var Print = new UpdateWltCYDatabase.Belrator_UserRightt();
                        var obj = new DbBelrator_PromoBtype();
                        dtPType = obj.GetBelratorUserRightCYList(DbName, xiwamaxtime).Tables[0];
                        Print.Belrator_UserRight = new List<Model.Belrator_UserRight>();
                        Print.Belrator_UserRight.AddRange(SetGetList<Model.Belrator_UserRight>(dtPType));
                        return Print;
                    }

                case "Belrator_Latitude":
                    {
                        var Print = new UpdateWltCYDatabase.Belrator_Latitudee();
                        // Cases that go through
                        // PhoneInterfaceManger.getPhoneInterfaceVersion(editionname) receive a
                        // DataTable directly, with no Tables[0] step. The object chosen by
                        // editionname decides where the rows come from, and this case passes
                        // xiwamaxnumber.
                        dt = PhoneInterfaceManger.getPhoneInterfaceVersion(editionname).GetBelratorLatitudeCYList(DbName, xiwamaxnumber);
                        Print.Belrator_Latitude = new List<Model.Belrator_Latitude>();
                        Print.Belrator_Latitude.AddRange(SetGetList<Model.Belrator_Latitude>(dt));
                        return Print;
                    }

                case "Employee":
                    {
                        var Print = new UpdateWltCYDatabase.eMPLOYEEes();
                        // getPhoneInterfaceVersion is called inside each case rather than once
                        // before the switch. As a result only the case that is taken makes the
                        // call, and cases served by reader classes never make it.
                        dt = PhoneInterfaceManger.getPhoneInterfaceVersion(editionname).GetEmployeeCYList(DbName, xiwamaxnumber);
                        Print.Employee = new List<Model.Employee>();
                        Print.Employee.AddRange(SetGetList<Model.Employee>(dt));
                        return Print;
                    }

                case "Stock":
                    {
                        var Print = new UpdateWltCYDatabase.Stocks();
                        dt = PhoneInterfaceManger.getPhoneInterfaceVersion(editionname).GetStockCYList(DbName, xiwamaxnumber);
                        // Table "Stock" fills the lower-case property stock of the Stocks wrapper.
                        // The same lower-case pattern holds for btype in Btypes and atype in
                        // Atypes.
                        Print.stock = new List<Model.Stock>();
                        Print.stock.AddRange(SetGetList<Model.Stock>(dt));
                        return Print;
                    }
                    
                case "BType":
                    {
                        var Print = new UpdateWltCYDatabase.Btypes();
                        dt = PhoneInterfaceManger.getPhoneInterfaceVersion(editionname).GetBTypeCYList(DbName, xiwamaxnumber);
                        Print.btype = new List<Model.BType>();
                        Print.btype.AddRange(SetGetList<Model.BType>(dt));
                        return Print;
                    }
                case "PType":
                    {
                        var Print = new UpdateWltCYDatabase.PTypes();
                        // PTypes carries its list in a property named PType, the same as both the
                        // Table name and the model type.
                        dt = PhoneInterfaceManger.getPhoneInterfaceVersion(editionname).GetPTypeCYList(DbName, xiwamaxnumber);
                        Print.PType = new List<Model.PType>();
                        Print.PType.AddRange(SetGetList<Model.PType>(dt));
                        return Print;
                    }
                    
                case "Department":
                    {
                        var Print = new UpdateWltCYDatabase.dEPARTMENTs();
                        // Table "Department" fills the dEPARTMENTs wrapper, whose property
                        // Department matches the Table name exactly.
                        dt = PhoneInterfaceManger.getPhoneInterfaceVersion(editionname).GetDepartmentCYList(DbName, xiwamaxnumber);
                        Print.Department = new List<Model.Department>();
                        Print.Department.AddRange(SetGetList<Model.Department>(dt));
                        return Print;
                    }
                   
                case "Belrator_User":
                    {
                        var Print = new UpdateWltCYDatabase.Belrator_Userr();
                        var obj = new WltBtype();
                        // Belrator_User sits among the editionname cases, but it reads through
                        // WltBtype's GebelratorusertCYList with xiwamaxtime and takes the first
                        // table.
                        dtBrand = obj.GebelratorusertCYList(DbName, xiwamaxtime).Tables[0];
                        Print.Belrator_User = new List<Model.Belrator_User>();
                        Print.Belrator_User.AddRange(SetGetList<Model.Belrator_User>(dtBrand));
                        return Print;
                    }

                case "SType":
                    {
                        var Print = new UpdateWltCYDatabase.STypee();
                        dt = PhoneInterfaceManger.getPhoneInterfaceVersion(editionname).GetSTypeCYList(DbName, xiwamaxnumber);
                        Print.SType = new List<Model.SType>();
                        Print.SType.AddRange(SetGetList<Model.SType>(dt));
                        return Print;
                    }

                case "PTypeUnit":
                    {
                        var Print = new UpdateWltCYDatabase.PTypeUnitt();
                        // PTypeUnit and PTypeBarCode below both read through the editionname
                        // object with xiwamaxnumber and return a DataTable directly.
                        dt = PhoneInterfaceManger.getPhoneInterfaceVersion(editionname).GetPTypeUnitCYList(DbName, xiwamaxnumber);
                        Print.PTypeUnit = new List<Model.PTypeUnit>();
                        Print.PTypeUnit.AddRange(SetGetList<Model.PTypeUnit>(dt));
                        return Print;
                    }
                case "PTypeBarCode":
                    {
                        var Print = new UpdateWltCYDatabase.PTypeBarCodee();
                        dt = PhoneInterfaceManger.getPhoneInterfaceVersion(editionname).GetPTypeBarCodeCYList(DbName, xiwamaxnumber);
                        Print.PTypeBarCode = new List<Model.PTypeBarCode>();
                        Print.PTypeBarCode.AddRange(SetGetList<Model.PTypeBarCode>(dt));
                        return Print;
                    }
                case "Units":
                    {
                        var Print = new UpdateWltCYDatabase.unitts();
                        var obj = new WltBtype();
                        // The model type is Belrator_Units, while the wrapper property is named
                        // Units.
                        dtPType = obj.GetBelratorUnitsCYList(DbName, xiwamaxtime).Tables[0];
                        Print.Units = new List<Model.Belrator_Units>();
                        Print.Units.AddRange(SetGetList<Model.Belrator_Units>(dtPType));
                        return Print;
                    }
                   
                case "AType":
                    {
                        var Print = new UpdateWltCYDatabase.Atypes();
                        dt = PhoneInterfaceManger.getPhoneInterfaceVersion(editionname).GetATypeCYList(DbName, xiwamaxnumber);
                        Print.atype = new List<Model.AType>();
                        Print.atype.AddRange(SetGetList<Model.AType>(dt));
                        return Print;
                    }
                    
                case "FeiYong":
                    {
                        var Print = new UpdateWltCYDatabase.friyong();
                        dt = PhoneInterfaceManger.getPhoneInterfaceVersion(editionname).GetFeiYongCYList(DbName, xiwamaxnumber);
                        // The model type is Model.Feiyong with a lower-case y. The wrapper class
                        // friyong and its property FeiYong follow their own spellings.
                        Print.FeiYong = new List<Model.Feiyong>();
                        Print.FeiYong.AddRange(SetGetList<Model.Feiyong>(dt));
                        return Print;
                    }

                    
                case "Belrator_VipCardInfo":
                    {
                        var Print = new UpdateWltCYDatabase.Belrator_VipCardInfoo();
                        // Both VIP card cases go through the editionname object with
                        // xiwamaxnumber.
                        dt = PhoneInterfaceManger.getPhoneInterfaceVersion(editionname).GetBelratorVipCardInfoCYList(DbName, xiwamaxnumber);
                        Print.Belrator_VipCardInfo = new List<Model.Belrator_VipCardInfo>();
                        Print.Belrator_VipCardInfo.AddRange(SetGetList<Model.Belrator_VipCardInfo>(dt));
                        return Print;
                    }
                case "Belrator_VipCardType":
                    {
                        var Print = new UpdateWltCYDatabase.Belrator_VipCardTypee();
                        dt = PhoneInterfaceManger.getPhoneInterfaceVersion(editionname).GetBelratorVipCardTypeCYList(DbName, xiwamaxnumber);
                        Print.Belrator_VipCardType = new List<Model.Belrator_VipCardType>();
                        Print.Belrator_VipCardType.AddRange(SetGetList<Model.Belrator_VipCardType>(dt));
                        return Print;
                    }
                case "UserSet":
                    {
                        // Fills the same sysdata wrapper as "Belrator_SysData", but from WltBtype
                        // and with the number mark.
                        var Print = new UpdateWltCYDatabase.sysdata();
                        var obj = new WltBtype();
                        dt = obj.GetBelratorSysdataCYList(DbName, xiwamaxnumber).Tables[0];
                        Print.belrator_sysdata = new List<Model.Belrator_SysData>();
                        Print.belrator_sysdata.AddRange(SetGetList<Model.Belrator_SysData>(dt));
                        break;
                    }
                case "Goodsstocks":
                    {
                        var Print = new UpdateWltCYDatabase.goodsstockss();
                        // Here editionname, not xiwamaxtime or xiwamaxnumber, is the second
                        // argument. Belrator_DealersUser, SIZE, Color, SizeGroup and
                        // SizeGroupRelation pass it the same way.
                        dt = PhoneInterfaceManger.getPhoneInterfaceVersion(editionname).GetGoodsstocksCYList(DbName, editionname);
                        Print.GoodsStocks = new List<Model.GoodsStocks>();
                        Print.GoodsStocks.AddRange(SetGetList<Model.GoodsStocks>(dt));
                        break;
                    }
                case "Belrator_DealersUser":
                    {
                        var Print = new UpdateWltCYDatabase.Belrator_DealersUserr();
                        // Belrator_DealersUser is the only dealers case served by the editionname
                        // object. The other dealers cases below use WltBtype.
                        dt = PhoneInterfaceManger.getPhoneInterfaceVersion(editionname).GetCYListDealers(DbName, editionname);
                        Print.Belrator_DealersUser = new List<Model.Belrator_DealersUser>();
                        Print.Belrator_DealersUser.AddRange(SetGetList<Model.Belrator_DealersUser>(dt));
                        return Print;
                    }
                case "Belrator_DealersUserLimit":
                    {
                        var Print = new UpdateWltCYDatabase.Belrator_DealersUserlimitt();
                        // The dealers' user limit, sys data and P, A and S rights all come from
                        // WltBtype with xiwamaxtime, each unwrapped to its first table.
                        var obj = new WltBtype();
                        dtPType = obj.BelratorDealersUserlimitGetCYList(DbName, xiwamaxtime).Tables[0];
                        Print.Belrator_DealersUserlimit = new List<Model.Belrator_DealersUserlimit>();
                        Print.Belrator_DealersUserlimit.AddRange(SetGetList<Model.Belrator_DealersUserlimit>(dtPType));
                        return Print;
                    }

                case "Belrator_DealersSysData":
                    {
                        var Print = new UpdateWltCYDatabase.Dealerssysdata();
                        var obj = new WltBtype();
                        dtPType = obj.GetBelrator_DealersSysdataListDealers(DbName, xiwamaxtime).Tables[0];
                        // The Dealerssysdata wrapper names its property belrator_Dealerssysdata
                        // with a lower-case b, unlike the model Belrator_DealersSysData.
                        Print.belrator_Dealerssysdata = new List<Model.Belrator_DealersSysData>();
                        Print.belrator_Dealerssysdata.AddRange(SetGetList<Model.Belrator_DealersSysData>(dtPType));
                        return Print;
                    }
                case "Belrator_DealersPRight":
                    {
                        var Print = new UpdateWltCYDatabase.wlt_Dprightt();
                        var obj = new WltBtype();
                        dtPType = obj.BelratorDealersPRightGetCYList(DbName, xiwamaxtime).Tables[0];
                        Print.Belrator_DealersPRight = new List<Model.Belrator_DealersPRight>();
                        Print.Belrator_DealersPRight.AddRange(SetGetList<Model.Belrator_DealersPRight>(dtPType));
                        return Print;
                    }

                case "Belrator_DealersARight":
                    {
                        var Print = new UpdateWltCYDatabase.wlt_Dealersarightt();
                        var obj = new WltBtype();
                        // BelratorDealersARightDealers and Belrator_DealersSRightDealers differ in
                        // underscore use, so each name must be written exactly as declared on
                        // WltBtype.
                        dtPType = obj.BelratorDealersARightDealers(DbName, xiwamaxtime).Tables[0];
                        Print.Belrator_DealersARight = new List<Model.Belrator_DealersARight>();
                        Print.Belrator_DealersARight.AddRange(SetGetList<Model.Belrator_DealersARight>(dtPType));
                        return Print;
                    }
                case "Belrator_DealersSRight":
                    {
                        var Print = new UpdateWltCYDatabase.wlt_Dealerssrightt();
                        var obj = new WltBtype();
                        dtPType = obj.Belrator_DealersSRightDealers(DbName, xiwamaxtime).Tables[0];
                        Print.Belrator_DealersSRight = new List<Model.Belrator_DealersSRight>();
                        Print.Belrator_DealersSRight.AddRange(SetGetList<Model.Belrator_DealersSRight>(dtPType));
                        return Print;
                    }

                case "SIZE":
                    {
                        var Print = new UpdateWltCYDatabase.Sizee();
                        // SIZE, Color, SizeGroup and SizeGroupRelation all read through the
                        // editionname object and pass editionname again as the second argument.
                        dt = PhoneInterfaceManger.getPhoneInterfaceVersion(editionname).GetSIZECYList(DbName, editionname);
                        Print.SIZE = new List<Model.SIZE>();
                        Print.SIZE.AddRange(SetGetList<Model.SIZE>(dt));
                        return Print;
                    }
                case "Color":
                    {
                        var Print = new UpdateWltCYDatabase.Colorr();
                        dt = PhoneInterfaceManger.getPhoneInterfaceVersion(editionname).GetColorCYList(DbName, editionname);
                        Print.Color = new List<Model.Color>();
                        Print.Color.AddRange(SetGetList<Model.Color>(dt));
                        return Print;
                    }
                case "SizeGroup":
                    {
                        var Print = new UpdateWltCYDatabase.sizegroupp();
                        dt = PhoneInterfaceManger.getPhoneInterfaceVersion(editionname).GetSizeGroupCYList(DbName, editionname);
                        // Table "SizeGroup" fills the lower-case property sizegroup of the
                        // sizegroupp wrapper.
                        Print.sizegroup = new List<Model.SizeGroup>();
                        Print.sizegroup.AddRange(SetGetList<Model.SizeGroup>(dt));
                        return Print;
                    }
                case "SizeGroupRelation":
                    {
                        var Print = new UpdateWltCYDatabase.SizeGroupRelationn();
                        dt = PhoneInterfaceManger.getPhoneInterfaceVersion(editionname).GetSizeGroupRelationCYList(DbName, editionname);
                        Print.SizeGroupRelation = new List<Model.SizeGroupRelation>();
                        Print.SizeGroupRelation.AddRange(SetGetList<Model.SizeGroupRelation>(dt));
                        return Print;
                    }
                
                
            }
            // This line is reached when Table matches no case, and dt is then the empty table from
            // the start. It is also reached after the cases that end with break, and dt then holds
            // the rows those cases read.
            return dt;
        }
        /// <summary>
        /// Each nested class below wraps one list of a model type under a single property.
        /// GetWltCYDatabase creates one of them per case and sets its list; until then the property
        /// is null.
        /// </summary>
        public class Stocks
        {
            public List<Model.Stock> stock { get; set; }
        }
        public class dEPARTMENTs
        {
            public List<Model.Department> Department { get; set; }

        }


        public class Atypes
        {
            public List<Model.AType> atype { get; set; }
        }
        /// <summary>
        /// This wrapper is used by Table "FeiYong", and its list is typed with Model.Feiyong.
        /// </summary>
        public class friyong
        {
            public List<Model.Feiyong> FeiYong { get; set; }
        }
        public class Btypes
        {
            public List<Model.BType> btype { get; set; }
        }
        /// <summary>
        /// This wrapper is used by Table "Employee" and holds Model.Employee rows.
        /// </summary>
        public class eMPLOYEEes
        {
            public List<Model.Employee> Employee { get; set; }
        }
        public class Belrator_AutoSignSett
        {
            public List<Model.Belrator_AutoSignSet> Belrator_AutoSignSet { get; set; }
        }
        public class Belrator_PromoEtypee
        {
            public List<Model.Belrator_PromoEtype> Belrator_PromoEtype { get; set; }
        }
        public class Belrator_PromoPtypee
        {
            public List<Model.Belrator_PromoPtype> Belrator_PromoPtype { get; set; }
        }
        public class Belrator_CustomerSetTypee
        {
            public List<Model.Belrator_CustomerSetType> Belrator_CustomerSetType { get; set; }
        }
        public class Belrator_PromoBtypee
        {
            public List<Model.Belrator_PromoBtype> Belrator_PromoBtype { get; set; }
        }
        public class Belrator_PromoRulee
        {
            public List<Model.Belrator_PromoRule> Belrator_PromoRule { get; set; }
        }
        public class Belrator_PtypeClasss
        {
            public List<Model.Belrator_PtypeClass> Belrator_PtypeClass { get; set; }
        }
        public class Belrator_PtypeCollectionn
        {
            public List<Model.Belrator_PtypeCollection> Belrator_PtypeCollection { get; set; }
        }

        public class Belrator_PromoRule_listt
        {
            public List<Model.Belrator_PromoRule_list> Belrator_PromoRule_list { get; set; }
        }
        public class Belrator_PromoStockk
        {
            public List<Model.Belrator_PromoStock> Belrator_PromoStock { get; set; }
        }
        public class Belrator_BtypeLode
        {
            public List<Model.Belrator_BtypeLode> BelratorBtypeLode { get; set; }
        }
        public class Belrator_BtypeCusLode
        {
            public List<Model.Belrator_BtypeCusLode> BelratorBtypeCusLode { get; set; }
        }
        public class Belrator_CustomerUnionTypee
        {
            public List<Model.Belrator_CustomerUnionType> Belrator_CustomerUnionType { get; set; }
        }
        public class Belrator_VipCardTypee
        {
            public List<Model.Belrator_VipCardType> Belrator_VipCardType { get; set; }
        }
        /// <summary>
        /// This wrapper is used by Table "Units". The list holds Model.Belrator_Units, though the
        /// property is named Units.
        /// </summary>
        public class unitts
        {
            public List<Model.Belrator_Units> Units { get; set; }
        }
        public class PTypes
        {
            public List<Model.PType> PType { get; set; }
        }
        public class PTypeUnitt
        {
            public List<Model.PTypeUnit> PTypeUnit { get; set; }
        }
        public class PTypePricee
        {
            public List<Model.PTypePrice> PTypePrice { get; set; }
        }
        public class PTypeBarCodee
        {
            public List<Model.PTypeBarCode> PTypeBarCode { get; set; }
        }
        /// <summary>
        /// The Users wrapper carries Belrator_UserLimit rows, not Belrator_User rows; Belrator_User
        /// rows go in Belrator_Userr.
        /// </summary>
        public class Users
        {
            public List<Model.Belrator_UserLimit> Belrator_UserLimit { get; set; }
        }
        public class Belrator_DealersUserr
        {
            public List<Model.Belrator_DealersUser> Belrator_DealersUser { get; set; }
        }
        public class Belrator_DealersUserlimitt
        {
            public List<Model.Belrator_DealersUserlimit> Belrator_DealersUserlimit { get; set; }
        }
        public class Belrator_Userr
        {
            public List<Model.Belrator_User> Belrator_User { get; set; }
        }
        public class Belrator_UserRightt
        {
            public List<Model.Belrator_UserRight> Belrator_UserRight { get; set; }
        }
        public class STypee
        {
            public List<Model.SType> SType { get; set; }
        }
        public class Belrator_VipCardInfoo
        {
            public List<Model.Belrator_VipCardInfo> Belrator_VipCardInfo { get; set; }
        }
        /// <summary>
        /// This wrapper is used by Table "Belrator_HttpBillindex", with the property spelled
        /// Belrator_Httpbillindex.
        /// </summary>
        public class httpbillindex
        {
            public List<Model.Belrator_Httpbillindex> Belrator_Httpbillindex { get; set; }
        }
        public class PtypeImage
        {
            public List<Model.Belrator_PtypeImage> Belrator_PtypeImage { get; set; }
        }
        public class Belrator_Latitudee
        {
            public List<Model.Belrator_Latitude> Belrator_Latitude { get; set; }
        }
        public class Belrator_UserPriceLimitt
        {
            public List<Model.Belrator_UserPriceLimit> Belrator_UserPriceLimit { get; set; }
        }
        /// <summary>
        /// This wrapper is used by Table "Belrator_HttpBillindex_list", with the property spelled
        /// Belrator_Httpbillindex_list.
        /// </summary>
        public class httpbillindexlist
        {
            public List<Model.Belrator_Httpbillindex_list> Belrator_Httpbillindex_list { get; set; }
        }
        /// <summary>
        /// Used by both "Belrator_SysData" and "UserSet". A change here affects both results.
        /// </summary>
        public class sysdata
        {
            public List<Model.Belrator_SysData> belrator_sysdata { get; set; }
        }

        /// <summary>
        /// This wrapper is used by Table "Belrator_DealersSysData" and holds
        /// Model.Belrator_DealersSysData rows.
        /// </summary>
        public class Dealerssysdata
        {
            public List<Model.Belrator_DealersSysData> belrator_Dealerssysdata { get; set; }
        }
      
        public class belrator_httpbillindexx
        {
            public List<Model.Belrator_Httpbillindex> Belrator_HttpBillindex { get; set; }
        }
        public class belrator_httpbillindex_listt
        {
            public List<Model.Belrator_Httpbillindex_list> Belrator_HttpBillindex_list { get; set; }
        }
        public class belrator_emBaiCusPlann
        {
            public List<Model.Belrator_EmBaiCusPlan> Belrator_EmBaiCusPlan { get; set; }
        }
        public class belrator_emBaiCusPlan_listt
        {
            public List<Model.Belrator_EmBaiCusPlan_list> Belrator_EmBaiCusPlan_list { get; set; }
        }
        public class goodsstockss
        {
            public List<Model.GoodsStocks> GoodsStocks { get; set; }
        }
        public class wlt_brightt
        {
            public List<Model.Belrator_BRight> Belrator_BRight { get; set; }
        }
        public class wlt_erightt
        {
            public List<Model.Belrator_ERight> Belrator_ERight { get; set; }
        }
        public class wlt_prightt
        {
            public List<Model.Belrator_PRight> Belrator_PRight { get; set; }
        }
        /// <summary>
        /// This wrapper is used by Table "Belrator_DealersPRight". The wlt_Dealersarightt and
        /// wlt_Dealerssrightt classes below serve the dealers A and S rights.
        /// </summary>
        public class wlt_Dprightt
        {
            public List<Model.Belrator_DealersPRight> Belrator_DealersPRight { get; set; }
        }
        public class wlt_krightt
        {
            public List<Model.Belrator_KRight> Belrator_KRight { get; set; }
        }
        public class wlt_Dealersarightt
        {
            public List<Model.Belrator_DealersARight> Belrator_DealersARight { get; set; }
        }
        public class wlt_arightt
        {
            public List<Model.Belrator_ARight> Belrator_ARight { get; set; }
        }
        public class wlt_Dealerssrightt
        {
            public List<Model.Belrator_DealersSRight> Belrator_DealersSRight { get; set; }
        }
        public class wlt_srightt
        {
            public List<Model.Belrator_SRight> Belrator_SRight { get; set; }
        }
        /// <summary>
        /// Table "SIZE" fills this wrapper, and its property SIZE is all capitals like the model
        /// type.
        /// </summary>
        public class Sizee
        {
            public List<Model.SIZE> SIZE { get; set; }
        }
        public class Colorr
        {
            public List<Model.Color> Color { get; set; }
        }
        public class sizegroupp
        {
            public List<Model.SizeGroup> sizegroup { get; set; }
        }
        public class SizeGroupRelationn
        {
            public List<Model.SizeGroupRelation> SizeGroupRelation { get; set; }
        }
    }
}
