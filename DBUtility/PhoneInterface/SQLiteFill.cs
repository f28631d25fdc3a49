/*
 * Copies tables from SQL Server into a local SQLite database. SQLiteDataFill reads rows through
 * DbHelperSQL and, for a few tables, turns binary image columns into Base64 text. It then marks
 * every row as Added, picks a local select text by TablesName (for some tables also by
 * EditionName), and hands the select text, the DataSet and the connection string to
 * DbHelperSQLite.ExecuteSqlUpte. SQLitePicDataFill repeats those steps for product pictures only.
 * SQLServerReadToSQLite_Public calls SQLiteDataFill for a fixed series of basic tables and stops
 * at the first false. All members are static, no state is kept between calls, and each failure
 * shows up only as a false return.
 */
using System;
using System.Data;
using System.IO;
using DBUtility.PhoneInterface;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// Holds no fields; each call works on its own DataSet and gets both databases from its
    /// arguments.
    /// </summary>
    public class SQLiteFill 
    {
        #region 私有方法
        /// <summary>
        /// 从SQLServer数据转到SQLite
        /// </summary>
        /// <param name="stock">SQL帮助类</param>
        /// <param name="sqlstr">SQLSERVER串</param>
        /// <param name="TablesName">表名</param>
        /// <returns>状态</returns>
        public static bool SQLiteDataFill(DbHelperSQL stock, string sqlstr, string TablesName, string connectstr, string EditionName)
        {
            // The empty DataSet is replaced by the result of stock.Query inside the try.
            DataSet ds = new DataSet();
            // Stays at its initial value unless TablesName matches one of the switch cases below,
            // and it is passed on as it is.
            string sqllitestr = "";
            // Holds the row count of the first table, which bounds the SetAdded loop.
            int intIndex;
            try
            {
                // Only these two table names use the Query overload without a table name. Every
                // other table also passes TablesName to Query.
                if (TablesName == "Belrator_RegisterUser" || TablesName == "Belrator_DealersUser")
                {
                    ds = stock.Query(sqlstr);
                }
                else
                {
                    ds = stock.Query(sqlstr, TablesName);
                }
                // Tests the source query text, not TablesName. This if stands apart from the
                // if/else-if chain below, so a seal query is also checked by that chain.
                if (sqlstr.Contains("Belrator_Seal"))  //公章
                {
                    // Only the first row of the seal result is converted. An empty result or a
                    // DBNull in ImagesAddress skips the conversion, because DBNull.ToString()
                    // returns an empty string.
                    if (ds.Tables[0].Rows.Count > 0 && !string.IsNullOrEmpty(ds.Tables[0].Rows[0]["ImagesAddress"].ToString()))
                    {
                        // The cast needs ImagesAddress to hold a byte array. Any other non-empty
                        // type throws here and the method returns false. Base64 turns every 3
                        // bytes into 4 characters, so a 3-byte value becomes 4 characters and a
                        // 4-byte value becomes 8.
                        string b64image = Convert.ToBase64String((byte[])ds.Tables[0].Rows[0]["ImagesAddress"]);
                        // Writes the text into the image column, which the local Belrator_Seal
                        // select lists. The result set must already have that column, or the
                        // assignment throws.
                        ds.Tables[0].Rows[0]["image"] = b64image;
                        // Setting the column leaves the row Modified, and AcceptChanges puts it
                        // back to Unchanged. The later SetAdded only works on Unchanged rows, so
                        // this must stay.
                        ds.AcceptChanges();
                    }
                }
                // Images here are converted only when the edition name contains "FZ". This matches
                // the Belrator_Sysdata case below, where only those editions put image in the
                // local column list.
                if (sqlstr.Contains("Belrator_Sysdata"))
                {
                    // The test is a substring test, so an edition name such as FZNet also passes.
                    if (ds.Tables[0].Rows.Count > 0 && EditionName.Contains("FZ"))
                    {
                        for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                        {
                            // A DBNull TypeImage gives an empty string and is skipped, so that
                            // row's image keeps whatever the source query returned for it.
                            if (!string.IsNullOrEmpty(ds.Tables[0].Rows[i]["TypeImage"].ToString()))
                            {
                                string b64image = Convert.ToBase64String((byte[])ds.Tables[0].Rows[i]["TypeImage"]);
                                // The source query in SQLServerReadToSQLite_Public supplies an
                                // empty image column for this assignment to fill.
                                ds.Tables[0].Rows[i]["image"] = b64image;
                                // Runs AcceptChanges on the whole DataSet after each converted
                                // row. Each Modified row is returned to Unchanged before the Added
                                // marking below.
                                ds.AcceptChanges();

                            }
                        }
                    }
                }
                else if (sqlstr.Contains("Belrator_DealersSysdata"))
                {
                    // Unlike Belrator_Sysdata, dealer system data is converted for every edition,
                    // and its case below always selects image.
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        // Same per-row conversion as the Belrator_Sysdata branch: TypeImage bytes
                        // go to image as Base64, and DBNull rows are skipped.
                        for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                        {
                            if (!string.IsNullOrEmpty(ds.Tables[0].Rows[i]["TypeImage"].ToString()))
                            {
                                string b64image = Convert.ToBase64String((byte[])ds.Tables[0].Rows[i]["TypeImage"]);
                                ds.Tables[0].Rows[i]["image"] = b64image;
                                // Keeps every converted row Unchanged so that SetAdded below can
                                // be applied to it.
                                ds.AcceptChanges();

                            }
                        }
                    }
                }
                else if (sqlstr.Contains("Belrator_PtypeImage"))
                {
                    // Product images differ from the seal case: every row is converted, not just
                    // the first.
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                        {
                            // Empty and DBNull values both give an empty string here and leave the
                            // row as it is.
                            if (ds.Tables[0].Rows[i]["ImagesAddress"].ToString() != "")
                            {
                                using (MemoryStream imgPF1 = new MemoryStream())
                                {
                                    // The bytes come from ImagesAddress and the text goes to the
                                    // Image column. The local Belrator_PtypeImage select lists
                                    // that column, in the spelling used there.
                                    string b64image = Convert.ToBase64String((byte[])ds.Tables[0].Rows[i]["ImagesAddress"]);
                                    ds.Tables[0].Rows[i]["Image"] = b64image;
                                    // Returns the row to Unchanged, as the other branches do,
                                    // before the Added marking.
                                    ds.AcceptChanges();
                                }
                            }
                        }
                    }
                }

            }
            catch (Exception)
            {

                // A failed read, a missing column, a bad cast or a missing first table all end
                // here as false, and nothing is written to SQLite.
                return false;
            }

            // Reads Tables[0] outside the try, so this relies on Query having returned at least
            // one table.
            intIndex = ds.Tables[0].Rows.Count;
            if (intIndex < 0) return false;
            for (int i = 0; i < intIndex; i++)
            {
                // In ADO.NET, SetAdded changes an Unchanged row to Added, so every fetched row
                // counts as a new row in the DataSet's change state when it is passed on. For
                // example, three fetched rows give three Added rows.
                ds.Tables[0].Rows[i].SetAdded();
            }
            // Each case gives the local select text for one table, and the column order follows
            // the local table. A name with no case leaves sqllitestr as initialized, and that
            // value is still passed on.
            switch (TablesName)
            {
                case "WorkShop":
                    // Only rows with deleted='0' are in the local select text for WorkShop.
                    sqllitestr = "SELECT  TypeID_,parid,leveal,sonnum,soncount,usercode,FullName,namepy,Comment, IxverixMaxNumber,tag  FROM WorkShop WHERE deleted='0' ";
                    break;
                case "CargoInfo":
                    // CargoInfo lists both KTypeID_ and TypeID_, and names its counter
                    // xiwamaxnumber, not IxverixMaxNumber.
                    sqllitestr = " SELECT   KTypeID_, TypeID_,ParID,Leveal,Soncount,Sonnum, UserCode, FullName, NamePy ,Comment,xiwamaxnumber,tag From CargoInfo";
                    break;
                case "Belrator_PricePriority":
                    sqllitestr = "  Select Num,PriceKey,PriceName,Sort,Comment   From Belrator_PricePriority";
                    break;

                case "PosInfo":
                    sqllitestr = "  Select TypeID_,Leveal,ParID, Sonnum,Soncount,UserCode,FullName,NamePy,KTypeID,BTypeID,Tel,Comment From PosInfo";
                    break;
                case "Belrator_WorkBenchBill":
                    sqllitestr = "  Select Num, Sort,BillName,FullName,isHide,Comment From Belrator_WorkBenchBill";
                    break;
                case "Belrator_Comment":
                    sqllitestr = "  select   TypeID_,  ParID,  Leveal,  Sonnum,  Soncount,  UserCode,  FullName ,  Comment,  deleted,  RowIndex,  tag     from Belrator_Comment ";
                    break;
                case "Belrator_CusPtypeAlarmSetting":
                    sqllitestr = " Select Nub,BillNumberID,Btypeid,deleted,isstop,obligate   From Belrator_CusPtypeAlarmSetting";
                    break;
                case "Belrator_CusPtypeAlarmSetting_list":
                    sqllitestr = " Select Nub,BillNumberID,Ptypeid,unitid,unitname,Max,min,deleted,isstop,obligate   From Belrator_CusPtypeAlarmSetting_list";
                    break;
                case "Belrator_DealersUser":
                    // Belrator_DealersUser is read with the Query overload without a table name,
                    // as chosen in the read step above.
                    sqllitestr = " Select num,STypeID_,LoginID,LoginName,TypeID_,PassWord,  SysID,IsStop,LoginSet,Deleted,xiwamaxtime,Btypeid,Btypename,BTypePriceType,ETypeID_,EFullName  From Belrator_DealersUser  ";
                    break;
                case "Belrator_DealersPRight":
                    // The dealer right tables select distinct rows over Etypeid, RightID, RState
                    // and xiwamaxtime, so duplicate rows collapse to one in this select.
                    sqllitestr = "select distinct Etypeid,RightID,RState,xiwamaxtime from Belrator_DealersPRight;";
                    break;
                case "Belrator_DealersARight":
                    sqllitestr = "select distinct Etypeid,RightID,RState,xiwamaxtime from Belrator_DealersARight;";
                    break;
                case "Belrator_DealersSRight":
                    sqllitestr = "select distinct Etypeid,RightID,RState,xiwamaxtime from Belrator_DealersSRight;";
                    break;
                case "Belrator_DealersSysdata":
                    // Always includes image, which holds the Base64 text filled in the read step
                    // for every edition.
                    sqllitestr = " Select SysID,TypeClass,SysValues,TypeName,FullName,TypeValues,Comment,Say,xiwamaxtime,image From Belrator_DealersSysdata";
                    break;
                case "Belrator_DealersUserLimit":
                    sqllitestr = " Select Num,TypeID_,Sort,SortName,LimitType,LimitName,LimitValue,Comment,xiwamaxtime From Belrator_DealersUserLimit;";
                    break;
                case "Belrator_userkaoqindate":
                    sqllitestr = "    Select Num,KaoqinDate,Xiwamaxtime,Type  From Belrator_userkaoqindate";
                    break;
                case "Belrator_userkaoqindata":
                    sqllitestr = "   Select Num,Kaoqinloginid,Xiwamaxtime,Kaoqinname  From Belrator_userkaoqindata";
                    break;
                case "belrator_userkaoqinset":
                    sqllitestr = "  Select Num,KaoqinWeeks,KaoqinEndTime,KaoqinLAteTime,KaoqinLAteTime2,KaoqinoverTime,KaoqinoverTime2,Kaoqincompanyaddress,Kaoqincompanylat,Kaoqinrange,IfPhoto,Xiwamaxtime,KaoqinBeginTime  From belrator_userkaoqinset";
                    break;
                case "Belrator_UserRight":
                    sqllitestr = " Select Num,LoginID,RightID,xiwamaxtime   From Belrator_UserRight";
                    break;
                case "Belrator_PMSmain":
                    sqllitestr = " Select PMID, UserCode,PMName,Qty,SizeId,name,BarCode From Belrator_PMSmain";
                    break;
                case "Belrator_BtypeCusLode":
                    sqllitestr = " Select Num, Btypeid,Lodeid,loginid,MonSignNum,xiwamaxtime From Belrator_BtypeCusLode";
                    break;
                case "Belrator_Customer":
                    sqllitestr = "   Select TypeID_,ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,CustomerID,ETypeID_,AreaID_,Rec,ParRec,Address,Tel,Person,Explain,BtypeLode,MonSignNum From Belrator_Customer";
                    break;
                case "Belrator_AutoSignSet":
                    sqllitestr = "select BillNumberID,SignBeginDate,SignEndDate,SignWeeks,Loginname,Loginid,xiwamaxtime from Belrator_AutoSignSet;";
                    break;

                case "Belrator_RegisterUser":
                    // Belrator_RegisterUser is the other table read without a table name. Its
                    // select covers Num, Guid, Loginid, UserName, Imie and IsStop.
                    sqllitestr = " select Num,Guid,Loginid,UserName,Imie,IsStop from Belrator_RegisterUser  ";
                    break;
                case "Belrator_IndustryType":
                    sqllitestr = " select nub,typename,deleted,isstop from Belrator_IndustryType  ";
                    break;
                case "Belrator_Seal":
                    // Selects only nub and image. The Base64 text from ImagesAddress is placed in
                    // image for the first seal row only.
                    sqllitestr = " select nub,image from Belrator_Seal ";
                    break;
                case "Belrator_PtypeImage":
                    // This form of the product image select has no xiwamaxtime or tag.
                    // SQLitePicDataFill uses the longer form.
                    sqllitestr = " select Nub,PtypeID_,NubCount,Image from Belrator_PtypeImage ";
                    break;
                case "Belrator_MyCustomerCommunicate":
                    sqllitestr = " select nub,LoginID,CustomName,tel,Content,Person, Date from Belrator_MyCustomerCommunicate ";
                    break;
                case "Belrator_MyCustomerNetwork":
                    sqllitestr = " select nub,billnumberid,loginid,Person,loginname,customid,customname,Typeid,tel,address,longitude,latitude,deleted,isstop from Belrator_MyCustomerNetwork  ";
                    break;
                case "Belrator_PromoRule":
                    sqllitestr = " select Nub,BillNumberID,billcode,PromoName,PromoType,Loginid,CreateDate,StartDate,EndDate,PromoDays,PromoDayDetail,StartTime,EndTime,PromoPtypeQty,Commet,deleted,isstop,xiwamaxtime  from Belrator_PromoRule ";
                    break;
                case "Belrator_PromoRule_list":
                    sqllitestr = " select Nub,BillNumberID,PromoPrice,BuyCoditionQty,GiftId,GiftUsercode,GiftFullname,GiftQty,Commet,unitname,unitid,xiwamaxtime  from Belrator_PromoRule_list  ";
                    break;
                case "Belrator_PromoPtype":
                    sqllitestr = " select Nub,BillNumberID,unitid,unitname,price, PtypeID,qty,xiwamaxtime from Belrator_PromoPtype    ";
                    break;
                case "Belrator_PromoEtype":
                    sqllitestr = " select Nub,BillNumberID,EtypeID,xiwamaxtime,Type from Belrator_PromoEtype   ";
                    break;
                case "Belrator_PromoStock":
                    sqllitestr = " select Nub,BillNumberID,KtypeID,xiwamaxtime,Type  from Belrator_PromoStock   ";
                    break;
                case "Belrator_PromoBtype":
                    sqllitestr = " select Nub,BillNumberID,BtypeID,xiwamaxtime,Type  from Belrator_PromoBtype  ";
                    break;
                case "btype_credit":
                    sqllitestr = " select BtypeId,StypeId,Credit from btype_credit ";
                    break;
                case "SType":
                    // Concatenating TablesName gives the same text as a literal name, because the
                    // case label has already fixed its value. The same holds for the other cases
                    // built this way.
                    sqllitestr = " Select TypeID_,Type,TypeName,ParID,Leveal,Sonnum,Soncount,UserCode,FullName,Address,Person,Tel,MoPhone,NamePy,Comment,IxveRixMaxNumber  From " + TablesName;
                    break;
                case "AType":
                    sqllitestr = " Select STypeID_,TypeID_,ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,IxveRixMaxNumber,Type From " + TablesName;
                    break;
                case "Income":
                    // Income uses the same column list as AType, including Type.
                    sqllitestr = " Select STypeID_,TypeID_,ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,IxveRixMaxNumber,Type From " + TablesName;

                    break;
                case "FeiYong":
                    // FeiYong has the AType column list without the trailing Type column.
                    sqllitestr = " Select STypeID_,TypeID_,ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,IxveRixMaxNumber From " + TablesName;
                    break;
                case "Belrator_SignType":
                    // Only Belrator_SignType rows with deleted='0' are included.
                    sqllitestr = " select num,typeid,typeusercode,typename,comment,deleted,isstop from Belrator_SignType where deleted='0' ";
                    break;
                case "Belrator_Attendance":
                    sqllitestr = " select nub,EmployeeID,EmployeeName,DepartmentID,DepartmentName,SignType,Time,EndTime,longitude,latitude,Address,Comment from Belrator_Attendance  ";
                    break;
                case "Belrator_Units":
                    // The local table name is Units, not Belrator_Units, and the select includes
                    // xiwamaxtime.
                    sqllitestr = " Select UnitID_,UserCode,FullName,Comment,xiwamaxtime From Units;";
                    break;
                case "Belrator_ImageType":  //20150623
                    // The filter leaves out the row whose TypelId is '00000'.
                    sqllitestr = "  select Num,TypelId ,Typeusercode ,Typename ,COMMENT ,deleted ,isstop  from Belrator_ImageType where  TypelId!='00000' ;";
                    break;
                case "Belrator_HttpBillindex":   //20150623
                    // Only undeleted Belrator_HttpBillindex rows are included. The list table
                    // below uses the same filter.
                    sqllitestr = "      select num,BillId,Billhttpname ,BTypeid ,BillDate ,BillArriveDate ,Etypeid ,comment ,deleted,isstop,xiwamaxtime from    Belrator_HttpBillindex where deleted='0' ;";
                    break;
                case "Belrator_HttpBillindex_list":   //20150623
                    sqllitestr = "            select Num,BillId,PTypeid ,httpprice ,httpqty,comment ,deleted,isstop,xiwamaxtime   from    Belrator_HttpBillindex_list where deleted='0';";
                    break;
                case "Belrator_EmBaiCusPlan":   //20150623
                    sqllitestr = " select num,BillId,ETypeid,Name,ETypeName ,BillDate,comment ,deleted,isstop,xiwamaxtime  from Belrator_EmBaiCusPlan; ";
                    break;
                case "Belrator_EmBaiCusPlan_list":   //20150623
                    // The plan list includes an image column, but no Base64 conversion step above
                    // targets this table.
                    sqllitestr = " select num,BillId ,Customerid,CustomerName, comment ,deleted,isstop ,image,xiwamaxtime  from Belrator_EmBaiCusPlan_list; ";
                    break;

                case "Belrator_PriceType":
                    // A substring test on EditionName: any name containing FZ, FZNet included,
                    // gets the isDiscount column.
                    if (EditionName.Contains("FZ"))
                    {
                        // Reads the local PriceType table, ordered by PriceTypeID, and adds
                        // isDiscount for FZ editions.
                        sqllitestr = " Select PriceTypeID,PriceType,PriceName,Type,SaleOrBuy,FullName,Comment,isDiscount From PriceType order by PriceTypeID asc;";
                    }
                    else
                    {
                        // The same as the FZ form without isDiscount.
                        sqllitestr = " Select PriceTypeID,PriceType,PriceName,Type,SaleOrBuy,FullName,Comment From PriceType order by PriceTypeID asc;";
                    }
                    break;
                case "PType":
                    // PType carries size and color group ids along with BarPlan and BTypeID_.
                    sqllitestr = " Select TypeID_,ParID,Leveal,Sonnum,Soncount,UserCode,BarCode,FullName,Standard,Type,Area,NamePy,UseLifeDay,PerMitNo,ColorIdList,SizeIdList,Comment,RowIndex,IssueDate,IxveRixMaxNumber,Vendor,HaveStandard,NoStandard,SizeGroupid,ColorGroupid,BTypeID_,BarPlan   From " + TablesName;
                    break;
                case "SIZE":
                    sqllitestr = " Select SizeID,SizeName,BarCode,SysRow,Comment,IxveRixMaxNumber,  tag From " + TablesName;
                    break;
                case "Color":
                    sqllitestr = " Select ColorID,ColorName,BarCode,SysRow,Comment,IxveRixMaxNumber, tag From " + TablesName;
                    break;
                case "PTypeUnit":
                    sqllitestr = " Select PTypeID_,UnitID_,UnitNum,UnitName,UnitRate,RateType,IsDefault,Comment,unitprice From PTypeUnit;";
                    break;
                case "StypePTypeUnit":
                    sqllitestr = " Select  stypeid,PTypeID_,UnitID_,UnitNum,UnitName,UnitRate,RateType,IsDefault,Comment,unitprice From StypePTypeUnit;";
                    break;
                case "PTypePrice":
                    sqllitestr = "Select PTypeID_,UnitID_,PriceType,Price,Comment From PTypePrice;";
                    break;
                case "PTypeBarCode":
                    sqllitestr = " Select PTypeID_,FullBarCode,ColorID,ColorBar,SizeID,SizeBar,UnitID_,SysRow,Comment From PTypeBarCode;";
                    break;
                case "BType":
                    // FZ editions add DiscountType and ARLimit at the end of the BType column
                    // list.
                    if (EditionName.Contains("FZ"))
                    {
                        sqllitestr = " Select STypeID_,TypeID_,ParID,Leveal,Sonnum,Soncount,UserCode,FullName,IsClient,Area,Tel,Person,MoPhone,PostCode,TaxNumber,BankAccount,BankName,Fax,Email,NamePy,PriceType,Comment,ROWINDEX,ARTotal,APTotal,ArApDate,Address,ZT,IxveRixMaxNumber,ETypeID,DiscountType,ARLimit  From " + TablesName;
                    }
                    else
                    {
                        sqllitestr = " Select STypeID_,TypeID_,ParID,Leveal,Sonnum,Soncount,UserCode,FullName,IsClient,Area,Tel,Person,MoPhone,PostCode,TaxNumber,BankAccount,BankName,Fax,Email,NamePy,PriceType,Comment,ROWINDEX,ARTotal,APTotal,ArApDate,Address,ZT,IxveRixMaxNumber,ETypeID  From " + TablesName;
                    }
                    break;
                case "Employee":
                    sqllitestr = " Select STypeID_,IsEmployee,TypeID_,ParID,Leveal,Sonnum,Soncount,UserCode,FullName,Tel,Area,Birthday,NamePy,Comment,IxveRixMaxNumber,RowIndex From " + TablesName;
                    break;
                case "Stock":
                    // Needs the longer FZNet substring, so a plain FZ edition gets no BRANCHTYPE.
                    // An FZNet edition gets BRANCHTYPE here and also matches every plain FZ test
                    // elsewhere.
                    if (EditionName.Contains("FZNet"))
                    {
                        sqllitestr = " Select STypeID_,TypeID_,ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,IxveRixMaxNumber,RowIndex,BRANCHTYPE From " + TablesName;
                    }
                    else
                    {
                        sqllitestr = " Select STypeID_,TypeID_,ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,IxveRixMaxNumber,RowIndex From " + TablesName;
                    }
                    break;
                case "Department":
                    sqllitestr = " Select STypeID_,TypeID_,ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,IxveRixMaxNumber, ROWINDEX From " + TablesName;
                    break;
                case "PriceTrack":
                    sqllitestr = " Select BTypeID_,PTypeID_,Ucode,CostPrice,SalePrice,BuyDiscount,SaleDiscount,BuyDate,SaleDate From PriceTrack;";
                    break;
                case "Belrator_User":
                    // The local user select lists num, xiwamaxtime and BindingPnoneMode besides
                    // the login columns.
                    sqllitestr = " Select num,STypeID_,LoginID,LoginName,TypeID_,PassWord,SysID,IsStop,Deleted,loginset,xiwamaxtime,BindingPnoneMode   From " + TablesName;
                    break;
                case "Belrator_LimitType":
                    sqllitestr = " Select Num,Sort,SortName,LimitType,LimitName,IsUsed,Comment From Belrator_LimitType;";
                    break;
                case "Belrator_UserLimit":
                    sqllitestr = " Select Num,TypeID_,Sort,SortName,LimitType,LimitName,LimitValue,Comment,xiwamaxtime From " + TablesName;
                    break;
                case "GoodsStocks":
                    // IsPrivateAdd is a constant '0' in the select text, not a stored column.
                    sqllitestr = " Select KTypeID_,PTypeID_,ColorID,SizeID,GoodsNumber,ProduceDate,ValidDate,InOutFactoryDate,GoodsOrder,'0' as IsPrivateAdd,Qty,Price,Total From " + TablesName;
                    break;
                case "Belrator_Sysdata":
                    // Matches the image conversion above: only FZ editions select image. Without
                    // it, the Base64 text in the DataSet has no column in the local select.
                    if (EditionName.Contains("FZ"))
                    {
                        sqllitestr = " Select SysID,TypeClass,SysValues,TypeName,FullName,TypeValues,Comment,Say,xiwamaxtime, image  From " + TablesName;
                    }
                    else
                    {
                        sqllitestr = " Select SysID,TypeClass,SysValues,TypeName,FullName,TypeValues,Comment,Say,xiwamaxtime  From " + TablesName;
                    }
                    break;
                case "Belrator_Servers":
                    // Local server rows keep their connection details: SqlServer, SqlUser, SqlPwd
                    // and SqlDbs.
                    sqllitestr = " Select SysID,FullName,SqlServer,SqlUser,SqlPwd,SqlDbs,Comment  From " + TablesName;
                    break;
                case "Belrator_PDAConfig":
                    sqllitestr = " Select Num,PdaRegID,PdaName,CfgType,CfgName,CfgValue,Deleted,Comment From " + TablesName;
                    break;
                case "Belrator_BasicInfoType":
                    sqllitestr = "  Select Num,Type,BasicInfoType,BasicInfoTable,BasicInfoName,EditionName,Comment From " + TablesName;
                    break;
                case "Belrator_ItemType":
                    sqllitestr = "  Select Num,SysType,Type,TypeName,ItemName,Deleted,Comment From " + TablesName;
                    break;
                case "Belrator_BillName":
                    sqllitestr = " Select SysID,BillType,BillTypeID,BillName,Type,TypeName,InOutType,Say,Comment From " + TablesName;
                    break;
                case "Belrator_SaleBuyTrack":
                    sqllitestr = " Select STypeID_,BTypeID_,PTypeID_,TrackType,TrackDate,UnitNum,UnitName,UnitRate,UnitQty,UnitPrice,Comment From " + TablesName;
                    break;
                case "SziePMMain":
                    sqllitestr = " Select PMID,PMCode,PMName,Qty,Comment From SziePMMain;";
                    break;
                case "SziePMDetail":
                    sqllitestr = " Select PMID,SizeID,Qty,Comment From SziePMDetail;";
                    break;
                case "Belrator_PRight":
                    sqllitestr = "select Etypeid,RightID,RState,xiwamaxtime from Belrator_PRight;";
                    break;
                case "Belrator_KRight":
                    sqllitestr = "select Etypeid,RightID,RState,xiwamaxtime from Belrator_KRight;";
                    break;
                case "Belrator_BRight":
                    sqllitestr = "select Etypeid,RightID,RState,xiwamaxtime from Belrator_BRight;";
                    break;
                case "Ralmevel_BRight":
                    // The Ralmevel right tables omit xiwamaxtime. SQLServerReadToSQLite_Public
                    // fills them from the Belrator right tables with three-column queries.
                    sqllitestr = "select Etypeid,RightID,RState from Ralmevel_BRight;";
                    break;
                case "Ralmevel_PRight":
                    sqllitestr = "select Etypeid,RightID,RState from Ralmevel_PRight;";
                    break;
                case "Ralmevel_KRight":
                    sqllitestr = "select Etypeid,RightID,RState from Ralmevel_KRight;";
                    break;
                case "Belrator_ARight":
                    sqllitestr = "select Etypeid,RightID,RState,xiwamaxtime from Belrator_ARight;";
                    break;
                case "Belrator_ERight":
                    sqllitestr = "select Etypeid,RightID,RState,xiwamaxtime from Belrator_ERight;";
                    break;
                case "Belrator_SRight":
                    sqllitestr = "select Etypeid,RightID,RState,xiwamaxtime from Belrator_SRight;";
                    break;
                case "Belrator_UserPriceLimit":
                    sqllitestr = " select LoginId,PriceType,xiwamaxtime from Belrator_UserPriceLimit;";
                    break;

                case "Belrator_VipCardType":
                    sqllitestr = "SELECT  VipTypeID,VipCardName,DisType,DisName,PriceType,PriceName,VipCardJF,Comment from Belrator_VipCardType; ";
                    break;
                case "Belrator_VipCardInfo":
                    // Belrator_VipCardInfo names its counter xiwamaxnumber.
                    sqllitestr = "SELECT  VipCardID,VipCardNO,VipPerson,VipTypeID,SexType,VipBirthday,VipTel,VipAddress,PostCode,VipIDCard,Distribute,CreateDate,VipCardName,EndDate,NamePy,BTypeID,Comment,xiwamaxnumber  FROM Belrator_VipCardInfo; ";
                    break;
                case "Belrator_PtypeClass":
                    sqllitestr = "select nub,classname,classtype,comment,deleted,isstop,xiwamaxtime from Belrator_PtypeClass";
                    break;
                case "Belrator_PtypeClass_Related":
                    sqllitestr = "select nub,Ptypeid_,PtypeclassId,comment,deleted,xiwamaxtime from  Belrator_PtypeClass_Related";
                    break;
                case "Belrator_CustomerSetType":
                    // TypeImage is selected directly here, with no Base64 conversion step for this
                    // table.
                    sqllitestr = " Select TypeId_,fullname,TypeImage,comment,deleted,obligate1,xiwamaxtime From Belrator_CustomerSetType";
                    break;
                case "Belrator_BtypeLode":
                    sqllitestr = " Select num,UserCode,FullName,Comment,ETypeId,obligate1,obligate2,obligate3,obligate4,obligate5,obligate6,Date,xiwamaxtime From Belrator_BtypeLode";
                    break;
                case "Belrator_CustomerUnionType":
                    sqllitestr = " Select BTypeid,TypeID,comment,obligate1,xiwamaxtime From Belrator_CustomerUnionType";
                    break;
                case "Belrator_PtypeCollection":
                    sqllitestr = " Select Nub,LoginId,Ptypeid_,Createdate,xiwamaxtime From Belrator_PtypeCollection";
                    break;
                case "Belrator_Latitude":
                    sqllitestr = " Select btypeid,Longitude,Latitude,xiwamaxtime From Belrator_Latitude";
                    break;
                case "sizegroup":
                    sqllitestr = " select sizegroupid,name,remark, IxveRixMaxNumber,  tag from sizegroup";
                    break;
                case "SizeGroupRelation":
                    // Only the pairing columns are selected: sizegroupid, sizeid and rec.
                    sqllitestr = " select sizegroupid,sizeid,rec  from SizeGroupRelation";
                    break;

            }

            try
            {
                // Passes the select text, the DataSet with every row Added, and the SQLite
                // connection string. The write happens only after the read and the marking have
                // both succeeded.
                DbHelperSQLite.ExecuteSqlUpte(sqllitestr, ds, connectstr);
            }
            catch (Exception)
            {
                // A write failure gives the same false as a read failure, so the caller cannot
                // tell them apart.
                return false;
            }
            // True means the read and the write both returned without an exception. A source table
            // with zero rows also returns true.
            return true;
        }

        /// <summary>
        /// 从SQLServer数据转到SQLite,根据需要单列处理
        /// </summary>
        /// <param name="stock">SQL帮助类</param>
        /// <param name="sqlstr">sqlstr</param>
        /// <param name="TablesName">TablesName</param>
        /// <returns>状态</returns>
        public static bool SQLitePicDataFill(DbHelperSQL stock, string sqlstr, string TablesName, string connectstr)
        {
            // Single-table form of SQLiteDataFill for product pictures. The read, Base64 and Added
            // steps are the same, but only Belrator_PtypeImage gets a select text, and its column
            // list adds xiwamaxtime and tag. Any other TablesName leaves sqllitestr at its initial
            // value.
            DataSet ds = new DataSet();
            // Only Belrator_PtypeImage sets a value for this below.
            string sqllitestr = "";
            int intIndex;
            try
            {
                // Here only Belrator_RegisterUser uses the overload without a table name.
                // Belrator_DealersUser is not singled out as it is in SQLiteDataFill.
                if (TablesName == "Belrator_RegisterUser")
                {
                    ds = stock.Query(sqlstr);
                }
                else
                {
                    // Every table except Belrator_RegisterUser passes TablesName to Query,
                    // Belrator_PtypeImage included.
                    ds = stock.Query(sqlstr, TablesName);
                }
                if (sqlstr.Contains("Belrator_PtypeImage"))
                {
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                        {
                            if (ds.Tables[0].Rows[i]["ImagesAddress"].ToString() != "")
                            {
                                // The cast needs ImagesAddress to hold binary data. Any other
                                // non-empty value throws and ends in the catch, so the method
                                // returns false.
                                string b64image = Convert.ToBase64String((byte[])ds.Tables[0].Rows[i]["ImagesAddress"]);

                                ds.Tables[0].Rows[i]["Image"] = b64image;
                                // Leaves the converted row Unchanged so that the SetAdded loop
                                // below can mark it Added.
                                ds.AcceptChanges();
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {

                return false;
            }

            // Reads the first table outside the try, as in SQLiteDataFill.
            intIndex = ds.Tables[0].Rows.Count;
            if (intIndex < 0) return false;
            for (int i = 0; i < intIndex; i++)
            {
                // Every fetched picture row becomes an Added row, so five rows fetched give five
                // Added rows.
                ds.Tables[0].Rows[i].SetAdded();
            }
            // Compares TablesName, while the conversion above tests the query text. Both must name
            // Belrator_PtypeImage for converted rows to go out with this select.
            if (TablesName == "Belrator_PtypeImage")
            {
                sqllitestr = " select Nub,PtypeID_,NubCount,Image,xiwamaxtime,  tag from Belrator_PtypeImage ";
            }
           
            try
            {
                // The same hand-off as SQLiteDataFill, with the select text that includes
                // xiwamaxtime and tag.
                DbHelperSQLite.ExecuteSqlUpte(sqllitestr, ds, connectstr);
            }
            catch (Exception)
            {

                return false;
            }
            return true;
        }

        /// <summary>
        /// 从SQLServer中向SQLite更新基本信息，用于初次同步
        /// </summary>
        /// <param name="stock">sqlserver服务器帮助类</param>
        /// <returns></returns>
        public static bool SQLServerReadToSQLite_Public(DbHelperSQL stock, string Type, string connectstr, string EditionName)
        {

            // Reused for each source query in turn. Each query's columns must match the local
            // select for its TablesName.
            string strsql = "";



            //格式设置
            strsql = " Select SysID,TypeClass,SysValues,TypeName,FullName,TypeValues,Comment,Say,TypeImage,'' as image From Belrator_Sysdata";
            // Selects TypeImage for the Base64 step and an empty image column for that step to
            // fill. Only FZ editions keep image in the local select.
            if (!SQLiteDataFill(stock, strsql, "Belrator_Sysdata", connectstr, EditionName)) { return false; }
            //数据库资料
            strsql = " Select ID as SysID,FullName,SqlServer,SqlUser,SqlPwd,SqlDbs,Comment From Belrator_Servers where Deleted='0'";
            // "ID as SysID" renames the server key to match the SysID column in the local
            // Belrator_Servers select. Only rows with Deleted='0' are copied.
            if (!SQLiteDataFill(stock, strsql, "Belrator_Servers", connectstr, EditionName)) { return false; }
            //手机配置参数
            strsql = " Select Num,PdaRegID,PdaName,CfgType,CfgName,CfgValue,Deleted,Comment From Belrator_PDAConfig";
            if (!SQLiteDataFill(stock, strsql, "Belrator_PDAConfig", connectstr, EditionName)) { return false; }
            //手机资料配置
            strsql = " Select Num,Type,BasicInfoType,BasicInfoTable,BasicInfoName,EditionName,Comment From Belrator_BasicInfoType";
            if (!SQLiteDataFill(stock, strsql, "Belrator_BasicInfoType", connectstr, EditionName)) { return false; }
            //手机单据配置
            strsql = " Select Num,SysType,Type,TypeName,ItemName,Deleted,Comment From Belrator_ItemType";
            if (!SQLiteDataFill(stock, strsql, "Belrator_ItemType", connectstr, EditionName)) { return false; }
            //管理员
            strsql = " Select STypeID_,LoginID,LoginName,TypeID_,PassWord,SysType as SysID,IsStop,Deleted,loginset From Belrator_User Where IsStop='0' and Deleted='0' and SysType<>'8'";
            // Copies only active users: IsStop='0', Deleted='0' and SysType other than '8'.
            // SysType is renamed to SysID to match the local column.
            if (!SQLiteDataFill(stock, strsql, "Belrator_User", connectstr, EditionName)) { return false; }
            //权限类型定义
            strsql = " Select Num,Sort,SortName,LimitType,LimitName,IsUsed,Comment From Belrator_UserLimitType;";
            // The source table is Belrator_UserLimitType, but it is written through the
            // Belrator_LimitType case.
            if (!SQLiteDataFill(stock, strsql, "Belrator_LimitType", connectstr, EditionName)) { return false; }
            //用户权限赋予
            strsql = " Select Num,TypeID_,Sort,SortName,LimitType,LimitName,LimitValue,Comment From Belrator_UserLimit;";
            // The source query has no xiwamaxtime, though the local Belrator_UserLimit select
            // lists it.
            if (!SQLiteDataFill(stock, strsql, "Belrator_UserLimit", connectstr, EditionName)) { return false; }
            //单据类型定义
            strsql = " Select SysID,BillType,BillTypeID,BillName,Type,TypeName,InOutType,Say,Comment From Belrator_BillName;";
            if (!SQLiteDataFill(stock, strsql, "Belrator_BillName", connectstr, EditionName)) { return false; }
            //计量单位
            strsql = " Select UnitID_,UserCode,FullName,Comment From Belrator_Units;";
            // The source is Belrator_Units; its case writes to the local Units table.
            if (!SQLiteDataFill(stock, strsql, "Belrator_Units", connectstr, EditionName)) { return false; }
            //价格类型
            strsql = " Select PriceTypeID,PriceType,PriceName,Type,SaleOrBuy,FullName,Comment From Belrator_PriceType;";
            // Reads the source PriceType columns without isDiscount for every edition, while FZ
            // editions get isDiscount in the local select.
            if (!SQLiteDataFill(stock, strsql, "Belrator_PriceType", connectstr, EditionName)) { return false; }
            //权限管理
            strsql = "select Etypeid,RightID,RState from Belrator_BRight;";
            // The three right tables are read from the Belrator tables without xiwamaxtime and
            // written through the matching Ralmevel cases.
            if (!SQLiteDataFill(stock, strsql, "Ralmevel_BRight", connectstr, EditionName)) { return false; }
            strsql = "select Etypeid,RightID,RState from Belrator_PRight;";
            if (!SQLiteDataFill(stock, strsql, "Ralmevel_PRight", connectstr, EditionName)) { return false; }
            strsql = "select Etypeid,RightID,RState from Belrator_KRight;";
            if (!SQLiteDataFill(stock, strsql, "Ralmevel_KRight", connectstr, EditionName)) { return false; }
            // Reached only if all fourteen copies returned true. An earlier false returns at once,
            // and nothing in this method undoes the tables already written.
            return true;
        }

        #endregion





    }

}
