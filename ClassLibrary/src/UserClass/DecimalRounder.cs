/*
 * Rounds decimals with a movable rounding threshold: a bias is added to the value before
 * Math.Round, so the point at which a digit rounds up shifts away from the usual half. The static
 * constructor reads the style, mid value and digit count from Globalspace once and precomputes the
 * bias into RoundCheck, which the overloads without settings reuse. The overloads that take
 * settings compute their own bias from their arguments. The overloads that return bool report
 * failure instead of throwing.
 */
using System;

namespace ClassLibrary.UserClass
{
    public static class DecimalRounder
    {
        private static MidpointRounding RoundStyle { get; set; }
        private static int RoundMid { get; set; }
        private static int RoundDigit { get; set; }
        private static decimal RoundCheck { get; set; }

        private static MidpointRounding defaultRoundStyle;
        private static int defaultRoundMid;
        private static int defaultRoundDigit;
        static DecimalRounder()
        {
            defaultRoundStyle = Globalspace.SystemRoundStyle;
            defaultRoundMid = Globalspace.SystemRoundMid;
            defaultRoundDigit = Globalspace.SystemRoundDigit;
            try
            {
                RoundStyle = defaultRoundStyle;
                RoundMid = defaultRoundMid;
                RoundDigit = defaultRoundDigit;
                // The bias is (5.00 - mid) / 10^(digit + 1). With mid 4 and digit 2 it is 1 / 1000
                // = 0.001, so 1.234 becomes 1.235 before rounding, and with AwayFromZero this
                // gives 1.24.
                RoundCheck = (new decimal(500, 0, 0, false, 2) - Convert.ToDecimal(RoundMid)) / Convert.ToDecimal(Math.Pow(10, RoundDigit + 1));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public static decimal RoundDecimal(this decimal inputDecimal)
        {
            try
            {
                return Math.Round(inputDecimal + RoundCheck, RoundDigit, RoundStyle);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public static decimal RoundDecimal(this decimal inputDecimal, MidpointRounding inputRounStyle, int inputRoundMid, int inputRoundDigit)
        {
            try
            {
                decimal checkDecimal = (new decimal(500, 0, 0, false, 2) - Convert.ToDecimal(inputRoundMid)) / Convert.ToDecimal(Math.Pow(10, inputRoundDigit + 1));
                return Math.Round(inputDecimal + checkDecimal, inputRoundDigit, inputRounStyle);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Returns false instead of throwing, for example when the digit count is outside
        /// Math.Round's range of 0 to 28 or when adding the bias overflows.
        /// </summary>
        public static bool RoundDecimal(this decimal inputDecimal, out decimal outputDecimal)
        {
            // A zero with scale 2, which prints as 0.00; it stays in outputDecimal when rounding
            // fails.
            outputDecimal = new decimal(0, 0, 0, false, 2);
            try
            {
                outputDecimal = Math.Round(inputDecimal + RoundCheck, RoundDigit, RoundStyle);
                return true;
            }
            catch
            {
                return false;
            }
        }
        public static bool RoundDecimal(this decimal inputDecimal, MidpointRounding inputRounStyle, int inputRoundMid, int inputRoundDigit, out decimal outputDecimal)
        {
            outputDecimal = new decimal(0, 0, 0, false, 2);
            try
            {
                decimal checkDecimal = (new decimal(500, 0, 0, false, 2) - Convert.ToDecimal(inputRoundMid)) / Convert.ToDecimal(Math.Pow(10, inputRoundDigit + 1));
                outputDecimal = Math.Round(inputDecimal + checkDecimal, inputRoundDigit, inputRounStyle);
                return true;
            }
            catch
            {
                return false;
            }
        }

    }
}
