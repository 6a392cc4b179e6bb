/*
 * Runs a list of selectable child elements as a single-choice group and reports the chosen answer
 * through a callback. SetUp must be called before selections are coordinated, because it is what
 * attaches the handler to each child.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Bellalin.Mobile.Presentation.Elements
{
    public class ElementStatableListViewModel : ElementViewModel
    {
        public string Title { get; }
        public IList<ElementListSelectableViewModel> Elements { get; }
        public string ErrorText { get; }
        public Func<Tuple<int, string>, Task> AnswerSelectionChangedAction { get; }
        /// <summary>
        /// True when no child is selected.
        /// </summary>
        public bool HasError => !ValidateChildState();
        public Action OnValidationRefresh { get; set; }

        public ElementStatableListViewModel(string title,
            IList<ElementListSelectableViewModel> elements,
            string errorText,
            Func<Tuple<int, string>, Task> answerSelectionChangedAction)
        {
            Title = title;
            Elements = elements;
            ErrorText = errorText;
            AnswerSelectionChangedAction = answerSelectionChangedAction;
        }

        public void SetUp()
        {
            foreach (ElementListSelectableViewModel element in Elements)
            {
                // Removing the handler before adding it keeps one handler per child, so calling
                // SetUp again does not make SetChildStates run twice for one selection.
                element.OnSelected -= SetChildStates;
                element.OnSelected += SetChildStates;
            }
        }

        private bool ValidateChildState()
        {
            return Elements.Any(e => e.IsSelected);
        }

        private void SetChildStates(ElementListSelectableViewModel child)
        {
            // Every other child is cleared whether this child was selected or deselected, so at
            // most one child stays selected.
            Elements.Where(e => !Equals(e, child)).ToList().ForEach(e => e.IsSelected = false);

            // Only a selection triggers the refresh and the answer callback; a deselection reports
            // nothing. For the third child, the callback receives (2, its text). The returned task
            // is not awaited here.
            if (child.IsSelected)
            {
                OnValidationRefresh?.Invoke();
                AnswerSelectionChangedAction?.Invoke(Tuple.Create(Elements.IndexOf(child), child.Text))
                    .ConfigureAwait(false);
            }
        }
    }
}
