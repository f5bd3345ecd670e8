using ExemploSeletorLC.ModeloApresentacao;
using System.Windows;
using System.Windows.Controls;

namespace ExemploSeletorLC.Apresentacao
{
    public partial class Apresentacao1 : UserControl
    {
        /// <summary>
        /// Content view whose grid DataContext follows the assigned summary model.
        /// </summary>
        public static readonly DependencyProperty ModeloApresentacaoConteudoPrincipal1Property = DependencyProperty.Register(nameof(ModeloApresentacaoConteudoPrincipal1), typeof(ModeloApresentacaoConteudoPrincipalResumo), typeof(Apresentacao1), new FrameworkPropertyMetadata(null, OnModeloApresentacaoChanged));
        public Apresentacao1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The model is assigned after InitializeComponent so mainGrid exists when the change
        /// callback runs.
        /// </summary>
        public Apresentacao1(ModeloApresentacaoConteudoPrincipalResumo modeloApresentacaoConteudoPrincipal)
        {
            InitializeComponent();
            ModeloApresentacaoConteudoPrincipal1 = modeloApresentacaoConteudoPrincipal;
        }
        public ModeloApresentacaoConteudoPrincipalResumo ModeloApresentacaoConteudoPrincipal1
        {
            get => (ModeloApresentacaoConteudoPrincipalResumo)GetValue(ModeloApresentacaoConteudoPrincipal1Property);
            set => SetValue(ModeloApresentacaoConteudoPrincipal1Property, value);
        }

        private static void OnModeloApresentacaoChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Only the grid receives the model, so the control's own DataContext stays inherited.
            if (d is Apresentacao1 apresentacao1 && e.OldValue != e.NewValue)
                apresentacao1.mainGrid.DataContext = e.NewValue;
        }
    }
}
