/*
 * Serves phone-side attendance for a chosen database: it records sign-ins and sign-outs, adds a
 * note to a record, reads one user's state for today and lists attendance over a date range. Every
 * method builds T-SQL text by concatenation, passes caller values through SqlText, and runs it
 * through DBManager.SQLDBManger.getDbHelper(DbName). SubmitUserKaoQin drives the write path. It
 * calls GetIfQian, GetLoginid, Week with ifweeks and ifdates or ifdatesjiaban, and ifloginids as
 * gates in that order, then grades the time against belrator_userkaoqinset before inserting. The
 * write methods report through a one-item ReturnList whose Success string carries a code, while
 * GetUserKaoQinList and GetUserKaoQinState return an empty DataTable when an exception occurs.
 */
using Model.JsonClass;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;

namespace DBUtility.PhoneInterface
{
   /// <summary>
   /// Keeps no fields, so every call stands alone; DbName picks the database for each query.
   /// </summary>
   public class Belrator_UserKaoQin
    {
       /// <summary>
       /// 获取当前星期
       /// </summary>
       /// <returns></returns>
       public string Week()
       {
           // The array starts with Sunday because DayOfWeek numbers Sunday as 0; on a Wednesday
           // DayOfWeek is 3 and weeks[3] is returned. ifweeks looks for this text inside the
           // configured working-day list.
           string[] weeks = { "周日", "周一", "周二", "周三", "周四", "周五", "周六" };
           return weeks[Convert.ToInt32(DateTime.Now.DayOfWeek)];
       }

