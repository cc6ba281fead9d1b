/*
 * Records one SSR type and code for a sector, all as strings.
 */
using System;

namespace InsuranceDataContract
{
    public class SSRTypes
    {
        public string Type { get; set; }
        public string Code { get; set; }
        public string Sector { get; set; }
    }
}
