using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CustomMessageBox;
using MVVMMVC;
using MVVMMVC.Views;
using Xunit;

namespace Collector.Tests
{
    public class TaskFrameworkTests
    {
        public class Product
        {
            public string Name { get; set; }
        }

        public class ProductViewModel : BaseViewModel
        {
            private string _title;
            private Product _product = new Product();
            public int ActivatedCount;

            public string Title
            {
                get { return _title; }
                set { _title = value; OnPropertyChanged("Title"); }
            }

            public Product Product
            {
                get { return _product; }
                set { _product = value; OnPropertyChanged("Product"); }
            }

            public override void Activated()
            {
                ActivatedCount++;
            }
        }

        public class ProductView : UserControl, IView
        {
            private readonly ProductViewModel _viewModel;
            public readonly Label LabelTitle = new Label();
            public readonly Label LabelName = new Label();

            public ProductView(ProductViewModel viewModel)
            {
                _viewModel = viewModel;
                Controls.Add(LabelTitle);
                Controls.Add(LabelName);
                LabelTitle.DataBindings.Add("Text", _viewModel, "Title");
                LabelName.DataBindings.Add(new Binding("Text", _viewModel, "Product.Name", true));
            }

            public BaseViewModel BaseViewModel { get { return _viewModel; } }

            public void RefreshView()
            {
            }
        }

        public class ProductsMainViewModel : MainViewModel
        {
            public ProductsMainViewModel(IMainPage mainPage) : base(mainPage)
            {
            }
        }

        public class ProductsMainPage : BaseMainPage
        {
            public IView DisplayedView;

            public override void DisplayView(IView view)
            {
                Controls.Clear();
                Controls.Add((Control)view);
                DisplayedView = view;
            }

            public void Return()
            {
                _viewModel.Execute(_viewModel.ReturnCommand);
            }
        }

        public class ShowProductTask : BaseTaskPart
        {
            public readonly ProductViewModel ViewModel = new ProductViewModel();

            public ShowProductTask()
            {
                TaskId = 1;
            }

            public override void Init()
            {
                CreateView(Assembly.GetExecutingAssembly(), typeof(ProductView).FullName, ViewModel);
            }

            public override void Execute(object[] parameters)
            {
                DisplayView(typeof(ProductView).FullName);
                InvokeTaskExecutedEvent(2, parameters[0]);
            }
        }

        public class AskTask : BaseTaskPart
        {
            public readonly List<object> Parameters = new List<object>();
            public DialogResult Answer;

            public AskTask()
            {
                TaskId = 2;
            }

            public override void Init()
            {
            }

            public override void Execute(object[] parameters)
            {
                Parameters.AddRange(parameters);
                Answer = DisplayQuery("Zapisać dokument?");
            }
        }

        public class ProductsController : BaseController
        {
            public readonly ShowProductTask ShowProduct = new ShowProductTask();
            public readonly AskTask Ask = new AskTask();

            public ProductsController(IMainPage mainPage) : base(mainPage)
            {
                Init();
            }

            protected override MainViewModel GetMainViewModel(IMainPage mainPage)
            {
                return new ProductsMainViewModel(mainPage);
            }

            protected override IEnumerable<ITaskPart> GetTasks()
            {
                return new ITaskPart[] { ShowProduct, Ask };
            }
        }

        /// <summary>
        /// Answers every message box that shows with the button of the given text; counts them.
        /// </summary>
        private static Func<int> AnswerMessageBoxes(string buttonText)
        {
            var seen = new List<Form>();
            EventHandler idle = (s, e) =>
            {
                foreach (var box in Application.OpenForms.OfType<cMessageBox>().Where(f => f.Visible && !seen.Contains(f)).ToList())
                {
                    seen.Add(box);
                    box.Controls.OfType<Panel>().SelectMany(p => p.Controls.OfType<Button>())
                        .First(b => b.Text == buttonText).PerformClick();
                }
            };
            Application.Idle += idle;
            return () => { Application.Idle -= idle; return seen.Count; };
        }

        [Fact]
        public void Tasks_hand_on_show_the_view_by_name_and_return_the_answer()
        {
            using (var mainPage = new ProductsMainPage())
            {
                var controller = new ProductsController(mainPage);
                mainPage.Show();
                var answered = AnswerMessageBoxes("Nie");

                controller.ExecuteTask(1, "dokument 7");

                Assert.Equal(1, answered());
                Assert.IsType<ProductView>(mainPage.DisplayedView);
                Assert.Same(controller.ShowProduct.ViewModel, mainPage.DisplayedView.BaseViewModel);
                Assert.Equal(1, controller.ShowProduct.ViewModel.ActivatedCount);
                Assert.Equal(new object[] { "dokument 7" }, controller.Ask.Parameters);
                Assert.Equal(DialogResult.No, controller.Ask.Answer);

                mainPage.Return();
                Assert.True(mainPage.IsDisposed || !mainPage.Visible);
            }
        }

        [Fact]
        public void A_shown_view_follows_its_view_model()
        {
            using (var mainPage = new ProductsMainPage())
            {
                var controller = new ProductsController(mainPage);
                mainPage.Show();
                var answered = AnswerMessageBoxes("Tak");
                controller.ExecuteTask(1, "dokument 7");
                answered();
                var view = (ProductView)mainPage.DisplayedView;
                var viewModel = controller.ShowProduct.ViewModel;

                viewModel.Title = "Towar";
                viewModel.Product = new Product { Name = "Mleko" };

                Assert.Equal("Towar", view.LabelTitle.Text);
                Assert.Equal("Mleko", view.LabelName.Text);
            }
        }

        [Fact]
        public void A_message_box_shown_by_its_constructor_keeps_the_answer()
        {
            var answered = AnswerMessageBoxes("Anuluj");
            using (var box = new cMessageBox("Brak połączenia", MessageBoxButtons.YesNoCancel, "Pytanie"))
            {
                Assert.Equal(DialogResult.Cancel, box.ShowDialog());
            }
            Assert.Equal(1, answered());
        }
    }
}
