/*
 * Maps a customer message into the storable Message model and turns each of its actions into a
 * MessageAction. Each action gets an Id from MessageActionIdCreate, so the same message Id and
 * title always give the same key, and each action keeps the parent MessageId. The action's JSON
 * payload and navigation dictionary are serialised to strings, because MessageAction holds them as
 * text. Message.Actions is marked Ignore, so these actions are not stored as part of the message
 * row.
 */
using System.Collections.Generic;
using System.Linq;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Models.Customer.Messages;
using Bellalin.Mobile.Repositories.Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Bellalin.Mobile.Repositories.Messages
{
    public class MessageRepositoryDataConverter : IMessageRepositoryDataConverter
    {
        public Message ConvertCustomerMessage(CustomerMessage customerMessage, MessageRetrievalSourceType retrievalSourceType)
        {
            // GetValueOrDefault turns any missing StartsAt, EndsAt or Created into
            // DateTime.MinValue. Actions becomes an empty list, not null, whenever
            // IsNotNullOrEmpty reports false for the source actions.
            var message = new Message
            {
                Id = customerMessage.Id,
                Type = customerMessage.Type,
                StartsAt = customerMessage.StartsAt.GetValueOrDefault(),
                EndsAt = customerMessage.EndsAt.GetValueOrDefault(),
                Created = customerMessage.Created.GetValueOrDefault(),
                Header = customerMessage.Header,
                Body = customerMessage.Body,
                IconUrl = customerMessage.IconUrl,
                Priority = customerMessage.Priority,
                PriorityTier = customerMessage.PriorityTier,
                Tag = customerMessage.Tag,
                RetrievalSourceType = retrievalSourceType,
                Actions = customerMessage.Actions.IsNotNullOrEmpty() ? ConvertCustomerMessageActions(customerMessage.Id, customerMessage.Actions) : new List<MessageAction>()
            };

            return message;
        }

        /// <summary>
        /// Converts every action in source order and passes the parent message Id, so each result
        /// is keyed by and linked to that message.
        /// </summary>
        private static IList<MessageAction> ConvertCustomerMessageActions(string messageId,
            IList<CustomerMessageAction> customerMessageActions) =>
            customerMessageActions.Select(action => ConvertCustomerMessageAction(messageId, action)).ToList();

        /// <summary>
        /// The Id depends on messageId and Title, so both values go through the checks in
        /// MessageActionIdCreate.CreateId.
        /// </summary>
        private static MessageAction ConvertCustomerMessageAction(string messageId,
            CustomerMessageAction customerMessageAction) =>
            new MessageAction
            {
                Id = MessageActionIdCreate.CreateId(messageId, customerMessageAction.Title),
                ActionTitle = customerMessageAction.Title,
                ActionUri = customerMessageAction.Uri,
                ActionType = customerMessageAction.ActionType,
                DexPayload = ParseDexPayload(customerMessageAction.DexPayload),
                DexSchemaName = customerMessageAction.DexSchemaName,
                DexSchemaVersion = customerMessageAction.DexSchemaVersion,
                MessageId = messageId,
                NavigationData = ParseNavigationData(customerMessageAction.NavigationData),
                Tag = customerMessageAction.Tag,
                ViewModelName = customerMessageAction.ViewModelName,
            };

        /// <summary>
        /// A null payload stays null. Otherwise the object is written as JSON text, for example an
        /// object holding a = 1 becomes {"a":1}.
        /// </summary>
        private static string ParseDexPayload(JObject dexPayload)
        {
            string jsonPayload = null;

            if (dexPayload != null)
            {
                jsonPayload = JsonConvert.SerializeObject(dexPayload);
            }

            return jsonPayload;
        }

        /// <summary>
        /// The null check keeps a missing dictionary as null rather than the JSON text "null". A
        /// dictionary with tab = home becomes {"tab":"home"}.
        /// </summary>
        private static string ParseNavigationData(IDictionary<string, string> navigationData)
        {
            string navData = null;

            if (navigationData != null)
            {
                navData = JsonConvert.SerializeObject(navigationData);
            }

            return navData;
        }
    }
}
