/*
 * Serves a phone client with branch lists and member-card sales detail, building SQL text by
 * concatenation with single quotes doubled by SqlQuote and running it through the helper for the
 * named database. GetSTypeList first reads three permission flags (a system-wide setting, an
 * all-branches right for the user, and the user's system type), then picks one of three branch
 * queries. SysPassWord is a reversible character shift against a fixed key: encoding adds key
 * character codes, wraps by 128 and surrounds the text with pipes, and decoding strips the outer
 * characters and subtracts.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using DBUtility.DBManager;

namespace DBUtility.PhoneInterface
{
    partial class FZSIIV30 : BasePhoneInterface
    {
        #region 获取分支机构列表
        /// <summary>
        /// Returns branches as TypeID rows; the result depends on the three flags gathered below,
        /// so the flag queries must run before the branch query is built.
        /// </summary>
        public override DataTable GetSTypeList(string DBName, string loginid, string parid)
        {
            // Each flag stays empty when its lookup finds no row, and empty never equals "1", so a
            // missing row counts as not granted.
            string userpower = "";
            string Admin = "";
            string systemAdmin = "";
            string SqlStr_UserPower = "select * from belrator_sysdata where typename='UserPower'";
            DataTable dt_power = SQLDBManger.getDbHelper(DBName).Query(SqlStr_UserPower).Tables[0];
            if (dt_power != null && dt_power.Rows.Count != 0)
            {
                // Per-user branch rights are enforced only when this setting holds the value
                // compared here.
                if (dt_power.Rows[0]["typevalues"].ToString() == "是")
                {
                    userpower = "1";
                }
                else
                {
                    userpower = "0";
                }
            }
            // A right row with rightid '00000' in state 2 marks the user as allowed to see every
            // branch.
            SqlStr_UserPower = "select * from Belrator_SRight where Etypeid='" + SqlQuote(loginid) + "' and rightid='00000' and RState='2';";
            dt_power = SQLDBManger.getDbHelper(DBName).Query(SqlStr_UserPower).Tables[0];
            if (dt_power != null && dt_power.Rows.Count != 0)
            {
                Admin = "1";
            }
            else
            {
                Admin = "0";
            }
            // A systype of "1" exempts the user from per-user branch rights even when those rights
            // are enforced.
            SqlStr_UserPower = "select * from belrator_user where loginid='" + SqlQuote(loginid) + "';";
            dt_power = SQLDBManger.getDbHelper(DBName).Query(SqlStr_UserPower).Tables[0];
            if (dt_power != null && dt_power.Rows.Count != 0)
            {
                if (dt_power.Rows[0]["systype"].ToString() == "1")
                {
                    systemAdmin = "1";
                }
                else
                {
                    systemAdmin = "0";
                }
            }
            string condiction = " 1=1 ";

            string sqlstr = "";
            // Matches children of parid plus parid itself when it has no children (sonnum '0'),
            // excluding deleted branches.
            condiction += " and (ParID ='" + SqlQuote(parid) + "' Or (BranchID='" + SqlQuote(parid) + "' and sonnum='0'))  and deleted='0'  ";
            // For parid "110" both the parent filter and the deleted filter are dropped, so every
            // branch row matches.
            if (parid == "110")
                condiction = " 1=1 ";
            // Only a non-system user under enforced rights is limited; every other case falls
            // through to the unrestricted query.
            if (userpower == "1" && systemAdmin != "1")
            {
                if (Admin == "1")
                {
                    //管理员显示全部
                    sqlstr = "select BranchID as TypeID,UserCode,FullName,Sonnum,Leveal,ParID from Branch a where " + condiction;
                }
                else
                {
                    // The join keeps only branches whose ID appears as a RightID for this user in
                    // state 1 or 2.
                    sqlstr = "select BranchID as TypeID,UserCode,FullName,Sonnum,Leveal,ParID from Branch a join Belrator_SRight b on a.BranchID=b.RightID where " + condiction + " and b.Etypeid='" + SqlQuote(loginid) + "' and (b.RState='2' or b.RState='1');";
                }
            }
            else
            {
                sqlstr = "select BranchID as TypeID,UserCode,FullName,Sonnum,Leveal,ParID from Branch a where " + condiction;
            }

            return SQLDBManger.getDbHelper(DBName).Query(sqlstr).Tables[0];
        }
        #endregion
        #region 获取非自助会员消费明细
        /// <summary>
        /// Lists bill lines for member cards, one row per product, color and size, ordered by
        /// product, color, size.
        /// </summary>
        public override DataTable GetFZVipCardConsumptionDetail(string DBName, string LoginID, string BillType, string BillID)
        {
            string Condiction = " 1=1 ";
            // Empty or null filters are skipped, so with both empty every member bill is returned.
            if (!string.IsNullOrEmpty(BillType))
            {
                Condiction += " and b.vchtype='" + SqlQuote(BillType) + "'";
            }
            if (!string.IsNullOrEmpty(BillID))
            {
                Condiction += " and b.vchcode='" + SqlQuote(BillID) + "' ";
            }
            // Inner joins drop lines lacking a product, color or size row, while the left joins
            // keep bills whose card or card type is missing; abs makes quantities, totals and
            // prices positive whatever their stored sign.
            string sqlstr = string.Format(@"select p.typeid,p.FullName,p.UserCode, d.SaveMoney CZTotal,d.AllConsume SumTotal, d.HolderName VipCardName,d.cardno as cardno,d.CardTypeID as CardType,bb.name CardTypename,CONVERT(varchar(10),b.Date,121) as BillDate,b.vipCardID as CardID,
                     bn.name as BillName,b.vchcode,b.number as billcode,CAST(abs(deta.Qty) as numeric(12,0)) Qty,CAST(abs(deta.Tax_Total) as numeric(16,2)) Total,CAST(abs(f.TaxPrice) as numeric(16,2)) Price,f.Unit,b.comment,
                     deta.ColorID,deta.SizeID,cl.Name ColorName,si.Name as SizeName
                     from Dlyndx b 
                     left join VipCards d on b.vipcardid=d.cardid 
                     join DlyData f on f.Vchcode=b.Vchcode
                     join PType p on f.PtypeId=p.TypeID
                     join vchtype bn on b.vchtype=bn.vchtype left join VipCardTypes bb on d.CardTypeID=bb.OrderID 
                     join DlyDataDetail deta on f.Vchcode=deta.Vchcode and f.PHRows=deta.PHRows
                     join Color cl on deta.ColorID=cl.ColorID
                     join Size si on deta.SizeID=si.SizeId
                     where  " + Condiction + @" and  b.vipCardID>0  order by   p.typeid,deta.ColorID,deta.SizeID ");
            return SQLDBManger.getDbHelper(DBName).Query(sqlstr).Tables[0];
        }
        #endregion

        /// <summary>
        /// Doubling each single quote keeps a value inside its SQL string literal; null passes
        /// through unchanged.
        /// </summary>
        private static string SqlQuote(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// encodeType -1 decodes; any other value encodes.
        /// </summary>
        public static string SysPassWord(string str, int encodeType)
        {
            string Key1, Key2, Key, Result;
            int i, Times;
            Key1 = "ChewgForfouInfoMatiograsp";
            Key2 = "Soraoubed";
            Key = Key1 + Key2;
            Times = Key.Length;
            Result = "";
            // Empty input is returned as is, without pipes.
            if (str == "")
            {
                return str;
            }
            if (encodeType == -1)
            {
                string InStr;
                // Drops the first and last characters, the pipes added by encoding.
                InStr = str.Substring(1, str.Length - 2);
                for (i = 0; i < InStr.Length; i++)
                {
                    int iAsc, keyAsc;
                    iAsc = InStr[i];
                    // Decoding uses the same key position per index as encoding, so each character
                    // is shifted back by the same amount.
                    keyAsc = Key[(i % (Times + 1))];
                    int result;
                    char ch;
                    result = iAsc - keyAsc;
                    // Undoes the encode wrap: with a key code of 100, 'A' (65) encodes as
                    // 165−128=37, and 37−100=−63 decodes as −63+128=65.
                    if (result < 0)
                    {
                        ch = Convert.ToChar(result + 128);
                        Result = Result + ch;
                    }
                    else
                    {
                        ch = Convert.ToChar(result);
                        Result = Result + ch;
                    }
                }
            }
            else
            {
                for (i = 0; i < str.Length; i++)
                {
                    int iAsc, keyAsc, result;
                    char ch;
                    iAsc = str[i];
                    keyAsc = Key[(i % (Times + 1))];
                    result = iAsc + keyAsc;
                    if (result > 127)
                    {
                        ch = Convert.ToChar(result - 128);
                        Result = Result + ch;
                    }
                    else
                    {
                        ch = Convert.ToChar(result);
                        Result = Result + ch;
                    }
                }
                // The surrounding pipes are what decoding strips.
                Result = "|" + Result + "|";
            }
            return Result;
        }
    }
}
