/*
 * Copies attendance data from one data-access object into lists of plain string objects for
 * output, and passes attendance submissions on to that object. The object is created once per
 * instance in a readonly field and shared by every method. Unlike the sign-in class, the edition
 * name does not select it and is only handed on by SubmitUserKaoQin. GetUserKaoQinList and
 * GetUserKaoQinState read a DataTable and copy each row into one of the two nested classes at the
 * end. The two submit methods return the data layer's List<ReturnList> as is.
 */
using System.Collections.Generic;
using System.Data;
using Model;
using Model.JsonClass;
using DBUtility.PhoneInterface;

namespace BLL.Interface
{
    public class Belrator_UserKaoQin
    {
        /// <summary>
        /// Built together with the BLL object and never replaced, so all calls on one instance go
        /// through the same data-access object.
        /// </summary>
        private readonly DBUtility.PhoneInterface.Belrator_UserKaoQin dal = new DBUtility.PhoneInterface.Belrator_UserKaoQin();
        /// <summary>
        /// 得到考勤Json数据传出
        /// </summary>
        public List<GetUserKaoQinStateAllData> GetUserKaoQinList(string DbName, string LoginID, string BeginDate, string EndDate,string OneSelf,string UseID,string State)
        {
            DataTable dt = new DataTable();
            // Every argument goes through unchanged. A null table would make the loop below throw
            // on dt.Rows.
            dt = dal.GetUserKaoQinList(DbName, LoginID, BeginDate, EndDate, OneSelf, UseID, State);
            List<GetUserKaoQinStateAllData> Alldata = new List<GetUserKaoQinStateAllData>();
            // One output item per row, in row order; an empty table gives an empty list.
            for (int n = 0; n < dt.Rows.Count; n++)
            {
                // Values are copied with ToString() and no null test, so DBNull becomes "". A
                // column missing from the table makes the indexer throw ArgumentException, so the
                // query must return all twenty-four names used here. One row holds both the
                // sign-in and sign-out values for its date. The column and property are both
                // spelled SingInID, and the copy only works while the query returns exactly that
                // name.
                Alldata.Add(new GetUserKaoQinStateAllData
                {
                    LoginID = dt.Rows[n]["LoginID"].ToString(),
                    LoginName = dt.Rows[n]["LoginName"].ToString(),

                    Date = dt.Rows[n]["Date"].ToString(),
                    SingInID =dt.Rows[n]["SingInID"].ToString(),

                    Week = dt.Rows[n]["Week"].ToString(),
                    SignInTimer = dt.Rows[n]["SignInTimer"].ToString(),
                    SignInState = dt.Rows[n]["SignInState"].ToString(),
                    SignInLongitude = dt.Rows[n]["SignInLongitude"].ToString(),
                    SignInLatitude = dt.Rows[n]["SignInLatitude"].ToString(),

                    SignInAddress = dt.Rows[n]["SignInAddress"].ToString(),
                    SignInSay = dt.Rows[n]["SignInSay"].ToString(),
                    SignInImage1 = dt.Rows[n]["SignInImage1"].ToString(),
                    SignInImage2 = dt.Rows[n]["SignInImage2"].ToString(),
                    SignInImage3 = dt.Rows[n]["SignInImage3"].ToString(),

                    SignOutID = dt.Rows[n]["SignOutID"].ToString(),
                    SignOutTimer = dt.Rows[n]["SignOutTimer"].ToString(),
                    SignOutState = dt.Rows[n]["SignOutState"].ToString(),
                    SignOutLongitude = dt.Rows[n]["SignOutLongitude"].ToString(),
                    SignOutLatitude = dt.Rows[n]["SignOutLatitude"].ToString(),

                    SignOutAddress = dt.Rows[n]["SignOutAddress"].ToString(),
                    SignOutSay = dt.Rows[n]["SignOutSay"].ToString(),
                    SignOutImage1 = dt.Rows[n]["SignOutImage1"].ToString(),
                    SignOutImage2 = dt.Rows[n]["SignOutImage2"].ToString(),
                    SignOutImage3 = dt.Rows[n]["SignOutImage3"].ToString()
                });
            }
            return Alldata;
        }

        /// <summary>
        /// 员工提交考勤
        /// </summary>
        public List<ReturnList> SubmitUserKaoQin(string DbName, string EditionName, string LoginID, string SignType, string Longitude, string Latitude, string Address, string Distance, string Image1, string Image2, string Image3, string SAY,string PhoneNum)
        {
            List<ReturnList> list = new List<ReturnList>();
            // All thirteen arguments, EditionName included, go through in the same order. The
            // returned list comes straight from the data layer.
            return dal.SubmitUserKaoQin(DbName, EditionName, LoginID, SignType, Longitude, Latitude, Address, Distance, Image1, Image2, Image3, SAY, PhoneNum);
        }

        /// <summary>
        /// 员工补考勤
        /// </summary>
        public List<ReturnList> SubmitKaoQinSay(string DbName, string LoginID, string SignType, string SignID, string Say, string Date)
        {
            List<ReturnList> list = new List<ReturnList>();
            // All six arguments pass through in order, and the data layer's list is returned as
            // is.
            return dal.SubmitKaoQinSay(DbName, LoginID, SignType, SignID, Say, Date);
        }

