/*
 * The outcome of a selector page, holding the option chosen by the user. Two results compare equal
 * exactly when their options are equal, and the operators also handle null on either side.
 */
namespace ExemploSeletorLC.Seletor
{
    public class ResultadoSeletor
    {
        public ResultadoSeletor(OpcoesSeletor opcaoSelecionada)
        {
            OpcaoSelecionada = opcaoSelecionada;
        }

        public OpcoesSeletor OpcaoSelecionada { get; }

        public static bool operator ==(ResultadoSeletor esquerda, ResultadoSeletor direita) => esquerda is null ? direita is null : esquerda.Equals(direita);

        public static bool operator !=(ResultadoSeletor esquerda, ResultadoSeletor direita) => !(esquerda == direita);

        /// <summary>
        /// Returns false for null or for non-ResultadoSeletor objects. Otherwise only the options
        /// are compared.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is ResultadoSeletor outroObjeto)
                return OpcaoSelecionada.Equals(outroObjeto.OpcaoSelecionada);


            return false;
        }

        public override int GetHashCode()
        {
            // Equal options give equal hashes. For example, two results with the same option both
            // produce that option's hash times 37.
            return OpcaoSelecionada.GetHashCode() * 37;
        }
    }
}
