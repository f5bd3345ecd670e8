/*
 * An immutable value that carries the message Bus into the panel lifecycle. RunAsync rejects it
 * when the Bus is null. The equality operators, both Equals overloads and GetHashCode all depend
 * on Bus alone, so two entries holding equal Bus values compare equal.
 */
using System;
using Verion.Domain.Application.Messaging;

namespace ExemploSeletorLC.PainelDeControle
{
    /// <summary>
    /// Entrada do ciclo de vida da aplicação.
    /// </summary>
    public struct EntradaCicloDeVidaPainel : IEquatable<EntradaCicloDeVidaPainel>
    {
        public EntradaCicloDeVidaPainel(Bus bus)
        {
            Bus = bus;
        }

        public Bus Bus { get; }

        /// <summary>
        /// Verifica dois valores são iguais.
        /// </summary>
        public static bool operator ==(EntradaCicloDeVidaPainel esquerda, EntradaCicloDeVidaPainel direita) => esquerda.Equals(direita);

        /// <summary>
        /// Verifica dois valores são diferentes.
        /// </summary>
        public static bool operator !=(EntradaCicloDeVidaPainel esquerda, EntradaCicloDeVidaPainel direita) => !(esquerda == direita);

        /// <summary>
        /// The is check returns false for null and for other types before the unboxing cast runs.
        /// </summary>
        public override bool Equals(object objeto)
        {
            if (!(objeto is EntradaCicloDeVidaPainel))
                return false;

            return Equals((EntradaCicloDeVidaPainel)objeto);
        }

        public bool Equals(EntradaCicloDeVidaPainel outro)
        {
            // Equality is delegated entirely to the Bus's own Equals.
            return Bus.Equals(outro.Bus);
        }

        public override int GetHashCode()
        {
            // The hash is derived from Bus only, which keeps it consistent with Equals.
            return HashCode.Combine(Bus);
        }
    }
}
