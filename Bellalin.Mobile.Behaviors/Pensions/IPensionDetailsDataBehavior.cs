/*
 * Loads pension details by policy number, such as beneficiaries, funds, monthly values,
 * components, support and validation criteria, mostly as ServiceResult values, and submits
 * beneficiary and retirement date changes as Result. LoadBeneficiaries, LoadFunds and
 * LoadFundMonthlyValues each come in two shapes: a Task-returning form and a void form that hands
 * its ServiceResult to an onFinished callback. LoadProjection exists only in the callback form.
 */
using Bellalin.Mobile.Models.Pension;
using Bellalin.Mobile.Models.Products;
using Bellalin.Mobile.Models.Results;
using Bellalin.Mobile.Services;
using Bellalin.Mobile.Services.Customer.Models;
using Bellalin.Mobile.Services.Pension.Model;
using Bellalin.Mobile.Services.SinglePayments.Validation;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Bellalin.Mobile.Behaviors.Pensions
{
    public interface IPensionDetailsDataBehavior
    {
        Task<ServiceResult<BeneficiariesResult>> LoadBeneficiaries(string policyNumber);

        Task<ServiceResult<BeneficiariesFormValuesResult>> LoadBeneficiariesFormValues(string policyNumber);

        Task<ServiceResult<FundsResult>> LoadFunds(string policyNumber);

        Task<ServiceResult<PensionResult>> LoadFundMonthlyValues(string policyNumber);
        /// <summary>
        /// startDate is optional and nullable, and is null when omitted.
        /// </summary>
        Task<ServiceResult<PensionComponentsResult>> GetComponents(string policyNumber, DateTime? startDate = null);

        Task<ServiceResult<PolicySupportResult>> LoadSupport(string policyNumber);

        /// <summary>
        /// Returns a PensionProduct directly, not wrapped in a result type, and is keyed by secure
        /// policy number.
        /// </summary>
        Task<PensionProduct> LoadSubAccount(string securePolicyNumber);

        Task<ServiceResult<ValidationCriteriaResult>> LoadValidationCriteria(string policyNumber);

        Task<Result<PaymentDescriptions>> GetPaymentDescriptions();

        /// <summary>
        /// The callback overload returns void and delivers its result to onFinished.
        /// </summary>
        void LoadBeneficiaries(string policyNumber, Action<ServiceResult<BeneficiariesResult>> onFinished);

        void LoadFunds(string policyNumber, Action<ServiceResult<FundsResult>> onFinished);

        void LoadFundMonthlyValues(string policyNumber, Action<ServiceResult<PensionResult>> onFinished);

        void LoadProjection(string policyNumber, Action<ServiceResult<ProjectionResult>> onFinished);

        Task<Result> UpdateBeneficiaries(IList<Beneficiaries> beneficiaries, string securePolicyNumber);

        Task<ServiceResult<ChangeRetirementDateCaveatsResult>> GetRetirementCaveats(string securePolicyNumber);

        Task<Result> ChangeRetirementDate(string securePolicyNumber, DateTime newRetirementDate);
    }
}
