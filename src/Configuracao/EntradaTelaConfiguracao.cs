/*
 * An immutable input for the configuration screen that carries a single Inicializar flag and
 * compares by that flag's value.
 */
using System;

namespace ExemploSeletorLC.Configuracao
{
    public sealed class EntradaTelaConfiguracao : IEquatable<EntradaTelaConfiguracao>
    {
        public EntradaTelaConfiguracao(bool inicializar)
        {
            Inicializar = inicializar;
        }

        public bool Inicializar { get; }

        /// <summary>
        /// Null-aware: two nulls are equal, and Equals handles a null right operand.
        /// </summary>
        public static bool operator ==(EntradaTelaConfiguracao esquerda, EntradaTelaConfiguracao direita) => esquerda is null ? direita is null : esquerda.Equals(direita);
        public static bool operator !=(EntradaTelaConfiguracao esquerda, EntradaTelaConfiguracao direita) => !(esquerda == direita);
        public override bool Equals(object obj)
        {
            // Null or any other type is unequal. Otherwise the typed overload decides.
            if (!(obj is EntradaTelaConfiguracao))
                return false;
            else
                return Equals((EntradaTelaConfiguracao)obj);
        }
        public bool Equals(EntradaTelaConfiguracao outro)
        {
            // The cast to object makes this a plain reference check that skips the overloaded ==
            // operator.
            if ((object)outro == null)
                return false;
            else
                return this.Inicializar.Equals(outro.Inicializar);
        }
        public override int GetHashCode()
        {
            // This seeds a hash and multiplies it over the one field. In an unchecked context the
            // product wraps on overflow, and equal flags always give equal hashes, as Equals
            // requires.
            int hash = 1952991033;
            hash = hash * -1521134295 + this.Inicializar.GetHashCode();
            return hash;
        }
    }
}
