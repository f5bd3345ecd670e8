/*
 * Chooses one of four DataTemplates from the runtime type of the bound item. The three
 * presentation model types each map to their own template, and every other item gets Nenhum.
 */
using ExemploSeletorLC.ModeloApresentacao;
using System.Windows;
using System.Windows.Controls;

namespace ExemploSeletorLC.Apresentacao
{
  public class SeletorDataTemplateSelector : DataTemplateSelector
  {
    public DataTemplate Nenhum { get; set; }

    public DataTemplate Apresentacao1 { get; set; }

    public DataTemplate Apresentacao2 { get; set; }

    public DataTemplate ApresentacaoResumo { get; set; }

    public override DataTemplate SelectTemplate(object item, DependencyObject container)
    {
      // Tests run in this order and the first match returns. A null item matches none of them and
      // gets Nenhum.
      if (item is ModeloApresentacaoConteudoPrincipal1)
      { 
        return this.Apresentacao1;
      }

      if (item is ModeloApresentacaoConteudoPrincipal2)
      {
        return this.Apresentacao2;
      }

      if (item is ModeloApresentacaoResumo)
      {
        return this.ApresentacaoResumo;
      }

      return Nenhum;
    }
  }
}
