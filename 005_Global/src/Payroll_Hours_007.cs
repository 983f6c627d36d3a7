/*
 * Splits worked shifts into regular and overtime hours, grouped by pay rate. PayRollCalculate
 * walks one DataSet per week and trims shifts that cross the row's DStart/DEnd range. It keeps a
 * running weekly total and credits hours to the PayTotals bucket for the row's PayRate, found or
 * created by GetPayrollInfo. Up to 40 hours per week are regular, the shift that crosses 40 is
 * split, and later shifts go wholly to overtime. The class never clears ALPayrollInfo, so buckets
 * keep accumulating across calls on one instance.
 */
namespace Global
{
    using System;
    using System.Windows.Forms;
    using System.Collections;
    using System.Data;

    public class PayRoll
    {
        private ArrayList ALPayrollInfo = new ArrayList();

        public PayRoll()
        {
        }

        /// <summary>
        /// Linear search for an exact rate match. An unmatched rate gets a new zeroed bucket
        /// appended, so each distinct rate appears once in the list.
        /// </summary>
        private PayTotals GetPayrollInfo(double dPayRate)
        {
            PayTotals totals = null;
            if (this.ALPayrollInfo.Count > 0)
            {
                for (int i = 0; i < this.ALPayrollInfo.Count; i++)
                {
                    PayTotals totals2 = (PayTotals) this.ALPayrollInfo[i];
                    if (totals2.dRate == dPayRate)
                    {
                        totals = totals2;
                        break;
                    }
                }
                if (totals == null)
                {
                    totals = new PayTotals(dPayRate);
                    this.ALPayrollInfo.Add(totals);
                }
            }
            else
            {
                totals = new PayTotals(dPayRate);
                this.ALPayrollInfo.Add(totals);
            }
            return totals;
        }

        /// <summary>
        /// inootweek is the index of the week whose overtime is not credited (bOT false); -1 or
        /// less credits overtime in every week. The 40-hour count restarts for each week.
        /// </summary>
        public ArrayList PayRollCalculate(ref DataSet[] DSPayWeeks, DateTime dStartPayWeek, int inootweek)
        {
            for (int i = 0; i < DSPayWeeks.Length; i++)
            {
                double num2 = 0.0;
                bool flag = false;
                bool bOT = true;
                if (inootweek > -1)
                {
                    bOT = i != inootweek;
                }
                for (int j = 0; j < DSPayWeeks[i].Tables[0].Rows.Count; j++)
                {
                    PayTotals payrollInfo = this.GetPayrollInfo(Convert.ToDouble(DSPayWeeks[i].Tables[0].Rows[j]["PayRate"]));
                    // Rebuilds the time from its short date and short time strings, which drops
                    // seconds; the round trip depends on the current culture.
                    DateTime time = Convert.ToDateTime(Convert.ToDateTime(DSPayWeeks[i].Tables[0].Rows[j]["TimeIN"]).ToShortDateString() + " " + Convert.ToDateTime(DSPayWeeks[i].Tables[0].Rows[j]["TimeIN"]).ToShortTimeString());
                    DateTime time2 = Convert.ToDateTime(Convert.ToDateTime(DSPayWeeks[i].Tables[0].Rows[j]["TimeOUT"]).ToShortDateString() + " " + Convert.ToDateTime(DSPayWeeks[i].Tables[0].Rows[j]["TimeOUT"]).ToShortTimeString());
                    // Only shifts spanning two calendar days are clipped. One starting inside
                    // DStart..DEnd ends at 23:59 on DEnd; otherwise the start moves to midnight of
                    // DStart. For example, a shift from 22:00 on DEnd to 06:00 the next day counts
                    // as 22:00 to 23:59, or 1.98 hours.
                    if (time.ToShortDateString() != time2.ToShortDateString())
                    {
                        DateTime time3 = Convert.ToDateTime(Convert.ToDateTime(DSPayWeeks[i].Tables[0].Rows[j]["DStart"]).ToShortDateString());
                        DateTime time4 = Convert.ToDateTime(Convert.ToDateTime(DSPayWeeks[i].Tables[0].Rows[j]["DEnd"]).ToShortDateString());
                        DateTime time5 = Convert.ToDateTime(time.ToShortDateString());
                        DateTime time6 = Convert.ToDateTime(time2.ToShortDateString());
                        if ((((time5 < time3) || (time5 > time4)) || (time6 < time3)) || (time6 > time4))
                        {
                            if ((time5 >= time3) && (time5 <= time4))
                            {
                                time2 = time4.AddDays(1.0).AddMinutes(-1.0);
                            }
                            else
                            {
                                time = time3;
                            }
                        }
                    }
                    TimeSpan span = (TimeSpan) (time2 - time);
                    // A shift is in the pay week if its in-date or out-date is on or after
                    // dStartPayWeek's date. Earlier shifts still count toward the 40 hours but add
                    // no regular time.
                    bool bInPayWeek = (Convert.ToDateTime(Convert.ToDateTime(DSPayWeeks[i].Tables[0].Rows[j]["TimeIN"]).ToShortDateString()) >= Convert.ToDateTime(dStartPayWeek.ToShortDateString())) || (Convert.ToDateTime(Convert.ToDateTime(DSPayWeeks[i].Tables[0].Rows[j]["TimeOUT"]).ToShortDateString()) >= Convert.ToDateTime(dStartPayWeek.ToShortDateString()));
                    // The running total uses hours rounded to two decimals, while AddReg and OTAdd
                    // receive the unrounded span.
                    num2 += Convert.ToDouble(span.TotalHours.ToString("0.00"));
                    if (num2 <= 40.0)
                    {
                        payrollInfo.AddReg(span.TotalHours, bInPayWeek);
                    }
                    else if (flag)
                    {
                        payrollInfo.OTAdd(span.TotalHours, bInPayWeek, bOT);
                    }
                    else
                    {
                        // Splits the crossing shift: with 38 hours before it and a 5-hour shift,
                        // num2 is 43, so 2 hours are regular and 3 are overtime.
                        double dreg = Convert.ToDouble(span.TotalHours.ToString("0.00")) - (num2 - 40.0);
                        double dot = num2 - 40.0;
                        payrollInfo.FirstOTAdd(dreg, dot, bInPayWeek, bOT);
                        flag = true;
                    }
                }
            }
            return this.ALPayrollInfo;
        }

