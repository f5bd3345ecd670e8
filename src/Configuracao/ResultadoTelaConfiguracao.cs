/*
 * An immutable result of the configuration screen that holds the option the user chose and
 * compares by that option.
 */
using System;

namespace ExemploSeletorLC.Configuracao
{
    public class ResultadoTelaConfiguracao
    {
        public ResultadoTelaConfiguracao(OpcoesTelaConfiguracao opcaoSelecionada)
        {
            OpcaoSelecionada = opcaoSelecionada;
        }
        public OpcoesTelaConfiguracao OpcaoSelecionada { get; }

        /// <summary>
        /// Null-aware: two nulls are equal, and Equals handles a null right operand.
        /// </summary>
        public static bool operator ==(ResultadoTelaConfiguracao esquerda, ResultadoTelaConfiguracao direita) => esquerda is null ? direita is null : esquerda.Equals(direita);
        public static bool operator !=(ResultadoTelaConfiguracao esquerda, ResultadoTelaConfiguracao direita) => !(esquerda == direita);
        public override bool Equals(object obj)
        {
            // as gives null for both null and other types, so both cases return false.
            ResultadoTelaConfiguracao outro = obj as ResultadoTelaConfiguracao;
            return (object)outro != null && OpcaoSelecionada.Equals(outro.OpcaoSelecionada);
        }
        /// <summary>
        /// Equal options give equal hashes, and multiplying by 37 keeps that property: a hash of 2,
        /// for example, becomes 74.
        /// </summary>
        public override int GetHashCode() => OpcaoSelecionada.GetHashCode() * 37;
    }
}
