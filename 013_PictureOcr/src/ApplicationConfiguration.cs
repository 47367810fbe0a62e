namespace PictureOcr {
    /// <summary>
    /// The application's start-up settings (written out here: .NET Framework has no generated one).
    /// </summary>
    internal static class ApplicationConfiguration {
        public static void Initialize() {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
        }
    }
}
