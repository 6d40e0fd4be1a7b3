using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CustomListViewPanel;
using CustomListViewPanel.ViewModel;
using Xunit;

namespace Collector.Tests
{
    public class ListViewPanelTests
    {
        public class Product
        {
            public string Name { get; set; }
            public Unit Unit { get; set; }
        }

        public class Unit
        {
            public string Symbol { get; set; }
        }

        public class ProductsViewModel : INotifyPropertyChanged
        {
            public event PropertyChangedEventHandler PropertyChanged;
            public object SelectedProduct { get; set; }
        }

        internal static List<object> Products(int count)
        {
            return Enumerable.Range(1, count)
                .Select(i => (object)new Product { Name = "Towar " + i, Unit = new Unit { Symbol = "szt" } })
                .ToList();
        }

        internal static ListViewPanel ShowPanel(Form form, List<object> items)
        {
            var panel = new ListViewPanel { ShowButtonsPanel = true, HighlightEachSecondItem = true };
            form.ClientSize = new System.Drawing.Size(240, 320);
            panel.Size = new System.Drawing.Size(234, 216);
            form.Controls.Add(panel);
            form.Show();
            panel.SetPropertiesToDisplay(new List<PropertyToDisplay>
            {
                new PropertyToDisplay { PropertyName = "Name", Text = "Nazwa: ", ValueFontSize = 8, KeyFontSize = 8 },
                new PropertyToDisplay { PropertyName = "Unit.Symbol", Text = "J.m.", DisplayHorizontally = false, KeyFontSize = 7, ValueFontSize = 8 },
            });
            panel.SetItems(items);
            Application.DoEvents();
            return panel;
        }

        internal static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        private static IEnumerable<Label> Labels(Control control)
        {
            foreach (Control child in control.Controls)
            {
                if (child is Label && child.Visible)
                    yield return (Label)child;
                foreach (Label label in Labels(child))
                    yield return label;
            }
        }

        [Fact]
        public void Pages_rows_selection_and_page_counter()
        {
            using (var form = new Form())
            {
                var items = Products(40);
                var viewModel = new ProductsViewModel();
                var panel = ShowPanel(form, items);
                panel.DataBindings.Add("SelectedItem", viewModel, "SelectedProduct");
                var rows = Field<Panel>(panel, "panel1").Controls;
                var pageInfo = Field<Label>(panel, "labelPageInfo");

                Assert.Equal(30, rows.Count);
                Assert.False(Field<Panel>(panel, "panel1").HorizontalScroll.Visible);
                Assert.Equal("1/2", pageInfo.Text);
                Assert.True(Field<Control>(panel, "buttonNext").Enabled);
                Assert.True(Field<Panel>(panel, "panelButtons").Height > 1);
                Assert.True(Field<Panel>(panel, "panelInfo").Height > 1);
                Assert.Contains(Labels(rows[0]), l => l.Text == "Towar 1");
                Assert.Contains(Labels(rows[0]), l => l.Text == "szt");

                panel.KeyPressed(new KeyEventArgs(Keys.Down));
                panel.KeyPressed(new KeyEventArgs(Keys.Down));
                Assert.Same(items[2], viewModel.SelectedProduct);
                panel.KeyPressed(new KeyEventArgs(Keys.Up));
                Assert.Same(items[1], viewModel.SelectedProduct);

                panel.KeyPressed(new KeyEventArgs(Keys.Right));
                Assert.Equal("2/2", pageInfo.Text);
                Assert.Equal(10, rows.Count);
                Assert.Same(items[30], viewModel.SelectedProduct);

                var clicked = 0;
                panel.ComponentClicked += () => clicked++;
                typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(Field<Control>(panel, "buttonPrevious"), new object[] { System.EventArgs.Empty });
                Assert.Equal("1/2", pageInfo.Text);
                Assert.Equal(1, clicked);
            }
        }

        [Fact]
        public void Row_labels_are_taller_than_their_fonts()
        {
            using (var form = new Form())
            {
                var panel = ShowPanel(form, Products(3));
                var labels = Labels(Field<Panel>(panel, "panel1")).ToList();

                Assert.NotEmpty(labels);
                Assert.All(labels, l => Assert.True(l.Height > l.Font.Height, l.Text + ": " + l.Height + " <= " + l.Font.Height));
            }
        }

        [Fact]
        public void One_page_hides_the_buttons_and_the_counter()
        {
            using (var form = new Form())
            {
                var panel = ShowPanel(form, Products(40));
                panel.SetItems(Products(5));

                Assert.False(Field<Control>(panel, "buttonNext").Enabled);
                Assert.Equal(panel.Height, Field<Panel>(panel, "panel1").Height);
            }
        }
    }
}
