/*
 * A base item with an Id and a Nome for presentation content. It implements INotifyPropertyChanged
 * and raises an event only when a setter receives a different value. Derived items reuse the
 * protected OnPropertyChanged to report their own properties.
 */
using System.ComponentModel;

namespace ExemploSeletorLC.ModeloApresentacao
{
    public class DadosResumoModeloApresentacaoConteudoPrincipal : INotifyPropertyChanged
    {
        private int id;
        private string nome;

        public DadosResumoModeloApresentacaoConteudoPrincipal(int id, string nome)
        {
            Id = id;
            Nome = nome;
        }

        public int Id
        {
            get => id;
            set
            {
                if (id != value)
                {
                    id = value;
                    OnPropertyChanged("Id");
                }
            }
        }
        public string Nome
        {
            get => nome;
            set
            {
                // String != compares the text, not the reference. Assigning equal text from
                // another instance therefore raises no event.
                if (nome != value)
                {
                    nome = value;
                    OnPropertyChanged("Nome");
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            // The null-conditional call lets the event be raised with no subscribers. This matters
            // because the constructor's setters run before anyone can subscribe.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
