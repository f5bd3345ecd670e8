/*
 * Three content models for a main area, all implementing IModeloApresentacaoConteudoPrincipal. The
 * summary model only exposes a collection of base items. The two typed models also track an
 * ItemSelecionado of their own item type and announce its change through PropertyChanged. Each
 * Dados collection is fixed when the model is built: the list passed to the constructor is kept as
 * given, and later edits to its contents reach bindings through ObservableCollection
 * notifications, not through this model.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using Verion.Presentation.View.Components.Seletor;

namespace ExemploSeletorLC.ModeloApresentacao
{
    public class ModeloApresentacaoConteudoPrincipalResumo : IModeloApresentacaoConteudoPrincipal
    {
        /// <summary>
        /// Dados has no setter, so this constructor leaves it null for the model's whole lifetime.
        /// </summary>
        public ModeloApresentacaoConteudoPrincipalResumo()
        {
        }

        public ModeloApresentacaoConteudoPrincipalResumo(ObservableCollection<DadosResumoModeloApresentacaoConteudoPrincipal> dados)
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
    /// <summary>
    /// Pairs the collection of int-valued items with the currently selected one. The selection does
    /// not have to be an element of Dados.
    /// </summary>
    public class ModeloApresentacaoConteudoPrincipal1 : IModeloApresentacaoConteudoPrincipal
    {
        private DadosModeloApresentacaoConteudoPrincipal1 itemSelecionado;

        public ModeloApresentacaoConteudoPrincipal1()
        {
        }

        public ModeloApresentacaoConteudoPrincipal1(ObservableCollection<DadosModeloApresentacaoConteudoPrincipal1> dados)
        {
            Dados = dados;
        }

        private void Dado_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            OnPropertyChanged(e.PropertyName);
        }

        /// <summary>
        /// The setter uses the item class's default != operator, which compares references.
        /// Selecting a different instance with identical Id, Nome and Valor still raises
        /// ItemSelecionado.
        /// </summary>
        public DadosModeloApresentacaoConteudoPrincipal1 ItemSelecionado
        {
            get => itemSelecionado;
            set
            {
                if (itemSelecionado != value)
                {
                    itemSelecionado = value;
                    OnPropertyChanged("ItemSelecionado");
                }
            }
        }

        public ObservableCollection<DadosModeloApresentacaoConteudoPrincipal1> Dados { get; }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    public class ModeloApresentacaoConteudoPrincipal2 : IModeloApresentacaoConteudoPrincipal
    {
        private DadosModeloApresentacaoConteudoPrincipal2 itemSelecionado;

        public ModeloApresentacaoConteudoPrincipal2()
        {
        }

        public ModeloApresentacaoConteudoPrincipal2(ObservableCollection<DadosModeloApresentacaoConteudoPrincipal2> dados)
        {
            Dados = dados;
        }

        private void Dado_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            OnPropertyChanged(e.PropertyName);
        }

        /// <summary>
        /// The same reference comparison applies here for the bool-valued items.
        /// </summary>
        public DadosModeloApresentacaoConteudoPrincipal2 ItemSelecionado
        {
            get => itemSelecionado;
            set
            {
                if (itemSelecionado != value)
                {
                    itemSelecionado = value;
                    OnPropertyChanged("ItemSelecionado");
                }
            }
        }

        public ObservableCollection<DadosModeloApresentacaoConteudoPrincipal2> Dados { get; }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
