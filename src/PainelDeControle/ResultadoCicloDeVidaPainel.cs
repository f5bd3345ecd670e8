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
        /// Null-aware, as ResultadoSeletor's: two nulls are equal, and null differs from any result.
        /// </summary>
        public static bool operator ==(ResultadoCicloDeVidaPainel esquerda, ResultadoCicloDeVidaPainel direita) => esquerda is null ? direita is null : esquerda.Equals(direita);

        public static bool operator !=(ResultadoCicloDeVidaPainel esquerda, ResultadoCicloDeVidaPainel direita) => !(esquerda == direita);

        public override bool Equals(object obj)
        {
            if (obj is ResultadoCicloDeVidaPainel outro)
                return Equals(outro);

            return false;
        }
        public bool Equals(ResultadoCicloDeVidaPainel outro)
        {
            // Null is never equal; otherwise only the option is compared.
            return outro is not null && OpcaoSelecionada == outro.OpcaoSelecionada;
        }

        public override int GetHashCode()
        {
            return System.HashCode.Combine(OpcaoSelecionada);
        }
    }
}
