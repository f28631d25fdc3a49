/*
 * Looks up serial-number data through the edition's BasePhoneInterface: the serials on a bill, the
 * recorded movements of a serial, the serials held in a warehouse, and the rows matching a serial.
 * Each method fetches a table, copies it and maps its rows. Only the bill query returns a single
 * delimited string instead of a list, and only it translates the bill type to an id before
 * querying.
 */
using System;
using System.Collections.Generic;
using System.Linq;


using System.Data.SqlClient;
using System.Data;
using DBUtility.PhoneInterface;
using DBUtility;
namespace BLL.Interface
{
    public class GetSerialTrack
    {
        public string GetSerialBill(string DbName, string EditionName, string STypeID_, string BillNumberId, string BillType, string IsBusiness, string PtypeId)
        {
            BasePhoneInterface interfa = PhoneInterfaceManger.getPhoneInterfaceVersion(EditionName);
            string PTypeSerial = "";
            DataTable Data = new DataTable();
            // Billtype.GetBillTypeid maps the bill type for this edition. When the result is
            // blank, the caller's BillType is passed to the query unchanged.
            string BillTypeid = DBUtility.Billtype.GetBillTypeid(BillType, EditionName);
            if (BillTypeid.Trim() == "")
            {
                BillTypeid = BillType;

            }
            Data = interfa.GetSerialBill(DbName, STypeID_, BillNumberId, BillTypeid, IsBusiness, PtypeId).Copy();
            int coust = Data.Rows.Count;
            // Serials are joined with the character я around each value. Two rows A and B give
            // яAяBя, and no rows give an empty string, so every serial in a non-empty result is
            // enclosed by the delimiter.
            if (coust > 0)
            {
                PTypeSerial = "я";
            }
            for (int i = 0; i < coust; i++)
            {
                PTypeSerial = PTypeSerial + Data.Rows[i]["Serial"].ToString().Trim() + "я";
            }
            return PTypeSerial;
        }

        /// <summary>
        /// The serial string goes to the backend as given, and the result is mapped row by row with
        /// no filtering.
        /// </summary>
        public List<SerialTrack> GetSerialTrackOnLine(string DbName, string EditionName, string STypeID_, string PTypeSerial)
        {
            BasePhoneInterface interfa = PhoneInterfaceManger.getPhoneInterfaceVersion(EditionName);
            List<SerialTrack> List = new List<SerialTrack>();
            DataTable Data = new DataTable();
            Data = interfa.GetSerialTrackOnLine(DbName, STypeID_, PTypeSerial).Copy();
            int SingleQty = Data.Rows.Count;
            for (int i = 0; i < SingleQty; i++)
            {
                List.Add(new SerialTrack
                {
                    BillDate = Data.Rows[i]["BillDate"].ToString().Trim(),
                    BillName = Data.Rows[i]["BillName"].ToString().Trim(),
                    BFullName = Data.Rows[i]["BFullName"].ToString().Trim(),
                    KTypeId = Data.Rows[i]["KTypeId"].ToString().Trim(),
                    SFullName = Data.Rows[i]["SFullName"].ToString().Trim(),
                    PFullName = Data.Rows[i]["PFullName"].ToString().Trim(),
                });
            }
            return List;

        }


        /// <summary>
        /// KtypeId and PtypeId narrow the stock query. The column check must run before the loop,
        /// because every record reads SSFullName.
        /// </summary>
        public List<SerialStock> GetSerialStock(string DbName, string EditionName, string STypeID_, string KtypeId, string PtypeId)
        {
            BasePhoneInterface interfa = PhoneInterfaceManger.getPhoneInterfaceVersion(EditionName);
            List<SerialStock> List = new List<SerialStock>();
            DataTable Data = new DataTable();
            Data = interfa.GetSerialStock(DbName, STypeID_, KtypeId, PtypeId).Copy();
            int SignleQty = Data.Rows.Count;
            
            // The query result may lack SSFullName. Adding the column keeps the read below from
            // throwing; the new column holds DBNull in every row, so SSFullName comes out as an
            // empty string.
            if (!Data.Columns.Contains("SSFullName"))    
            {
                Data.Columns.Add("SSFullName", typeof(string));
            }

            for (int i = 0; i < SignleQty; i++)
            {
                List.Add(new SerialStock
                {
                    Serial = Data.Rows[i]["Serial"].ToString().Trim(),
                    PUserCode = Data.Rows[i]["PUserCode"].ToString().Trim(),
                    PFullName = Data.Rows[i]["PFullName"].ToString().Trim(),
                    State = Data.Rows[i]["State"].ToString().Trim(),
                    SFullName = Data.Rows[i]["SFullName"].ToString().Trim(),
                    BFullName = Data.Rows[i]["BFullName"].ToString().Trim(),
                    SSFullName = Data.Rows[i]["SSFullName"].ToString().Trim(),
                    InKtypeTime = Data.Rows[i]["InKtypeTime"].ToString().Trim(),
                    Comment = Data.Rows[i]["Comment"].ToString().Trim(),

                });
            }
            return List;

        }

        /// <summary>
        /// Returns one entry per row the backend gives for the warehouse and serial, so an empty
        /// list means the query returned no rows.
        /// </summary>
        public List<Serials> GetSerial(string DbName, string EditionName, string STypeID_, string KtypeId, string Serial)
        {
            BasePhoneInterface interfa = PhoneInterfaceManger.getPhoneInterfaceVersion(EditionName);
            List<Serials> List = new List<Serials>();
            DataTable Data = new DataTable();
            Data = interfa.GetSerial(DbName, STypeID_, KtypeId, Serial).Copy();
            int SignleQty = Data.Rows.Count;
            for (int i = 0; i < SignleQty; i++)
            {
                List.Add(new Serials
                {
                    KTypeID_ = Data.Rows[i]["KTypeID_"].ToString().Trim(),
                    PTypeID_ = Data.Rows[i]["PTypeID_"].ToString().Trim(),
                    Serial = Data.Rows[i]["Serial"].ToString().Trim(),

                });
            }
            return List;
        }


        //获取是否包含该串号
        public class Serials
        {
            public string KTypeID_ { get; set; }
            public string PTypeID_ { get; set; }
            public string Serial { get; set; }
        }

        //获取串号的最后业务流水
        public class SerialTrack
        {
            public string BillDate { get; set; }
            public string BillName { get; set; }
            public string BFullName { get; set; }
            public string KTypeId { get; set; }
            public string SFullName { get; set; }
            public string PFullName { get; set; }
        }

        /// <summary>
        /// One serial held in stock, with every field as trimmed text. SSFullName is empty whenever
        /// the query result had no such column.
        /// </summary>
        public class SerialStock
        {
            public string Serial { get; set; }
            public string PUserCode { get; set; }
            public string PFullName { get; set; }
            public string State { get; set; }
            public string SFullName { get; set; }
            public string BFullName { get; set; }
            public string InKtypeTime { get; set; }
            public string Comment { get; set; }

            public string SSFullName { get; set; }
        }
    }
}
