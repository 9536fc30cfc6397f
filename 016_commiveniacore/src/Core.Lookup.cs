namespace com.mivenia.core
{
    public partial class Core
    {
        // Die Prüfungen mit Sichtbarkeitsbeschränkung (telvoBex Objekt-Recherche, Verknüpfungen, Audit):
        // das Flag wird vor dem nativen Aufruf gesetzt, der es liest (wie bei GetKeywords/GetLocations).
        public static bool CheckKeywordExists(string keyword, bool restricted)
        {
            RestrictItemsToVisibility(restricted);
            return CheckKeywordExists(keyword);
        }

        public static bool CheckCategoryExists(string category, bool restricted)
        {
            RestrictItemsToVisibility(restricted);
            return CheckCategoryExists(category);
        }

        public static bool CheckLocationExists(string location, bool restricted)
        {
            RestrictItemsToVisibility(restricted);
            return CheckLocationExists(location);
        }
    }
}
