namespace ExemploSeletorLC.PainelDeControle
{
    /// <summary>
    /// Saída do Ciclo de Vida da aplicação.
    /// </summary>
    public class ResultadoCicloDeVidaPainel
    {
        public ResultadoCicloDeVidaPainel(OpcoesCicloDeVidaPainel opcaoSelecionada)
        {
            OpcaoSelecionada = opcaoSelecionada;
        }
        public OpcoesCicloDeVidaPainel OpcaoSelecionada { get; }

        /// <summary>
        /// A null left operand throws, unlike ResultadoSeletor's null-aware operator.
        /// </summary>
        public static bool operator ==(ResultadoCicloDeVidaPainel esquerda, ResultadoCicloDeVidaPainel direita) => esquerda.Equals(direita);

        public static bool operator !=(ResultadoCicloDeVidaPainel esquerda, ResultadoCicloDeVidaPainel direita) => !(esquerda == direita);

        public override bool Equals(object obj)
        {
            if (obj is ResultadoCicloDeVidaPainel outro)
                return Equals(outro);

            return false;
        }
        public bool Equals(ResultadoCicloDeVidaPainel outro)
        {
            // Passing null throws here; only the option is compared.
            return OpcaoSelecionada == outro.OpcaoSelecionada;
        }

        public override int GetHashCode()
        {
            return System.HashCode.Combine(OpcaoSelecionada);
        }
    }
}
