/*
 * Reusable card view with four string bindable properties for a product's name, info, expiry and
 * key. A tap sends the current shell to the ProductDetailPage route, with ProductKey passed as the
 * name query value for the detail page to read.
 */
namespace HomePantry.Views.Controls;

public partial class ProductCard : ContentView
{
    public static readonly BindableProperty ProductNameProperty =
        BindableProperty.Create(nameof(ProductName), typeof(string), typeof(ProductCard));
    public static readonly BindableProperty ProductInfoProperty =
        BindableProperty.Create(nameof(ProductInfo), typeof(string), typeof(ProductCard));
    public static readonly BindableProperty ExpiryDateProperty =
        BindableProperty.Create(nameof(ExpiryDate), typeof(string), typeof(ProductCard));
    public static readonly BindableProperty ProductKeyProperty =
        BindableProperty.Create(nameof(ProductKey), typeof(string), typeof(ProductCard));

    public string ProductName
    {
        get => (string)GetValue(ProductNameProperty);
        set => SetValue(ProductNameProperty, value);
    }

    public string ProductInfo
    {
        get => (string)GetValue(ProductInfoProperty);
        set => SetValue(ProductInfoProperty, value);
    }

    public string ExpiryDate
    {
        get => (string)GetValue(ExpiryDateProperty);
        set => SetValue(ExpiryDateProperty, value);
    }

    public string ProductKey
    {
        get => (string)GetValue(ProductKeyProperty);
        set => SetValue(ProductKeyProperty, value);
    }

    public ProductCard()
    {
        InitializeComponent();
    }

    private async void Card_Tapped(object? sender, TappedEventArgs e)
    {
        // The route resolves because AppShell registers it. A key of Jabłka gives
        // ProductDetailPage?name=Jabłka, and a null key gives an empty name= value, since
        // interpolation renders null as empty.
        await Shell.Current.GoToAsync($"{nameof(ProductDetailPage)}?name={ProductKey}");
    }
}
