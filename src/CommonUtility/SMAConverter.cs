/*
 * Converts between a one-byte SMA number and a date counted in quarters from a fixed start date,
 * and between those numbers and date strings. Number n maps to the start date plus 3n months. The
 * reverse divides the month difference by three and rejects results outside 0 to 255, the range of
 * a byte.
 */
using Pritatro.Common.CustomException;
using System;
using System.Globalization;
using System.Runtime.CompilerServices;

namespace CommonUtility
{
    public class SMAConverter
    {
        private readonly DateTime _initialSmaDate = new DateTime(2018, 12, 31);

        private const byte MonthsInQuarter = 3;
        private const int MonthsInYear = 12;

        public DateTime ConvertNumberToDateTime(byte smaNumber)
        {
            int calculatedMonth = smaNumber * MonthsInQuarter;
            // AddMonths keeps the day when it can and otherwise clamps it to the month's last day,
            // so a start on the 31st gives month-end dates; for example, n = 2 adds 6 months and
            // lands on day 30.
            return this._initialSmaDate.AddMonths(calculatedMonth);
        }

        public byte ConvertDateTimeToNumber(DateTime smaDate)
        {
            int yearDifference = smaDate.Year - this._initialSmaDate.Year;
            // The day is ignored and integer division truncates, so a date 7 months after the
            // start gives 7 / 3 = 2, the same number as 6 months.
            int calculatedSma = ((smaDate.Month - this._initialSmaDate.Month) + (yearDifference * MonthsInYear)) / MonthsInQuarter;
            if(calculatedSma<0 || calculatedSma > 255)
            {
                throw new CommonException(CommonErrorCode.PropertyOutOfRange, string.Format("Given date {0} is out of range.", smaDate));
            }
            return (byte)calculatedSma;
        }


        public string ConvertNumberToDateTimeString(byte smaNumber, string dateFormat = "d", CultureInfo culture = null)
        {
            string dateTime;
            DateTime smaDate = this.ConvertNumberToDateTime(smaNumber);
            if (string.IsNullOrWhiteSpace(dateFormat))
            {
                // A blank format uses the given culture (en-US by default); any other format
                // uses the given culture (invariant by default).
                dateTime = smaDate.ToString("d", culture ?? new CultureInfo("en-US"));

            }
            else
            {
                dateTime = smaDate.ToString(dateFormat, culture ?? CultureInfo.InvariantCulture);
            }
            return dateTime;
        }

        /// <summary>
        /// Parses with the exact format; a null culture makes ParseExact use the current culture,
        /// unlike ConvertNumberToDateTimeString, which falls back to invariant or en-US.
        /// </summary>
        public byte ConvertDateTimeStringToByte(string releaseDate, string dateFormat = "d", CultureInfo culture = null)
        {
            DateTime smaDateTime = DateTime.ParseExact(releaseDate, dateFormat, culture);
            return ConvertDateTimeToNumber(smaDateTime);

        }
    }
}
