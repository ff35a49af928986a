/*
 * Supplies MAUI Graphics Color values for selected and unselected buttons and their text. A
 * separate method picks a text colour from an enabled flag.
 */
using Color = Microsoft.Maui.Graphics.Color;

namespace briviNex.Maui.Services.ThemeColourProvider;

public interface IThemeColourProvider
{
    Color GetSelectedButtonColour();

    Color GetUnSelectedButtonColour();

    Color GetUnSelectedButtonColourAlternative();

    Color GetSelectedButtonTextColour();

    Color GetUnSelectedButtonTextColour();

    Color GetButtonTextColour(bool isEnabled);
}
