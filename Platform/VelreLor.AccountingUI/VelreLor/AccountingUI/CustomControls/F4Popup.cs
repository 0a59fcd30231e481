using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Controls;
using VelreLor.MvvmInfrastructure;

namespace VelreLor.AccountingUI.CustomControls
{
    /// <summary>
    /// The F4 lookup: fetches a list of rows (key, then columns) when it opens and lets the user pick one row's key.
    /// </summary>
    public class F4Popup : UserControl
    {
        private readonly ListBox _list = new ListBox();

        /// <summary>
        /// Creates the lookup; a double click on a row selects it.
        /// </summary>
        public F4Popup()
        {
            Content = _list;
            _list.MouseDoubleClick += (sender, e) =>
            {
                var row = _list.SelectedItem as string;
                if (row != null)
                {
                    ItemSelected?.Invoke(this, new GenericEventArgs<string>(row.Split('\t')[0]));
                }
            };
            Loaded += async (sender, e) => await RefreshAsync();
        }

        /// <summary>
        /// Raised with the key of the row the user picked.
        /// </summary>
        public event EventHandler<GenericEventArgs<string>> ItemSelected;

        /// <summary>
        /// Gives the rows of the lookup.
        /// </summary>
        public Func<Task<Dictionary<string, Dictionary<string, string>>>> FetchPopupListAsync { get; set; }

        private async Task RefreshAsync()
        {
            if (FetchPopupListAsync == null)
            {
                return;
            }

            Dictionary<string, Dictionary<string, string>> rows = await FetchPopupListAsync();
            _list.ItemsSource = rows.Select(row => row.Key + "\t" + String.Join("\t", row.Value.Values)).ToList();
        }
    }
}
