namespace CallaVik.Images
{
    /// <summary>
    /// Keeps the trailing slash: ImageUri appends the assembly name directly.
    /// </summary>
    public static class UriPrefix
    {
        public const string PackApplication = "pack://application:,,,/";
    }
}
