// What the supplier stand-ins offer for one leg of an enquiry: two flights of a carrier on the asked sector and date,
// numbers, times and base fares derived from a hash of the enquiry, and a fare per passenger type asked for.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using InsuranceDataContract;

namespace AirlineServices
{
    public class Flight
    {
        public string Carrier, Number, From, To, Key;
        public DateTime Std, Sta;
        public int Seats, Fare;
    }

    public static class Flights
    {
        public static List<Flight> For(string enquiryNo, string carrier, string from, string to, string date)
        {
            DateTime day = DateTime.Parse(date, CultureInfo.InvariantCulture).Date;
            return Enumerable.Range(0, 2).Select(k =>
            {
                string key = Program.Hash(enquiryNo + "|" + carrier + "|" + from + "|" + to + "|" + date + "|" + k);
                int n = Convert.ToInt32(key.Substring(0, 7), 16);
                DateTime std = day.AddMinutes(330 + k * 540 + n % 60 * 5);
                return new Flight { Carrier = carrier, Number = (100 + n % 900).ToString(), From = from, To = to, Key = key, Std = std,
                    Sta = std.AddMinutes(75 + n % 13 * 5), Seats = 5 + n % 20, Fare = 2500 + n % 40 * 100 };
            }).ToList();
        }

        // Per passenger type with a count above 0: its base fare and tax. A child pays three quarters of the adult fare,
        // an infant a flat 1250 without tax.
        public static List<Tuple<string, int, int>> PaxFares(LocalAPIRequest q, int adultFare)
        {
            var fares = new List<Tuple<string, int, int>>();
            if (Count(q.PaxAdultCount) > 0) fares.Add(Tuple.Create("ADT", adultFare, 450 + adultFare / 20));
            if (Count(q.PaxChildCount) > 0) fares.Add(Tuple.Create("CHD", adultFare * 3 / 4, 450 + adultFare / 20));
            if (Count(q.PaxInfantCount) > 0) fares.Add(Tuple.Create("INF", 1250, 0));
            return fares;
        }

        static int Count(string count) => string.IsNullOrEmpty(count) ? 0 : Convert.ToInt32(count);

        // The legs asked: the way out, and the way back when the enquiry has an end date.
        public static List<string[]> Legs(LocalAPIRequest q)
        {
            var legs = new List<string[]> { new[] { q.DepartureStation, q.ArrivalStation, q.BeginDate } };
            if (!string.IsNullOrEmpty(q.EndDate))
                legs.Add(new[] { q.ArrivalStation, q.DepartureStation, q.EndDate });
            return legs;
        }
    }
}
