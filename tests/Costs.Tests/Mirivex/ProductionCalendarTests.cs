using System;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;
using Xunit;

namespace Costs.Tests.Mirivex
{
    public class ProductionCalendarTests
    {
        private readonly РабочийCalendarInstance calendar = new РабочийCalendarInstance();

        [Fact]
        public void NewYearHolidays_MoveToFirstWorkingDay()
        {
            Assert.Equal(new DateTime(2025, 1, 9), calendar.БлижайшийРабочийДень(new DateTime(2025, 1, 1)));
            Assert.Equal(new DateTime(2024, 12, 28), calendar.БлижайшийРабочийДень(new DateTime(2025, 1, 1), reverse: true));
        }

        [Fact]
        public void MovedDaysOff_AndWorkingSaturday()
        {
            // 2 May 2025 (Friday) is a day off moved from 4 January; 1 November 2025 (Saturday) is worked.
            Assert.False(calendar.IsРабочийДень(new DateTime(2025, 5, 2)));
            Assert.True(calendar.IsРабочийДень(new DateTime(2025, 11, 1)));
            Assert.True(calendar.IsСокращенныйДень(new DateTime(2025, 3, 7)));
        }

        [Fact]
        public void LastWorkingDay_CountsTheStartDay()
        {
            // Thursday 9 January 2025 + 3 working days: Thu, Fri, Mon.
            Assert.Equal(new DateTime(2025, 1, 13), calendar.ПоследнийРабочийДень(new DateTime(2025, 1, 9), 3));
            Assert.Throws<ArgumentOutOfRangeException>(() => calendar.ПоследнийРабочийДень(new DateTime(2025, 1, 9), 0));
        }

        /// <summary>
        /// 2028 has no data. Counting from the last working day of 2027 runs into it, and after that
        /// a count that starts in 2028 is still refused instead of being made without its holidays.
        /// </summary>
        [Fact]
        public void CalendarCalculator_YearWithoutData_StaysRefusedAfterACountRanIntoIt()
        {
            var calculator = new CalendarCalculator();
            Assert.Equal(new DateTime(2025, 1, 10), calculator.AddWorkingDays(new DateTime(2025, 1, 9), 1).DateTime);

            calculator.AddWorkingDays(new DateTime(2027, 12, 30), 1);

            var ex = Assert.Throws<Exception>(() => calculator.AddWorkingDays(new DateTime(2028, 1, 3), 1));
            Assert.Contains("2028", ex.Message);
        }
    }
}
