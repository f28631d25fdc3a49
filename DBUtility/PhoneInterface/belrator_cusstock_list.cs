/*
 * Builds SQL text by string concatenation for the belrator_cusstock_list table and runs it through
 * the helper that SQLDBManger.getDbHelper returns for the named database, so every public method
 * takes that database name first. Text values pass through EscapeSql and are quoted, while numeric
 * values pass through FormatSqlNumber and are sent unquoted. Null model properties are left out by
 * Add and mostly written as SQL null by Update. Rows are keyed by the Num column, which Add reads
 * back with @@IDENTITY and which Update, GetModel, DeleteList and the paging default order use.
 * Filter and order arguments to the list, count and paging methods go into the SQL verbatim.
 */
namespace DBUtility.PhoneInterface
{
    using DBUtility.DBManager;
    using Model;
    using System;	
    using System.Data;
    using System.Globalization;
    using System.Text;

    public class belrator_cusstock_list
    {
        /// <summary>
        /// Makes a value fit inside a single-quoted SQL literal by doubling each single quote, e.g.
        /// it's becomes it''s; the caller adds the surrounding quotes. A null value gives null,
        /// which C# string concatenation treats as an empty string.
        /// </summary>
        private static string EscapeSql(object value)
        {
            return value == null ? null : value.ToString().Replace("'", "''");
        }

        /// <summary>
        /// Accepts text only if it parses as a number under invariant culture and
        /// NumberStyles.Float (optional sign, decimal point, exponent, surrounding white space). It
        /// returns the trimmed text itself rather than the parsed decimal, so the value can go into
        /// SQL unquoted. Example: " 12.50 " returns "12.50", while "1,5" or "1,000" fail because
        /// comma decimals and thousands separators are not allowed. The value must not be null,
        /// since ToString is called first.
        /// </summary>
        private static string FormatSqlNumber(object value)
        {
            string text = value.ToString().Trim();
            decimal number;
            // The parsed number is discarded; the parse only decides whether the text is accepted.
            if (!decimal.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
            {
                // Empty or blank text also lands here, which is why callers test PDAPrice for
                // blank before formatting it.
                throw new ArgumentException("Value is not a valid number: " + text);
            }
            return text;
        }

        /// <summary>
        /// Delegates to the helper's GetMaxID with the key column Num and this table's name; how
        /// the value is computed lies in that helper.
        /// </summary>
        public int GetMaxId(string DbName)
        {
          return SQLDBManger.getDbHelper(DbName).GetMaxID(DbName, "Num", "belrator_cusstock_list");
        }
        /// <summary>
        /// Counts rows whose BillNumberID matches the escaped value and lets the helper's Exists
        /// turn that count into a bool.
        /// </summary>
        public bool Exists(string DbName, string BillNumberID)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select count(1) from belrator_cusstock_list");
            builder.Append(" where BillNumberID='" + EscapeSql(BillNumberID) + "' ");
            return SQLDBManger.getDbHelper(DbName).Exists(builder.ToString());
        }

