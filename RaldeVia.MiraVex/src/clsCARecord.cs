/*
 * Holds one CA record as a set of text properties, plus a few private string helpers. Each public
 * property is a direct get/set over its own private field, with no validation, conversion or link
 * between properties. TradingBloc wraps a string array and FilterFlag wraps a bool; every other
 * property wraps a string. readMonth turns a compact numeric date into a form with a three-letter
 * month: it picks the layout by input length and builds the month part with ConvertToMonth.
 * AddOneChar and NSECACode take all their input as arguments and read or write no fields.
 * EnumMeetingType assigns a fixed integer code to each meeting or action kind, and in this file it
 * appears only as a parameter type.
 */
using System;
using System.Linq;

namespace RaldeVia.MiraVex
{
    /// <summary>
    /// Every member has an explicit number, so reordering the members does not change their values.
    /// C# allows two members to share a value without any error, so a new member needs a number
    /// that is not already used.
    /// </summary>
    public enum EnumMeetingType
    {
        /// <summary>
        /// Minus one sits outside the 0 to 39 run that the other members fill without gaps. A cast
        /// such as (EnumMeetingType)40 still compiles and runs, and yields a value that matches no
        /// member name.
        /// </summary>
        TYPE_UNKNOWN = -1,
        AGM = 0,
        EGM = 1,
        OTH = 2, //OTH = Postal Ballot
        BOD = 3,
        COB = 4,
        BONUS = 5,
        SPECIAL = 6,
        SHRHLDNG = 7,
        DIV = 8,
        SPL_DIV = 9,
        MIX = 10,
        TRP = 11,
        TRD = 12,
        MOD = 13,
        NEW = 14,
        ODL = 15,
        ADDN = 16,
        SDV = 17,
        OPR = 18,
        VOT = 19,
        ANN = 20,
        AUCT = 21,
        NPDIV = 22,
        PDIV = 23,
        RCPA = 24,
        INF = 25,
        CLOSURE = 26,
        INT = 27,
        RIGHTS = 28,
        OPR_VOTING = 29,
        OTHERS = 30,
        OFR_BYBACK = 31,
        REIPO = 32,
        INDEX = 33,
        CBT_TRD = 34,
        EOI_OTH = 35,
        EGMOTH = 36,
        AGMOTH = 37,
        AGMEGM = 38,
        /// <summary>
        /// This is the highest assigned code. Code that walks the range 0 to 39 has to move its
        /// upper bound if a member is added after this one.
        /// </summary>
        RP = 39
    }

    /// <summary>
    /// A record with mutable properties. Nothing is set by a constructor, so every string property
    /// starts as null, TradingBloc starts as null, and FilterFlag starts as true.
    /// </summary>
    public class clsCARecord
    {

        /// <summary>
        /// Dates, times, codes and counts are all kept as strings. Assigning one stores the text
        /// exactly as given: it is not parsed, trimmed or range-checked.
        /// </summary>
        private string sLen2;
        private string _BroadcastZone;
        private string _BseCode;
        private string _BookClosureFrom;
        private string _BookClosureTo;
        private string _CAProcessID;
        private string _CompanyName;
        private string _DateOfAGM;
        private string _DateOfAnnouncement;
        private string _DateOfBOD;
        private string _DateOfEGM;
        private string _DateOfOTH;
        private string _DateOfPayment;
        private string _DateOfRecord;
        private string _DateOfResultPub;
        private string _DeclarationDate;
        private string _Instrument;
        private string _Indemnitylettertxt;
        private string _IndemnityLetterFlg;
        private string _LeverVoting;
        private string _MeetingNo;
        private string _MeetingDay;
        private string _MeetingMode;
        private string _MeetingTime;
        private string _MeetingType;
        private string _NoticeDate;
        private string _NoticeFlag;
        private string _NseCode;
        private string _RevisedFrom;
        private string _RevisedInterimDividendStatement;
        private string _RevisedTo;
        private string _SenderMemberCode;
        private string _SentTime;
        private string _StartTime;
        private string _Subject;
        private string _TextLen;
        private string _CALBROKCD;
        private string _CIN;
        private string _COMPANYID;
        private string _COMPABNM;
        private string _COMPNOTYPE;
        private string _CPABCODE;
        private string _DATEOFMEET;
        private string _MEDIACHCODE;
        private string _MEDIACHNAME;
        private string _MEETINGID;
        private string _MEETINGTYPE;
        private string _MESSAGECOUNT;
        private string _MESSAGESLNO;
        private string _MESSAGETYPE;
        private string _NOTICEID;
        private string _PANORGNM;
        private string _PANORGNO;
        private string _SEGMENT;
        private string _SETTLEFREQUENCY;
        private string _SETTLEMENTNO;
        private string _SETTLETYPE;
        private string _TIMEOFMEET;
        private string _TOTALMSGLEN;