        /// <summary>
        /// 获取考勤
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="LoginID"></param>
        /// <returns></returns>
       public DataTable GetUserKaoQinList(string DbName, string LoginID,string BeginDate,string EndDate,string OneSelf,string UseID,string State)
       {
           
           // Returned with no columns when the procedure call reports false or any step throws, so
           // callers get an empty table instead of an exception.
           DataTable dtday = new DataTable();
               try
               {
                   bool isruncenss=false;
                   StringBuilder sbr = new StringBuilder();
                   string dates = DateTime.Now.ToString("yyyy-MM-dd");
                   string areacent = "";
                   IDataParameter[] parameters ={
                                                    new SqlParameter("@BeginDate",BeginDate),
                                                    new SqlParameter("@EndDate",EndDate)
                                                };
                   // The report query below runs only when IsRunProcedure returns true for the
                   // same BeginDate and EndDate; otherwise the empty table is returned.
                   if (DBManager.SQLDBManger.getDbHelper(DbName).IsRunProcedure("PR_Belrator_DateTest", parameters))
                   {
                       isruncenss = true;
                   }
                   else
                   {
                       isruncenss = false;
                   }
                   string kaoqinsta = "";
                   if (isruncenss)
                   {

                       // OneSelf "1" lists only the caller. Any other value lists everyone except
                       // the caller, narrowed to UseID when it is non-empty. For example, OneSelf
                       // "0", LoginID "a" and UseID "b" gives rows for b only.
                       if (OneSelf == "1")
                       {
                           areacent = "  and UU.LoginID='" + SqlText(LoginID) + "'    ";
                       }
                       else
                       {
                           if (UseID.ToString() != "")
                           {
                               areacent = "  and UU.LoginID!='" + SqlText(LoginID) + "'  and UU.LoginID='" + SqlText(UseID) + "'    ";
                           }
                           else
                           {
                               areacent = "  and UU.LoginID!='" + SqlText(LoginID) + "'        ";
                           }
                       }
                       // State "1" keeps days whose sign-in state is '0', and "2" keeps days whose
                       // sign-in state is anything else. "0" or any other value adds no filter.
                       // Because both tests read A.state, days with no sign-in record (A.state
                       // NULL) fail either comparison and drop out whenever State is "1" or "2".
                       if (State != "0")
                       {
                           if (State == "1")
                           {
                               kaoqinsta = "  and  A.state='0'  ";
                           }
                           else if (State == "2")
                           {
                               kaoqinsta = "  and  A.state!='0'  ";
                           }
                       }





                       sbr.Append("  SELECT UU.SingDate DATE,UU.LoginID,UU.LoginName,A.Week,A.num SingInID, '1' SignIn,A.state SignInState,A.signtimer SignInTimer,  ");
                       sbr.Append(" A.Longitude SignInLongitude, A.Latitude SignInLatitude,A.Address SignInAddress,A.say SignInSay,A.Image1 SignInImage1,A.Image2   ");
                       sbr.Append(" SignInImage2,A.Image3 SignInImage3,B.num  SignOutID,B.Longitude SignOutLongitude,B.Latitude SignOutLatitude,  ");
                       sbr.Append(" B.Address SignOutAddress,B.Image1 SignOutImage1,B.Image2 SignOutImage2,B.Image3 SignOutImage3,'2'  SignOut,B.state SignOutState  ");
                       // The inner select pairs every Belrator_DateTest date with every active
                       // user (not deleted, not stopped, non-empty LoginID). Each user therefore
                       // gets one row per day even without any attendance record.
                       sbr.Append("  ,B.signtimer SignOutTimer,B.say SignOutSay  FROM   (SELECT SingDate,LOGINID,LOGINNAME    FROM  Belrator_DateTest,BELRATOR_USER D WHERE D.DELETED='0'   ");
                       sbr.Append("  AND ISSTOP='0' AND LOGINID!='')  UU  ");
                       // A and B are the same table joined twice, A for sign-in (signtype 1) and B
                       // for sign-out (signtype 2), so one output row carries both halves of a
                       // day. The date range sits in the join conditions, so only records inside
                       // BeginDate..EndDate attach while the day rows stay.
                       sbr.Append("   LEFT JOIN belrator_userkaoqin A ON  A.LOGINID=  UU.LOGINID AND A.DATE=UU.SingDate AND A.signtype=1    and A.Date>='" + SqlText(BeginDate) + "'   AND A.Date<='" + SqlText(EndDate) + "'    ");
                       sbr.Append("    LEFT JOIN belrator_userkaoqin b ON  B.LOGINID=  UU.LOGINID AND B.DATE=UU.SingDate AND B.signtype=2    and b.Date>='" + SqlText(BeginDate) + "'     AND b.Date<='" + SqlText(EndDate) + "'    ");
                       // "WHERE 1=1" lets each optional filter start with "and".
                       sbr.Append("  WHERE 1=1   " + areacent + kaoqinsta);
                       sbr.Append("      ORDER BY  UU.SingDate DESC, UU.LoginID ASC  ");
                       dtday = DBManager.SQLDBManger.getDbHelper(DbName).Query(sbr.ToString()).Tables[0];
                   }

              

               }
               catch (Exception es)
               {
                   string message = es.Message;
               }


                       return dtday;
       }
       /// <summary>
       /// 考勤说明提交
       /// </summary>
       /// <param name="DbName"></param>
       /// <param name="LoginID"></param>
       /// <param name="SignType"></param>
       /// <param name="SignID"></param>
       /// <param name="Say"></param>
       /// <returns></returns>
       public List<Model.JsonClass.ReturnList> SubmitKaoQinSay(string DbName, string LoginID,string SignType, string SignID, string Say,string Date)
       {
           // Success is "1" when at least one row was updated. It is "0" when nothing matched or
           // an exception occurred; in the exception case the message fills both MsgType and
           // Detail.
           string succes = "0";
           List<Model.JsonClass.ReturnList> rlist = new List<ReturnList>();

           try
           {
               StringBuilder sbr = new StringBuilder();

               string dates = DateTime.Now.ToString("yyyy-MM-dd");

               // The record is located by Date, LoginID and SignType together, so the note lands
               // on that day's sign-in ("1") or sign-out ("2") record. Every matching row is
               // updated.
               sbr.Append("  update Belrator_UserKaoQin  set Say='" + SqlText(Say) + "' where date='"+SqlText(Date)+"'  and loginid='" + SqlText(LoginID) + "' and signtype='"+SqlText(SignType)+"'  ");
               if (DBManager.SQLDBManger.getDbHelper(DbName).ExecuteSql(sbr.ToString()) > 0)
               {
                   succes = "1";
               }
               else
               {
                   succes = "0";
               }

               rlist.Add(new ReturnList() { Success = succes.ToString(), MsgType = "", Detail = "" });
           }
           catch (Exception es)
           {
               string message = es.Message;
               rlist.Add(new ReturnList() { Success = succes.ToString(), MsgType = es.Message, Detail = es.Message });
           }
           return rlist;
       }
        /// <summary>
        /// 获取考勤状态
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="LoginID"></param>
        /// <returns></returns>
       public DataTable GetUserKaoQinState(string DbName, string LoginID)
       {
           DataTable userstatetable = new DataTable();
           try
           {
               StringBuilder sbr = new StringBuilder();

               string dates = DateTime.Now.ToString("yyyy-MM-dd");


               // The derived table ff unions two halves for today: sign-in rows with their
               // matching sign-out, and sign-out rows with their matching sign-in, so a user who
               // only signed out still appears. When both records exist, the halves produce
               // identical rows and UNION collapses them into one.
               sbr.Append("  select Belrator_User.LoginID,loginname FullName,ff.SignIn,isnull(SignInState,'0') SignInState,SignInTimer,SignInSay  ");
               sbr.Append("  , ff.SignOut,isnull(ff.SignOutState,'0') SignOutState,ff.SignOutTimer,SignOutSay from Belrator_User  ");
               sbr.Append("    left JOIN (  ");
               sbr.Append("  select belrator_userkaoqin.LoginID,belrator_userkaoqin.date, '1' SignIn,isnull(state,'0') SignInState,signtimer SignInTimer,say SignInSay  ");
               sbr.Append("  ,signoutdt. SignOut,signoutdt.SignOutState,signoutdt.SignOutTimer,signoutdt.SignOutSay from belrator_userkaoqin ");
               sbr.Append("  left join (select LoginID,date, '1' SignOut,isnull(state,'0') SignOutState,signtimer SignOutTimer,say SignOutSay from  belrator_userkaoqin  ");
               sbr.Append("  where signtype=2 and date='" + dates + "' )signoutdt on signoutdt.LoginID=belrator_userkaoqin.LoginID   and   ");
               sbr.Append("  signoutdt.date=belrator_userkaoqin.date   where signtype=1 and belrator_userkaoqin.date='" + dates + "'   ");
               sbr.Append("  union   ");
               sbr.Append("   select belrator_userkaoqin.LoginID,belrator_userkaoqin.date,signindt. SignIn,signindt.SignInState,signindt.SignInTimer,signindt.SignInSay   ");
               sbr.Append("   , '1' SignOut,isnull(state,'0') SignOutState,signtimer SignOutTimer,say SignOutSay    ");
               sbr.Append("  from belrator_userkaoqin  ");
               sbr.Append("  left join (select LoginID,date, '1' SignIn ,isnull(state,'0') SignInState ,signtimer SignInTimer ,say SignInSay  from  belrator_userkaoqin  ");
               sbr.Append("  where signtype=1 and date='" + dates + "' )signindt on signindt.LoginID=belrator_userkaoqin.LoginID   and   ");
               sbr.Append("   signindt.date=belrator_userkaoqin.date   where signtype=2 and belrator_userkaoqin.date='" + dates + "' )ff on ff.LoginID=Belrator_User.LoginID  ");
               // Because this WHERE tests ff.date, a user with no record today yields no rows at
               // all. The isnull calls only default a missing half to state '0' when the other
               // half exists.
               sbr.Append("      where  Belrator_User.LoginID='" + SqlText(LoginID) + "' and ff.date='" + dates + "'   ");

               userstatetable = DBManager.SQLDBManger.getDbHelper(DbName).Query(sbr.ToString()).Tables[0];

           }
           catch (Exception es)
           {
               string message = es.Message;
           }
           return userstatetable;
       }

