/*
 * Shows one product's details after Shell navigation passes its key as the "name" query parameter.
 * The framework assigns ProductName, which looks the key up in a built-in table and fills the
 * labels. The back button returns to the previous page.
 */
using Microsoft.Maui.Controls;
using System;

namespace HomePantry.Views;

[QueryProperty(nameof(ProductName), "name")]
public partial class ProductDetailPage : ContentPage
{
    private string productName;

    public string ProductName
    {
        get => productName;
        set
        {
            productName = value;
            // The lookup matches keys exactly and is case-sensitive. An unknown key leaves every
            // label as it was, with no error.
            if (_products.TryGetValue(value, out var p))
            {
                lblNazwa.Text = p.Nazwa;
                lblKategoria.Text = "Kategoria: " + p.Kategoria;
                lblIlosc.Text = "Ilość: " + p.Ilosc;
                lblWaznosc.Text = "Ważność do: " + p.Data;
                lblStatus.Text = "Status: " + p.Status;
                lblUwagi.Text = p.Uwagi;
            }
        }
    }

    /// <summary>
    /// Keys are the values expected in the "name" query parameter, such as "mleko". Each entry
    /// holds the text for the six labels.
    /// </summary>
    private readonly System.Collections.Generic.Dictionary<string, (string Nazwa, string Kategoria, string Ilosc, string Data, string Status, string Uwagi)> _products = new()
    {
        ["mleko"] = ("Mleko 3,2%", "Nabiał", "2 l", "12.03.2026", "Otwarty", "Przechowywać w lodówce, po otwarciu zużyć w 3 dni"),
        ["chleb"] = ("Chleb żytni", "Pieczywo", "1 szt.", "10.03.2026", "Otwarty", "Przechowywać w chlebaku"),
        ["kurczak"] = ("Pierś z kurczaka", "Mięso i wędliny", "0.5 kg", "08.03.2026", "Zamknięty", "Przechowywać w zamrażarce"),
        ["jablka"] = ("Jabłka Gala", "Warzywa i owoce", "1 kg", "20.03.2026", "-", "Przechowywać w suchym, chłodnym miejscu")
    };

    public ProductDetailPage()
    {
        InitializeComponent();
    }

    private async void Button_Clicked(object? sender, EventArgs e)
    {
        // ".." pops this page from the Shell navigation stack.
        await Shell.Current.GoToAsync(".."); // ← od razu wraca do poprzedniej strony
    }
}