        /// <summary>
        /// TradingBloc hands out this array reference directly, so changing an element through the
        /// getter also changes this record.
        /// </summary>
        string[] _tradingBloc;
        /// <summary>
        /// Starts as true, so a newly created record reports FilterFlag as set until a caller
        /// clears it.
        /// </summary>
        private bool _filterFlag = true;

        /// <summary>
        /// Numbering starts at 1, so default(MediaCh), which is 0, matches neither member.
        /// </summary>
        private enum MediaCh
        {
            BSE = 1,
            NSE = 2
        }

        /// <summary>
        /// Maps a two-digit, zero-padded month number to an upper-case three-letter abbreviation.
        /// For example, "03" gives "MAR". The match is exact, so "3", " 03" or "13" gets no month
        /// name.
        /// </summary>
        string ConvertToMonth(string day)
        {
            // A switch on a null string in C# falls through to default, so a null argument returns
            // an empty string and does not throw.
            switch (day)
            {
                case "01":
                    return "JAN";

                case "02":
                    return "FEB";

                case "03":
                    return "MAR";

                case "04":
                    return "APR";

                case "05":
                    return "MAY";

                case "06":
                    return "JUN";

                case "07":
                    return "JUL";

                case "08":
                    return "AUG";

                case "09":
                    return "SEP";

                case "10":
                    return "OCT";

                case "11":
                    return "NOV";

                case "12":
                    return "DEC";
                // Any unmatched input returns the empty string, not an error. Callers such as
                // readMonth therefore build a date with the month part left blank.
                default:
                    return "";
            }
        }

        /// <summary>
        /// Appends a transformed, upper-cased copy of sInSt to the end of sOutSt and returns the
        /// combined string. Most characters copy across unchanged apart from case. 'D' and 'I' may
        /// consume the next character as well, or expand to other text. For example, sInSt "idx"
        /// with sOutSt "" gives "IDX": the "id" pair is copied as "ID", then 'x' becomes "X". A
        /// null value for either argument throws when its Length is read.
        /// </summary>
        string AddOneChar(string sInSt, string sOutSt)
        {
            int i;
            int iPos;

            // iPos always holds the length of the output before the current input character is
            // handled. The 'D' fallback below uses it to locate the last two output characters.
            iPos = sOutSt.Length;
            i = 0;

            while (i < sInSt.Length)
            {
                // The input is upper-cased before each comparison, so lower-case 'd' and 'i'
                // trigger the same rules as 'D' and 'I'.
                switch (sInSt.ToUpper()[i])
                {
                    case 'D':
                        // When 'D' is followed by C, P, F or X, both characters are copied and the
                        // second one is skipped. Any other 'D', including a 'D' at the end of the
                        // input, is not copied. Instead, up to the last two output characters are
                        // repeated. For example, sInSt "AD" with sOutSt "" gives "A", then "AA".
                        // If the output is still empty, Math.Min(iPos, 2) is 0 and nothing is
                        // added.
                        if (i + 1 < sInSt.Length && (sInSt.ToUpper()[i + 1] == 'C' || sInSt.ToUpper()[i + 1] == 'P' || sInSt.ToUpper()[i + 1] == 'F' || sInSt.ToUpper()[i + 1] == 'X'))
                        {
                            sOutSt = sOutSt + sInSt.ToUpper()[i] + sInSt.ToUpper()[i + 1];
                            if (sInSt.ToUpper().Substring(i, 2) == "DG")
                                sOutSt = sOutSt + '$';

                            // This step, together with the increment at the bottom of the loop,
                            // moves past both characters of the pair, so the second character is
                            // not handled again on its own.
                            i = i + 1;
                        }
                        else
                            sOutSt = sOutSt + sOutSt.Substring(Math.Max(iPos - 2, 0), Math.Min(iPos, 2));
                        break;

                    case 'I':
                        // "ID" is copied as a pair and both characters are consumed. An 'I' not
                        // followed by 'D' becomes the two characters "%I". For example, sInSt "ix"
                        // gives "%IX", while "id" gives "ID".
                        if (i + 1 < sInSt.Length && sInSt.ToUpper()[i + 1] == 'D')
                        {
                            sOutSt = sOutSt + 'I' + 'D';
                            i = i + 1;
                        }
                        else
                            sOutSt = sOutSt + '%' + 'I';
                        break;

                    // Every character other than 'D' and 'I' is copied as its upper-case form,
                    // including digits and symbols, which upper-casing leaves as they are.
                    default:
                        sOutSt = sOutSt + sInSt.ToUpper()[i];
                        break;
                }

                // The length is refreshed after every branch. This keeps the 'D' fallback on the
                // next pass pointing at the output as it stands, including text this pass added.
                iPos = sOutSt.Length;
                i = i + 1;
            }
            // The result is sOutSt with the transformed input appended. The caller's own string is
            // not changed, because strings are immutable.
            return sOutSt;
        }