       /// <summary>
       /// 提交考勤
       /// </summary>
       /// <param name="DbName"></param>
       /// <param name="LoginID"></param>
       /// <param name="SignType"></param>
       /// <param name="Longitude"></param>
       /// <param name="Latitude"></param>
       /// <param name="Address"></param>
       /// <param name="Distance"></param>
       /// <param name="Image1"></param>
       /// <param name="Image2"></param>
       /// <param name="Image3"></param>
       /// <param name="SAY"></param>
       /// <param name="PhoneNum"></param>


       /// <returns></returns>
       public List<Model.JsonClass.ReturnList> SubmitUserKaoQin(string DbName, string EditionName, string LoginID, string SignType, string Longitude, string Latitude, string Address, string Distance, string Image1, string Image2, string Image3, string SAY, string PhoneNum)
       {
           // Success codes, checked in this order, with the first failure returning at once: "4"
           // this SignType is already recorded today; "6" the phone was used today by another
           // login; "2" today is not an attendance day; "3" the login is not attendance staff; "5"
           // there are no attendance settings; "1" the record was inserted; "0" the insert
           // affected nothing or an exception occurred.
           string succes = "0";
           List<Model.JsonClass.ReturnList> rlist = new List<ReturnList>();

           try
           {
               StringBuilder sbr = new StringBuilder();


               string DATEW = DateTime.Now.ToString("yyyy-MM-dd");
               string STATE = "0";//考勤类型(上下班是否迟到)
               string CHOICE_START = DateTime.Now.ToString("HH:mm:ss");//签到时间
               // WEEKS takes the current culture's full day name from "dddd" and is only stored in
               // the row; the working-day check uses Week() instead.
               string WEEKS = DateTime.Now.ToString("dddd");//周几

                // Stops a second record of the same SignType for this login on the same day.
                if (GetIfQian(DbName, DATEW, LoginID, SignType))
                {
                    rlist.Add(new ReturnList() { Success = "4", MsgType = "", Detail = SignType == "2" ? "业务员已经签退！" : "业务员已经签到！" });
                    return rlist;
                }



                    //通过手机号判断是不是唯一考勤，同一天只能由同一个员工签到签退
                 DataTable sj = GetLoginid(DbName, PhoneNum, DATEW);
                 // Only the first row is compared. If it belongs to a different LoginID, the phone
                 // is refused for today, while rows from the caller's own earlier sign-in pass.
                 if (sj.Rows.Count > 0 && sj.Rows[0][0].ToString() != LoginID)
                 {
                     //不可以
                     rlist.Add(new ReturnList() { Success = "6", MsgType = "", Detail = "当前手机今日已被“" + sj.Rows[0]["loginname"].ToString() + "”考勤使用" });
                     return rlist;

                 }


                 string kaoqineweek = Week();
                 // If the weekday is not among the working days, the date must be listed as type
                 // '1'; if it is a working day, a date listed as type '2' is refused. For example,
                 // an unconfigured Saturday that is not listed gives "2", and a configured Monday
                 // listed as type '2' also gives "2".
                 if (!(ifweeks(DbName, kaoqineweek)))
                 {
                     if (!ifdatesjiaban(DbName, DATEW))
                     {
                         rlist.Add(new ReturnList() { Success = "2", MsgType = "", Detail = "当前日期不属于考勤周期" });
                         return rlist;
                     }
                 }
                 else if (ifdates(DbName, DATEW))
                 {
                     rlist.Add(new ReturnList() { Success = "2", MsgType = "", Detail = "当前日期不属于考勤周期" });
                     return rlist;
                 }

                 if (!(ifloginids(DbName, LoginID)))
                 {
                     rlist.Add(new ReturnList() { Success = "3", MsgType = "", Detail = "业务员不属于考勤人员！" });
                     return rlist;
                 }


               // Starting values only; both are replaced from the settings row, or the method
               // returns "5".
               DateTime kaoqinbegintimeer = DateTime.Parse(DateTime.Now.ToString("HH:mm:ss"));
               DateTime kaoqinendtimeer = DateTime.Parse(DateTime.Now.ToString("HH:mm:ss"));
               string sqlstr = "   select kaoqinbegintime,kaoqinendtime from belrator_userkaoqinset ";
               DataTable dts = DBManager.SQLDBManger.getDbHelper(DbName).Query(sqlstr).Tables[0];
               if (dts.Rows.Count > 0)
               {
                   // Parsing, formatting to HH:mm:ss and parsing again drops any stored date part.
                   // The result is today's date with the configured time of day, so comparisons
                   // with Convert.ToDateTime(CHOICE_START) compare times only.
                   kaoqinbegintimeer = DateTime.Parse(DateTime.Parse(dts.Rows[0]["kaoqinbegintime"].ToString()).ToString("HH:mm:ss"));
                   kaoqinendtimeer = DateTime.Parse(DateTime.Parse(dts.Rows[0]["kaoqinendtime"].ToString()).ToString("HH:mm:ss"));

               }
               else
               {
                   rlist.Add(new ReturnList() { Success = "5", MsgType = "", Detail = "没有进行考勤设置！" });
                   return rlist;
               }


               // These thresholds are in minutes. An empty or NULL column leaves 0, which turns
               // off the graded rule for that sign type. A non-numeric value makes int.Parse
               // throw, and the catch returns "0" with the message.
               int userlate = 0;
               int userlates = 0;
               int useroverTime = 0;
               int useroverTimes = 0;

               sqlstr = "   select KaoqinLAteTime,KaoqinLAteTime2,KaoqinoverTime,KaoqinoverTime2 from belrator_userkaoqinset ";
               DataTable dt2s = DBManager.SQLDBManger.getDbHelper(DbName).Query(sqlstr).Tables[0];
               if (dt2s.Rows.Count > 0)
               {
                   if (!string.IsNullOrEmpty(dt2s.Rows[0]["KaoqinLAteTime"].ToString()))
                   {
                       userlate = int.Parse(dt2s.Rows[0]["KaoqinLAteTime"].ToString());
                   }
                   if (!string.IsNullOrEmpty(dt2s.Rows[0]["KaoqinLAteTime2"].ToString()))
                   {
                       userlates = int.Parse(dt2s.Rows[0]["KaoqinLAteTime2"].ToString());
                   }
                   if (!string.IsNullOrEmpty(dt2s.Rows[0]["KaoqinoverTime"].ToString()))
                   {
                       useroverTime = int.Parse(dt2s.Rows[0]["KaoqinoverTime"].ToString());
                   }
                   if (!string.IsNullOrEmpty(dt2s.Rows[0]["KaoqinoverTime2"].ToString()))
                   {
                       useroverTimes = int.Parse(dt2s.Rows[0]["KaoqinoverTime2"].ToString());
                   }
               }


               // A sign-in at or before the start time keeps STATE "0". A later one measures
               // lateness as Hours*60 + Minutes of the gap, with seconds dropped.
               if (SignType == "1")
               {
                   if (DateTime.Compare(kaoqinbegintimeer, Convert.ToDateTime(CHOICE_START)) >= 0)
                   {
                       //1不迟到，2迟到,0是还没到时间
                       STATE = "0";
                   }
                   else
                   {
                       TimeSpan tsone = new TimeSpan(kaoqinbegintimeer.Ticks);
                       kaoqinbegintimeer = DateTime.Parse(DateTime.Now.ToString("HH:mm:ss"));
                       TimeSpan tstwo = new TimeSpan(kaoqinbegintimeer.Ticks);

                       TimeSpan ts = tsone.Subtract(tstwo).Duration();
                       string chai = ts.Hours.ToString();
                       string chaimi = ts.Minutes.ToString();

                       // With both thresholds set, lateness up to KaoqinLAteTime gives "1", a
                       // value between the two gives "2", and KaoqinLAteTime2 or more gives "3".
                       // For example, with start 09:00 and thresholds 10 and 60, a sign-in at
                       // 09:20:45 is 20 minutes and gives "2", 10:05 is 65 and gives "3", and
                       // 09:08 gives "1".
                       if (userlate > 0 && userlates > 0)
                       {
                           //判断迟到
                           //判断旷工

                           if (int.Parse(chai) * 60 + int.Parse(chaimi) > userlate)
                           {
                               if (int.Parse(chai) * 60 + int.Parse(chaimi) < userlates)
                               {
                                   STATE = "2";
                               }
                               else
                               {
                                   STATE = "3";
                               }
                           }
                           else
                           {
                               STATE = "1";

                           }

                       }
                       else if (DateTime.Compare(Convert.ToDateTime("12:00:00"), Convert.ToDateTime(CHOICE_START)) > 0)
                       {
                           STATE = "1";
                       }
                       else
                       {
                           STATE = "2";
                       }

                   }
               }
               else if (SignType == "2")
               {
                   // A sign-out at or before the end time measures how early it is. A sign-out
                   // after the end time gives STATE "0".
                   if (DateTime.Compare(kaoqinendtimeer, Convert.ToDateTime(CHOICE_START)) >= 0)
                   {
                       //1不迟到，2迟到,0还没到时间
                       TimeSpan tsone = new TimeSpan(kaoqinendtimeer.Ticks);
                       kaoqinbegintimeer = DateTime.Parse(DateTime.Now.ToString("HH:mm:ss"));
                       TimeSpan tstwo = new TimeSpan(kaoqinbegintimeer.Ticks);
                       TimeSpan ts = tsone.Subtract(tstwo).Duration();
                       string chai = ts.Hours.ToString();
                       string chaimi = ts.Minutes.ToString();

                       // For example, with end 18:00 and thresholds 15 and 60, signing out at
                       // 17:30 is 30 minutes and gives "2", 16:50 is 70 and gives "3", and 17:50
                       // gives "1". Without both thresholds, any sign-out up to the end time gives
                       // "1".
                       if (useroverTime > 0 && useroverTimes > 0)
                       {
                           //判断迟到
                           //判断旷工
                           if (int.Parse(chai) * 60 + int.Parse(chaimi) > useroverTime)
                           {
                               if (int.Parse(chai) * 60 + int.Parse(chaimi) < useroverTimes)
                               {
                                   STATE = "2";
                               }
                               else
                               {
                                   STATE = "3";
                               }
                           }
                           else
                           {
                               STATE = "1";

                           }

                       }
                       else
                       {
                           STATE = "1";

                       }
                   }
                   else
                   {
                       STATE = "0";
                   }
               }




               // A SignType other than "1" or "2" arrives here with STATE "0" and is still
               // inserted. STATE goes in unquoted as a number. DATEW, WEEKS and CHOICE_START are
               // built in this method, and every caller value goes through SqlText.
               sbr.Append(" insert into Belrator_UserKaoQin(LoginID,Date,Week,SignType,SignTimer,State,Longitude,Latitude,Address,Distance,Image1,Image2,Image3,Say,PhoneNum) ");
               sbr.Append(" VALUES ('" + SqlText(LoginID) + "','" + DATEW + "','" + WEEKS + "','" + SqlText(SignType) + "','" + CHOICE_START + "'," + STATE + ",'" + SqlText(Longitude) + "','" + SqlText(Latitude) + "','" + SqlText(Address) + "','" + SqlText(Distance) + "','" + SqlText(Image1) + "','" + SqlText(Image2) + "','" + SqlText(Image3) + "','" + SqlText(SAY) + "','"+SqlText(PhoneNum)+"') ");

               if (DBManager.SQLDBManger.getDbHelper(DbName).ExecuteSql(sbr.ToString()) > 0)
               {
                   succes = "1";
               }
               else
               {
                   succes = "0";
               }

               rlist.Add(new ReturnList() { Success = succes.ToString(), MsgType = "", Detail = "" });
           }
           catch (Exception es)
           {
               string message = es.Message;
               rlist.Add(new ReturnList() { Success = succes.ToString(), MsgType = es.Message, Detail = es.Message });
           }
           return rlist;

       }

