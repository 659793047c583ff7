// Stand-in for the host program's practice database records (Dtx.PORep.*). Each class is one
// table, read by Dtx.Persist.Table from <practice folder>/<ClassName>.xml; every static query
// filters its rows by the fields, statuses and dates its name gives. A "GreaterThan" date query
// takes the rows on or after the date.
using System;
using System.Linq;
using Dtx.Persist;

namespace Dtx
{
    // Namespaces that the report's files import without using a type of theirs.
    internal static class NamespaceMarker { }
}
namespace Dtx.Truncation { internal static class NamespaceMarker { } }
namespace Dtx.BizRules.Production { internal static class NamespaceMarker { } }
namespace Dtx.BizRules.Practice { internal static class NamespaceMarker { } }
namespace Dtx.PORep.Access { internal static class NamespaceMarker { } }
namespace Dtx.PORep.Patient { internal static class NamespaceMarker { } }
namespace Dtx.PORep.Schedule { internal static class NamespaceMarker { } }
namespace Dtx.Shared.Legacy.Appointment { internal static class NamespaceMarker { } }

namespace Dtx.PORep
{
    /// <summary>
    /// The dated entries of a guarantor's account, queried alike: on or after a date (the
    /// procedure or payment date, or the entry date), and by guarantor.
    /// </summary>
    public abstract class LedgerRecord<T> where T : LedgerRecord<T>, new()
    {
        public int GuarId { get; set; }
        public DateTime Date { get; set; }
        public DateTime CreateDate { get; set; }

        public static EntityCollection SelectByGreaterThanCreateDate(DateTime date)
        {
            return Table.Select<T>(r => r.CreateDate >= date);
        }

        public static EntityCollection SelectByGreaterThanDate(DateTime date)
        {
            return Table.Select<T>(r => r.Date >= date);
        }

        public static EntityCollection ByGuarID(int guarId)
        {
            return Table.Select<T>(r => r.GuarId == guarId);
        }
    }

    /// <summary>Dentist 1, hygienist 2.</summary>
    public enum EProviderType { Dentist = 1, Hygienist = 2 }

    public enum EPatientStatus { Active = 1, Inactive = 2 }

    public enum EBooleanType { False = 0, True = 1 }

    /// <summary>ProcTxRecord.ChartStatus of a dissolved treatment-plan entry.</summary>
    public enum ENoteChartStatus { Dissolved = 2 }
}

namespace Dtx.PORep.Entities
{
    public enum ResCaseStatusKind { Proposed = 0, Accepted = 1 }
}

namespace PracticeAdvisor
{
    public static class PracticeDataObject
    {
        public enum ProviderClass { Dentist, Hygienist }
    }
}

namespace Dtx.PORep.Practice
{
    public class ProviderRecord
    {
        public string ProviderId { get; set; }
        public string Name_FML { get; set; }
        public EProviderType ProviderType { get; set; }
        public bool Inactive { get; set; }

        public PracticeAdvisor.PracticeDataObject.ProviderClass Class
        {
            get { return ProviderType == EProviderType.Dentist ? PracticeAdvisor.PracticeDataObject.ProviderClass.Dentist : PracticeAdvisor.PracticeDataObject.ProviderClass.Hygienist; }
        }

        /// <summary>The providers of that type and the types after it: Dentist gives dentists and hygienists.</summary>
        public static EntityCollection LoadByType(short providerType)
        {
            return Table.Select<ProviderRecord>(r => (short)r.ProviderType >= providerType);
        }
    }

    /// <summary>The practice's one row, loaded by the constructor; FiscalMonth 1 when the practice has none.</summary>
    public class PracticeRecord
    {
        [ThreadStatic]
        private static bool s_loading;

        public PracticeRecord()
        {
            Title = Street = Street2 = City = State = Zip = Phone = "";
            FiscalMonth = 1;
            if (s_loading)
                return;     // a row being read from the table
            s_loading = true;
            try
            {
                PracticeRecord row = Table.Rows<PracticeRecord>().FirstOrDefault();
                if (row != null)
                {
                    Title = row.Title;
                    Street = row.Street;
                    Street2 = row.Street2;
                    City = row.City;
                    State = row.State;
                    Zip = row.Zip;
                    Phone = row.Phone;
                    FiscalMonth = row.FiscalMonth;
                }
            }
            finally
            {
                s_loading = false;
            }
        }

        public string Title { get; set; }
        public string Street { get; set; }
        public string Street2 { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string Zip { get; set; }
        public string Phone { get; set; }
        public short FiscalMonth { get; set; }
    }

