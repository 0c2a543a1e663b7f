/*
 * Shell that also registers ProductDetailPage as a route, so cards can navigate to it by name.
 */
namespace HomePantry;
using HomePantry.Views;

public partial class AppShell : Shell
{
    public AppShell()
    {
        InitializeComponent();
        Routing.RegisterRoute(nameof(ProductDetailPage), typeof(ProductDetailPage));
    }
}
