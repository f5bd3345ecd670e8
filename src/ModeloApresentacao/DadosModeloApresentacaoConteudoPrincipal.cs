/*
 * Two item types extend the shared base item with a typed Valor, an int in the first and a bool in
 * the second. Each raises PropertyChanged("Valor") only when the stored value actually changes. Id
 * and Nome are still set and notified by the base constructor.
 */
namespace ExemploSeletorLC.ModeloApresentacao
{
    public class DadosModeloApresentacaoConteudoPrincipal1 : DadosResumoModeloApresentacaoConteudoPrincipal
    {
        private int valor;

        /// <summary>
        /// Valor is set through the property, so the field's default is compared first. For
        /// example, new(1, "a", 0) raises no Valor change, because 0 equals the int field's
        /// default.
        /// </summary>
        public DadosModeloApresentacaoConteudoPrincipal1(int id, string nome, int valor) : base(id, nome)
        {
            Valor = valor;
        }
        public int Valor
        {
            get => valor;
            set
            {
                if (valor != value)
                {
                    valor = value;
                    OnPropertyChanged("Valor");
                }
            }
        }
    }
    public class DadosModeloApresentacaoConteudoPrincipal2 : DadosResumoModeloApresentacaoConteudoPrincipal
    {
        private bool valor;

        /// <summary>
        /// The same rule applies here: passing false raises nothing, because the bool field already
        /// starts as false.
        /// </summary>
        public DadosModeloApresentacaoConteudoPrincipal2(int id, string nome, bool valor) : base(id, nome)
        {
            Valor = valor;
        }
        public bool Valor
        {
            get => valor;
            set
            {
                if (valor != value)
                {
                    valor = value;
                    OnPropertyChanged("Valor");
                }
            }
        }
    }
}
