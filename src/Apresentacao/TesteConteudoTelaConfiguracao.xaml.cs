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

    public TesteConteudoTelaConfiguracao(IModeloApresentacaoConteudoTelaConfiguracao modeloApresentacaoPaginaTelaConfiguracao)
    {
      // Assigned before InitializeComponent; because the property is a plain auto-property,
      // mainGrid's DataContext is not set from it.
      ModeloApresentacaoConteudoTelaConfiguracao = modeloApresentacaoPaginaTelaConfiguracao;
      InitializeComponent();
    }

    #endregion

    #region dependency properties

    /// <summary>
    /// Registered with Apresentacao1 as the owner type, so the callback's type check for
    /// TesteConteudoTelaConfiguracao decides whether mainGrid's DataContext is updated.
    /// </summary>
    public static readonly DependencyProperty ModeloApresentacaoConteudoTelaConfiguracaoProperty = DependencyProperty.Register(nameof(ModeloApresentacaoConteudoTelaConfiguracao), typeof(IModeloApresentacaoConteudoTelaConfiguracao), typeof(Apresentacao1), new FrameworkPropertyMetadata(null, new PropertyChangedCallback(OnModeloApresentacaoChanged)));

    /// <summary>
    /// Modelo de apresentação do conteudo da tela de configuração
    /// </summary>
    public IModeloApresentacaoConteudoTelaConfiguracao ModeloApresentacaoConteudoTelaConfiguracao { get; set; }

    private static void OnModeloApresentacaoChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
      if (d is TesteConteudoTelaConfiguracao apresentacao && (e.OldValue != e.NewValue))
        apresentacao.mainGrid.DataContext = e.NewValue;
    }
    #endregion
  }
}