       /// <summary>
       /// 判断考勤星期
       /// </summary>
       /// <param name="DbName"></param>
       /// <param name="weeks"></param>
       /// <returns></returns>
       public bool ifweeks(string DbName, string weeks)
       {
           // Defaults to true, so with no settings row every weekday counts as a working day.
           // Otherwise it is a plain substring test on the stored text, e.g. "周一周二周三" contains
           // "周二".
           bool pdkao = true;

           string weeksql = "   select kaoqinweeks from belrator_userkaoqinset  ";
           DataTable dts = DBManager.SQLDBManger.getDbHelper(DbName).Query(weeksql).Tables[0];
           if (dts.Rows.Count > 0)
           {
               if (dts.Rows[0][0].ToString().Contains(weeks))
               {
                   pdkao = true;
               }
               else
               {
                   pdkao = false;
               }
           }

           return pdkao;
       }
       /// <summary>
       /// 判断考勤日期
       /// </summary>
       /// <param name="DbName"></param>
       /// <param name="weeks"></param>
       /// <returns></returns>
       public bool ifdates(string DbName, string weeks)
       {
           // True when the date (passed in as weeks, in yyyy-MM-dd form) is listed with type '2'.
           // SubmitUserKaoQin refuses such dates even on a working weekday.
           bool pdkao = true;

           string weeksql = "   select count(*) from belrator_userkaoqindate where kaoqindate='" + SqlText(weeks) + "'  and type='2' ";
           DataTable dts = DBManager.SQLDBManger.getDbHelper(DbName).Query(weeksql).Tables[0];
           if (dts.Rows.Count > 0)
           {
               if (dts.Rows[0][0].ToString() == "0")
               {
                   pdkao = false;
               }
               else
               {
                   pdkao = true;
               }
           }

           return pdkao;
       }




