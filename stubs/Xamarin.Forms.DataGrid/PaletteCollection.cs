// Replacement for Xamarin.Forms.DataGrid's PaletteCollection (not served here).
using System.Collections.Generic;

namespace Xamarin.Forms.DataGrid
{
    /// <summary>
    /// Row background colours, used in turn.
    /// </summary>
    public class PaletteCollection : List<Color>
    {
        /// <summary>
        /// The background colour of row <paramref name="rowIndex"/>.
        /// </summary>
        public Color GetColor(int rowIndex) => Count == 0 ? Color.Default : this[rowIndex % Count];
    }
}
