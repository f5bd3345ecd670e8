/*
 * Picks a DataTemplate for configuration-screen content: items implementing
 * IModeloApresentacaoConteudoTelaConfiguracao get ConteudoTeste, and everything else gets Nenhum.
 */
using ExemploSeletorLC.Configuracao;
using System.Windows.Controls;
using System.Windows;

namespace ExemploSeletorLC.Apresentacao
{
  public class ConteudoTelaConfiguracaoDataTemplateSelector : DataTemplateSelector
  {
    public DataTemplate Nenhum { get; set; }

    public DataTemplate ConteudoTeste { get; set; }

    public override DataTemplate SelectTemplate(object item, DependencyObject container)
    {

      // This is an interface test, so any implementing class gets ConteudoTeste. Null does not
      // match.
      if (item is IModeloApresentacaoConteudoTelaConfiguracao)
      {
        return ConteudoTeste;
      }

      return Nenhum;
    }
  }
}