        /// <summary>
        /// 得到考勤Json数据传出
        /// </summary>
        public List<GetUserKaoQinStateData> GetUserKaoQinState(string DbName, string LoginID)
        {
            DataTable dt = new DataTable();
            // Only DbName and LoginID are sent, so no date range or user filter is chosen here.
            dt = dal.GetUserKaoQinState(DbName, LoginID);
            List<GetUserKaoQinStateData> Alldata = new List<GetUserKaoQinStateData>();
            // Same row-to-object copy as GetUserKaoQinList, but with eight columns: DBNull reads
            // as "" and a missing column throws.
            for (int n = 0; n < dt.Rows.Count; n++)
            {
                Alldata.Add(new GetUserKaoQinStateData
                {
                    SignIn = dt.Rows[n]["SignIn"].ToString(),
                    SignInState = dt.Rows[n]["SignInState"].ToString(),
                    SignInTimer = dt.Rows[n]["SignInTimer"].ToString(),
                    SignInSay = dt.Rows[n]["SignInSay"].ToString(),

                    SignOut = dt.Rows[n]["SignOut"].ToString(),
                    SignOutState = dt.Rows[n]["SignOutState"].ToString(),
                    SignOutTimer = dt.Rows[n]["SignOutTimer"].ToString(),
                    SignOutSay = dt.Rows[n]["SignOutSay"].ToString(),
                });
            }
            return Alldata;
        }


        /// <summary>
        /// Flat result of GetUserKaoQinState, holding four sign-in and four sign-out strings. Each
        /// is filled from the column of the same name, so its text is exactly what the table held.
        /// </summary>
        public class GetUserKaoQinStateData
        {
            /// <summary>
            /// 上班签到时间
            /// </summary>
            public string SignIn { get; set; }
            /// <summary>
            /// 上班签到状态
            /// </summary>
            public string SignInState { get; set; }
            /// <summary>
            /// 上班签到时间
            /// </summary>
            public string SignInTimer { get; set; }
            /// <summary>
            /// 上班签到说明
            /// </summary>
            public string SignInSay { get; set; }
            /// <summary>
            /// 下班签到时间
            /// </summary>
            public string SignOut { get; set; }
            /// <summary>
            /// 下班签到状态
            /// </summary>
            public string SignOutState { get; set; }
            /// <summary>
            /// 下班签到时间
            /// </summary>
            public string SignOutTimer { get; set; }
            /// <summary>
            /// 下班签到说明
            /// </summary>
            public string SignOutSay { get; set; }
        }
        /// <summary>
        /// Result item of GetUserKaoQinList, one per table row. Every member is a string copied
        /// from the column of the same name, so numbers, dates and coordinates keep whatever text
        /// form the data layer produced. Because the class is nested, it is the type the methods
        /// above return even if an imported namespace declares the same name.
        /// </summary>
        public class GetUserKaoQinStateAllData
        {
            /// <summary>
            /// 登录账号
            /// </summary>
            public string LoginID { get; set; }
            /// <summary>
            /// 登录名称
            /// </summary>
            public string LoginName { get; set; }
            /// <summary>
            /// 签到日期
            /// </summary>
            public string Date { get; set; }
            /// <summary>
            /// 星期几
            /// </summary>
            public string Week { get; set; }
            /// <summary>
            /// 上班id
            /// </summary>
            public string SingInID { get; set; }
            /// <summary>
            /// 上班签到时间
            /// </summary>
            public string SignInTimer { get; set; }
            /// <summary>
            /// 上班签到状态
            /// </summary>
            public string SignInState { get; set; }
            /// <summary>
            /// 上班签到经度
            /// </summary>
            public string SignInLongitude { get; set; }
            /// <summary>
            /// 上班签到纬度
            /// </summary>
            public string SignInLatitude { get; set; }
            /// <summary>
            /// 上班签到地址
            /// </summary>
            public string SignInAddress { get; set; }
            /// <summary>
            /// 上班签到说明
            /// </summary>
            public string SignInSay { get; set; }
            /// <summary>
            /// 上班签到图片1
            /// </summary>
            public string SignInImage1 { get; set; }
            /// <summary>
            /// 上班签到图片2
            /// </summary>
            public string SignInImage2 { get; set; }
            /// <summary>
            /// 上班签到图片3
            /// </summary>
            public string SignInImage3 { get; set; }

            /// <summary>
            /// 下班id
            /// </summary>
            public string SignOutID { get; set; }
            /// <summary>
            /// 下班签到时间
            /// </summary>
            public string SignOutTimer { get; set; }
            /// <summary>
            /// 下班签到状态
            /// </summary>
            public string SignOutState { get; set; }
            /// <summary>
            /// 下班签到经度
            /// </summary>
            public string SignOutLongitude { get; set; }
            /// <summary>
            /// 下班签到纬度
            /// </summary>
            public string SignOutLatitude { get; set; }
            /// <summary>
            /// 下班签到地址
            /// </summary>
            public string SignOutAddress { get; set; }
            /// <summary>
            /// 下班签到说明
            /// </summary>
            public string SignOutSay { get; set; }
            /// <summary>
            /// 下班签到图片1
            /// </summary>
            public string SignOutImage1 { get; set; }
            /// <summary>
            /// 下班签到图片2
            /// </summary>
            public string SignOutImage2 { get; set; }
            /// <summary>
            /// 下班签到图片3
            /// </summary>
            public string SignOutImage3 { get; set; }

        }
    }
}
