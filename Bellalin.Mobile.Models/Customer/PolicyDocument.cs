/*
 * Plain record of one policy document: its policy number, id, name, type and full name, plus an
 * effective date and an expiry date that may each be null.
 */
using System;

namespace Bellalin.Mobile.Models.Customer
{
    public class PolicyDocument
    {
        public string PolicyNumber { get; set; }

        public string Id { get; set; }

        public string DocumentName { get; set; }

        public string DocumentType { get; set; }

        public DateTime? EffectiveDate { get; set; }

        public DateTime? ExpiryDate { get; set; }

        public string FullName { get; set; }
    }
}
