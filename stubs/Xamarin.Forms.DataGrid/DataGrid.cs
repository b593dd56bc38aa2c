// Replacement for the Xamarin.Forms.DataGrid control (not served here): a Forms view holding the columns and
// items the pages set, with the rows readable as text.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;

namespace Xamarin.Forms.DataGrid
{
    /// <summary>
    /// A grid of <see cref="ItemsSource"/> rows and <see cref="Columns"/>; <see cref="GetHeaderText"/> and
    /// <see cref="GetRowTexts"/> give what it shows as text.
    /// </summary>
    public class DataGrid : Grid
    {
        /// <summary>
        /// Separator between the cells of a row in the texts.
        /// </summary>
        public const string CellSeparator = " | ";

        public static readonly BindableProperty ColumnsProperty =
            BindableProperty.Create(nameof(Columns), typeof(List<DataGridColumn>), typeof(DataGrid), defaultValueCreator: _ => new List<DataGridColumn>());

        /// <summary>
        /// Setting this draws nothing in this stub, unlike the library's DataGrid, which builds row
        /// views from the items and listens for collection changes. None of the properties here has
        /// a change callback, so GetRowTexts simply reads the current ItemsSource on each call.
        /// </summary>
        public static readonly BindableProperty ItemsSourceProperty =
            BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(DataGrid));

        public static readonly BindableProperty RowsBackgroundColorPaletteProperty =
            BindableProperty.Create(nameof(RowsBackgroundColorPalette), typeof(PaletteCollection), typeof(DataGrid));

        public static readonly BindableProperty BorderColorProperty =
            BindableProperty.Create(nameof(BorderColor), typeof(Color), typeof(DataGrid), Color.Black);

        public static readonly BindableProperty BorderThicknessProperty =
            BindableProperty.Create(nameof(BorderThickness), typeof(Thickness), typeof(DataGrid), new Thickness(1));

        public static readonly BindableProperty FontSizeProperty =
            BindableProperty.Create(nameof(FontSize), typeof(double), typeof(DataGrid), 13.0);

        public static readonly BindableProperty HeaderBackgroundProperty =
            BindableProperty.Create(nameof(HeaderBackground), typeof(Color), typeof(DataGrid), Color.White);

        public static readonly BindableProperty HeaderBordersVisibleProperty =
            BindableProperty.Create(nameof(HeaderBordersVisible), typeof(bool), typeof(DataGrid), true);

        public static readonly BindableProperty HeaderHeightProperty =
            BindableProperty.Create(nameof(HeaderHeight), typeof(int), typeof(DataGrid), 40);

        public static readonly BindableProperty HeaderLabelStyleProperty =
            BindableProperty.Create(nameof(HeaderLabelStyle), typeof(Style), typeof(DataGrid));

        public static readonly BindableProperty RowHeightProperty =
            BindableProperty.Create(nameof(RowHeight), typeof(int), typeof(DataGrid), 40);

        public static readonly BindableProperty IsRefreshingProperty =
            BindableProperty.Create(nameof(IsRefreshing), typeof(bool), typeof(DataGrid), false, BindingMode.TwoWay);

        public static readonly BindableProperty PullToRefreshCommandProperty =
            BindableProperty.Create(nameof(PullToRefreshCommand), typeof(ICommand), typeof(DataGrid));

        public static readonly BindableProperty IsSortableProperty =
            BindableProperty.Create(nameof(IsSortable), typeof(bool), typeof(DataGrid), true);

        /// <summary>
        /// Setting an index does not sort the rows in this stub, unlike the library, which reorders
        /// the items by that column. GetRowTexts keeps the source order whatever this value or
        /// IsSortable is.
        /// </summary>
        public static readonly BindableProperty SortedColumnIndexProperty =
            BindableProperty.Create(nameof(SortedColumnIndex), typeof(int), typeof(DataGrid), -1);

        public static readonly BindableProperty SelectionEnabledProperty =
            BindableProperty.Create(nameof(SelectionEnabled), typeof(bool), typeof(DataGrid), true);

        public List<DataGridColumn> Columns
        {
            get => (List<DataGridColumn>)GetValue(ColumnsProperty);
            set => SetValue(ColumnsProperty, value);
        }

        /// <summary>
        /// The row items.
        /// </summary>
        public IEnumerable ItemsSource
        {
            get => (IEnumerable)GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        public PaletteCollection RowsBackgroundColorPalette
        {
            get => (PaletteCollection)GetValue(RowsBackgroundColorPaletteProperty);
            set => SetValue(RowsBackgroundColorPaletteProperty, value);
        }

        public Color BorderColor
        {
            get => (Color)GetValue(BorderColorProperty);
            set => SetValue(BorderColorProperty, value);
        }

        public Thickness BorderThickness
        {
            get => (Thickness)GetValue(BorderThicknessProperty);
            set => SetValue(BorderThicknessProperty, value);
        }

        public double FontSize
        {
            get => (double)GetValue(FontSizeProperty);
            set => SetValue(FontSizeProperty, value);
        }

        public Color HeaderBackground
        {
            get => (Color)GetValue(HeaderBackgroundProperty);
            set => SetValue(HeaderBackgroundProperty, value);
        }

        public bool HeaderBordersVisible
        {
            get => (bool)GetValue(HeaderBordersVisibleProperty);
            set => SetValue(HeaderBordersVisibleProperty, value);
        }

        public int HeaderHeight
        {
            get => (int)GetValue(HeaderHeightProperty);
            set => SetValue(HeaderHeightProperty, value);
        }

        public Style HeaderLabelStyle
        {
            get => (Style)GetValue(HeaderLabelStyleProperty);
            set => SetValue(HeaderLabelStyleProperty, value);
        }

        public int RowHeight
        {
            get => (int)GetValue(RowHeightProperty);
            set => SetValue(RowHeightProperty, value);
        }

        public bool IsRefreshing
        {
            get => (bool)GetValue(IsRefreshingProperty);
            set => SetValue(IsRefreshingProperty, value);
        }

        public ICommand PullToRefreshCommand
        {
            get => (ICommand)GetValue(PullToRefreshCommandProperty);
            set => SetValue(PullToRefreshCommandProperty, value);
        }

        public bool IsSortable
        {
            get => (bool)GetValue(IsSortableProperty);
            set => SetValue(IsSortableProperty, value);
        }

        public int SortedColumnIndex
        {
            get => (int)GetValue(SortedColumnIndexProperty);
            set => SetValue(SortedColumnIndexProperty, value);
        }

        public bool SelectionEnabled
        {
            get => (bool)GetValue(SelectionEnabledProperty);
            set => SetValue(SelectionEnabledProperty, value);
        }

        /// <summary>
        /// The column titles, separated by <see cref="CellSeparator"/>.
        /// </summary>
        public string GetHeaderText()
        {
            return string.Join(CellSeparator, Columns.Select(column => column.Title));
        }

        /// <summary>
        /// One text per row of <see cref="ItemsSource"/>: each column's cell text (see
        /// <see cref="DataGridColumn.GetCellText"/>), separated by <see cref="CellSeparator"/>.
        /// </summary>
        public IList<string> GetRowTexts()
        {
            var items = ItemsSource?.Cast<object>().ToList() ?? new List<object>();
            return items.Select(item => string.Join(CellSeparator, Columns.Select(column => column.GetCellText(item)))).ToList();
        }
    }
}
