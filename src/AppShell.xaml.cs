namespace HomePantry;

public partial class AppShell : Shell
{
    public AppShell()
    {
        InitializeComponent();
    }
}
