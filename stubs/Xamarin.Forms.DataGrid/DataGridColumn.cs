// Replacement for Xamarin.Forms.DataGrid's DataGridColumn (not served here).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Xamarin.Forms.DataGrid
{
    /// <summary>
    /// A column of a <see cref="DataGrid"/>: a title and either a property of the row item (optionally formatted)
    /// or a cell template.
    /// </summary>
    public class DataGridColumn : BindableObject
    {
        public static readonly BindableProperty TitleProperty =
            BindableProperty.Create(nameof(Title), typeof(string), typeof(DataGridColumn), string.Empty);

        public static readonly BindableProperty PropertyNameProperty =
            BindableProperty.Create(nameof(PropertyName), typeof(string), typeof(DataGridColumn));

        public static readonly BindableProperty StringFormatProperty =
            BindableProperty.Create(nameof(StringFormat), typeof(string), typeof(DataGridColumn));

        public static readonly BindableProperty SortingEnabledProperty =
            BindableProperty.Create(nameof(SortingEnabled), typeof(bool), typeof(DataGridColumn), true);

        public static readonly BindableProperty HorizontalContentAlignmentProperty =
            BindableProperty.Create(nameof(HorizontalContentAlignment), typeof(LayoutOptions), typeof(DataGridColumn), LayoutOptions.Center);

        public static readonly BindableProperty CellTemplateProperty =
            BindableProperty.Create(nameof(CellTemplate), typeof(DataTemplate), typeof(DataGridColumn));

        public static readonly BindableProperty HeaderLabelStyleProperty =
            BindableProperty.Create(nameof(HeaderLabelStyle), typeof(Style), typeof(DataGridColumn));

        public string Title
        {
            get => (string)GetValue(TitleProperty);
            set => SetValue(TitleProperty, value);
        }

        /// <summary>
        /// The property of the row item shown in this column (a dotted path is allowed).
        /// </summary>
        public string PropertyName
        {
            get => (string)GetValue(PropertyNameProperty);
            set => SetValue(PropertyNameProperty, value);
        }

        /// <summary>
        /// Composite format (e.g. <c>{0:dd-MM-yyyy}</c>) of the property's value.
        /// </summary>
        public string StringFormat
        {
            get => (string)GetValue(StringFormatProperty);
            set => SetValue(StringFormatProperty, value);
        }

        public bool SortingEnabled
        {
            get => (bool)GetValue(SortingEnabledProperty);
            set => SetValue(SortingEnabledProperty, value);
        }

        public LayoutOptions HorizontalContentAlignment
        {
            get => (LayoutOptions)GetValue(HorizontalContentAlignmentProperty);
            set => SetValue(HorizontalContentAlignmentProperty, value);
        }

        /// <summary>
        /// The view of a cell, bound to the row item; used when <see cref="PropertyName"/> is not set.
        /// </summary>
        public DataTemplate CellTemplate
        {
            get => (DataTemplate)GetValue(CellTemplateProperty);
            set => SetValue(CellTemplateProperty, value);
        }

        public Style HeaderLabelStyle
        {
            get => (Style)GetValue(HeaderLabelStyleProperty);
            set => SetValue(HeaderLabelStyleProperty, value);
        }

        /// <summary>
        /// The text of this column's cell for <paramref name="item"/>: the formatted property value, else the texts
        /// of the labels of the cell template bound to the item, else the item itself.
        /// </summary>
        public string GetCellText(object item)
        {
            if (!string.IsNullOrEmpty(PropertyName))
            {
                var value = PropertyName.Split('.').Aggregate(item, (target, name) => target?.GetType().GetProperty(name)?.GetValue(target));
                return string.IsNullOrEmpty(StringFormat)
                    ? Convert.ToString(value, CultureInfo.CurrentCulture) ?? string.Empty
                    : string.Format(CultureInfo.CurrentCulture, StringFormat, value);
            }

            if (CellTemplate == null)
                return Convert.ToString(item, CultureInfo.CurrentCulture) ?? string.Empty;

            var content = CellTemplate.CreateContent();
            var view = content is ViewCell cell ? cell.View : content as Element;
            if (view == null)
                return string.Empty;

            view.BindingContext = item;
            return string.Join(" ", LabelTexts(view).Where(text => !string.IsNullOrEmpty(text)));
        }

        private static IEnumerable<string> LabelTexts(Element element)
        {
            if (element is Label label)
                yield return label.Text;

            foreach (var child in ((IElementController)element).LogicalChildren)
            {
                foreach (var text in LabelTexts(child))
                    yield return text;
            }
        }
    }
}