    /// <summary>A continuing-care type; PatId 0 for the practice-wide types.</summary>
    public class RecallTypeRecord
    {
        public int RecallId { get; set; }
        public int PatId { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }

        public static EntityCollection SelectByPatId(int patId)
        {
            return Table.Select<RecallTypeRecord>(r => r.PatId == patId);
        }
    }
}

namespace Dtx.PORep.Misc
{
    public class DefBillingTypeRecord
    {
        public short DefId { get; set; }
        public string Description { get; set; }

        public static EntityCollection LoadAll()
        {
            return Table.Select<DefBillingTypeRecord>(r => true);
        }
    }

    /// <summary>An adjustment type; a Description starting with '+' marks a credit adjustment.</summary>
    public class DefAdjustmentRecord
    {
        public short DefId { get; set; }
        public string Description { get; set; }

        public static EntityCollection LoadAll()
        {
            return Table.Select<DefAdjustmentRecord>(r => true);
        }
    }
}

namespace Dtx.PORep.Production
{
    /// <summary>ProcTxRecord.ChartStatus of a rejected treatment-plan entry.</summary>
    public enum ChartStatusEnum { RejectedStatus = 1 }

    public class TxCaseStatusRecord
    {
        public int CaseId { get; set; }
        public short Status { get; set; }
        public DateTime Date { get; set; }

        public static EntityCollection SelectByStatusAndDate(short status, DateTime from)
        {
            return Table.Select<TxCaseStatusRecord>(r => r.Status == status && r.Date >= from);
        }
    }

    public class CompletedProcedureRecord : LedgerRecord<CompletedProcedureRecord>
    {
        public int PatientId { get; set; }
        public string ProviderId { get; set; }
        /// <summary>The treatment-plan date; absent (before 1800) for unplanned work.</summary>
        public DateTime TpDate { get; set; }
        public decimal Amount { get; set; }

        public static EntityCollection SelectByPatIDAndGreaterThanCreateDate(int patientId, DateTime date)
        {
            return Table.Select<CompletedProcedureRecord>(r => r.PatientId == patientId && r.CreateDate >= date);
        }
    }

    /// <summary>A treatment-plan procedure.</summary>
    public class ProcTxRecord : LedgerRecord<ProcTxRecord>
    {
        public int PatientId { get; set; }
        public string ProviderId { get; set; }
        public decimal Amount { get; set; }
        public short ChartStatus { get; set; }
        public int TxCaseId { get; set; }

        /// <summary>The patient's entries planned on that day.</summary>
        public static EntityCollection SelectByPatIdAndDate(int patientId, DateTime date)
        {
            return Table.Select<ProcTxRecord>(r => r.PatientId == patientId && r.Date.Date == date.Date);
        }
    }

    public class ApptRecord
    {
        public ApptRecord()
        {
        }

        /// <summary>Loads the appointment with that id; an unknown id leaves the fields empty.</summary>
        public ApptRecord(int appointmentId)
        {
            ApptRecord row = Table.First<ApptRecord>(r => r.AppointmentId == appointmentId);
            AppointmentId = row.AppointmentId;
            ProviderId = row.ProviderId;
            Date = row.Date;
            AppointLen = row.AppointLen;
            Status = row.Status;
            BrokenDate = row.BrokenDate;
        }

        public int AppointmentId { get; set; }
        public string ProviderId { get; set; }
        public DateTime Date { get; set; }
        /// <summary>Minutes.</summary>
        public int AppointLen { get; set; }
        /// <summary>100 for a broken appointment.</summary>
        public int Status { get; set; }
        public DateTime BrokenDate { get; set; }

        public static EntityCollection BetweenDates(DateTime from, DateTime to)
        {
            return Table.Select<ApptRecord>(r => r.Date.Date >= from.Date && r.Date.Date <= to.Date);
        }

        public static EntityCollection BetweenBrokenDates(DateTime from, DateTime to)
        {
            return Table.Select<ApptRecord>(r => r.BrokenDate.Date >= from.Date && r.BrokenDate.Date <= to.Date);
        }
    }

    /// <summary>
    /// A week of a resource's schedule (RscType 1 for a provider), dated on the week's Sunday, or
    /// the resource's default schedule (dated before 1700). DayUseType has a byte a weekday, with
    /// bit 0x2 for a day off in a dated week; in a default schedule, 0xff in DayUseType[5] closes
    /// Sunday and 0xff in DayUse[6 * day - 2] the other days. BeginTimes and EndTimes hold three
    /// work periods a weekday (Sunday first), each time as two bytes: a count of five-minute steps
    /// from midnight, low byte first.
    /// </summary>
    public class RscUseRecord
    {
        public RscUseRecord()
        {
            DayUseType = new byte[7];
            DayUse = new byte[35];
            BeginTimes = new byte[42];
            EndTimes = new byte[42];
        }