        /// <summary>
        /// The result depends only on strCode: the meetingtype argument is never read in the body.
        /// </summary>
        string NSECACode(EnumMeetingType meetingtype, string strCode)
        {
            // Only the exact value "NSC999" is returned unchanged. Any other code gains the
            // prefix, so "123" becomes "NSC123", and "NSC123" becomes "NSCNSC123". A null strCode
            // is not equal to "NSC999", and concatenation treats null as empty, so null returns
            // "NSC".
            if (strCode != "NSC999")
                return "NSC" + strCode;
            else
                return strCode;
        }

        #region Public Properties
        /// <summary>
        /// The broadcasting types through different zones.
        /// </summary>
        public string BroadcastZone
        {
            get
            {
                return _BroadcastZone;
            }
            set
            {
                _BroadcastZone = value;
            }
        }

        /// <summary>
        /// The upper-case properties from here through TOTALMSGLEN all follow one pattern. The
        /// getter returns its own backing field, and the setter overwrites it with the value as
        /// given, including null or an empty string.
        /// </summary>
        public string CALBROKCD
        {
            get
            {
                return _CALBROKCD;
            }
            set
            {
                _CALBROKCD = value;
            }
        }

        public string CIN
        {
            get
            {
                return _CIN;
            }
            set
            {
                _CIN = value;
            }
        }

        public string COMPANYID
        {
            get
            {
                return _COMPANYID;
            }
            set
            {
                _COMPANYID = value;
            }
        }

        public string COMPABNM
        {
            get
            {
                return _COMPABNM;
            }
            set
            {
                _COMPABNM = value;
            }
        }

        public string COMPNOTYPE
        {
            get
            {
                return _COMPNOTYPE;
            }
            set
            {
                _COMPNOTYPE = value;
            }
        }

        public string CPABCODE
        {
            get
            {
                return _CPABCODE;
            }
            set
            {
                _CPABCODE = value;
            }
        }

        public string DATEOFMEET
        {
            get
            {
                return _DATEOFMEET;
            }
            set
            {
                _DATEOFMEET = value;
            }
        }


        /// <summary>
        /// The code and the name are stored in separate fields. Setting one does not update the
        /// other, so callers must keep the pair in step themselves.
        /// </summary>
        public string MEDIACHCODE
        {
            get
            {
                return _MEDIACHCODE;
            }
            set
            {
                _MEDIACHCODE = value;
            }
        }

