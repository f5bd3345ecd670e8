/*
 * Shows configuration-screen content typed by the IModeloApresentacaoConteudoTelaConfiguracao
 * interface in a WPF user control. The dependency property holds the model, and its change
 * callback pushes each new value into mainGrid's DataContext, so the grid's bindings follow the
 * model. The parameterless constructor leaves the property null, so the grid has no DataContext
 * until something assigns a model.
 */
using ExemploSeletorLC.Configuracao;
using ExemploSeletorLC.ModeloApresentacao;
using System.Windows;
using System.Windows.Controls;

namespace ExemploSeletorLC.Apresentacao
{
  public partial class TesteConteudoTelaConfiguracao : UserControl
  {
    #region construtores

    public TesteConteudoTelaConfiguracao()
    {
      InitializeComponent();
    }

    public TesteConteudoTelaConfiguracao(IModeloApresentacaoConteudoTelaConfiguracao modeloApresentacaoConteudoTelaConfiguracao)
    {
      InitializeComponent();
      // This runs after InitializeComponent so that mainGrid exists when the change callback
      // fires.
      ModeloApresentacaoConteudoTelaConfiguracao = modeloApresentacaoConteudoTelaConfiguracao;
    }

    #endregion

    #region dependency properties

    /// <summary>
    /// The property is registered with the interface type, so any implementation can be stored.
    /// Null is the default.
    /// </summary>
    public static readonly DependencyProperty ModeloApresentacaoConteudoTelaConfiguracaoProperty = DependencyProperty.Register(nameof(ModeloApresentacaoConteudoTelaConfiguracao), typeof(IModeloApresentacaoConteudoTelaConfiguracao), typeof(TesteConteudoTelaConfiguracao), new FrameworkPropertyMetadata(null, new PropertyChangedCallback(OnModeloApresentacaoChanged)));

    /// <summary>
    /// Modelo de apresentação do conteudo da tela de configuração
    /// </summary>
    public IModeloApresentacaoConteudoTelaConfiguracao ModeloApresentacaoConteudoTelaConfiguracao
    {
      get => (IModeloApresentacaoConteudoTelaConfiguracao)GetValue(ModeloApresentacaoConteudoTelaConfiguracaoProperty);
      set => SetValue(ModeloApresentacaoConteudoTelaConfiguracaoProperty, value);
    }

    private static void OnModeloApresentacaoChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
      // The callback only updates DataContext when the reference changes. A null new value clears
      // the grid's DataContext.
      if (d is TesteConteudoTelaConfiguracao apresentacao && (e.OldValue != e.NewValue))
        apresentacao.mainGrid.DataContext = e.NewValue;
    }
    #endregion
  }
}
