/*
 * Delegate that builds a DynamicAlertViewModel from a body view model; through params it takes any
 * number of action view models, including none.
 */
using System.Collections.Generic;
using Elmedex.ConEx.Domain.ViewModels;

namespace Elmedex.Atmo.ViewModels.Alerts
{
    public delegate DynamicAlertViewModel AlertViewModelFactory(IViewModel body, params AlertActionViewModel[] actions);
}
