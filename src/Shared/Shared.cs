/*
 * Plain data holders with no logic: each class keeps private fields behind public get/set
 * properties marked [DataMember], so a caller fills an instance and passes it on, or reads one
 * back, with nothing checked, converted or computed in between. Almost every value is a string,
 * including dates, amounts and counts, so parsing and formatting stay with whoever produces or
 * consumes them. LeaveApp.Nodays is the one int, ValidResp.status the one bool, and
 * LeaveAppsResponse nests a list of LeaveApp. Request classes carry a user ID and a date range,
 * while the other classes carry rows of figures.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Web;

namespace NorleLin.Shared
{
    /// <summary>
    /// Holds no state; its only member is an explicit parameterless constructor with an empty body,
    /// so creating one does nothing beyond allocating the object.
    /// </summary>
    public class LayoutContract
    {
        public LayoutContract() { }
    }

    /// <summary>
    /// Holds a credential pair; both values start null and are stored exactly as assigned, with no
    /// trimming, hashing or format check, so any comparison rules belong to the caller.
    /// </summary>
    public class user
    {
        /// <summary>
        /// Private backing fields; only the properties below expose them, and the class has no
        /// other members that read or change them.
        /// </summary>
        string email;
        string password;

        [DataMember]
        public string Email
        {
            get { return email; }
            set { email = value; }
        }

        [DataMember]
        public string Password
        {
            get { return password; }
            set { password = value; }
        }
    }

    /// <summary>
    /// Carries a result flag, an email and a category string; a new instance has status false and
    /// both strings null until something assigns them.
    /// </summary>
    public class ValidResp
    {
        bool Status;
        string eMail;
        string UserCat;

        /// <summary>
        /// The field is Status and the property is status, differing only in case, so edits must
        /// keep the pair straight: the lower-case property reads and writes the capitalized field.
        /// </summary>
        [DataMember]
        public bool status
        {
            get { return Status; }
            set { Status = value; }
        }

        [DataMember]
        public string Email
        {
            get { return eMail; }
            set { eMail = value; }
        }

        /// <summary>
        /// Same casing swap as above: the property userCat wraps the field UserCat.
        /// </summary>
        [DataMember]
        public string userCat
        {
            get { return UserCat; }
            set { UserCat = value; }
        }
    }

    /// <summary>
    /// One leave record. FromDate and ToDate are free-form strings, and Nodays is a separate int
    /// that the class neither derives from them nor checks against them, so a range covering three
    /// days can be stored with Nodays 5 without complaint.
    /// </summary>
    public class LeaveApp
    {
        string Emp_CD;
        string ID;
        string type;
        string fromdate;
        string todate;
        int nodays;
        string remarks;
        
        /// <summary>
        /// Property emp_cd wraps field Emp_CD, and id wraps ID; the public names are the lower-case
        /// ones.
        /// </summary>
        [DataMember]
        public string emp_cd
        {
            get { return Emp_CD; }
            set { Emp_CD = value; }
        }

        [DataMember]
        public string id
        {
            get { return ID; }
            set { ID = value; }
        }

        [DataMember]
        public string Type
        {
            get { return type; }
            set { type = value; }
        }

        [DataMember]
        public string FromDate
        {
            get { return fromdate; }
            set { fromdate = value; }
        }

        [DataMember]
        public string ToDate
        {
            get { return todate; }
            set { todate = value; }
        }

        /// <summary>
        /// Defaults to 0 on a new instance; negative values are accepted as they are.
        /// </summary>
        [DataMember]
        public int Nodays
        {
            get { return nodays; }
            set { nodays = value; }
        }

        [DataMember]
        public string Remarks
        {
            get { return remarks; }
            set { remarks = value; }
        }
        
    }

    /// <summary>
    /// Wraps a list of LeaveApp with a response code and message; the code is a string, so callers
    /// compare it as text rather than as a number.
    /// </summary>
    public class LeaveAppsResponse
    {
        string response_code;
        string response_message;
        List<LeaveApp> leaveapps;

        [DataMember]
        public string Response_Code
        {
            get { return response_code; }
            set { response_code = value; }
        }

        [DataMember]
        public string Response_Message
        {
            get { return response_message; }
            set { response_message = value; }
        }

        /// <summary>
        /// Null until assigned, not an empty list, so readers must check for null before iterating.
        /// The getter returns the same list reference that was set, so changes made through either
        /// the property or the original reference are seen by both.
        /// </summary>
        [DataMember]
        public List<LeaveApp> LeaveApps
        {
            get { return leaveapps; }
            set { leaveapps = value; }
        }
    }

    /// <summary>
    /// A user ID and a date range, all strings; nothing here checks that dateFrom comes before
    /// dateTO or that either parses as a date.
    /// </summary>
    public class salesdataRequest
    {
        string UserID;
        string DateFrom;
        string DateTO;

        [DataMember]
        public string userID
        {
            get { return UserID; }
            set { UserID = value; }
        }

        [DataMember]
        public string dateFrom
        {
            get { return DateFrom; }
            set { DateFrom = value; }
        }

        [DataMember]
        public string dateTO
        {
            get { return DateTO; }
            set { DateTO = value; }
        }
    }

    /// <summary>
    /// Same three members as salesdataRequest plus LocCd, but the two classes share no base type or
    /// interface, so code written against one cannot accept the other.
    /// </summary>
    public class SmansalesdataRequest
    {
        string UserID;
        string DateFrom;
        string DateTO;
        string locCd;

        [DataMember]
        public string userID
        {
            get { return UserID; }
            set { UserID = value; }
        }

        [DataMember]
        public string dateFrom
        {
            get { return DateFrom; }
            set { DateFrom = value; }
        }

        [DataMember]
        public string dateTO
        {
            get { return DateTO; }
            set { DateTO = value; }
        }

        [DataMember]
        public string LocCd
        {
            get { return locCd; }
            set { locCd = value; }
        }
    }

    /// <summary>
    /// One row of figures per Store. Target, actual and the other columns are strings, so any
    /// arithmetic, such as comparing Actual with tarGet, needs parsing first, in whatever format
    /// the producer wrote.
    /// </summary>
    public class salesdata
    {
        string store;
        string target;
        string actual;
        string pct;
        string ftd;
        string ftdGROSS;
        string ftdNET;

        [DataMember]
        public string Store
        {
            get { return store; }
            set { store = value; }
        }

        /// <summary>
        /// The property is named tarGet, with that mixed casing, and wraps the field target; other
        /// code must use the property spelling.
        /// </summary>
        [DataMember]
        public string tarGet
        {
            get { return target; }
            set { target = value; }
        }

        [DataMember]
        public string Actual
        {
            get { return actual; }
            set { actual = value; }
        }

        [DataMember]
        public string PCT
        {
            get { return pct; }
            set { pct = value; }
        }

        [DataMember]
        public string FTD
        {
            get { return ftd; }
            set { ftd = value; }
        }

        [DataMember]
        public string FTDGROSS
        {
            get { return ftdGROSS; }
            set { ftdGROSS = value; }
        }

        [DataMember]
        public string FTDNET
        {
            get { return ftdNET; }
            set { ftdNET = value; }
        }
    }

    /// <summary>
    /// Same figure columns as salesdata, keyed by SalesMan instead of Store. The two types are
    /// separate, so adding or renaming a column in one does not carry over to the other.
    /// </summary>
    public class salesdataSman
    {
        string sman;
        string target;
        string actual;
        string pct;
        string ftd;
        string ftdGROSS;
        string ftdNET;

        /// <summary>
        /// Property SalesMan wraps field sman; the names differ completely, so a search for one
        /// will not find the other.
        /// </summary>
        [DataMember]
        public string SalesMan
        {
            get { return sman; }
            set { sman = value; }
        }

        [DataMember]
        public string tarGet
        {
            get { return target; }
            set { target = value; }
        }

        [DataMember]
        public string Actual
        {
            get { return actual; }
            set { actual = value; }
        }

        [DataMember]
        public string PCT
        {
            get { return pct; }
            set { pct = value; }
        }

        [DataMember]
        public string FTD
        {
            get { return ftd; }
            set { ftd = value; }
        }

        [DataMember]
        public string FTDGROSS
        {
            get { return ftdGROSS; }
            set { ftdGROSS = value; }
        }

        [DataMember]
        public string FTDNET
        {
            get { return ftdNET; }
            set { ftdNET = value; }
        }
    }

    /// <summary>
    /// Same members and casing as salesdataRequest, kept as a distinct type with no shared base.
    /// </summary>
    public class monthlySalesDataRequest
    {
        string UserID;
        string DateFrom;
        string DateTO;

        [DataMember]
        public string userID
        {
            get { return UserID; }
            set { UserID = value; }
        }

        [DataMember]
        public string dateFrom
        {
            get { return DateFrom; }
            set { DateFrom = value; }
        }

        [DataMember]
        public string dateTO
        {
            get { return DateTO; }
            set { DateTO = value; }
        }
    }

    /// <summary>
    /// One row per Month with Sales, GP, FTD and FTDGP, all strings stored as given.
    /// </summary>
    public class monthlySalesData
    {
        string month;
        string sales;
        string gP;
        string ftd;
        string ftdGP;

        [DataMember]
        public string Month
        {
            get { return month; }
            set { month = value; }
        }

        [DataMember]
        public string Sales
        {
            get { return sales; }
            set { sales = value; }
        }

        [DataMember]
        public string GP
        {
            get { return gP; }
            set { gP = value; }
        }

        [DataMember]
        public string FTD
        {
            get { return ftd; }
            set { ftd = value; }
        }

        [DataMember]
        public string FTDGP
        {
            get { return ftdGP; }
            set { ftdGP = value; }
        }
    }

    /// <summary>
    /// Public property names differ from the private fields they wrap: TH_DOC_TY maps to DocType,
    /// TH_DOC_NO to DocNumber, TH_DOC_DATE to DocDate, TH_LOC_CD_FR to LocFrom and TH_LOC_CD_TO to
    /// LocTo.
    /// </summary>
    public class PendingStockData
    {
        string DocType;
        string DocNumber;
        string DocDate;
        string LocFrom;
        string LocTo;
        string pendingPcs;

        [DataMember]
        public string TH_DOC_TY
        {
            get { return DocType; }
            set { DocType = value; }
        }

        [DataMember]
        public string TH_DOC_NO
        {
            get { return DocNumber; }
            set { DocNumber = value; }
        }

        [DataMember]
        public string TH_DOC_DATE
        {
            get { return DocDate; }
            set { DocDate = value; }
        }

        [DataMember]
        public string TH_LOC_CD_FR
        {
            get { return LocFrom; }
            set { LocFrom = value; }
        }

        [DataMember]
        public string TH_LOC_CD_TO
        {
            get { return LocTo; }
            set { LocTo = value; }
        }

        /// <summary>
        /// A string like the rest, so a count held here must be parsed before any arithmetic.
        /// </summary>
        [DataMember]
        public string PendingPcs
        {
            get { return pendingPcs; }
            set { pendingPcs = value; }
        }
    }

    /// <summary>
    /// A location code and description with seven day columns and a Total. Total is stored
    /// independently and is not summed from DAY1 to DAY7, so days "1" through "7" with Total "0"
    /// are kept unchanged.
    /// </summary>
    public class NoSalesLocation
    {
        string locCd;
        string locDesc;
        string day1;
        string day2;
        string day3;
        string day4;
        string day5;
        string day6;
        string day7;
        string total;

        [DataMember]
        public string LocCd
        {
            get { return locCd; }
            set { locCd = value; }
        }

        /// <summary>
        /// The property is spelled LOcDesc, with a capital O, and wraps field locDesc.
        /// </summary>
        [DataMember]
        public string LOcDesc
        {
            get { return locDesc; }
            set { locDesc = value; }
        }

        [DataMember]
        public string DAY1
        {
            get { return day1; }
            set { day1 = value; }
        }


        [DataMember]
        public string DAY2
        {
            get { return day2; }
            set { day2 = value; }
        }

        [DataMember]
        public string DAY3
        {
            get { return day3; }
            set { day3 = value; }
        }

        [DataMember]
        public string DAY4
        {
            get { return day4; }
            set { day4 = value; }
        }

        [DataMember]
        public string DAY5
        {
            get { return day5; }
            set { day5 = value; }
        }

        [DataMember]
        public string DAY6
        {
            get { return day6; }
            set { day6 = value; }
        }

        [DataMember]
        public string DAY7
        {
            get { return day7; }
            set { day7 = value; }
        }

        /// <summary>
        /// Only holds whatever value is assigned; nothing keeps it in step with the day columns.
        /// </summary>
        [DataMember]
        public string Total
        {
            get { return total; }
            set { total = value; }
        }
    }

    /// <summary>
    /// Same layout as NoSalesLocation, with SmanCD and Sman in place of the location code and
    /// description, and again a Total that is not computed from the days.
    /// </summary>
    public class NoSalesSman
    {
        string SManCd;
        string SMan;
        string day1;
        string day2;
        string day3;
        string day4;
        string day5;
        string day6;
        string day7;
        string total;

        /// <summary>
        /// Property SmanCD wraps field SManCd and Sman wraps SMan, so the field and property names
        /// differ only in letter case.
        /// </summary>
        [DataMember]
        public string SmanCD
        {
            get { return SManCd; }
            set { SManCd = value; }
        }

        [DataMember]
        public string Sman
        {
            get { return SMan; }
            set { SMan = value; }
        }

        [DataMember]
        public string DAY1
        {
            get { return day1; }
            set { day1 = value; }
        }


        [DataMember]
        public string DAY2
        {
            get { return day2; }
            set { day2 = value; }
        }

        [DataMember]
        public string DAY3
        {
            get { return day3; }
            set { day3 = value; }
        }

        [DataMember]
        public string DAY4
        {
            get { return day4; }
            set { day4 = value; }
        }

        [DataMember]
        public string DAY5
        {
            get { return day5; }
            set { day5 = value; }
        }

        [DataMember]
        public string DAY6
        {
            get { return day6; }
            set { day6 = value; }
        }

        [DataMember]
        public string DAY7
        {
            get { return day7; }
            set { day7 = value; }
        }

        /// <summary>
        /// As in NoSalesLocation, this is a plain stored string with no link to DAY1 through DAY7.
        /// </summary>
        [DataMember]
        public string Total
        {
            get { return total; }
            set { total = value; }
        }
    }
}
