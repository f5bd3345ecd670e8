/*
 * Shows a ModeloApresentacaoResumo model in a WPF user control. Assigning the dependency property
 * triggers the change callback, which hands the model to mainGrid as its DataContext for the
 * grid's bindings.
 */
using ExemploSeletorLC.ModeloApresentacao;
using System.Windows;
using System.Windows.Controls;


namespace ExemploSeletorLC.Apresentacao
{
  public partial class ApresentacaoResumo : UserControl
  {
    #region construtores

    public ApresentacaoResumo()
    {
      InitializeComponent();
    }

    public ApresentacaoResumo(ModeloApresentacaoResumo modeloApresentacaoConteudoPrincipal)
    {
      InitializeComponent();
      // This assignment must follow InitializeComponent, because the callback it triggers writes
      // to mainGrid.
      ModeloApresentacaoResumo = modeloApresentacaoConteudoPrincipal;
    }

    #endregion

    #region dependency properties

    public static readonly DependencyProperty ModeloApresentacaoResumoProperty = DependencyProperty.Register(nameof(ModeloApresentacaoResumo), typeof(ModeloApresentacaoResumo), typeof(ApresentacaoResumo), new FrameworkPropertyMetadata(null, new PropertyChangedCallback(OnModeloApresentacaoChanged)));

    public ModeloApresentacaoResumo ModeloApresentacaoResumo
    {
      get => (ModeloApresentacaoResumo)GetValue(ModeloApresentacaoResumoProperty);
      set => SetValue(ModeloApresentacaoResumoProperty, value);
    }

    private static void OnModeloApresentacaoChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
      // Non-null values that differ by reference become the grid's DataContext. A null new value
      // clears it.
      if (d is ApresentacaoResumo apresentacao && (e.OldValue != e.NewValue))
        apresentacao.mainGrid.DataContext = e.NewValue;
    }
    #endregion
  }
}
