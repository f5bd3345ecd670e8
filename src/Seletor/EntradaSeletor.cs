using System;

namespace ExemploSeletorLC.Seletor
{
    /// <summary>
    /// Entrada do caso de uso <see cref="PaginaSeletor"/>.
    /// </summary>
    public sealed class EntradaSeletor : IEquatable<EntradaSeletor>
    {
        /// <summary>
        /// Immutable input telling the selector page whether it is being pushed fresh or resumed.
        /// </summary>
        public EntradaSeletor(bool inicializar)
        {
            Inicializar = inicializar;
        }
        /// <summary>
        /// Informa se tem que inicializar.
        /// </summary>
        public bool Inicializar { get; }

        /// <summary>
        /// Verifica se duas instâncias de <see cref="EntradaSeletor"/> são o mesmo valor.
        /// </summary>
        public static bool operator ==(EntradaSeletor esquerda, EntradaSeletor direita) => esquerda is null ? direita is null : esquerda.Equals(direita);

        /// <summary>
        /// Verifica se duas instâncias de <see cref="EntradaSeletor"/> são diferentes.
        /// </summary>
        public static bool operator !=(EntradaSeletor esquerda, EntradaSeletor direita) => !(esquerda == direita);

        /// <summary>
        /// Verifica se a instância é igual ao objeto passado como referêcia.
        /// </summary>
        /// <param name="obj">O objeto a ser verificado.</param>
        public override bool Equals(object obj)
        {
            // Non-EntradaSeletor values, including null, compare unequal.
            if(obj is EntradaSeletor)
                return Equals((EntradaSeletor)obj);

            return false;
        }

        /// <summary>
        /// Verifica se a instância é igual ao objeto passado como referêcia.
        /// </summary>
        /// <param name="outro">O objeto a ser verificado.</param>
        public bool Equals(EntradaSeletor outro)
        {
            // Null is never equal; otherwise equality rests only on Inicializar.
            return outro is not null && Inicializar.Equals(outro.Inicializar);
        }

        /// <inheritdoc/>
        public override int GetHashCode()
        {
            // Hash is built only from Inicializar, so equal values always hash the same.
            int hashCode = 1952991033;
            hashCode = hashCode * -1521134295 + Inicializar.GetHashCode();
            return hashCode;
        }
    }
}
