/*
 * Combines an interactive text input with rows that show whether the typed text meets each
 * validation rule. SetUp hands the view model to the input, builds one ValidationRuleView per rule
 * and subscribes to the view model's TextChanged event. Each text change then passes the new text
 * to every rule.
 */
using Android.Content;
using Android.Util;
using Android.Widget;
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.Presentation.Droid.Elements
{ 
    public class ElementValidatedTextInputView : LinearLayout
    {
        private LinearLayout _rulesContainer;
        private LinearLayout _containerLayout;
        private ElementInteractiveTextInputView _textInput;
        private ElementValidatedTextInputViewModel _viewModel;
        public ElementValidatedTextInputView(Context context) : base(context)
        {
            Initialize();
        }

        public void SetUp(ElementValidatedTextInputViewModel viewModel)
        {
            _viewModel = viewModel;
            _textInput.SetUp(viewModel);

            // Rule rows are built only while the container is empty, so calling SetUp again adds
            // no duplicates.
            if (_rulesContainer.ChildCount == 0)
            {
                foreach (var rule in viewModel.ValidationRules)
                {
                    var view = new ValidationRuleView(Context);
                    _rulesContainer.AddView(view);
                    view.SetUp(rule);
                }
            }

            // Unsubscribing first keeps one handler when SetUp is repeated with the same view
            // model.
            _viewModel.TextChanged -= OnTextChanged;
            _viewModel.TextChanged += OnTextChanged;
        }

        private void OnTextChanged(object sender, string value)
        {
            // Each rule gets the whole current text, not just the last typed character.
            foreach (var rule in _viewModel.ValidationRules)
            {
                rule.UpdateStatus(value);
            }
        }

        public void SetMargins(ElementMargins margins)
        {
            // Returns without change when the container's layout params carry no margins.
            if (_containerLayout.LayoutParameters is not MarginLayoutParams layoutParams) return;
            layoutParams.TopMargin = margins.Top.GetValue();
            layoutParams.BottomMargin = margins.Bottom.GetValue();
            layoutParams.MarginStart = margins.Left.GetValue();
            layoutParams.MarginEnd = margins.Right.GetValue();

            _containerLayout.LayoutParameters = layoutParams;
        }

        private void Initialize()
        {
            // Fields are filled here during construction, so they are set before SetUp can use
            // them.
            Inflate(Context, Resource.Layout.element_validated_text_input, this);

            _containerLayout = FindViewById<LinearLayout>(Resource.Id.ContainerLayout);
            _rulesContainer = FindViewById<LinearLayout>(Resource.Id.LayoutValidationRulesContainer);
            _textInput = FindViewById<ElementInteractiveTextInputView>(Resource.Id.InputValidatedText);
        }
    }
}
