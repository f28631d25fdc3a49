/*
 * Registers a new member card by filling a parameter dictionary for the stored procedure
 * FN_FZSetVipCard, then stores an optional base64 photo in VIPGraph under the card id that comes
 * back. When the procedure yields no rows, it looks for an existing card with the same card number
 * and holder name and uses that id instead. The method returns the id, a fixed message text when
 * no id is found, or "-1" when an exception escapes. All other behaviour is inherited from
 * FZSIIV80.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

namespace DBUtility.PhoneInterface
{
    class FZSIIV87 : FZSIIV80
    {


        //会员新建
        public override string InsertVipCard(string DbName, Model.InsertVip back)
        {
            try
            {
                Dictionary<string, object> dicWhere = new Dictionary<string, object>();
                Dictionary<string, object> dicWhere2 = new Dictionary<string, object>();
                // Starting with an empty table means that, if the procedure call throws,
                // Rows.Count is 0 and the fallback lookup runs.
                DataTable dt = new DataTable();

                // A new card is sent with id zero; the real id is read from the procedure's first
                // result cell.
                dicWhere["CardId"] = "0";
                dicWhere["HolderName"] = back.Person;
                dicWhere["HolderTel"] = back.Mobile;
                dicWhere["Birthday"] = back.Birthday;
                dicWhere["HolderID"] = back.IDCard;
                // The format gives a day-only string with no time part; makeDate uses the same
                // value.
                dicWhere["HandOutDate"] = DateTime.Now.ToString("yyyy-MM-dd");
                dicWhere["Email"] = back.Email;
                dicWhere["sex"] = back.SexType;
                dicWhere["HolderAdd"] = back.Address;
                dicWhere["Holderwork"] = back.Company;
                dicWhere["Comment"] = back.Comment;
                dicWhere["AllConsume"] = "0";
                dicWhere["AllIntegral"] = "0";
                dicWhere["LJXFJFJE"] = "0";
                dicWhere["isover"] = "0";
                // The stored password is the result of FZSIIV30.SysPassWord applied to back.PWD
                // with mode 1, not the raw value.
                dicWhere["PassWord"] = FZSIIV30.SysPassWord(back.PWD, 1);
                dicWhere["Custom1"] = "";
                dicWhere["Custom2"] = "";
                dicWhere["Custom3"] = "";
                dicWhere["Custom4"] = "";
                dicWhere["Custom5"] = "";
                dicWhere["BranchID"] = back.STypeID;
                dicWhere["CardNo"] = back.CardNO;
                dicWhere["Typeid"] = back.CardTypeID;
                dicWhere["makeDate"] = DateTime.Now.ToString("yyyy-MM-dd");
                dicWhere["State"] = "1";
                // Expiry is a fixed constant, not computed from the card type.
                dicWhere["validDate"] = "2099-12-31";
                // The HolderPY value is derived from the holder's name by GetChineseSpell.Convert.
                dicWhere["HolderPY"] = GetChineseSpell.Convert(back.Person);
                dicWhere["UndoIntegral"] = "0";
                dicWhere["BirthType"] = "0";
                dicWhere["etypeid"] = "";
                dicWhere["momname"] = "";
                dicWhere["expectbornday"] = "";
                dicWhere["babyname"] = "";
                dicWhere["babybirthday"] = "";
                dicWhere["babyBirthType"] = "2";
                // The holder's SexType is reused for babysex.
                dicWhere["babysex"] = back.SexType;
                dicWhere["paperdiaper"] = "";
                dicWhere["Milkpowder1"] = "";
                dicWhere["Milkpowder2"] = "";
                dicWhere["Milkpowder3"] = "";
                dicWhere["Milkpowder4"] = "";
                dicWhere["RecommendVipID"] = "0";
                dicWhere["operatorid"] = "";
                dicWhere["opbranchid"] = "";
                dicWhere["opsiteid"] = "0";
                dicWhere["AllowdibsMoney"] = "0";
                dicWhere["jfold"] = "0";
                dicWhere["jfnew"] = "0";
                try
                {
                     // DataTable.Copy gives dt its own table. Any exception here is ignored, which
                     // leaves dt empty.
                     dt =  DBManager.SQLDBManger.getDbHelper(DbName).sql_table_erp("FN_FZSetVipCard", dt, dicWhere).Copy();
                } catch { }
                string VICID = "";
                if (dt.Rows.Count > 0)
                {
                    // The first column of the first row is taken as the new card id. An empty
                    // value counts as no id.
                    VICID = dt.Rows[0][0].ToString().Trim();
                    if (VICID != "" && !string.IsNullOrEmpty(back.Graph))
                    {
                        // Invalid base64 makes FromBase64String throw, which reaches the outer
                        // catch and returns "-1".
                        byte[] b = Convert.FromBase64String(back.Graph);
                        string sql = "  insert into VIPGraph(CardID,Graph) values('" + VICID + "',@image ) ";
                        DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).Writre(sql, b);
                    }
                }
                else
                {
                    // Quotes are doubled so that a name such as O'Neil matches as O''Neil. A null
                    // name or card number is treated as an empty string.
                    string sql2 = "  select CardID from VipCards where CardNo='" + (back.CardNO ?? "").Replace("'", "''") + "' and HolderName='" + (back.Person ?? "").Replace("'", "''") + "' ";
                    // If several cards match, the first row's id is used.
                    DataTable dt2 = DBManager.SQLDBManger.getDbHelper(DbName).Query(sql2).Tables[0];
                    if (dt2.Rows.Count > 0)
                    {
                        VICID = dt2.Rows[0][0].ToString();
                        if (!string.IsNullOrEmpty(back.Graph))
                        {
                            byte[] b = Convert.FromBase64String(back.Graph);
                            System.IO.MemoryStream stream = new System.IO.MemoryStream(b);
                            b = new System.IO.BinaryReader(stream).ReadBytes(Convert.ToInt32(stream.Length));
                            string sql = "  insert into VIPGraph(CardID,Graph) values('" + VICID + "',@image ) ";
                            DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).Writre(sql, b);
                        }
                    }
                    else
                    {
                        // No matching card leaves the id empty, which produces the message below.
                        VICID = "";
                    }
                }
                // The trim matters for the fallback id, which was not trimmed when it was read.
                if (VICID.Trim() == "")
                {
                    return "卡号已存在！";
                }
                dt.Dispose();
                return VICID;
            }
            catch
            {

            }
            // Reached only when an exception escaped the outer try, such as a failed query or bad
            // photo data.
            return "-1";
        }
    }
}
