/*
 * Fixed English labels, returned as literals on each property read.
 */
namespace EvriLix.Resources.LanguageTranslations;

public static class Translations
{
    public static string OpenEvriLixLabel => "Open EvriLix";
    public static string QuitLabel => "Quit";
}
