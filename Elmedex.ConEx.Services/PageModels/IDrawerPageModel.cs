/*
 * Declares the bindable state of a drawer page: title and navigation bar defaults, drawer icon,
 * width and visibility with a toggle command, the master and detail page models, and right toolbar
 * items with accessibility text for both sides.
 */
namespace Elmedex.ConEx.Services.PageModels
{
    using Elmedex.ConEx.Domain.ViewModels;
    using System.Windows.Input;

    public interface IDrawerPageModel
    {
        // Current View
        string Title { get; }

        // Default values for navigation page
        string NavigationPageTitleIcon { get; }
        bool NavigationPageHasNavigationBar { get; }
        bool NavigationPageHasBackButton { get; }
        string NavigationPageBackButtonTitle { get; }
        string DrawerIcon { get; }
        double DrawerWidth { get; }

        // Drawer layout
        bool IsDrawerVisible { get; set; }
        IPageModel MasterPageModel { get; }
        /// <summary>
        /// Typed as IDrawerDetailPageModel, so the detail model has OnTogglingDrawer for drawer
        /// changes.
        /// </summary>
        IDrawerDetailPageModel DetailPageModel { get; }
        ICommand ToggleIsDrawerVisible { get; }

        // Left toolbar accessibility
        string LeftToolbarItemAccessibilityLabel { get; }
        string LeftToolbarItemAccessibilityTraits { get; }

        // Right Toolbar Item
        string RightToolbarIcon { get; }
        ICommand RightToolbarCommand { get; }
        /// <summary>
        /// Lets the right item be hidden while its icon and command stay set.
        /// </summary>
        bool RightToolbarItemVisible { get; }

        // Right toolbar accessibility
        string RightToolbarItemAccessibilityLabel { get; }
        string RightToolbarItemAccessibilityTraits { get; }
    }
}