        public string RscId { get; set; }
        public int RscType { get; set; }
        public DateTime Date { get; set; }
        public byte[] DayUseType { get; set; }
        public byte[] DayUse { get; set; }
        public byte[] BeginTimes { get; set; }
        public byte[] EndTimes { get; set; }

        /// <summary>The resource's dated weeks from that week on.</summary>
        public static EntityCollection GetPatByStatusAndVisit(string rscId, DateTime fromWeek)
        {
            return Table.Select<RscUseRecord>(r => r.RscId == rscId && r.Date >= fromWeek);
        }

        /// <summary>The resource's default schedules, dated on or before date.</summary>
        public static EntityCollection GetDefaultByRscId(string rscId, DateTime date)
        {
            return Table.Select<RscUseRecord>(r => r.RscId == rscId && r.Date <= date);
        }

        public byte[] GetBeginTimeArray(int dayOfWeek, bool practice)
        {
            return BeginTimes.Skip(6 * dayOfWeek).Take(6).ToArray();
        }

        public byte[] GetEndTimeArray(int dayOfWeek, bool practice)
        {
            return EndTimes.Skip(6 * dayOfWeek).Take(6).ToArray();
        }

        /// <summary>Monday to Friday, 8:00 to 12:00 and 13:00 to 17:00; Saturday and Sunday closed.</summary>
        public void SetupDefaultPracticeSchedule()
        {
            Date = DateTime.MinValue;
            DayUseType = new byte[7];
            DayUse = new byte[35];
            DayUseType[5] = 0xff;
            DayUse[6 * 6 - 2] = 0xff;
            BeginTimes = new byte[42];
            EndTimes = new byte[42];
            for (int day = 1; day <= 5; day++)
            {
                BeginTimes[6 * day] = 8 * 12;
                EndTimes[6 * day] = 12 * 12;
                BeginTimes[6 * day + 2] = 13 * 12;
                EndTimes[6 * day + 2] = 17 * 12;
            }
        }
    }
}

namespace Dtx.PORep.Finance
{
    public class AgingRecord
    {
        public int GuaratorId { get; set; }
        public short BillingType { get; set; }

        public static EntityCollection LoadAll()
        {
            return Table.Select<AgingRecord>(r => true);
        }
    }

    public class PatPaymentRecord : LedgerRecord<PatPaymentRecord>
    {
        public decimal Amount { get; set; }
        public short DefPayId { get; set; }
    }

    public class InsPaymentRecord : LedgerRecord<InsPaymentRecord>
    {
        public decimal Amount { get; set; }
    }

    public class AdjustmentRecord : LedgerRecord<AdjustmentRecord>
    {
        public string ProviderId { get; set; }
        public decimal Amount { get; set; }
        /// <summary>The adjustment type's DefId.</summary>
        public short OrderX { get; set; }
    }

    /// <summary>An initial balance, with its ageing split.</summary>
    public class BalInitRecord : LedgerRecord<BalInitRecord>
    {
        public string ProviderId { get; set; }
        public decimal TotalAmount { get; set; }
        public decimal Balance0 { get; set; }
        public decimal Balance30 { get; set; }
        public decimal Balance60 { get; set; }
        public decimal Balance90 { get; set; }
    }

    public class FinAndLateChargeRecord
    {
        public int GuaratorId { get; set; }
        public string ProviderId { get; set; }
        public DateTime Date { get; set; }
        public DateTime CreateDate { get; set; }
        public decimal Amount { get; set; }

        public static EntityCollection SelectByGreaterThanCreateDate(DateTime date)
        {
            return Table.Select<FinAndLateChargeRecord>(r => r.CreateDate >= date);
        }

        public static EntityCollection SelectByGreaterThanDate(DateTime date)
        {
            return Table.Select<FinAndLateChargeRecord>(r => r.Date >= date);
        }

        public static EntityCollection ByGuaratorId(int guarId)
        {
            return Table.Select<FinAndLateChargeRecord>(r => r.GuaratorId == guarId);
        }
    }

    public class SpecialAdjRecord : LedgerRecord<SpecialAdjRecord>
    {
        public decimal Amount { get; set; }
    }

    public static class InsClaim
    {
        public enum InsClaimStatus { Pending = 1, Received = 2 }
    }