        /// <summary>
        /// Inserts one row from a Model.Belrator_BillIndex_List and returns the new Num. builder2
        /// collects the column list and builder3 the matching value list, appended in step so the
        /// nth column always lines up with the nth value. A null property is left out entirely, so
        /// its column takes whatever the database supplies by default.
        /// </summary>
        public int Add(string DbName, Model.Belrator_BillIndex_List model)
        {
            StringBuilder builder = new StringBuilder();
            StringBuilder builder2 = new StringBuilder();
            StringBuilder builder3 = new StringBuilder();
            // Text columns are quoted and escaped; the numeric ones further down go through
            // FormatSqlNumber without quotes.
            if (model.BillNumberID != null)
            {
                builder2.Append("BillNumberID,");
                builder3.Append("'" + EscapeSql(model.BillNumberID) + "',");
            }
            if (model.DetailRowID != null)
            {
                builder2.Append("DetailRowID,");
                builder3.Append("'" + EscapeSql(model.DetailRowID) + "',");
            }
            if (model.UsedType != null)
            {
                builder2.Append("UsedType,");
                builder3.Append("'" + EscapeSql(model.UsedType) + "',");
            }
            // The DetailType_ property feeds the column DetailType.
            if (model.DetailType_ != null)
            {
                builder2.Append("DetailType,");
                builder3.Append("'" + EscapeSql(model.DetailType_) + "',");
            }
            if (model.PTypeID_ != null)
            {
                builder2.Append("PTypeID_,");
                builder3.Append("'" + EscapeSql(model.PTypeID_) + "',");
            }
            if (model.PTypeName != null)
            {
                builder2.Append("PTypeName,");
                builder3.Append("'" + EscapeSql(model.PTypeName) + "',");
            }
            if (model.KTypeID_ != null)
            {
                builder2.Append("KTypeID_,");
                builder3.Append("'" + EscapeSql(model.KTypeID_) + "',");
            }
            if (model.KTypeID2_ != null)
            {
                builder2.Append("KTypeID2_,");
                builder3.Append("'" + EscapeSql(model.KTypeID2_) + "',");
            }
            if (model.UnitID_ != null)
            {
                builder2.Append("UnitID_,");
                builder3.Append("'" + EscapeSql(model.UnitID_) + "',");
            }
            if (model.UintNum != null)
            {
                builder2.Append("UintNum,");
                builder3.Append("'" + EscapeSql(model.UintNum) + "',");
            }
            if (model.UintName != null)
            {
                builder2.Append("UintName,");
                builder3.Append("'" + EscapeSql(model.UintName) + "',");
            }
            // From here to PDADistPrice, values are written unquoted, so any text that fails the
            // number check throws ArgumentException before any SQL is sent.
            if (model.UintRate != null)
            {
                builder2.Append("UintRate,");
                builder3.Append(FormatSqlNumber(model.UintRate) + ",");
            }
            if (model.PDAQty != null)
            {
                builder2.Append("PDAQty,");
                builder3.Append(FormatSqlNumber(model.PDAQty) + ",");
            }
            // A blank price such as "  " is treated like null and the column is skipped, instead
            // of reaching FormatSqlNumber and throwing.
            if (model.PDAPrice != null && model.PDAPrice.Trim().Length != 0)
            {
                builder2.Append("PDAPrice,");
                builder3.Append(FormatSqlNumber(model.PDAPrice) + ",");
            }
            if (model.PDADiscount != null)
            {
                builder2.Append("PDADiscount,");
                builder3.Append(FormatSqlNumber(model.PDADiscount) + ",");
            }
            if (model.PDADistPrice != null)
            {
                builder2.Append("PDADistPrice,");
                builder3.Append(FormatSqlNumber(model.PDADistPrice) + ",");
            }
            if (model.GoodsNumber != null)
            {
                builder2.Append("GoodsNumber,");
                builder3.Append("'" + EscapeSql(model.GoodsNumber) + "',");
            }
            if (model.ProduceDate != null)
            {
                builder2.Append("ProduceDate,");
                builder3.Append("'" + EscapeSql(model.ProduceDate) + "',");
            }
            if (model.ValidDate != null)
            {
                builder2.Append("ValidDate,");
                builder3.Append("'" + EscapeSql(model.ValidDate) + "',");
            }
            if (model.Serial != null)
            {
                builder2.Append("Serial,");
                builder3.Append("'" + EscapeSql(model.Serial) + "',");
            }
            if (model.ColorID != null)
            {
                builder2.Append("ColorID,");
                builder3.Append("'" + EscapeSql(model.ColorID) + "',");
            }
            if (model.ColorName != null)
            {
                builder2.Append("ColorName,");
                builder3.Append("'" + EscapeSql(model.ColorName) + "',");
            }
            if (model.SizeID != null)
            {
                builder2.Append("SizeID,");
                builder3.Append("'" + EscapeSql(model.SizeID) + "',");
            }
            if (model.SizeName != null)
            {
                builder2.Append("SizeName,");
                builder3.Append("'" + EscapeSql(model.SizeName) + "',");
            }
            if (model.OrderID != null)
            {
                builder2.Append("OrderID,");
                builder3.Append("'" + EscapeSql(model.OrderID) + "',");
            }
            if (model.Comment != null)
            {
                builder2.Append("Comment,");
                builder3.Append("'" + EscapeSql(model.Comment) + "',");
            }
            // Each fragment ends in a comma, so Remove(Length - 1) drops the last one. If every
            // property is null, both lists are empty, Remove(-1) throws
            // ArgumentOutOfRangeException and nothing is inserted.
            builder.Append("insert into belrator_cusstock_list(");
            builder.Append(builder2.ToString().Remove(builder2.Length - 1));
            builder.Append(")");
            builder.Append(" values (");
            builder.Append(builder3.ToString().Remove(builder3.Length - 1));
            builder.Append(")");
            // The second statement in the same batch returns @@IDENTITY, the last identity value
            // generated in the session, read back through the helper's GetSingle.
            builder.Append(";select @@IDENTITY");
            object obj2 = SQLDBManger.getDbHelper(DbName).GetSingle(builder.ToString());
            // A null result becomes 0; otherwise the identity value is converted to int.
            if (obj2 == null)
            {
                return 0;
            }
            return Convert.ToInt32(obj2);
        }

