using Verion.Presentation.View;
using Verion.Presentation.View.Collections;
using Verion.Presentation.View.Components;
using Verion.Presentation.View.UseCase;

namespace ExemploSeletorLC.Configuracao
{
  /// <summary>
  /// indica as possíveis opções de resultado para a tela de configuração
  /// </summary>
  public enum OpcoesTelaConfiguracao
  {
    /// <summary>
    /// O usuário optou cancelar
    /// </summary>
    Cancelar = 0,

    /// <summary>
    /// O usuário optou descartar
    /// </summary>
    Descartar = 1,

    /// <summary>
    /// O usuário optou salvar
    /// </summary>
    Salvar = 2
  }

  /// <summary>
  /// Interface da apresentação da tela de configuração
  /// </summary>
  public interface IModeloApresentacaoTelaConfiguracao : PresentationModel<EntradaTelaConfiguracao,ResultadoTelaConfiguracao>
  {

    #region propriedades

    /// <summary>
    /// Botões visisveis do lado esquerdo na barra do título
    /// </summary>
    SimpleObservableRangeCollection<IModeloApresentacaoBotaoInterativo> BotoesEsquerdos { get; }

    /// <summary>
    /// Titulo para aparecer na barra
    /// </summary>
    string Titulo { get; set; }

    /// <summary>
    /// Cor do titulo
    /// </summary>
    string CorTitulo { get; set; }

    /// <summary>
    /// Cor de fundo utilizada
    /// </summary>
    string CorFundoPrimaria { get; set; }

    /// <summary>
    /// Cor de fundo utilizada
    /// </summary>
    string CorFundoSecundaria { get; set; }


    /// <summary>
    /// Botões visisveis do lado direito na barra do título
    /// </summary>
    SimpleObservableRangeCollection<IModeloApresentacaoBotaoInterativo> BotoesDireitos { get; }


    /// <summary>
    /// O conteudo da tela de configuração deste seletor
    /// </summary>
    IModeloApresentacaoConteudoTelaConfiguracao Conteudo { get; set; }

    #endregion
  }
}
