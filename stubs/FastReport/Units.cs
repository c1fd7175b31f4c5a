// Stand-in for FastReport (the FastReport .NET report engine, not served by any registry here): report units.
namespace FastReport.Utils
{
    /// <summary>
    /// Report units in pixels at 96 dpi, as FastReport measures bounds and band heights.
    /// </summary>
    public static class Units
    {
        public static float Centimeters = 37.8f;
    }
}
