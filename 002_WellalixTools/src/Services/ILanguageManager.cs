/*
 * Declares lookup of an ILanguage by file extension or by name, and the full collection.
 */
using Wellalix.Tools.Languages;

namespace Wellalix.Tools.Services
{
    public interface ILanguageManager
    {
        ILanguage GetLanguageByExtension(string extension);
        ILanguage GetLanguageByName(string name);

        LanguageCollection Languages { get; }
    }
}
