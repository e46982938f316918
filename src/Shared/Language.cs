namespace Shared
{
    public static class Language
    {
        /// <summary>
        /// 当前语言，如 "Chinese"、"English"
        /// </summary>
        public static string CurrentLanguage { get; set; } = "English";
    }
}
