/*
 * Picks a DataTemplate from the runtime type of the bound item, returning Configuracao1 for
 * ModeloApresentacaoConteudoTelaConfiguracao items and Nenhum for anything else.
 */
using ExemploSeletorLC.ModeloApresentacao;
using System.Windows;
using System.Windows.Controls;

namespace ExemploSeletorLC.Apresentacao
{
  public class ConfiguracaoDataTemplateSelector : DataTemplateSelector
  {
    public DataTemplate Nenhum { get; set; }

    public DataTemplate Configuracao1 { get; set; }

    public override DataTemplate SelectTemplate(object item, DependencyObject container)
    {

      // A null item fails this type test and falls through to Nenhum.
      if (item is ModeloApresentacaoConteudoTelaConfiguracao)
      {
        return Configuracao1;
      }

      return Nenhum;
    }
  }
}
