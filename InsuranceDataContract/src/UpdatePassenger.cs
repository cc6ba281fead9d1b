/*
 * Name, infant and loyalty-program shapes for passenger updates. Every scalar property is marked
 * IsNullable, so a null is sent as an explicit nil element instead of being left out.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace InsuranceDataContract
{
    public class BookingName
    {
        [XmlElement(IsNullable = true)]
        public string State { get; set; }

        [XmlElement(IsNullable = true)]
        public string FirstName { get; set; }

        [XmlElement(IsNullable = true)]
        public string MiddleName { get; set; }

        [XmlElement(IsNullable = true)]
        public string LastName { get; set; }

        [XmlElement(IsNullable = true)]
        public string Suffix { get; set; }

        [XmlElement(IsNullable = true)]
        public string Title { get; set; }
    }

    public class Infant
    {
        [XmlElement(IsNullable = true)]
        public string State { get; set; }

        /// <summary>
        /// DOB is a nullable DateTime; with IsNullable, a missing date serializes as a nil element
        /// rather than as a default date.
        /// </summary>
        [XmlElement(IsNullable = true)]
        public DateTime? DOB { get; set; }

        [XmlElement(IsNullable = true)]
        public string Gender { get; set; }

        [XmlElement(IsNullable = true)]
        public string Nationality { get; set; }

        [XmlElement(IsNullable = true)]
        public string ResidentCountry { get; set; }

        /// <summary>
        /// Names has no XmlElement attribute, so items are written as BookingName children inside a
        /// Names wrapper, and a null list is left out.
        /// </summary>
        public List<BookingName> Names { get; set; }

        [XmlElement(IsNullable = true)]
        public string PaxType { get; set; }
    }

    public class PassengerProgram
    {
        [XmlElement(IsNullable = true)]
        public string State { get; set; }

        [XmlElement(IsNullable = true)]
        public string ProgramCode { get; set; }

        [XmlElement(IsNullable = true)]
        public string ProgramLevelCode { get; set; }

        [XmlElement(IsNullable = true)]
        public string ProgramNumber { get; set; }
    }

}