        /// <summary>
        /// Rewrites the row whose Num equals model.Num and returns true when at least one row
        /// changed. Unlike Add, a null property here writes SQL null, so a partly filled model
        /// clears the columns it leaves empty. BillNumberID is the exception and is only written
        /// when set. UsedType, GoodsNumber, ProduceDate, ValidDate, Serial and OrderID are not in
        /// the set list and keep their stored values.
        /// </summary>
        public bool Update(string DbName, Model.belrator_cusstock_list model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("update belrator_cusstock_list set ");
            if (model.BillNumberID != null)
            {
                builder.Append("BillNumberID='" + EscapeSql(model.BillNumberID) + "',");
            }
            // DetailRowID is sent as an unquoted number here, so it must pass FormatSqlNumber; Add
            // quotes the same property as text.
            if (model.DetailRowID != null)
            {
                builder.Append("DetailRowID=" + FormatSqlNumber(model.DetailRowID) + ",");
            }
            else
            {
                builder.Append("DetailRowID= null ,");
            }
            if (model.PTypeID_ != null)
            {
                builder.Append("PTypeID_='" + EscapeSql(model.PTypeID_) + "',");
            }
            else
            {
                builder.Append("PTypeID_= null ,");
            }
            if (model.PTypeName != null)
            {
                builder.Append("PTypeName='" + EscapeSql(model.PTypeName) + "',");
            }
            else
            {
                builder.Append("PTypeName= null ,");
            }
            if (model.KTypeID_ != null)
            {
                builder.Append("KTypeID_='" + EscapeSql(model.KTypeID_) + "',");
            }
            else
            {
                builder.Append("KTypeID_= null ,");
            }
            if (model.KTypeID2_ != null)
            {
                builder.Append("KTypeID2_='" + EscapeSql(model.KTypeID2_) + "',");
            }
            else
            {
                builder.Append("KTypeID2_= null ,");
            }
            if (model.UnitID_ != null)
            {
                builder.Append("UnitID_='" + EscapeSql(model.UnitID_) + "',");
            }
            else
            {
                builder.Append("UnitID_= null ,");
            }
            if (model.UintNum != null)
            {
                builder.Append("UintNum='" + EscapeSql(model.UintNum) + "',");
            }
            else
            {
                builder.Append("UintNum= null ,");
            }
            if (model.UintName != null)
            {
                builder.Append("UintName='" + EscapeSql(model.UintName) + "',");
            }
            else
            {
                builder.Append("UintName= null ,");
            }
            if (model.UintRate != null)
            {
                builder.Append("UintRate=" + FormatSqlNumber(model.UintRate) + ",");
            }
            else
            {
                builder.Append("UintRate= null ,");
            }
            if (model.PDAQty != null)
            {
                builder.Append("PDAQty=" + FormatSqlNumber(model.PDAQty) + ",");
            }
            else
            {
                builder.Append("PDAQty= null ,");
            }
            // Blank price text is written as null rather than being rejected by FormatSqlNumber.
            if (model.PDAPrice != null && model.PDAPrice.Trim().Length != 0)
            {
                builder.Append("PDAPrice=" + FormatSqlNumber(model.PDAPrice) + ",");
            }
            else
            {
                builder.Append("PDAPrice= null ,");
            }
            // DetailType_ is sent unquoted, so it must also be numeric text.
            if (model.DetailType_ != null)
            {
                builder.Append("DetailType=" + FormatSqlNumber(model.DetailType_) + ",");
            }
            else
            {
                builder.Append("DetailType= null ,");
            }
            if (model.PDADiscount != null)
            {
                builder.Append("PDADiscount=" + FormatSqlNumber(model.PDADiscount) + ",");
            }
            else
            {
                builder.Append("PDADiscount= null ,");
            }
            if (model.PDADistPrice != null)
            {
                builder.Append("PDADistPrice=" + FormatSqlNumber(model.PDADistPrice) + ",");
            }
            else
            {
                builder.Append("PDADistPrice= null ,");
            }
            if (model.ColorID != null)
            {
                builder.Append("ColorID='" + EscapeSql(model.ColorID) + "',");
            }
            else
            {
                builder.Append("ColorID= null ,");
            }
            if (model.ColorName != null)
            {
                builder.Append("ColorName='" + EscapeSql(model.ColorName) + "',");
            }
            else
            {
                builder.Append("ColorName= null ,");
            }
            if (model.SizeID != null)
            {
                builder.Append("SizeID='" + EscapeSql(model.SizeID) + "',");
            }
            else
            {
                builder.Append("SizeID= null ,");
            }
            if (model.SizeName != null)
            {
                builder.Append("SizeName='" + EscapeSql(model.SizeName) + "',");
            }
            else
            {
                builder.Append("SizeName= null ,");
            }
            // Comment is always appended last, either as a value or as null, so the final comma in
            // the buffer is always the trailing separator.
            if (model.Comment != null)
            {
                builder.Append("Comment='" + EscapeSql(model.Comment) + "',");
            }
            else
            {
                builder.Append("Comment= null ,");
            }
            // LastIndexOf finds that trailing comma even when an earlier quoted value contains
            // commas; e.g. with Comment='a,b', only the comma after the closing quote is removed.
            int length = builder.ToString().LastIndexOf(",");
            builder.Remove(length, 1);
            // Num is an int and goes in unquoted; a Num that matches no row makes ExecuteSql
            // report no change, so the method returns false.
            builder.Append(" where Num=" + model.Num + "");
            if (SQLDBManger.getDbHelper(DbName).ExecuteSql(builder.ToString()) > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Deletes every row with the given BillNumberID, not just one, and reports true if any row
        /// was removed.
        /// </summary>
        public bool Delete(string DbName, string BillNumberID)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from belrator_cusstock_list ");
            builder.Append(" where BillNumberID='" + EscapeSql(BillNumberID) + "'");
            if (SQLDBManger.getDbHelper(DbName).ExecuteSql(builder.ToString()) > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Deletes rows by a comma-separated list of Num values. Each piece is checked and trimmed
        /// by FormatSqlNumber, so "3, 7" becomes "3,7" in the in clause. An empty piece, as in
        /// "3,,7", or any non-numeric piece throws ArgumentException before the delete runs, so
        /// nothing is removed.
        /// </summary>
        public bool DeleteList(string DbName, string Numlist)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from belrator_cusstock_list ");
            string[] nums = Numlist.Split(',');
            for (int i = 0; i < nums.Length; i++)
            {
                nums[i] = FormatSqlNumber(nums[i]);
            }
            builder.Append(" where Num in (" + string.Join(",", nums) + ")  ");
            if (SQLDBManger.getDbHelper(DbName).ExecuteSql(builder.ToString()) > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Reads one row by Num and returns null when there is none. The query selects many
        /// columns, but only those tested below are copied into the model; the rest, such as
        /// GoodsNumber or Serial, stay at their defaults.
        /// </summary>
        public Model.belrator_cusstock_list GetModel(string DbName, int Num)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select  top 1  ");
            builder.Append(" Num,BillNumberID,DetailRowID,STypeID_,DetailType,IsPayAType,PTypeID_,PTypeUserCode,PTypeName,KTypeID_,KTypeID2_,UnitID_,UintNum,UintName,UintRate,PDAQty,PDAPrice,PDADiscount,PDADistPrice,UnitPrice,GoodsNumber,ProduceDate,ValidDate,Serial,ColorID,ColorName,SizeID,SizeName,OrderCode,OrderDlyID,OrderBakID,CostPrice,RetailPrice,Discount,BillQTY,BillPrice,BillDistPrice,BillTotal,BillDistTotal,TaxRate,Tax,TaxTotal,PriceTrack,DlyOrder,Comment ");
            builder.Append(" from belrator_cusstock_list ");
            builder.Append(" where Num=" + Num + "");
            // The model is created before the query but is returned only when a row was found.
            Model.belrator_cusstock_list list = new Model.belrator_cusstock_list();
            DataSet set = SQLDBManger.getDbHelper(DbName).Query(builder.ToString());
            if (set.Tables[0].Rows.Count > 0)
            {
                // A database NULL comes back as DBNull, whose ToString is empty, so both null and
                // empty columns leave the property untouched.
                if ((set.Tables[0].Rows[0]["Num"] != null) && (set.Tables[0].Rows[0]["Num"].ToString() != ""))
                {
                    // Num is parsed as int; a value that is not an integer would throw
                    // FormatException here.
                    list.Num = int.Parse(set.Tables[0].Rows[0]["Num"].ToString());
                }
                if ((set.Tables[0].Rows[0]["BillNumberID"] != null) && (set.Tables[0].Rows[0]["BillNumberID"].ToString() != ""))
                {
                    list.BillNumberID = set.Tables[0].Rows[0]["BillNumberID"].ToString();
                }
                if ((set.Tables[0].Rows[0]["DetailRowID"] != null) && (set.Tables[0].Rows[0]["DetailRowID"].ToString() != ""))
                {
                    list.DetailRowID = set.Tables[0].Rows[0]["DetailRowID"].ToString();
                }
                // The column DetailType is copied into the DetailType_ property, matching how Add
                // and Update write it.
                if ((set.Tables[0].Rows[0]["DetailType"] != null) && (set.Tables[0].Rows[0]["DetailType"].ToString() != ""))
                {
                    list.DetailType_ = set.Tables[0].Rows[0]["DetailType"].ToString();
                }
                if ((set.Tables[0].Rows[0]["PTypeID_"] != null) && (set.Tables[0].Rows[0]["PTypeID_"].ToString() != ""))
                {
                    list.PTypeID_ = set.Tables[0].Rows[0]["PTypeID_"].ToString();
                }
                if ((set.Tables[0].Rows[0]["PTypeName"] != null) && (set.Tables[0].Rows[0]["PTypeName"].ToString() != ""))
                {
                    list.PTypeName = set.Tables[0].Rows[0]["PTypeName"].ToString();
                }
                if ((set.Tables[0].Rows[0]["KTypeID_"] != null) && (set.Tables[0].Rows[0]["KTypeID_"].ToString() != ""))
                {
                    list.KTypeID_ = set.Tables[0].Rows[0]["KTypeID_"].ToString();
                }
                if ((set.Tables[0].Rows[0]["KTypeID2_"] != null) && (set.Tables[0].Rows[0]["KTypeID2_"].ToString() != ""))
                {
                    list.KTypeID2_ = set.Tables[0].Rows[0]["KTypeID2_"].ToString();
                }
                if ((set.Tables[0].Rows[0]["UnitID_"] != null) && (set.Tables[0].Rows[0]["UnitID_"].ToString() != ""))
                {
                    list.UnitID_ = set.Tables[0].Rows[0]["UnitID_"].ToString();
                }
                if ((set.Tables[0].Rows[0]["UintNum"] != null) && (set.Tables[0].Rows[0]["UintNum"].ToString() != ""))
                {
                    list.UintNum = set.Tables[0].Rows[0]["UintNum"].ToString();
                }
                if ((set.Tables[0].Rows[0]["UintName"] != null) && (set.Tables[0].Rows[0]["UintName"].ToString() != ""))
                {
                    list.UintName = set.Tables[0].Rows[0]["UintName"].ToString();
                }
                if ((set.Tables[0].Rows[0]["UintRate"] != null) && (set.Tables[0].Rows[0]["UintRate"].ToString() != ""))
                {
                    list.UintRate = set.Tables[0].Rows[0]["UintRate"].ToString();
                }
                if ((set.Tables[0].Rows[0]["PDAQty"] != null) && (set.Tables[0].Rows[0]["PDAQty"].ToString() != ""))
                {
                    list.PDAQty = set.Tables[0].Rows[0]["PDAQty"].ToString();
                }
                if ((set.Tables[0].Rows[0]["PDAPrice"] != null) && (set.Tables[0].Rows[0]["PDAPrice"].ToString() != ""))
                {
                    list.PDAPrice = set.Tables[0].Rows[0]["PDAPrice"].ToString();
                }
                if ((set.Tables[0].Rows[0]["PDADiscount"] != null) && (set.Tables[0].Rows[0]["PDADiscount"].ToString() != ""))
                {
                    list.PDADiscount = set.Tables[0].Rows[0]["PDADiscount"].ToString();
                }
                if ((set.Tables[0].Rows[0]["PDADistPrice"] != null) && (set.Tables[0].Rows[0]["PDADistPrice"].ToString() != ""))
                {
                    list.PDADistPrice = set.Tables[0].Rows[0]["PDADistPrice"].ToString();
                }
                if ((set.Tables[0].Rows[0]["Comment"] != null) && (set.Tables[0].Rows[0]["Comment"].ToString() != ""))
                {
                    list.Comment = set.Tables[0].Rows[0]["Comment"].ToString();
                }
                return list;
            }
            return null;
        }

        /// <summary>
        /// Returns every matching row as a DataSet. strWhere is appended verbatim after where, so
        /// it must be a complete SQL condition with its own quoting. An empty or blank string
        /// returns the whole table, and null throws on Trim.
        /// </summary>
        public DataSet GetList(string DbName, string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select Num,BillNumberID,DetailRowID,STypeID_,DetailType,IsPayAType,PTypeID_,PTypeUserCode,PTypeName,KTypeID_,KTypeID2_,UnitID_,UintNum,UintName,UintRate,PDAQty,PDAPrice,PDADiscount,PDADistPrice,UnitPrice,GoodsNumber,ProduceDate,ValidDate,Serial,ColorID,ColorName,SizeID,SizeName,OrderCode,OrderDlyID,OrderBakID,CostPrice,RetailPrice,Discount,BillQTY,BillPrice,BillDistPrice,BillTotal,BillDistTotal,TaxRate,Tax,TaxTotal,PriceTrack,DlyOrder,Comment ");
            builder.Append(" FROM belrator_cusstock_list ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return SQLDBManger.getDbHelper(DbName).Query(builder.ToString());
        }

        /// <summary>
        /// Selects the same columns as the other GetList, limited to the first Top rows when Top is
        /// greater than 0; 0 or less returns all rows. filedOrder is always appended after order
        /// by, so it must be a non-empty column list such as "Num desc".
        /// </summary>
        public DataSet GetList(string DbName, int Top, string strWhere, string filedOrder)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select ");
            if (Top > 0)
            {
                builder.Append(" top " + Top.ToString());
            }
            builder.Append(" Num,BillNumberID,DetailRowID,STypeID_,IsPayAType,DetailType,PTypeID_,PTypeUserCode,PTypeName,KTypeID_,KTypeID2_,UnitID_,UintNum,UintName,UintRate,PDAQty,PDAPrice,PDADiscount,PDADistPrice,UnitPrice,GoodsNumber,ProduceDate,ValidDate,Serial,ColorID,ColorName,SizeID,SizeName,OrderCode,OrderDlyID,OrderBakID,CostPrice,RetailPrice,Discount,BillQTY,BillPrice,BillDistPrice,BillTotal,BillDistTotal,TaxRate,Tax,TaxTotal,PriceTrack,DlyOrder,Comment ");
            builder.Append(" FROM belrator_cusstock_list ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            builder.Append(" order by " + filedOrder);
            return SQLDBManger.getDbHelper(DbName).Query(builder.ToString());
        }
     
        /// <summary>
        /// Counts rows matching the raw strWhere filter, with the same blank-string rule as
        /// GetList; a null scalar from the helper is reported as 0.
        /// </summary>
        public int GetRecordCount(string DbName, string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select count(1) FROM belrator_cusstock_list ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            object obj2 = SQLDBManger.getDbHelper(DbName).GetSingle(builder.ToString());
            if (obj2 == null)
            {
                return 0;
            }
            return Convert.ToInt32(obj2);
        }
        /// <summary>
        /// Returns one page by numbering rows with ROW_NUMBER in a subquery and keeping rows whose
        /// number falls between startIndex and endIndex inclusive. Numbering starts at 1, so
        /// startIndex 11 and endIndex 20 give the second page of ten. The result carries an extra
        /// Row column alongside T.*.
        /// </summary>
        public DataSet GetListByPage(string DbName, string strWhere, string orderby, int startIndex, int endIndex)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("SELECT * FROM ( ");
            builder.Append(" SELECT ROW_NUMBER() OVER (");
            // orderby is prefixed with T., so only its first column gets the alias; e.g. "Num
            // desc" becomes order by T.Num desc. A blank orderby falls back to highest Num first,
            // and a null orderby throws on Trim.
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                builder.Append("order by T." + orderby);
            }
            else
            {
                builder.Append("order by T.Num desc");
            }
            builder.Append(")AS Row, T.*  from belrator_cusstock_list T ");
            // strWhere sits inside the subquery, so the filter applies before numbering and row
            // numbers count only matching rows.
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                builder.Append(" WHERE " + strWhere);
            }
            builder.Append(" ) TT");
            builder.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return SQLDBManger.getDbHelper(DbName).Query(builder.ToString());
        }
    }
}
