// Stands in for Syncfusion's WinForms data pager, written from this program's callers:
// only the types and members they use, built on Windows Forms.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Syncfusion.WinForms.DataPager
{
    /// <summary>
    /// Splits <see cref="DataSource"/> into pages of <see cref="PageSize"/> records. The records
    /// of the current page are in <see cref="PagedSource"/>, whose content is replaced, with a
    /// change notification, when the buttons move to another page.
    /// </summary>
    public class SfDataPager : FlowLayoutPanel
    {
        private readonly PageCollection pagedSource = new PageCollection();
        private readonly Button firstButton;
        private readonly Button previousButton;
        private readonly Button nextButton;
        private readonly Button lastButton;
        private readonly Label pageLabel;
        private IEnumerable dataSource;
        private int pageSize;
        private int pageIndex;

        public SfDataPager()
        {
            WrapContents = false;
            firstButton = AddButton("firstButton", "|<", () => MoveTo(0));
            previousButton = AddButton("previousButton", "<", () => MoveTo(pageIndex - 1));
            pageLabel = new Label { Name = "pageLabel", AutoSize = true, Margin = new Padding(6, 10, 6, 0) };
            Controls.Add(pageLabel);
            nextButton = AddButton("nextButton", ">", () => MoveTo(pageIndex + 1));
            lastButton = AddButton("lastButton", ">|", () => MoveTo(int.MaxValue));
            MoveTo(0);
        }

        public IEnumerable DataSource
        {
            get => dataSource;
            set
            {
                dataSource = value;
                MoveTo(0);
            }
        }

        /// <summary>The number of records on a page; 0 puts all records on one page.</summary>
        public int PageSize
        {
            get => pageSize;
            set
            {
                if (value < 0)
                    throw new ArgumentOutOfRangeException(nameof(value), "The page size cannot be negative.");
                pageSize = value;
                MoveTo(0);
            }
        }

        /// <summary>The records of the current page. The same object throughout, for a grid to bind to.</summary>
        public ObservableCollection<object> PagedSource => pagedSource;

        // Set by the designer; this pager has no themes to override.
        public bool CanOverrideStyle { get; set; }

        private Button AddButton(string name, string text, Action onClick)
        {
            var button = new Button { Name = name, Text = text, Size = new System.Drawing.Size(36, 30) };
            button.Click += (sender, e) => onClick();
            Controls.Add(button);
            return button;
        }

        private void MoveTo(int index)
        {
            List<object> all = dataSource?.Cast<object>().ToList() ?? new List<object>();
            int pageCount = pageSize > 0 ? Math.Max(1, (all.Count + pageSize - 1) / pageSize) : 1;
            pageIndex = Math.Max(0, Math.Min(index, pageCount - 1));
            pagedSource.ReplaceAll(pageSize > 0 ? all.Skip(pageIndex * pageSize).Take(pageSize) : all);

            pageLabel.Text = $"Page {pageIndex + 1} of {pageCount}";
            firstButton.Enabled = previousButton.Enabled = pageIndex > 0;
            nextButton.Enabled = lastButton.Enabled = pageIndex < pageCount - 1;
        }

        private sealed class PageCollection : ObservableCollection<object>
        {
            /// <summary>Replaces the content and raises a single Reset notification.</summary>
            public void ReplaceAll(IEnumerable<object> records)
            {
                Items.Clear();
                foreach (object record in records)
                    Items.Add(record);
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Count)));
                OnPropertyChanged(new PropertyChangedEventArgs("Item[]"));
                OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
            }
        }
    }
}
