using System.ComponentModel;

namespace ExemploSeletorLC.Configuracao
{
  /// <summary>
  /// Interface do conteudo apresentado na tela de configuração
  /// </summary>
  public interface IModeloApresentacaoConteudoTelaConfiguracao : INotifyPropertyChanged
  {
    /// <summary>
    /// Titulo do conteudo
    /// </summary>
    string Titulo { get; set; }
  }
}
