// Stand-in for the maker's selector control (Verion.Presentation.View.Layout.Wpf.Controls), which
// can't be had.
using System.Windows;
using System.Windows.Controls;
using Verion.Presentation.View.Components.Seletor;

namespace Verion.Presentation.View.Layout.Wpf.Controls
{
    public partial class Seletor : UserControl
    {
        public static readonly DependencyProperty ModeloApresentacaoSeletorProperty = DependencyProperty.Register(nameof(ModeloApresentacaoSeletor), typeof(IModeloApresentacaoSeletor), typeof(Seletor), new FrameworkPropertyMetadata(null, OnModeloApresentacaoSeletorChanged));

        public static readonly DependencyProperty DataTemplateSelectorProperty = DependencyProperty.Register(nameof(DataTemplateSelector), typeof(DataTemplateSelector), typeof(Seletor), new FrameworkPropertyMetadata(null, OnDataTemplateSelectorChanged));

        public Seletor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The model whose bars and main content are shown.
        /// </summary>
        public IModeloApresentacaoSeletor ModeloApresentacaoSeletor
        {
            get => (IModeloApresentacaoSeletor)GetValue(ModeloApresentacaoSeletorProperty);
            set => SetValue(ModeloApresentacaoSeletorProperty, value);
        }

        /// <summary>
        /// Chooses the template of the main content.
        /// </summary>
        public DataTemplateSelector DataTemplateSelector
        {
            get => (DataTemplateSelector)GetValue(DataTemplateSelectorProperty);
            set => SetValue(DataTemplateSelectorProperty, value);
        }

        private static void OnModeloApresentacaoSeletorChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
            => ((Seletor)d).painel.DataContext = e.NewValue;

        private static void OnDataTemplateSelectorChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
            => ((Seletor)d).conteudo.ContentTemplateSelector = (DataTemplateSelector)e.NewValue;
    }
}
