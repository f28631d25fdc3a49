/*
 * Reads and writes detail rows of the Belrator_BillIndex_List table. Each row is tied to a bill by
 * BillNumberID and identified by the numeric Num column. Every method builds a SQL string by
 * concatenation and passes it to the helper that SQLDBManger.getDbHelper returns for the DbName
 * given, so one instance serves whichever database the caller names. Model values pass through
 * SqlText, which doubles single quotes before they are wrapped in quotes, while the where, order
 * and id-list arguments are inserted exactly as given. Add deletes the whole bill, header and
 * details, when its insert yields no identity. Update writes NULL into each listed column, other
 * than BillNumberID, whose model field is null.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using DBUtility.DBManager;
using System.Data.Common;

namespace DBUtility.PhoneInterface
{
	/// <summary>
	/// 数据访问类:Service
	/// </summary>
	public class Belrator_BillIndex_List
	{
		/// <summary>
		/// Delegates to the helper's GetMaxID with Num as the column and this table as the source;
		/// DbName both selects the helper and is passed on as the first argument.
		/// </summary>
		public int GetMaxId(string DbName)
		{
		       return DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).GetMaxID(DbName, "Num", "Belrator_BillIndex_List"); 
		}

		/// <summary>
		/// Matches on BillNumberID alone, so it tells whether a bill has any detail rows, not
		/// whether one particular row exists. A null id is searched as the empty string, and quotes
		/// are doubled inline, so a'b is sent as 'a''b'.
		/// </summary>
		public bool Exists(string DbName,string BillNumberID)
		{
			StringBuilder strSql=new StringBuilder();
            strSql.Append("select count(1) from Belrator_BillIndex_List");
			strSql.Append(" where BillNumberID='"+(BillNumberID ?? "").Replace("'", "''")+"' ");
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).Exists(strSql.ToString());
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(string EDITIONNAME,string DbName,Model.Belrator_BillIndex_List model)
		{
			// strSql1 collects column names and strSql2 the matching quoted values; each branch
			// appends to both, so the nth column always lines up with the nth value.
			StringBuilder strSql=new StringBuilder();
			StringBuilder strSql1=new StringBuilder();
			StringBuilder strSql2=new StringBuilder();
			if (model.BillNumberID != null)
			{
				strSql1.Append("BillNumberID,");
				strSql2.Append("'"+SqlText(model.BillNumberID)+"',");
			}
            // StockQty is written in every case, with 0 when the model has none; this also means
            // strSql1 is never empty when its trailing comma is cut off below.
            if (model.StockQty != null)
			{
                strSql1.Append("StockQty,");
                strSql2.Append("'" + SqlText(model.StockQty) + "',");
            }
            else
            {
                strSql1.Append("StockQty,");
                strSql2.Append("'" + 0 + "',");
            }    

            if (model.Stockuniqueid != null)
			{
				strSql1.Append("stockuniqueid,");
				strSql2.Append("'"+SqlText(model.Stockuniqueid)+"',");
			}
            if (model.DetailRowID != null)
            {
                strSql1.Append("DetailRowID,");
                strSql2.Append("'"+SqlText(model.DetailRowID)+"',");
            }
            
            if (model.DistTotal != null)
			{
                strSql1.Append("DistTotal,");
                strSql2.Append("'" + SqlText(model.DistTotal) + "',");
			}
			// PreferenTotal is written only when the edition name contains FZ, a case-sensitive
			// ordinal match; for other editions the column gets whatever the table supplies for an
			// omitted column, even if the model has a value. A null EDITIONNAME throws here.
			if (EDITIONNAME.Contains("FZ"))
            {
                if (model.PreferenTotal != null)
                {
                    strSql1.Append("PreferenTotal,");
                    strSql2.Append("'" + SqlText(model.PreferenTotal) + "',");
                }
            }
			
            if (model.UsedType != null)
            {
                strSql1.Append("UsedType,");
                strSql2.Append("'"+SqlText(model.UsedType)+"',");
            }
			if (model.DetailType_ != null)
			{
				// The model's DetailType_ property is stored in the DetailType column.
				strSql1.Append("DetailType,");
				strSql2.Append("'"+SqlText(model.DetailType_)+"',");
			}
			if (model.PTypeID_ != null)
			{
				strSql1.Append("PTypeID_,");
				strSql2.Append("'"+SqlText(model.PTypeID_)+"',");
			}			
			if (model.PTypeName != null)
			{
				strSql1.Append("PTypeName,");
				strSql2.Append("'"+SqlText(model.PTypeName)+"',");
			}
			if (model.KTypeID_ != null)
			{
				strSql1.Append("KTypeID_,");
				strSql2.Append("'"+SqlText(model.KTypeID_)+"',");
			}
			if (model.KTypeID2_ != null)
			{
				strSql1.Append("KTypeID2_,");
				strSql2.Append("'"+SqlText(model.KTypeID2_)+"',");
			}
			if (model.UnitID_ != null)
			{
				strSql1.Append("UnitID_,");
				strSql2.Append("'"+SqlText(model.UnitID_)+"',");
			}
			if (model.UintNum != null)
			{
				strSql1.Append("UintNum,");
				strSql2.Append("'"+SqlText(model.UintNum)+"',");
			}
			if (model.UintName != null)
			{
				strSql1.Append("UintName,");
				strSql2.Append("'"+SqlText(model.UintName)+"',");
			}
			if (model.UintRate != null)
			{
				strSql1.Append("UintRate,");
				strSql2.Append("'"+SqlText(model.UintRate)+"',");
			}			
			if (model.PDAQty != null)
			{
				strSql1.Append("PDAQty,");
				strSql2.Append("'"+SqlText(model.PDAQty)+"',");
			}
            // Unlike the other fields, PDAPrice is skipped when it is empty or only whitespace,
            // not just when null, so an empty price is never sent as ''.
            if (model.PDAPrice != null && model.PDAPrice.Trim().Length > 0)
			{
				strSql1.Append("PDAPrice,");
				strSql2.Append("'"+SqlText(model.PDAPrice)+"',");
			}			
			if (model.PDADiscount != null)
			{
				strSql1.Append("PDADiscount,");
				strSql2.Append("'"+SqlText(model.PDADiscount)+"',");
			}
			if (model.PDADistPrice != null)
			{
				strSql1.Append("PDADistPrice,");
				strSql2.Append("'"+SqlText(model.PDADistPrice)+"',");
			}
            if (model.GoodSorder != null)
            {
                strSql1.Append("GoodSorder,");
                strSql2.Append("'" + SqlText(model.GoodSorder) + "',");
            }
			if (model.GoodsNumber != null)
			{
				strSql1.Append("GoodsNumber,");
				strSql2.Append("'"+SqlText(model.GoodsNumber)+"',");
			}
			if (model.ProduceDate != null)
			{
				strSql1.Append("ProduceDate,");
				strSql2.Append("'"+SqlText(model.ProduceDate)+"',");
			}
			if (model.ValidDate != null)
			{
				strSql1.Append("ValidDate,");
				strSql2.Append("'"+SqlText(model.ValidDate)+"',");
			}
			if (model.Serial != null)
			{
				strSql1.Append("Serial,");
				strSql2.Append("'"+SqlText(model.Serial)+"',");
			}
			if (model.ColorID != null)
			{
				strSql1.Append("ColorID,");
				strSql2.Append("'"+SqlText(model.ColorID)+"',");
			}			
			if (model.ColorName != null)
			{
				strSql1.Append("ColorName,");
				strSql2.Append("'"+SqlText(model.ColorName)+"',");
			}
			if (model.SizeID != null)
			{
				strSql1.Append("SizeID,");
				strSql2.Append("'"+SqlText(model.SizeID)+"',");
			}
			if (model.SizeName != null)
			{
				strSql1.Append("SizeName,");
				strSql2.Append("'"+SqlText(model.SizeName)+"',");
			}
			if (model.OrderID != null)
			{
				strSql1.Append("OrderID,");
				strSql2.Append("'"+SqlText(model.OrderID)+"',");
			}
			if (model.Comment != null)
			{
				strSql1.Append("Comment,");
				strSql2.Append("'"+SqlText(model.Comment)+"',");
			}
			strSql.Append("insert into Belrator_BillIndex_List(");
			// Substring drops the comma the last field left behind; e.g. BillNumberID,StockQty,
			// becomes BillNumberID,StockQty.
			strSql.Append(strSql1.ToString().Substring(0,strSql1.Length-1));
			strSql.Append(")");
			strSql.Append(" values (");
			strSql.Append(strSql2.ToString().Substring(0,strSql2.Length-1));
			strSql.Append(")");
			// Running select @@IDENTITY in the same batch returns the last identity value created
			// in the session, which the method returns as the id of the new row.
			strSql.Append(";select @@IDENTITY");
            object obj = DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).GetSingle(strSql.ToString());
            // A null result is treated as a failed insert: the bill header in Belrator_BillIndex
            // and every detail row already saved under the same BillNumberID are deleted in one
            // batch. 0 is then returned, so callers must read 0 as the whole bill being removed,
            // not just this line.
            if (obj == null)
            {
                //删除单据
                string delsql = "delete from Belrator_BillIndex where BillNumberID='" + SqlText(model.BillNumberID) + "';";
                delsql = delsql + "delete from Belrator_BillIndex_list where BillNumberID='" + SqlText(model.BillNumberID) + "';";
                DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).ExcueNoQuery(delsql);
                return 0;
            }
            else
            {
                // @@IDENTITY is a numeric value, so Convert.ToInt32 narrows it; e.g. 1523 stays
                // 1523, and a value above int.MaxValue throws OverflowException.
                return Convert.ToInt32(obj);
            }
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(string DbName,Model.Belrator_BillIndex_List model)
		{
			// Rewrites one row found by Num. Apart from BillNumberID, every listed column is
			// always assigned, with NULL when the model field is null, so the model must hold the
			// row's full current values; a model holding only the changed fields would blank the
			// rest. StockQty, DistTotal, UsedType, GoodsNumber, Serial, OrderID and the other
			// columns not listed keep their stored values.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update Belrator_BillIndex_List set ");

			// BillNumberID is the only field left untouched when null, so a row keeps its bill
			// unless a new id is supplied.
			if (model.BillNumberID != null)
			{
				strSql.Append("BillNumberID='"+SqlText(model.BillNumberID)+"',");
			}
            if (model.DetailRowID != null)
            {
                strSql.Append("DetailRowID='" + SqlText(model.DetailRowID) + "',");
            }
            else
            {
                strSql.Append("DetailRowID= null ,");
            }
			if (model.PTypeID_ != null)
			{
				strSql.Append("PTypeID_='"+SqlText(model.PTypeID_)+"',");
			}
			else
			{
				strSql.Append("PTypeID_= null ,");
			}			
			if (model.PTypeName != null)
			{
				strSql.Append("PTypeName='"+SqlText(model.PTypeName)+"',");
			}
			else
			{
				strSql.Append("PTypeName= null ,");
			}
			if (model.KTypeID_ != null)
			{
				strSql.Append("KTypeID_='"+SqlText(model.KTypeID_)+"',");
			}
			else
			{
				strSql.Append("KTypeID_= null ,");
			}
			if (model.KTypeID2_ != null)
			{
				strSql.Append("KTypeID2_='"+SqlText(model.KTypeID2_)+"',");
			}
			else
			{
				strSql.Append("KTypeID2_= null ,");
			}
			if (model.UnitID_ != null)
			{
				strSql.Append("UnitID_='"+SqlText(model.UnitID_)+"',");
			}
			else
			{
				strSql.Append("UnitID_= null ,");
			}
			if (model.UintNum != null)
			{
				strSql.Append("UintNum='"+SqlText(model.UintNum)+"',");
			}
			else
			{
				strSql.Append("UintNum= null ,");
			}
			if (model.UintName != null)
			{
				strSql.Append("UintName='"+SqlText(model.UintName)+"',");
			}
			else
			{
				strSql.Append("UintName= null ,");
			}
			if (model.UintRate != null)
			{
				strSql.Append("UintRate='"+SqlText(model.UintRate)+"',");
			}
			else
			{
				strSql.Append("UintRate= null ,");
			}			
			if (model.PDAQty != null)
			{
				strSql.Append("PDAQty='"+SqlText(model.PDAQty)+"',");
			}
			else
			{
				strSql.Append("PDAQty= null ,");
			}         
			if (model.PDAPrice != null)
			{
				strSql.Append("PDAPrice='" + SqlText(model.PDAPrice) + "',");
			}
			else
			{
				strSql.Append("PDAPrice= null ,");
			}
			if (model.DetailType_ != null)
			{
				strSql.Append("DetailType='"+SqlText(model.DetailType_)+"',");
			}
			else
			{
				strSql.Append("DetailType= null ,");
			}			
            if (model.PDADiscount != null)
			{
                strSql.Append("PDADiscount='" + SqlText(model.PDADiscount) + "',");
			}
			else
			{
				strSql.Append("PDADiscount= null ,");
			}
			if (model.PDADistPrice != null)
			{
				strSql.Append("PDADistPrice='"+SqlText(model.PDADistPrice)+"',");
			}
			else
			{
				strSql.Append("PDADistPrice= null ,");
			}						
			if (model.ColorID != null)
			{
				strSql.Append("ColorID='"+SqlText(model.ColorID)+"',");
			}
			else
			{
				strSql.Append("ColorID= null ,");
			}
			if (model.ColorName != null)
			{
				strSql.Append("ColorName='"+SqlText(model.ColorName)+"',");
			}
			else
			{
				strSql.Append("ColorName= null ,");
			}
			if (model.SizeID != null)
			{
				strSql.Append("SizeID='"+SqlText(model.SizeID)+"',");
			}
			else
			{
				strSql.Append("SizeID= null ,");
			}
			if (model.SizeName != null)
			{
				strSql.Append("SizeName='"+SqlText(model.SizeName)+"',");
			}
			else
			{
				strSql.Append("SizeName= null ,");
			}
			if (model.Comment != null)
			{
				strSql.Append("Comment='"+SqlText(model.Comment)+"',");
			}
			else
			{
				strSql.Append("Comment= null ,");
			}
            // Every assignment ends with a comma, so the last comma in the buffer is always the
            // trailing separator even when a value itself contains commas; e.g. Comment= null ,
            // becomes Comment= null before the where clause.
            int n = strSql.ToString().LastIndexOf(",");
            strSql.Remove(n, 1);
			// Num is concatenated directly; the method returns true when at least one row was
			// affected, so a Num that matches nothing gives false.
			strSql.Append(" where Num="+model.Num);
            if (DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).ExecuteSql(strSql.ToString()) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string DbName,string BillNumberID)
		{
			
			// Deletes every detail row of the bill, not a single line, and returns false when the
			// bill had no rows; the null-to-empty and quote-doubling step is the same as in
			// Exists.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from Belrator_BillIndex_List ");
			strSql.Append(" where BillNumberID='"+(BillNumberID ?? "").Replace("'", "''")+"'" );
            if (DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).ExecuteSql(strSql.ToString()) > 0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		public bool DeleteList(string DbName,string Numlist)
		{
			// Numlist is placed between the parentheses as written, so it must be a non-empty
			// comma-separated list of Num values such as 3,7,9; an empty string yields in (),
			// which SQL Server rejects as a syntax error.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from Belrator_BillIndex_List ");
			strSql.Append(" where Num in ("+Numlist + ")  ");
            // True when at least one listed row was removed; ids with no row are simply not
            // matched.
            if (DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).ExecuteSql(strSql.ToString()) > 0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.Belrator_BillIndex_List GetModel(string DbName,int Num)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select  top 1  ");
			strSql.Append(" Num,BillNumberID,DetailRowID,STypeID_,DetailType,IsPayAType,PTypeID_,PTypeUserCode,PTypeName,KTypeID_,KTypeID2_,UnitID_,UintNum,UintName,UintRate,PDAQty,PDAPrice,PDADiscount,PDADistPrice,UnitPrice,GoodsNumber,ProduceDate,ValidDate,Serial,ColorID,ColorName,SizeID,SizeName,OrderCode,OrderDlyID,OrderBakID,CostPrice,RetailPrice,Discount,BillQTY,BillPrice,BillDistPrice,BillTotal,BillDistTotal,TaxRate,Tax,TaxTotal,PriceTrack,DlyOrder,Comment ");
			strSql.Append(" from Belrator_BillIndex_List ");
			strSql.Append(" where Num="+Num);
			Model.Belrator_BillIndex_List model=new Model.Belrator_BillIndex_List();
            DataSet ds = DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).Query(strSql.ToString());
			// With no row for that Num the method returns null rather than an empty model, so
			// callers must check for null.
			if(ds.Tables[0].Rows.Count>0)
			{
				// A SQL NULL arrives as DBNull.Value, whose ToString is empty, so the != "" test
				// keeps NULL columns from overwriting the model's defaults; a column holding an
				// empty string is skipped the same way.
				if(ds.Tables[0].Rows[0]["Num"]!=null && ds.Tables[0].Rows[0]["Num"].ToString()!="")
				{
					model.Num=int.Parse(ds.Tables[0].Rows[0]["Num"].ToString());
				}
				if(ds.Tables[0].Rows[0]["BillNumberID"]!=null && ds.Tables[0].Rows[0]["BillNumberID"].ToString()!="")
				{
					model.BillNumberID=ds.Tables[0].Rows[0]["BillNumberID"].ToString();
				}
				if(ds.Tables[0].Rows[0]["DetailRowID"]!=null && ds.Tables[0].Rows[0]["DetailRowID"].ToString()!="")
				{
					model.DetailRowID=ds.Tables[0].Rows[0]["DetailRowID"].ToString();
				}
				if(ds.Tables[0].Rows[0]["DetailType"]!=null && ds.Tables[0].Rows[0]["DetailType"].ToString()!="")
				{
					// The DetailType column fills the model's DetailType_ property, the same
					// mapping Add and Update use in the other direction.
					model.DetailType_=ds.Tables[0].Rows[0]["DetailType"].ToString();
				}
				if(ds.Tables[0].Rows[0]["PTypeID_"]!=null && ds.Tables[0].Rows[0]["PTypeID_"].ToString()!="")
				{
					model.PTypeID_=ds.Tables[0].Rows[0]["PTypeID_"].ToString();
				}
				if(ds.Tables[0].Rows[0]["PTypeName"]!=null && ds.Tables[0].Rows[0]["PTypeName"].ToString()!="")
				{
					model.PTypeName=ds.Tables[0].Rows[0]["PTypeName"].ToString();
				}
				if(ds.Tables[0].Rows[0]["KTypeID_"]!=null && ds.Tables[0].Rows[0]["KTypeID_"].ToString()!="")
				{
					model.KTypeID_=ds.Tables[0].Rows[0]["KTypeID_"].ToString();
				}
				if(ds.Tables[0].Rows[0]["KTypeID2_"]!=null && ds.Tables[0].Rows[0]["KTypeID2_"].ToString()!="")
				{
					model.KTypeID2_=ds.Tables[0].Rows[0]["KTypeID2_"].ToString();
				}
				if(ds.Tables[0].Rows[0]["UnitID_"]!=null && ds.Tables[0].Rows[0]["UnitID_"].ToString()!="")
				{
					model.UnitID_=ds.Tables[0].Rows[0]["UnitID_"].ToString();
				}
				if(ds.Tables[0].Rows[0]["UintNum"]!=null && ds.Tables[0].Rows[0]["UintNum"].ToString()!="")
				{
					model.UintNum=ds.Tables[0].Rows[0]["UintNum"].ToString();
				}
				if(ds.Tables[0].Rows[0]["UintName"]!=null && ds.Tables[0].Rows[0]["UintName"].ToString()!="")
				{
					model.UintName=ds.Tables[0].Rows[0]["UintName"].ToString();
				}
				if(ds.Tables[0].Rows[0]["UintRate"]!=null && ds.Tables[0].Rows[0]["UintRate"].ToString()!="")
				{
					model.UintRate=ds.Tables[0].Rows[0]["UintRate"].ToString();
				}
				if(ds.Tables[0].Rows[0]["PDAQty"]!=null && ds.Tables[0].Rows[0]["PDAQty"].ToString()!="")
				{
					model.PDAQty=ds.Tables[0].Rows[0]["PDAQty"].ToString();
				}
				if(ds.Tables[0].Rows[0]["PDAPrice"]!=null && ds.Tables[0].Rows[0]["PDAPrice"].ToString()!="")
				{
					model.PDAPrice=ds.Tables[0].Rows[0]["PDAPrice"].ToString();
				}
				if(ds.Tables[0].Rows[0]["PDADiscount"]!=null && ds.Tables[0].Rows[0]["PDADiscount"].ToString()!="")
				{
					model.PDADiscount=ds.Tables[0].Rows[0]["PDADiscount"].ToString();
				}
				if(ds.Tables[0].Rows[0]["PDADistPrice"]!=null && ds.Tables[0].Rows[0]["PDADistPrice"].ToString()!="")
				{
					model.PDADistPrice=ds.Tables[0].Rows[0]["PDADistPrice"].ToString();
				}
			
				if(ds.Tables[0].Rows[0]["Comment"]!=null && ds.Tables[0].Rows[0]["Comment"].ToString()!="")
				{
					model.Comment=ds.Tables[0].Rows[0]["Comment"].ToString();
				}
				return model;
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string DbName,string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select Num,BillNumberID,DetailRowID,STypeID_,DetailType,IsPayAType,PTypeID_,PTypeUserCode,PTypeName,KTypeID_,KTypeID2_,UnitID_,UintNum,UintName,UintRate,PDAQty,PDAPrice,PDADiscount,PDADistPrice,UnitPrice,GoodsNumber,ProduceDate,ValidDate,Serial,ColorID,ColorName,SizeID,SizeName,OrderCode,OrderDlyID,OrderBakID,CostPrice,RetailPrice,Discount,BillQTY,BillPrice,BillDistPrice,BillTotal,BillDistTotal,TaxRate,Tax,TaxTotal,PriceTrack,DlyOrder,Comment ");
			strSql.Append(" FROM Belrator_BillIndex_List ");
			// strWhere is appended after WHERE exactly as given; a blank string returns the whole
			// table, and a null one throws on Trim.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).Query(strSql.ToString());
		}
		/// <summary>
		/// 获得前几行数据
		/// </summary>
		public DataSet GetList(string DbName,int Top,string strWhere,string filedOrder)
		{
			// A Top of 0 or less omits the TOP clause and returns every matching row; e.g. Top 5
			// produces select  top 5 Num,... .
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ");
			if(Top>0)
			{
				strSql.Append(" top "+Top.ToString());
			}
			// IsPayAType comes before DetailType here, unlike the other column lists, which
			// matters only to callers reading columns by position.
			strSql.Append(" Num,BillNumberID,DetailRowID,STypeID_,IsPayAType,DetailType,PTypeID_,PTypeUserCode,PTypeName,KTypeID_,KTypeID2_,UnitID_,UintNum,UintName,UintRate,PDAQty,PDAPrice,PDADiscount,PDADistPrice,UnitPrice,GoodsNumber,ProduceDate,ValidDate,Serial,ColorID,ColorName,SizeID,SizeName,OrderCode,OrderDlyID,OrderBakID,CostPrice,RetailPrice,Discount,BillQTY,BillPrice,BillDistPrice,BillTotal,BillDistTotal,TaxRate,Tax,TaxTotal,PriceTrack,DlyOrder,Comment ");
			strSql.Append(" FROM Belrator_BillIndex_List ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// order by is always appended, so filedOrder must be a non-empty expression such as
			// Num desc; otherwise the query text ends in order by and fails.
			strSql.Append(" order by " + filedOrder);
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).Query(strSql.ToString());
		}

		/// <summary>
		/// 获取记录总数
		/// </summary>
		public int GetRecordCount(string DbName,string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) FROM Belrator_BillIndex_List ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
            // count(1) without grouping gives a single value; a null result from GetSingle is
            // reported as 0.
            object obj = DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).GetSingle(strSql.ToString());
			if (obj == null)
			{
				return 0;
			}
			else
			{
				return Convert.ToInt32(obj);
			}
		}
		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public DataSet GetListByPage(string DbName,string strWhere, string orderby, int startIndex, int endIndex)
		{
			// Numbers the filtered rows with ROW_NUMBER in the chosen order and keeps those whose
			// number lies in the inclusive range. Numbering starts at 1, so startIndex 11 and
			// endIndex 20 return the second page of ten rows.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("SELECT * FROM ( ");
			strSql.Append(" SELECT ROW_NUMBER() OVER (");
			// Only the start of orderby gets the T. prefix, so a single column such as Num desc
			// becomes T.Num desc; a blank value falls back to T.Num desc, and a null one throws on
			// Trim.
			if (!string.IsNullOrEmpty(orderby.Trim()))
			{
				strSql.Append("order by T." + orderby );
			}
			else
			{
				strSql.Append("order by T.Num desc");
			}
			// Selecting T.* together with the numbering means each returned row also carries its
			// position in an extra Row column.
			strSql.Append(")AS Row, T.*  from Belrator_BillIndex_List T ");
			// The filter sits inside the subquery, before numbering, so Row counts only the
			// matching rows and pages have no gaps.
			if (!string.IsNullOrEmpty(strWhere.Trim()))
			{
				strSql.Append(" WHERE " + strWhere);
			}
			strSql.Append(" ) TT");
			strSql.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).Query(strSql.ToString());
		}

		/// <summary>
		/// Convert.ToString turns a null value into an empty string, so a null argument is written
		/// as '' rather than NULL. Every single quote is then doubled so the text stays inside one
		/// SQL string literal; e.g. it's becomes it''s.
		/// </summary>
		private static string SqlText(object value)
		{
			return Convert.ToString(value).Replace("'", "''");
		}

	}
}
