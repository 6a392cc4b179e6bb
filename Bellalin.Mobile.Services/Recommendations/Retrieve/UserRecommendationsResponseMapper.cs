/*
 * Turns the recommendations response into a service result after HTML-decoding the user-facing
 * text of both recommendation lists in place: titles, descriptions, terms and discount texts. The
 * decoded objects are changed on the response itself, and the same list instances are then handed
 * to the result, so response and result share them.
 */
using System.Net;
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Services.Http.Response;
using Bellalin.Mobile.Models.Recommendations;
using System.Linq;
using System.Collections.Generic;

namespace Bellalin.Mobile.Services.Recommendations.Retrieve
{
    public class UserRecommendationsResponseMapper : IRestServiceResponseMapper<UserRecommendationsResponse,UserRecommendationsResult>
    {
        /// <summary>
        /// Map UserResponse to User Result
        /// Decodes HTML Entity Codes in the Response
        /// </summary>
        /// <param name="response">response of type UserRecommendationsResponse from Recommendation Service</param>
        /// <returns>UserRecommendationsResult containing API Response</returns>
        public ServiceResult<UserRecommendationsResult> Map(UserRecommendationsResponse response)
        {
            Throw.IfNull(response, nameof(response));
            
            //Decode Recommendation & InTheMarket
            foreach (Recommendation r in response.Recommendations)
            {
                DecodeRecommendation(r);
            }

            // When the list is reported null or empty, it is replaced with a new empty list, so
            // callers get a non-null list for this property.
            if (response.InTheMarketRecommendations.IsNullOrEmpty())
            {
                response.InTheMarketRecommendations = new List<Recommendation>();
            }
            else
            {
                foreach (Recommendation imtrec in response.InTheMarketRecommendations)
                {
                    DecodeRecommendation(imtrec);
                }
            }
            
            // No copy is made here; the result points at the lists that were just decoded.
            var result = new UserRecommendationsResult
            {
                Eligibilities = response.Eligibilities,
                Recommendations = response.Recommendations,
                InTheMarketRecommendations = response.InTheMarketRecommendations
            };

            return new ServiceResult<UserRecommendationsResult>(result);
        }

        /// <summary>
        /// Decodes in place, so every holder of this Recommendation reference sees the change.
        /// HtmlDecode turns '&amp;amp;' into '&amp;' and returns null for null input, so absent
        /// texts stay null.
        /// </summary>
        private static void DecodeRecommendation(Recommendation recommendation)
        {
            recommendation.Title = WebUtility.HtmlDecode(recommendation.Title);
            recommendation.Description = WebUtility.HtmlDecode(recommendation.Description);
            
            // Terms and Discounts are optional, so they are null-checked before their texts are
            // read.
            if (recommendation.Terms != null)
            {
                recommendation.Terms.Title = WebUtility.HtmlDecode(recommendation.Terms.Title);
                recommendation.Terms.Terms = WebUtility.HtmlDecode(recommendation.Terms.Terms);
            }

            if (recommendation.Discounts != null)
            {
                foreach (Discount discount in recommendation.Discounts)
                {
                    discount.Title = WebUtility.HtmlDecode(discount.Title);

                    if (discount.Descriptions != null)
                    {
                        // Select only builds a lazy sequence; ToList runs it and puts a new list
                        // in Descriptions instead of editing the old one.
                        IEnumerable<string> decodedDescriptions = discount.Descriptions.Select(WebUtility.HtmlDecode);
                        discount.Descriptions = decodedDescriptions.ToList();
                    }
                    
                    // Amount is text and is decoded like the other fields, so '&pound;5' becomes
                    // '£5'.
                    discount.Amount = WebUtility.HtmlDecode(discount.Amount);
                }
            }
        }
    }
}
