/*
 * Holds the holidays and weekend working days of all stored calendars as flat lists, which ToDto
 * fills.
 */
using System;
using System.Collections.Generic;

namespace Mirivex.Domain
{
    public class РабочийCalendarDto
    {
        public List<DateTimeOffset> ПраздничныеДни { get; set; } = new List<DateTimeOffset>();
        public List<DateTimeOffset> РабочиеДниВВыходные { get; set; } = new List<DateTimeOffset>();
    }
}
