/*
 * Code-behind giving the page a fresh PantryInfo binding context and answering button clicks with
 * an alert.
 */
namespace HomePantry.Views;
using HomePantry.ViewModels;

public partial class PantryPage : ContentPage
{
    public PantryPage()
    {
        InitializeComponent();
        BindingContext = new PantryInfo();
    }

    /// <summary>
    /// Async void fits the event-handler signature, so the alert is awaited without blocking the UI
    /// thread.
    /// </summary>
    private async void Button_Clicked(object sender, EventArgs e)
    {
        await DisplayAlertAsync("Spiżarnia",
            "Funkcja dodawania produktów zostanie zaimplementowana w kolejnym zadaniu.",
            "OK");
    }
}
