using System.Linq;
using System.Threading.Tasks;
using Elmedex.ConEx.Services.Navigation;
using Xamarin.Forms;
using Xunit;

namespace Elmedex.Tests.Part012
{
    [Collection("Xamarin.Forms")]
    public class NavigatorTests
    {
        readonly Navigator _navigator;

        public NavigatorTests()
        {
            TestPlatformServices.Init();
            Application.Current = new Application();
            _navigator = new Navigator(new TestPageFactory(), page => new TestNavigationPage(page));
        }

        NavigationPage MainNavigation => (NavigationPage)Application.Current.MainPage;

        [Fact]
        public async Task Pushes_and_pops_page_models_on_the_main_stack()
        {
            await _navigator.SetMainPageModelAsync<HomePageModel>();
            await _navigator.PushAsync<ListPageModel>(m => m.State = "set before showing");
            var detail = new DetailPageModel();
            await _navigator.PushAsync(detail);

            Assert.Same(detail, _navigator.Peek());
            var revealed = await _navigator.PopAsync();
            Assert.Equal("set before showing", Assert.IsType<ListPageModel>(revealed).State);

            await _navigator.PopToRootAsync();
            Assert.IsType<HomePageModel>(_navigator.Peek());
            Assert.Single(MainNavigation.Navigation.NavigationStack);
        }

        [Fact]
        public async Task A_page_hands_its_appearing_to_its_page_model_until_it_leaves()
        {
            await _navigator.SetMainPageModelAsync<HomePageModel>();
            var list = new ListPageModel();
            await _navigator.PushAsync(list);
            var page = MainNavigation.CurrentPage;
            var before = list.Appearances;

            ((IPageController)page).SendAppearing();
            Assert.Equal(before + 1, list.Appearances);

            await _navigator.PopAsync();
            ((IPageController)page).SendAppearing();
            Assert.Equal(before + 1, list.Appearances);
        }

        [Fact]
        public async Task Pushes_go_inside_an_open_modal_and_closing_it_reveals_the_page_model_beneath()
        {
            await _navigator.SetMainPageModelAsync<HomePageModel>();
            await _navigator.PushModalAsync<SetupPageModel>();
            await _navigator.PushAsync<DetailPageModel>();

            Assert.IsType<DetailPageModel>(_navigator.Peek());
            Assert.Single(MainNavigation.Navigation.NavigationStack);

            Assert.IsType<HomePageModel>(await _navigator.PopModalAsync());
            Assert.Empty(MainNavigation.Navigation.ModalStack);
        }

        [Fact]
        public async Task Stack_edits_insert_below_the_top_remove_a_page_model_and_pop_back_to_one()
        {
            await _navigator.SetMainPageModelAsync<HomePageModel>();
            var list = new ListPageModel();
            await _navigator.PushAsync(list);
            await _navigator.PushAsync<DetailPageModel>();

            var setup = new SetupPageModel();
            _navigator.Insert(setup);
            _navigator.RemoveFromStack(list);
            Assert.Equal(new[] { "HomePageModel", "SetupPageModel", "DetailPageModel" },
                MainNavigation.Navigation.NavigationStack.Select(p => p.BindingContext.GetType().Name));

            await _navigator.PushAsync<ListPageModel>();
            await _navigator.PopToAsync<SetupPageModel>();
            Assert.Same(setup, _navigator.Peek());
        }
    }
}
