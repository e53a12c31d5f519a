/*
 * A fixed palette of interface colours, with one enum member for each role. Each member is a
 * 32-bit unsigned value whose high byte is 0xFF, and the colour sits in the lower three bytes.
 * Callers cast a member to uint to get the packed number, so nothing is computed here, and editing
 * a colour means changing only its literal.
 */
namespace Libra.Core.Common
{
    public enum Color : uint
    {
        /// <summary>
        /// Several roles share one value: eight members equal 0xFF37423C, and other values repeat
        /// as well. A number cast back to Color therefore maps to only one of its names, so
        /// ToString or Enum.GetName cannot tell those roles apart.
        /// </summary>
        splashColor = 0xFF37423C,
        splashBackground = 0xFFFFFFFF,
        toolBarColorTitle = 0xFF37423C,
        toolBarBackground = 0xFFD8DCD9,
        panelBackground = 0xFFFFFFFF,
        panelColor = 0xFF000000,
        panelIngredientsBackground = 0xFFFFFFFF,
        panelIngredientsColor = 0xFF000000,
        deleteColor = 0xFFFFFFFF,
        deleteBackground = 0xFFFF0000,
        toastColor = 0xFF000000,
        toastBackground = 0xFFFFFFFF,
        navigationBarBackground = 0xFF37423C,
        navigationBarIconColor = 0xFF000000,
        navigationBarIconColorTint = 0xFFFFFFFF,
        progressToolBarColor = 0xFF5A6A5C,
        progressToolBarBackground = 0xFFFFFFFF,
        progressToolBarTitleColor = 0xFF000000,
        progressToolBarValueColor = 0xFF000000,
        progressLargeColor = 0xFF81D1B2,
        progressLargeBackground = 0xFFE4F6EF,
        progressLargeTitleColor = 0xFF000000,
        progressLargeValueColor = 0xFF000000,
        progressSmallColor = 0xFF5A6A5C,
        progressSmallBackground = 0xFFD8DCD9,
        progressSmallTitleColor = 0xFF000000,
        progressSmallValueColor = 0xFF000000,
        colorIcon = 0xFF81D1B2,
        colorDivider = 0xFF37423C,
        colorLine = 0xFF37423C,
        colorBackground = 0xFFF9F9F9,
        textColor = 0xFF37423C,
        textColorAccent = 0xFF37423C,
        textColorInactive = 0xFF000000,
        textColorTint = 0xFFFFFFFF,
        inputBackground = 0xFFD8DCD9,
        inputTextColor = 0xFF37423C,
        buttonPrimaryColor = 0xFFFFFFFF,
        buttonPrimaryBackground = 0xFF81D1B2,
        buttonSecondaryColor = 0xFF000000,
        buttonSecondaryBackground = 0xFFD8DCD9,
        buttonSecondaryBorderColor = 0xFFCCCCCC,
        /// <summary>
        /// Border and Shadow are the only PascalCase names here, and name-based parsing such as
        /// Enum.Parse is case-sensitive by default.
        /// </summary>
        Border = 0xFFAEAEAE,
        Shadow = 0xFFA7A7A7
    }
}