        /// <summary>
        /// Steps DStart back 0 to 6 days to the latest day with FirstPayDate's weekday. A Wednesday
        /// (3) start with a Monday (1) pay date moves back 2 days; a Monday start with a Wednesday
        /// pay date moves back 7-(3-1)=5 days.
        /// </summary>
        public DateTime SemiMonthStart(DateTime DStart, DateTime FirstPayDate)
        {
            DateTime time = DStart;
            int num = Convert.ToInt32(DStart.DayOfWeek);
            int num2 = Convert.ToInt32(FirstPayDate.DayOfWeek);
            if (num >= num2)
            {
                time = DStart.AddDays((double) -(num - num2));
                return time;
            }
            time = DStart.AddDays((double) -(7 - (num2 - num)));
            return time;
        }
    }

    public class PayTotals
    {
        public double dRate;
        public double dReg;
        public double dOT;

        public PayTotals(double drate)
        {
            this.dRate = drate;
            this.dReg = 0.0;
            this.dOT = 0.0;
        }

        /// <summary>
        /// Overtime is credited only when bOT is set, and regular hours only when the shift is in
        /// the pay week.
        /// </summary>
        public void FirstOTAdd(double dreg, double dot, bool bInPayWeek, bool bOT)
        {
            if (bInPayWeek)
            {
                this.dReg += dreg;
                if (bOT)
                {
                    this.dOT += dot;
                }
            }
            else if (bOT)
            {
                this.dOT += dot;
            }
        }

        public void OTAdd(double dot, bool bInPayWeek, bool bOT)
        {
            if (bOT)
            {
                this.dOT += dot;
            }
        }

        public void AddReg(double dreg, bool bInPayWeek)
        {
            if (bInPayWeek)
            {
                this.dReg += dreg;
            }
        }
    }
}
