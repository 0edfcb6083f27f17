/*
 * Page hooks with event-handler signatures, so they can subscribe directly to appearing and
 * disappearing events.
 */
using System;

namespace Elmedex.ConEx.Domain.ViewModels
{
    public interface IPageModel : IViewModel
    {
        void OnAppearing(object sender, EventArgs e);
        void OnDisappearing(object sender, EventArgs e);
    }
}