       /// <summary>
       /// 判断加班日期
       /// </summary>
       /// <param name="DbName"></param>
       /// <param name="weeks"></param>
       /// <returns></returns>
       public bool ifdatesjiaban(string DbName, string weeks)
       {
           // True when the date is listed with type '1', which lets SubmitUserKaoQin accept it on
           // a weekday outside the working days.
           bool pdkao = true;//true可以执行

           string weeksql = "   select count(*) from belrator_userkaoqindate where kaoqindate='" + SqlText(weeks) + "'  and type='1' ";
           DataTable dts = DBManager.SQLDBManger.getDbHelper(DbName).Query(weeksql).Tables[0];
           if (dts.Rows.Count > 0)
           {
               if (dts.Rows[0][0].ToString() == "0")
               {
                   pdkao = false;
               }
               else
               {
                   pdkao = true;
               }
           }

           return pdkao;
       }


        /// <summary>
        /// 判断 是否属于考勤人员
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="weeks"></param>
        /// <returns></returns>
       public bool ifloginids(string DbName, string weeks)
       {
           // True only when the login appears at least once as kaoqinloginid; a zero count or no
           // row gives false.
           bool pdkao = true;//true可以执行

           string weeksql = "   select count(*)  from belrator_userkaoqindata    where kaoqinloginid='" + SqlText(weeks) + "'  ";
           DataTable dts = DBManager.SQLDBManger.getDbHelper(DbName).Query(weeksql).Tables[0];
           if (dts.Rows.Count > 0)
           {
               if (dts.Rows[0][0].ToString() == "0")
               {
                   pdkao = false;
               }
               else
               {
                   pdkao = true;
               }
           }
           else
           {
               pdkao = false;
           }

           return pdkao;
       }



