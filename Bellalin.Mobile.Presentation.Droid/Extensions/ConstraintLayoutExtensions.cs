/*
 * Lays out a list of child views inside a ConstraintLayout as one evenly spread horizontal chain,
 * with each child pinned to the top of the parent. A ConstraintSet is built from the layout's
 * existing constraints, the children are linked edge to edge, and the chain is declared with equal
 * weights. The set is then applied back to the layout in one step.
 */
using System.Linq;
using AndroidX.ConstraintLayout.Widget;
using Bellalin.Mobile.Application.Support.Error.Exception;

using AView = Android.Views.View;

namespace Bellalin.Mobile.Presentation.Droid.Extensions
{
    public static class ConstraintLayoutExtensions
    {
        public static void CreateEvenlySpacedHorizontalChain(this ConstraintLayout parentView, System.Collections.Generic.IList<AView> childViews)
        {
            Throw.IfNullOrSmall(childViews, 1, nameof(childViews));

            ConstraintSet constraintSet = new ConstraintSet();

            // Cloning copies the parent's current constraints, so children outside this chain keep
            // theirs when the set is applied back.
            constraintSet.Clone(parentView);

            AView previousView = null;

            foreach (AView childView in childViews)
            {
                constraintSet.Connect(childView.Id, ConstraintSet.Top, ConstraintSet.ParentId, ConstraintSet.Top);

                // Views are linked left to right in list order: the first to the parent's left
                // edge, and each later one to the right edge of the one before. For A, B, C that
                // gives parent, A, B, C, and C's right edge is tied to the parent below.
                if (previousView is null)
                {
                    constraintSet.Connect(childView.Id, ConstraintSet.Left, ConstraintSet.ParentId, ConstraintSet.Left);
                }
                else
                {
                    constraintSet.Connect(childView.Id, ConstraintSet.Left, previousView.Id, ConstraintSet.Right);
                }

                previousView = childView;
            }

            var viewIds = childViews.Select(v => v.Id).ToArray();
            // Equal weights of 1 share space evenly among children whose width is set to match
            // constraints.
            var weights = Enumerable.Repeat(1f, viewIds.Length).ToArray();

            constraintSet.Connect(childViews.Last().Id, ConstraintSet.Right, ConstraintSet.ParentId, ConstraintSet.Right);

            constraintSet.CreateHorizontalChain(
                ConstraintSet.ParentId,
                ConstraintSet.Left,
                ConstraintSet.ParentId,
                ConstraintSet.Right,
                viewIds,
                weights,
                ConstraintSet.ChainSpread);

            // Nothing changes on screen until the set is applied, and each connection is found
            // through the child's view id.
            constraintSet.ApplyTo(parentView);
        }
    }
}
