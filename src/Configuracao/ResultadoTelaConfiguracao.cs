using System;

namespace ExemploSeletorLC.Configuracao
{
    /// <summary>
    /// Result of the settings screen: the option the user chose on leaving. Equality and hash
    /// depend only on that option.
    /// </summary>
    public class ResultadoTelaConfiguracao
    {
        public ResultadoTelaConfiguracao(OpcoesTelaConfiguracao opcaoSelecionada)
        {
            OpcaoSelecionada = opcaoSelecionada;
        }
        public OpcoesTelaConfiguracao OpcaoSelecionada { get; }

        /// <summary>
        /// A null left operand throws here, because the operator calls Equals on it.
        /// </summary>
        public static bool operator ==(ResultadoTelaConfiguracao esquerda, ResultadoTelaConfiguracao direita) => esquerda.Equals(direita);
        public static bool operator !=(ResultadoTelaConfiguracao esquerda, ResultadoTelaConfiguracao direita) => !(esquerda == direita);
        public override bool Equals(object obj)
        {
            ResultadoTelaConfiguracao outro = obj as ResultadoTelaConfiguracao;
            return (object)outro != null && OpcaoSelecionada.Equals(outro.OpcaoSelecionada);
        }
        public override int GetHashCode() => OpcaoSelecionada.GetHashCode() * 37;
    }
}
