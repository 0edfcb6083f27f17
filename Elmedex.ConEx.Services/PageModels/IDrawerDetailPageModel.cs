/*
 * Page model for the drawer's detail side, told when the drawer toggles.
 */
namespace Elmedex.ConEx.Services.PageModels
{
    using Elmedex.ConEx.Domain.ViewModels;

    public interface IDrawerDetailPageModel : IPageModel
    {
        void OnTogglingDrawer(bool isDrawerAppearing);
    }
}
