/*
 * Employer arrangement details: code, status, start date, branding and offer flags, presentation
 * settings, organisation name, and lists of schemes and benefits, all as optional data members.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Bellalin.Mobile.Models.Products
{
	[DataContract]
    [ExcludeFromCodeCoverage]
    public class Workplace
	{
		[DataMember]
		public string ArrangementCode { get; set; }

		[DataMember]
		public string Status { get; set; }

		[DataMember]
		public DateTime? StartDate { get; set; }

		[DataMember]
		public bool UseClientBranding { get; set; }

		[DataMember]
		public bool CanShowOffers { get; set; }

		[DataMember]
		public ProductPresentation ProductPresentation { get; set; }

		[DataMember]
		public string OrganisationName { get; set; }

        /// <summary>
        /// Both lists have no initialiser and stay null until assigned.
        /// </summary>
        [DataMember]
        public IList<WorkplaceScheme> Schemes { get; set; }
        
        [DataMember]
        public IList<WorkplaceBenefit> Benefits { get; set; }
	}
}