        public string MEDIACHNAME
        {
            get
            {
                return _MEDIACHNAME;
            }
            set
            {
                _MEDIACHNAME = value;
            }
        }

        public string MEETINGID
        {
            get
            {
                return _MEETINGID;
            }
            set
            {
                _MEETINGID = value;
            }
        }

        public string MEETINGTYPE
        {
            get
            {
                return _MEETINGTYPE;
            }
            set
            {
                _MEETINGTYPE = value;
            }
        }

        public string MESSAGECOUNT
        {
            get
            {
                return _MESSAGECOUNT;
            }
            set
            {
                _MESSAGECOUNT = value;
            }
        }

        public string MESSAGESLNO
        {
            get
            {
                return _MESSAGESLNO;
            }
            set
            {
                _MESSAGESLNO = value;
            }
        }

        public string MESSAGETYPE
        {
            get
            {
                return _MESSAGETYPE;
            }
            set
            {
                _MESSAGETYPE = value;
            }
        }

        public string NOTICEID
        {
            get
            {
                return _NOTICEID;
            }
            set
            {
                _NOTICEID = value;
            }
        }

        public string PANORGNM
        {
            get
            {
                return _PANORGNM;
            }
            set
            {
                _PANORGNM = value;
            }
        }

        public string PANORGNO
        {
            get
            {
                return _PANORGNO;
            }
            set
            {
                _PANORGNO = value;
            }
        }

        public string SEGMENT
        {
            get
            {
                return _SEGMENT;
            }
            set
            {
                _SEGMENT = value;
            }
        }

        public string SETTLEFREQUENCY
        {
            get
            {
                return _SETTLEFREQUENCY;
            }
            set
            {
                _SETTLEFREQUENCY = value;
            }
        }

        public string SETTLEMENTNO
        {
            get
            {
                return _SETTLEMENTNO;
            }
            set
            {
                _SETTLEMENTNO = value;
            }
        }

        public string SETTLETYPE
        {
            get
            {
                return _SETTLETYPE;
            }
            set
            {
                _SETTLETYPE = value;
            }
        }

        public string TIMEOFMEET
        {
            get
            {
                return _TIMEOFMEET;
            }
            set
            {
                _TIMEOFMEET = value;
            }
        }

        public string TOTALMSGLEN
        {
            get
            {
                return _TOTALMSGLEN;
            }
            set
            {
                _TOTALMSGLEN = value;
            }
        }
        /// <summary>
        /// The company's BSE code.
        /// </summary>
        public string BseCode
        {
            get
            {
                return _BseCode;
            }
            set
            {
                _BseCode = value;
            }
        }

        /// <summary>
        /// The email flag specifying whether the 
        /// email is to be sent or not.
        /// </summary>
        public string NoticeFlag
        {
            get
            {
                return _NoticeFlag;
            }
            set
            {
                _NoticeFlag = value;
            }
        }

        /// <summary>
        /// The subject of CA.
        /// </summary>
        public string Subject
        {
            get
            {
                return _Subject;
            }
            set
            {
                _Subject = value;
            }
        }

        /// <summary>
        /// The book closure period- from date.
        /// </summary>
        public string BookClosureFrom
        {
            get
            {
                return _BookClosureFrom;
            }
            set
            {
                _BookClosureFrom = value;
            }
        }

        /// <summary>
        /// The book closure period- to date.
        /// </summary>
        public string BookClosureTo
        {
            get
            {
                return _BookClosureTo;
            }
            set
            {
                _BookClosureTo = value;
            }
        }

        /// <summary>
        /// The CA processing ID.
        /// </summary>
        public string CAProcessID
        {
            get
            {
                return _CAProcessID;
            }
            set
            {
                _CAProcessID = value;
            }
        }

        /// <summary>
        /// The name of the company.
        /// </summary>
        public string CompanyName
        {
            get
            {
                return _CompanyName;
            }
            set
            {
                _CompanyName = value;
            }
        }

