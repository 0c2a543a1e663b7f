/*
 * Each test gets a new text platform whose home page has already been rendered into an in-memory
 * writer. The test then checks that text, taps numbered items or navigates, and inspects the
 * current page.
 */
namespace HomePantry.Tests;

using System.Globalization;
using HomePantry.Views;
using Xunit;

// One class: the dispatcher and Application.Current are process-wide.
public class PantryTests
{
    private readonly StringWriter output = new();
    private readonly TextPlatform.TextPlatform platform;

    public PantryTests()
    {
        platform = new TextPlatform.TextPlatform(output);
        platform.Show();
    }

    [Fact]
    public void HomePageShowsPantryInfoAndCards()
    {
        var text = output.ToString();
        Assert.Contains("🏠 Domowa spiżarnia", text);
        // The expected date is today's, with Polish day and month names, so this check depends on
        // the machine clock.
        Assert.Contains(DateTime.Now.ToString("dddd, d MMMM yyyy", new CultureInfo("pl-PL")), text);
        Assert.Contains("Produktów: 0", text);
        Assert.Contains("Przeterminowanych: 0", text);
        Assert.Contains("(File: dotnet_bot.png)", text);
        Assert.Contains("[1] Dodaj pierwszy produkt", text);
        // Marker 4 means this card is the fourth tappable element in render order, and its three
        // labels print on separate lines after the marker.
        Assert.Contains("[4] 🥩 Pierś z kurczaka\n0.5 kg | Mięso i wędliny\nWażność: 08.03.2026", text);
        Assert.Contains("[5] 🍎 Jabłka Gala", text);
    }

    [Fact]
    public void AddButtonShowsAlert()
    {
        platform.Tap(1);
        Assert.Contains("! Spiżarnia: Funkcja dodawania produktów zostanie zaimplementowana w kolejnym zadaniu. [OK]", output.ToString());
    }

    [Fact]
    public void CardOpensDetailsAndBackReturns()
    {
        platform.Tap(4);
        // Clearing the buffer drops the home page text, so the assertion sees only the detail
        // page.
        output.GetStringBuilder().Clear();
        platform.Show();
        Assert.IsType<ProductDetailPage>(platform.CurrentPage);
        Assert.Equal("Pierś z kurczaka\nKategoria: Mięso i wędliny\nIlość: 0.5 kg\nWażność do: 08.03.2026\n" +
            "Status: Zamknięty\nPrzechowywać w zamrażarce\n[1] Wróć\n\n", output.ToString());
        // Show renumbered the tappable list, so 1 is now the detail page's back button, not the
        // add button.
        platform.Tap(1);
        Assert.IsType<PantryPage>(platform.CurrentPage);
    }

    [Fact]
    public async Task UnknownNameLeavesLabelsEmpty()
    {
        // This navigates through the shell directly with a name the test treats as unknown,
        // without tapping any card.
        await platform.Shell.GoToAsync($"{nameof(ProductDetailPage)}?name=Mleko");
        output.GetStringBuilder().Clear();
        platform.Show();
        Assert.IsType<ProductDetailPage>(platform.CurrentPage);
        Assert.DoesNotContain("Mleko", output.ToString());
        Assert.DoesNotContain("Kategoria", output.ToString());
    }
}
