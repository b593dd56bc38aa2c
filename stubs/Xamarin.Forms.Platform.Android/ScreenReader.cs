// Plain stand-in for the Xamarin.Forms Android renderers: instead of drawing the current page, it reads it as
// lines of text (labels, buttons, entries, switches, list and grid rows, toolbar items) and remembers what each
// line does when touched. Runs on the main thread.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Xamarin.Forms.Platform.Android
{
    /// <summary>
    /// One line of the screen and what touching it does.
    /// </summary>
    internal sealed class ScreenItem
    {
        public string Line { get; set; }

        /// <summary>
        /// The text a <c>tap</c> matches (null when there is nothing to match).
        /// </summary>
        public string Name { get; set; }

        public Action Tap { get; set; }

        /// <summary>
        /// The entry or editor this line shows, and the names <c>type</c> finds it by.
        /// </summary>
        public InputView Input { get; set; }

        public List<string> InputNames { get; set; }
    }

    /// <summary>
    /// Reads the current page of the current app.
    /// </summary>
    internal sealed class ScreenReader
    {
        private readonly List<ScreenItem> _items = new List<ScreenItem>();
        private readonly Dictionary<Element, Label> _labelOf = new Dictionary<Element, Label>();

        private ScreenReader()
        {
        }

        /// <summary>
        /// The page on the screen: the top modal page, else the main page, followed down through flyout
        /// (detail, or the flyout when presented), navigation and tabbed pages; with the containers before it.
        /// </summary>
        public static List<Page> ShownPages(Application app, bool withHiddenFlyout = false)
        {
            var pages = new List<Page>();
            var root = app?.MainPage;
            if (root == null)
                return pages;

            Add(root.Navigation.ModalStack.LastOrDefault() ?? root, pages, withHiddenFlyout);
            return pages;
        }

        /// <summary>
        /// Reads the screen: the title, toolbar items, the page's content and the pending dialogs.
        /// </summary>
        public static List<ScreenItem> Read(Application app)
        {
            var reader = new ScreenReader();
            var pages = ShownPages(app);
            if (pages.Count == 0)
            {
                reader.Add("(no page)");
                return reader._items;
            }

            var page = pages[pages.Count - 1];
            reader.Add("== " + (string.IsNullOrEmpty(page.Title) ? $"({page.GetType().Name})" : page.Title) + " ==");
            if (pages.Any(shown => shown.IsBusy))
                reader.Add("[busy]");
            if (pages.OfType<FlyoutPage>().Any(flyout => !flyout.IsPresented && flyout.Flyout != null))
                reader.Add("[menu]");
            foreach (var item in pages.SelectMany(shown => shown.ToolbarItems))
            {
                var controller = (IMenuItemController)item;
                reader.Add("[toolbar] " + item.Text + (item.IsEnabled ? string.Empty : " (disabled)"), item.Text, item.IsEnabled ? controller.Activate : (Action)null);
            }

            reader.Walk(page, null);
            foreach (var dialog in Dialogs.Pending)
                reader.Add(dialog);
            return reader._items;
        }

        private static void Add(Page page, List<Page> pages, bool withHiddenFlyout)
        {
            if (page == null)
                return;

            pages.Add(page);
            switch (page)
            {
                case FlyoutPage flyout:
                    if (flyout.IsPresented || withHiddenFlyout)
                        Add(flyout.Flyout, pages, withHiddenFlyout);
                    if (!flyout.IsPresented || withHiddenFlyout)
                        Add(flyout.Detail, pages, withHiddenFlyout);
                    break;
                case NavigationPage navigation:
                    Add(navigation.CurrentPage, pages, withHiddenFlyout);
                    break;
                case TabbedPage tabbed:
                    Add(tabbed.CurrentPage, pages, withHiddenFlyout);
                    break;
            }
        }

        private void Add(string line, string name = null, Action tap = null)
        {
            _items.Add(new ScreenItem { Line = line, Name = name, Tap = tap });
        }

        /// <summary>
        /// Reads an element and its children in order; <paramref name="tap"/> is the tap gesture of the
        /// nearest ancestor that has one.
        /// </summary>
        private void Walk(Element element, Action tap)
        {
            if (element is VisualElement visual && !visual.IsVisible)
                return;

            var gesture = (element as View)?.GestureRecognizers.OfType<TapGestureRecognizer>().FirstOrDefault();
            if (gesture != null)
                tap = () => gesture.SendTapped((View)element);
            var start = _items.Count;

            switch (element)
            {
                case Label label:
                    if (!_labelOf.ContainsValue(label))
                        AddText(TextOf(label), tap);
                    break;
                case Button button:
                    AddButton(button.Text, button.IsEnabled, button.SendClicked);
                    break;
                case ImageButton imageButton:
                    AddButton(NameOf(imageButton) ?? "image", imageButton.IsEnabled, imageButton.SendClicked);
                    break;
                case Entry entry:
                    AddInput(entry, entry.Placeholder, entry.IsPassword);
                    break;
                case Editor editor:
                    AddInput(editor, editor.Placeholder, false);
                    break;
                case Switch toggle:
                    var name = NameOf(toggle) ?? string.Empty;
                    Add($"[switch] {name} {(toggle.IsToggled ? "on" : "off")}".Replace("  ", " "), name, () => toggle.IsToggled = !toggle.IsToggled);
                    break;
                case ActivityIndicator indicator:
                    if (indicator.IsRunning)
                        Add("[busy]");
                    break;
                case ListView list:
                    ReadList(list);
                    break;
                case TableView table:
                    ReadTable(table, tap);
                    break;
                case ItemsView items:
                    ReadItems(items);
                    break;
                case DataGrid.DataGrid grid:
                    ReadGrid(grid);
                    break;
                default:
                    WalkChildren(element, tap);
                    break;
            }

            // A tappable view that shows no text (an image, a photo in a frame) is shown as [image].
            if (gesture != null && !_items.Skip(start).Any(item => item.Name != null))
                Add("[image]" + (string.IsNullOrEmpty(element.AutomationId) ? string.Empty : " " + element.AutomationId), "image", tap);
        }

        private void WalkChildren(Element element, Action tap)
        {
            var children = element.LogicalChildren.ToList();

            // An image button is named by the label beside it (after it, else before it), a switch by the label
            // before it (else after it); that label is shown on the button's or switch's line.
            for (var i = 0; i < children.Count; i++)
            {
                var before = i > 0 ? children[i - 1] as Label : null;
                var after = i + 1 < children.Count ? children[i + 1] as Label : null;
                var label = children[i] is ImageButton ? after ?? before : children[i] is Switch ? before ?? after : null;
                if (label != null && label.IsVisible && !_labelOf.ContainsValue(label))
                    _labelOf[children[i]] = label;
            }

            foreach (var child in children)
                Walk(child, tap);
        }

        private void AddText(string text, Action tap)
        {
            if (!string.IsNullOrWhiteSpace(text))
                Add(text, text, tap);
        }

        private void AddButton(string text, bool enabled, Action click)
        {
            Add("[button] " + text + (enabled ? string.Empty : " (disabled)"), text, enabled ? click : (Action)null);
        }

        private void AddInput(InputView input, string placeholder, bool password)
        {
            var text = input.Text ?? string.Empty;
            var before = (input.Parent as Element)?.LogicalChildren.TakeWhile(child => child != input).LastOrDefault() as Label;
            var names = new[] { placeholder, before != null && before.IsVisible ? TextOf(before)?.Trim() : null, input.AutomationId }
                .Where(name => !string.IsNullOrWhiteSpace(name)).ToList();
            _items.Add(new ScreenItem
            {
                Line = $"[entry] {placeholder ?? names.FirstOrDefault()}: {(password ? new string('*', text.Length) : text)}",
                Input = input,
                InputNames = names,
            });
        }

        private void ReadList(ListView list)
        {
            var cells = list.TemplatedItems;
            for (var i = 0; i < cells.Count; i++)
            {
                var cell = cells[i];
                var index = i;
                var text = CellText(cell);
                Add("[item] " + text, text, () => list.NotifyRowTapped(index, cell));
            }
        }

        private void ReadTable(TableView table, Action tap)
        {
            var model = ((ITableViewController)table).Model;
            foreach (var section in table.Root ?? Enumerable.Empty<TableSection>())
            {
                if (!string.IsNullOrWhiteSpace(section.Title))
                    Add(section.Title);
                foreach (var cell in section)
                {
                    if (cell is ViewCell viewCell)
                    {
                        Walk(viewCell.View, tap);
                        continue;
                    }

                    var text = CellText(cell);
                    Add("[item] " + text, text, () => model.RowSelected(cell));
                }
            }
        }

        private void ReadItems(ItemsView items)
        {
            foreach (var item in items.ItemsSource ?? Enumerable.Empty<object>())
            {
                var template = items.ItemTemplate is DataTemplateSelector selector ? selector.SelectTemplate(item, items) : items.ItemTemplate;
                var view = template?.CreateContent() as View;
                var text = view == null ? item?.ToString() : TextsOf(view, item);
                var selectable = items as SelectableItemsView;
                Add("[item] " + text, text, selectable == null || selectable.SelectionMode == SelectionMode.None ? (Action)null : () => selectable.SelectedItem = item);
            }
        }

        private void ReadGrid(DataGrid.DataGrid grid)
        {
            Add("[grid] " + grid.GetHeaderText());
            foreach (var row in grid.GetRowTexts())
                Add("[row] " + row, row);
        }

        private static string CellText(Cell cell)
        {
            switch (cell)
            {
                case TextCell textCell:
                    var text = textCell.Text ?? cell.BindingContext?.ToString();
                    return string.IsNullOrEmpty(textCell.Detail) ? text : $"{text} - {textCell.Detail}";
                case ViewCell viewCell when viewCell.View != null:
                    return TextsOf(viewCell.View, null);
                default:
                    return cell.BindingContext?.ToString();
            }
        }

        /// <summary>
        /// The shown texts of a view (a row's template), joined by spaces; bound to <paramref name="item"/> when given.
        /// </summary>
        private static string TextsOf(View view, object item)
        {
            if (item != null)
                view.BindingContext = item;
            var reader = new ScreenReader();
            reader.Walk(view, null);
            var text = string.Join(" ", reader._items.Where(line => line.Name != null).Select(line => line.Name));
            return text.Length > 0 || item == null ? text : item.ToString();
        }

        private string NameOf(View view)
        {
            return _labelOf.TryGetValue(view, out var label) ? TextOf(label)?.Trim() : string.IsNullOrEmpty(view.AutomationId) ? null : view.AutomationId;
        }

        private static string TextOf(Label label)
        {
            var text = label.FormattedText != null ? string.Concat(label.FormattedText.Spans.Select(span => span.Text)) : label.Text;
            return text?.Replace("\r\n", " ").Replace('\n', ' ');
        }
    }
}