        /// <summary>
        /// The date of the AGM.
        /// </summary>
        public string DateOfAGM
        {
            // Date properties such as this one return the raw stored text. Reformatting, as
            // readMonth does, happens only when a caller passes the value to readMonth explicitly.
            get
            {
                return _DateOfAGM;
            }
            set
            {
                _DateOfAGM = value;
            }
        }

        /// <summary>
        /// The announcement date.
        /// </summary>
        public string DateOfAnnouncement
        {
            get
            {
                return _DateOfAnnouncement;
            }
            set
            {
                _DateOfAnnouncement = value;
            }
        }

        /// <summary>
        /// Date of Board of Directors meeting.
        /// </summary>
        public string DateOfBOD
        {
            get
            {
                return _DateOfBOD;
            }
            set
            {
                _DateOfBOD = value;
            }
        }

        /// <summary>
        /// Date of EGM.
        /// </summary>
        public string DateOfEGM
        {
            get
            {
                return _DateOfEGM;
            }
            set
            {
                _DateOfEGM = value;
            }
        }

        public string DateOfOTH
        {
            get
            {
                return _DateOfOTH;
            }
            set
            {
                _DateOfOTH = value;
            }
        }

        /// <summary>
        /// The date of payment.
        /// </summary>
        public string DateOfPayment
        {
            get
            {
                return _DateOfPayment;
            }
            set
            {
                _DateOfPayment = value;
            }
        }

        /// <summary>
        /// The date of record.
        /// </summary>
        public string DateOfRecord
        {
            get
            {
                return _DateOfRecord;
            }
            set
            {
                _DateOfRecord = value;
            }
        }

        /// <summary>
        /// Financial result publication date.
        /// </summary>
        public string DateOfResultPub
        {
            get
            {
                return _DateOfResultPub;
            }
            set
            {
                _DateOfResultPub = value;
            }
        }

        /// <summary>
        /// The declaration date.
        /// </summary>
        public string DeclarationDate
        {
            get
            {
                return _DeclarationDate;
            }
            set
            {
                _DeclarationDate = value;
            }
        }

        /// <summary>
        /// The instrument of the CA to be broadcast for.
        /// </summary>
        public string Instrument
        {
            get
            {
                return _Instrument;
            }
            set
            {
                _Instrument = value;
            }
        }

        /// <summary>
        /// The letter text and IndemnityLetterFlg are separate fields. Setting the flag neither
        /// fills nor clears the text.
        /// </summary>
        public string Indemnitylettertxt
        {
            get
            {
                return _Indemnitylettertxt;
            }
            set
            {
                _Indemnitylettertxt = value;
            }
        }

        public string IndemnityLetterFlg
        {
            get
            {
                return _IndemnityLetterFlg;
            }
            set
            {
                _IndemnityLetterFlg = value;
            }
        }

        /// <summary>
        /// The flag that signifies if lever voting is enabled or not.
        /// </summary>
        public string LeverVoting
        {
            // The flag is held as a string, not a bool, so callers compare text values to test it.
            get
            {
                return _LeverVoting;
            }
            set
            {
                _LeverVoting = value;
            }
        }

        /// <summary>
        /// The meeting number.
        /// </summary>
        public string MeetingNo
        {
            get
            {
                return _MeetingNo;
            }
            set
            {
                _MeetingNo = value;
            }
        }

        /// <summary>
        /// The available days of the CA meeting.
        /// </summary>
        public string MeetingDay
        {
            get
            {
                return _MeetingDay;
            }
            set
            {
                _MeetingDay = value;
            }
        }

        /// <summary>
        /// The mode of the CA meeting.
        /// </summary>
        public string MeetingMode
        {
            get
            {
                return _MeetingMode;
            }
            set
            {
                _MeetingMode = value;
            }
        }

        /// <summary>
        /// The time of the Meeting.
        /// </summary>
        public string MeetingTime
        {
            get
            {
                return _MeetingTime;
            }
            set
            {
                _MeetingTime = value;
            }
        }

        /// <summary>
        /// The date of the mail sent.
        /// </summary>
        public string NoticeDate
        {
            get
            {
                return _NoticeDate;
            }
            set
            {
                _NoticeDate = value;
            }
        }

