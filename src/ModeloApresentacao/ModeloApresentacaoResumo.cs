/*
 * A summary model that exposes a collection of base items and nothing else. It has the same shape
 * as ModeloApresentacaoConteudoPrincipalResumo. Dados is fixed at construction, and the
 * parameterless constructor leaves it null.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using Verion.Presentation.View.Components.Seletor;

namespace ExemploSeletorLC.ModeloApresentacao
{
    public class ModeloApresentacaoResumo : IModeloApresentacaoConteudoPrincipal
    {
        public ModeloApresentacaoResumo()
        {
        }

        /// <summary>
        /// The collection is stored as passed, so later changes made by the caller appear here.
        /// </summary>
        public ModeloApresentacaoResumo(ObservableCollection<DadosResumoModeloApresentacaoConteudoPrincipal> dados)
        {
            Dados = dados;
        }

        public ObservableCollection<DadosResumoModeloApresentacaoConteudoPrincipal> Dados { get; }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
