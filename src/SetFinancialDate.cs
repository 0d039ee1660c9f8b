using System;

namespace TallyZalroRen
{
    internal class SetFinancialDate
    {
        /// <summary>
        /// First and last day (1 April to 31 March) of the financial year that holds today, or the given day.
        /// </summary>
        public static (DateTime, DateTime) GetCurrentFinancialYearDates()
        {
            return GetFinancialYearDates(DateTime.Today);
        }

        public static (DateTime, DateTime) GetFinancialYearDates(DateTime day)
        {
            int startYear = day.Month >= 4 ? day.Year : day.Year - 1;
            return (new DateTime(startYear, 4, 1), new DateTime(startYear + 1, 3, 31));
        }
    }
}