    /// <summary>An insurance claim; a secondary claim names its primary claim in PrimClaimId.</summary>
    public class ClaimRecord
    {
        public int ClaimId { get; set; }
        public int PrimClaimId { get; set; }
        public int GuarId { get; set; }
        public short Status { get; set; }
        public short InsType { get; set; }
        public decimal TotalBilled { get; set; }
        public decimal TotalReceived { get; set; }
        public DateTime DateSent { get; set; }
        /// <summary>When the payment came; absent while the claim is pending.</summary>
        public DateTime DateReceived { get; set; }

        public static EntityCollection SelectByGuarIdAndStatus(int guarId, short status)
        {
            return Table.Select<ClaimRecord>(r => r.GuarId == guarId && r.Status == status);
        }

        /// <summary>The guarantor's claims sent from one day to another.</summary>
        public static EntityCollection SelectByGuarIdAndSentDate(int guarId, DateTime from, DateTime to)
        {
            return Table.Select<ClaimRecord>(r => r.GuarId == guarId && r.DateSent.Date >= from.Date && r.DateSent.Date <= to.Date);
        }

        /// <summary>The guarantor's claims sent from minSent to the day before asOf and still unpaid on asOf.</summary>
        public static EntityCollection SelectByGuarIdAndSentPending(int guarId, DateTime asOf, DateTime minSent)
        {
            return Table.Select<ClaimRecord>(r => r.GuarId == guarId && r.DateSent >= minSent && r.DateSent.Date < asOf.Date
                                                  && (r.DateReceived.Year < 1800 || r.DateReceived.Date > asOf.Date));
        }

        public static EntityCollection SelectByClaimId(int claimId)
        {
            return Table.Select<ClaimRecord>(r => r.ClaimId == claimId);
        }
    }
}

namespace Dtx.PORep.Setting
{
    public static class Insurance
    {
        /// <summary>ClaimRecord.InsType; other values are a primary or a secondary claim.</summary>
        public enum InsType { Dependent = 2, Other = 3 }
    }
}

namespace Dtx.PORep.FamilyFile
{
    public class PatientRecord
    {
        public int PatientId { get; set; }
        public int GuarantorId { get; set; }
        public string PrimProviderId { get; set; }
        public EPatientStatus Status { get; set; }
        public DateTime FirstVisit { get; set; }
        public DateTime LastVisit { get; set; }

        public static EntityCollection GetPatByStatusAndFirstVisit(EPatientStatus status, DateTime from)
        {
            return Table.Select<PatientRecord>(r => r.Status == status && r.FirstVisit >= from);
        }

        public static EntityCollection GetPatByStatusAndLastVisit(EPatientStatus status, DateTime from)
        {
            return Table.Select<PatientRecord>(r => r.Status == status && r.LastVisit >= from);
        }
    }

    /// <summary>A continuing-care visit due for a patient.</summary>
    public class RecallPendingRecord
    {
        public int PatientId { get; set; }
        public int RecallId { get; set; }
        public DateTime PriorWorkDate { get; set; }
        public DateTime DueDate { get; set; }
        /// <summary>The appointment made for it; 0 for none.</summary>
        public int AppointmentId { get; set; }

        public static EntityCollection GetPendingRecallsForPatient(int patientId)
        {
            return Table.Select<RecallPendingRecord>(r => r.PatientId == patientId);
        }
    }
}

namespace Dtx.Common.Referral
{
    public enum EProviderReferralType { Dentist = 1, Hygienist = 2 }
}

namespace Dtx.PORep.Referral
{
    public enum EReferralType { Patient = 1, DrOther = 2 }

    /// <summary>A referral of a patient, by a patient or by another doctor or source.</summary>
    public class ReferralActsRec
    {
        public int PatientId { get; set; }
        public int ReferralId { get; set; }
        public DateTime RefActDate { get; set; }
        public EReferralType ByType { get; set; }
        public Dtx.Common.Referral.EProviderReferralType ProviderType { get; set; }

        public static EntityCollection LoadAllForPatientByType(int patientId, Dtx.Common.Referral.EProviderReferralType type)
        {
            return Table.Select<ReferralActsRec>(r => r.PatientId == patientId && r.ProviderType == type);
        }
    }

    /// <summary>A referral source; NonPersonFlag True for marketing.</summary>
    public class ReferralRec
    {
        public ReferralRec()
        {
        }

        public ReferralRec(int referralId)
        {
            ReferralRec row = Table.First<ReferralRec>(r => r.ReferralId == referralId);
            ReferralId = row.ReferralId;
            NonPersonFlag = row.NonPersonFlag;
        }

        public int ReferralId { get; set; }
        public EBooleanType NonPersonFlag { get; set; }
    }
}
