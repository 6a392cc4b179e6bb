/*
 * Stores a chat user's username, first name and last name, each set once through the constructor
 * and read-only afterwards.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Models.AsyncChat
{
    [ExcludeFromCodeCoverage]
    public sealed class ChatUser
    {
        public string Username { get; }
        public string FirstName { get; }
        public string LastName { get; }

        /// <summary>
        /// Every argument is optional and defaults to null, so any omitted name stays null.
        /// </summary>
        public ChatUser(string username = null, string firstName = null, string lastName = null)
        {
            Username = username;
            FirstName = firstName;
            LastName = lastName;
        }
    }
}
