/*
 * Runs a list of navigation actions in the order they were supplied or added, so several
 * navigation steps can be combined behind one navigator.
 */
using System;
using System.Collections.Generic;

namespace Costs.Presentation.Presenters.Editors
{
    public class LambdaViewNavigator : IViewNavigator
    {
        readonly List<Action> _navigateActionList = new List<Action>();


        /// <summary>
        /// Passing an explicit null array is rejected, but null entries inside the array are
        /// accepted and later skipped.
        /// </summary>
        public LambdaViewNavigator(params Action[] navigateActions)
        {
            if (navigateActions == null)
            {
                throw new ArgumentNullException("navigateActions");
            }

            _navigateActionList.AddRange(navigateActions);
        }

        public void Add(Action navigateAction)
        {
            _navigateActionList.Add(navigateAction);
        }

        /// <summary>
        /// Each action runs in list order; null entries are skipped rather than throwing.
        /// </summary>
        public void Navigate()
        {
            foreach (var navigateAction in _navigateActionList)
            {
                navigateAction?.Invoke();
            }
        }
    }
}
