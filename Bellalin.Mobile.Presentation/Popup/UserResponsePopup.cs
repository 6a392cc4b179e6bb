using System.Diagnostics.CodeAnalysis;
using System.Threading;
using System.Threading.Tasks;

namespace Bellalin.Mobile.Presentation.Popup
{
    /// <summary>
    /// A popup that interacts given a user response.
    /// </summary>
    /// <typeparam name="T">the response type.</typeparam>
    [ExcludeFromCodeCoverage]
    public sealed class UserResponsePopup<T>
    {
        /// <summary>
        /// Starts at zero with a maximum of one, so waiting blocks until the first response; a
        /// second response before a wait throws SemaphoreFullException.
        /// </summary>
        private readonly SemaphoreSlim _waitForUserReaction = new SemaphoreSlim(initialCount: 0, maxCount: 1);

        /// <summary>
        /// Gets or sets the user's response to the popup.
        /// </summary>
        public T UserResponse { get; set; }

        /// <summary>
        /// A method that waits for a user response.
        /// </summary>
        public async Task WaitForUserResponse()
        {
            // Each wait consumes one response, so a single response releases only one waiter.
            await _waitForUserReaction.WaitAsync();
        }

        /// <summary>
        /// A method for processing the user response.
        /// </summary>
        public void UserResponded(T response)
        {
            // The response is stored before releasing so the awakened waiter always reads it.
            UserResponse = response;
            _waitForUserReaction.Release();
        }
    }
}