        /// <summary>
        /// The NSE Code.
        /// </summary>
        public string NseCode
        {
            get
            {
                return _NseCode;
            }
            set
            {
                _NseCode = value;
            }
        }

        /// <summary>
        /// The revised from date.
        /// </summary>
        public string RevisedFrom
        {
            get
            {
                return _RevisedFrom;
            }
            set
            {
                _RevisedFrom = value;
            }
        }

        /// <summary>
        /// The revised interim dividend statement.
        /// </summary>
        public string RevisedInterimDividendStatement
        {
            get
            {
                return _RevisedInterimDividendStatement;
            }
            set
            {
                _RevisedInterimDividendStatement = value;
            }
        }

        /// <summary>
        /// The revised to date.
        /// </summary>
        public string RevisedTo
        {
            get
            {
                return _RevisedTo;
            }
            set
            {
                _RevisedTo = value;
            }
        }

        /// <summary>
        /// The member code of the stock broker who has sent the CA mail.
        /// </summary>
        public string SenderMemberCode
        {
            get
            {
                return _SenderMemberCode;
            }
            set
            {
                _SenderMemberCode = value;
            }
        }

        /// <summary>
        /// The sent time of the CA mail.
        /// </summary>
        public string SentTime
        {
            get
            {
                return _SentTime;
            }
            set
            {
                _SentTime = value;
            }
        }

        /// <summary>
        /// The start time.
        /// </summary>
        public string StartTime
        {
            get
            {
                return _StartTime;
            }
            set
            {
                _StartTime = value;
            }
        }

        /// <summary>
        /// Trading bloc for CA - BSE Broadcast
        /// </summary>
        public string[] TradingBloc
        {
            // The getter returns the stored array itself, not a copy, so callers share it with
            // this record.
            get
            {
                return _tradingBloc;
            }
            set
            {
                // The assigned array reference is kept as it is. Later changes the caller makes to
                // that array are visible through this property.
                _tradingBloc = value;
            }
        }

        /// <summary>
        /// The filter flag is used to dataferntiate bewtween a custom templwate and 
        /// a standard textbox input.
        /// </summary>
        public bool FilterFlag
        {
            // Reads true unless a caller has set it to false, because the backing field starts as
            // true.
            get
            {
                return _filterFlag;
            }
            set
            {
                _filterFlag = value;
            }
        }
        #endregion

        #region Public Member Functions and Events

        /// <summary>
        /// This message is used to set the dates properly.
        /// </summary>

        public string readMonth(string input)
        {
            // The layout is chosen by length alone. Any length other than 8 first tries the ddMMyy
            // reading. If that reading throws, for example because the input is shorter than six
            // characters, control moves to the catch block. A null input fails on Length, and then
            // fails again inside the catch block, so the exception reaches the caller.
            try
            {
                // This branch reads the six-character ddMMyy layout; an eight-character value
                // goes to the yyyyMMdd branch below.
                if (input.Length == 8) throw new FormatException();
                // The fixed offsets 0, 2 and 4 take the day, month and year as two characters
                // each. Any characters after the sixth are ignored, so "1503241" reads the same as
                // "150324".
                string day = input.Substring(0, 2);
                string month = input.Substring(2, 2);
                string year = input.Substring(4, 2);

                // The parts are joined with no separators. For example, "150324" gives "15MAR24".
                // An unknown month leaves a gap, so "151324" gives "1524".
                return day + ConvertToMonth(month) + year;
            }
            catch
            {
                // This branch reads the yyyyMMdd layout and joins the parts with hyphens, e.g.
                // "20240315" reads as "15-MAR-2024".
                string day = input.Substring(6, 2);
                // In the eight-character layout the month sits at offset 4, after a four-digit
                // year at offset 0, and the day sits at offset 6.
                string month = input.Substring(4, 2);
                string year = input.Substring(0, 4);

                // An unrecognised month keeps both hyphens around an empty middle part. For
                // example, "20241315" gives "15--2024".
                return day + "-" + ConvertToMonth(month) + "-" + year;
            }
        }


        #endregion

    }
}
