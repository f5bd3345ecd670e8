/*
 * Shows a ModeloApresentacaoConteudoPrincipal2 model in a WPF user control. The model sits in a
 * dependency property, and the property's change callback copies each new value into mainGrid's
 * DataContext, so bindings inside the grid read from that model. The second constructor sets the
 * property only after InitializeComponent, because the callback needs mainGrid to exist.
 */
using ExemploSeletorLC.ModeloApresentacao;
using System.Windows;
using System.Windows.Controls;


namespace ExemploSeletorLC.Apresentacao
{
  public partial class Apresentacao2 : UserControl
  {
    #region construtores

    public Apresentacao2()
    {
      InitializeComponent();
    }

    public Apresentacao2(ModeloApresentacaoConteudoPrincipal2 modeloApresentacaoConteudoPrincipal)
    {
      InitializeComponent();
      ModeloApresentacaoConteudoPrincipal2 = modeloApresentacaoConteudoPrincipal;
    }

    #endregion

    #region dependency properties

    public static readonly DependencyProperty ModeloApresentacaoConteudoPrincipal2Property = DependencyProperty.Register(nameof(ModeloApresentacaoConteudoPrincipal2), typeof(ModeloApresentacaoConteudoPrincipal2), typeof(Apresentacao2), new FrameworkPropertyMetadata(null, new PropertyChangedCallback(OnModeloApresentacaoChanged)));

    public ModeloApresentacaoConteudoPrincipal2 ModeloApresentacaoConteudoPrincipal2
    {
      get => (ModeloApresentacaoConteudoPrincipal2)GetValue(ModeloApresentacaoConteudoPrincipal2Property);
      set => SetValue(ModeloApresentacaoConteudoPrincipal2Property, value);
    }

    private static void OnModeloApresentacaoChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
      // The reference comparison skips reassigning the same instance. Setting null after a model
      // clears the grid's DataContext.
      if (d is Apresentacao2 apresentacao && (e.OldValue != e.NewValue))
        apresentacao.mainGrid.DataContext = e.NewValue;
    }
    #endregion
  }
}
