/*
 * Content for the configuration screen, holding a single Titulo. Changes to Titulo are reported
 * through PropertyChanged only when the text differs from the current one.
 */
using System.ComponentModel;
using ExemploSeletorLC.Configuracao;

namespace ExemploSeletorLC.ModeloApresentacao
{
    public class ModeloApresentacaoConteudoTelaConfiguracao : IModeloApresentacaoConteudoTelaConfiguracao
    {
        private string titulo = "Teste tela configuração!";
        /// <summary>
        /// The field's initial text is replaced immediately by the argument, so that initial text
        /// is only ever seen if the argument equals it.
        /// </summary>
        public ModeloApresentacaoConteudoTelaConfiguracao(string titulo)
        {
            Titulo = titulo;
        }

        public event PropertyChangedEventHandler PropertyChanged;
        public string Titulo
        {
            get => titulo;
            set
            {
                if (titulo != value)
                {
                    titulo = value;
                    OnPropertyChanged("Titulo");
                }
            }
        }

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
