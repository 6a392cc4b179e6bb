/*
 * Binds a step overview element in a list. Each bind hands the view model to the SetUp of the view
 * stored at construction.
 */
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.Presentation.Droid.Elements.List
{
    public class ElementStepOverviewViewHolder : BaseViewHolder<ElementStepOverviewViewModel>
    {
        private readonly ElementStepOverviewView _view;
        
        public ElementStepOverviewViewHolder(ElementStepOverviewView view) : base(view)
        {
            _view = view;
        }

        public override void BindViewHolder(ElementStepOverviewViewModel dataSource)
        {
            _view.SetUp(dataSource);
        }
    }
}