        /// <summary>
        /// 判断业务员是否已经考勤
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="date"></param>
        /// <param name="login"></param>
        /// <param name="signtype"></param>
        /// <returns></returns>
       public bool GetIfQian(string DbName, string date,string login,string signtype)
       {
           // True when at least one record of this SignType exists for the login on that date.
           bool pd = false;
           string weeksql = "  select count(*) shu from belrator_userkaoqin where LoginID='"+SqlText(login)+"' and DATE='"+SqlText(date)+"' and SignType='"+SqlText(signtype)+"' ";
           DataTable dts = DBManager.SQLDBManger.getDbHelper(DbName).Query(weeksql).Tables[0];
           if (dts.Rows.Count > 0)
           {
               if (dts.Rows[0][0].ToString() != "0")
               {
                   pd = true;
               }
           }

           return pd;
       }


       public DataTable GetLoginid(string DbName, string phonenum, string date)
       {
           DataTable dt = new DataTable(); 
           // Returns one row per attendance record with that phone on the date, so a login that
           // already signed in and out appears twice. The LEFT JOIN keeps records whose login has
           // no user row, with NULL LoginID and name.
           string weeksql = " select belrator_user.LoginID,belrator_user.loginname from  Belrator_UserKaoQin left join belrator_user on belrator_user.LoginID=Belrator_UserKaoQin.LoginID  where  PhoneNum='" + SqlText(phonenum) + "' and Date='" + SqlText(date) + "' ";
           dt = DBManager.SQLDBManger.getDbHelper(DbName).Query(weeksql).Tables[0];
           return dt;
       }


       private static string SqlText(string value)
       {
           // Doubles each single quote so the value stays inside the '...' literal it is
           // concatenated into, e.g. O'Neil becomes O''Neil. A null comes back as null, which
           // string concatenation turns into an empty literal ''.
           return value == null ? null : value.Replace("'", "''");
       }

    }
}
