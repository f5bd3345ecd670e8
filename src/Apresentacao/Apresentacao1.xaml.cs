/*
 * A user control that shows a ModeloApresentacaoConteudoPrincipal1 by handing it to mainGrid as
 * its DataContext. The model lives in a dependency property. Setting it, through the second
 * constructor or the property, runs the change callback, which copies the new value onto the grid,
 * so the grid carries the model and the control's own DataContext is left alone.
 */
using ExemploSeletorLC.ModeloApresentacao;
using System.Windows;
using System.Windows.Controls;

namespace ExemploSeletorLC.Apresentacao
{
    public partial class Apresentacao1 : UserControl
    {
        /// <summary>
        /// Content view whose grid DataContext follows the assigned integer-valued content model.
        /// </summary>
        public static readonly DependencyProperty ModeloApresentacaoConteudoPrincipal1Property = DependencyProperty.Register(nameof(ModeloApresentacaoConteudoPrincipal1), typeof(ModeloApresentacaoConteudoPrincipal1), typeof(Apresentacao1), new FrameworkPropertyMetadata(null, OnModeloApresentacaoChanged));
        public Apresentacao1()
        {
            InitializeComponent();
        }

        public Apresentacao1(ModeloApresentacaoConteudoPrincipal1 modeloApresentacaoConteudoPrincipal)
        {
            InitializeComponent();
            // This runs after InitializeComponent because the change callback writes to mainGrid,
            // which exists only once the XAML is loaded.
            ModeloApresentacaoConteudoPrincipal1 = modeloApresentacaoConteudoPrincipal;
        }
        public ModeloApresentacaoConteudoPrincipal1 ModeloApresentacaoConteudoPrincipal1
        {
            get => (ModeloApresentacaoConteudoPrincipal1)GetValue(ModeloApresentacaoConteudoPrincipal1Property);
            set => SetValue(ModeloApresentacaoConteudoPrincipal1Property, value);
        }

        private static void OnModeloApresentacaoChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // A null new value clears the grid's DataContext.
            if (d is Apresentacao1 apresentacao1 && e.OldValue != e.NewValue)
                apresentacao1.mainGrid.DataContext = e.NewValue;
        }
    }
}
