/*
 * Represents one beneficiary entry with edit and delete commands, display strings, a share value
 * and a Guid identifier, all fixed at construction except BeneficiaryNumber. That number is the
 * only mutable value, and the class implements INotifyPropertyChanged by hand so a bound view can
 * refresh it when it is reassigned.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using Bellalin.Mobile.Application.Support.Async.Command;
using Newtonsoft.Json;

namespace Bellalin.Mobile.Presentation.Elements
{
    [ExcludeFromCodeCoverage]
    public class ElementEditableBeneficiaryViewModel : ElementViewModel, INotifyPropertyChanged
    {
        private string _beneficiaryNumber;

        public event PropertyChangedEventHandler PropertyChanged;
        public string BeneficiaryNumber
        {
            get => _beneficiaryNumber;
            set
            {
                _beneficiaryNumber = value;
                // Raised on every assignment, even when the value is unchanged, and it names only
                // this property.
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(BeneficiaryNumber)));
            }
        }
        public IAsyncCommand EditCommand { get; }
        public IAsyncCommand DeleteCommand { get; }

        public string Name { get; }
        public string EditButtonAccessibilityText { get; }
        public string DeleteButtonAccessibilityText { get; }
        public string Relationship { get; }
        public string DateOfBirth { get; }
        public string Address { get; }
        public int Share { get; }
        /// <summary>
        /// Stored as passed; this class never calls it.
        /// </summary>
        public Action<string> OnInput { get; }
        public Guid Id { get; }

        /// <summary>
        /// Json.NET leaves the property out of serialized output when the margins are null.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public ElementMargins? ElementMargins { get; }

        public ElementEditableBeneficiaryViewModel(
            string beneficiaryNumber,
            IAsyncCommand editCommand,
            IAsyncCommand deleteCommand,
            string name,
            string relationship,
            string dateOfBirth,
            string address,
            int share,
            Action<string> onInput,
            Guid id,
            string editButtonAccessibilityText = null,
            string deleteButtonAccessibilityText = null,
            ElementMargins? elementMargins = null)
        {
            // Set through the property, so PropertyChanged is raised, but no handler can be
            // subscribed yet during construction.
            BeneficiaryNumber = beneficiaryNumber;
            EditCommand = editCommand;
            DeleteCommand = deleteCommand;
            Name = name;
            EditButtonAccessibilityText = editButtonAccessibilityText;
            DeleteButtonAccessibilityText = deleteButtonAccessibilityText;
            Relationship = relationship;
            DateOfBirth = dateOfBirth;
            Address = address;
            Share = share;
            OnInput = onInput;
            Id = id;
            ElementMargins = elementMargins;
        }
    }
}
