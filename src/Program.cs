namespace Eldelia
{
    /// <summary>
    /// The start: what the XAML compiler's generated Main does.
    /// </summary>
    public static class Program
    {
        [System.STAThread]
        static void Main(string[] args)
        {
            global::WinRT.ComWrappersSupport.InitializeComWrappers();
            global::Windows.UI.Xaml.Application.Start((p) => new App());
        }
    }
}
