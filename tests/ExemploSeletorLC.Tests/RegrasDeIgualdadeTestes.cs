/*
 * Pins the value equality of the selector, configuration-screen and control-panel inputs and
 * results. The == and != operators must accept null on either side, and Equals and GetHashCode
 * must agree for equal values built separately. Each theory row supplies a value, an equal copy
 * and a differing value.
 */
using ExemploSeletorLC.Configuracao;
using ExemploSeletorLC.PainelDeControle;
using ExemploSeletorLC.Seletor;
using Verion.Domain.Application.Messaging;
using Xunit;

namespace ExemploSeletorLC.Tests
{
    /// <summary>
    /// As regras de igualdade das entradas e resultados em que o ciclo de vida se apoia.
    /// </summary>
    public class RegrasDeIgualdadeTestes
    {
        [Fact]
        public void OperadoresComparamComNuloSemLancar()
        {
            ResultadoSeletor nenhum = null;

            Assert.True(nenhum == null);
            Assert.False(new ResultadoSeletor(OpcoesSeletor.Voltar) == null);
            // Null on the left against a real value must compare unequal rather than throw.
            Assert.True(nenhum != new ResultadoSeletor(OpcoesSeletor.Voltar));
            Assert.True(new ResultadoSeletor(OpcoesSeletor.Voltar) == new ResultadoSeletor(OpcoesSeletor.Voltar));
            Assert.True(new ResultadoSeletor(OpcoesSeletor.Voltar) != new ResultadoSeletor(OpcoesSeletor.Configuracao));

            EntradaSeletor entradaSeletor = null;
            Assert.True(entradaSeletor == null);
            // Here the null sits on the right side of the operator.
            Assert.True(new EntradaSeletor(true) != entradaSeletor);

            ResultadoTelaConfiguracao resultadoTelaConfiguracao = null;
            Assert.True(resultadoTelaConfiguracao == null);
            Assert.True(resultadoTelaConfiguracao != new ResultadoTelaConfiguracao(OpcoesTelaConfiguracao.Salvar));

            ResultadoCicloDeVidaPainel resultadoCicloDeVidaPainel = null;
            Assert.True(resultadoCicloDeVidaPainel == null);
            Assert.True(new ResultadoCicloDeVidaPainel(OpcoesCicloDeVidaPainel.Sair) != resultadoCicloDeVidaPainel);
        }

        public static TheoryData<object, object, object> Valores()
        {
            // The first two panel inputs share this Bus and must be equal; the third gets its own
            // new Bus and must not be.
            var bus = new Bus();
            return new TheoryData<object, object, object>
            {
                { new EntradaSeletor(true), new EntradaSeletor(true), new EntradaSeletor(false) },
                { new EntradaTelaConfiguracao(true), new EntradaTelaConfiguracao(true), new EntradaTelaConfiguracao(false) },
                { new EntradaCicloDeVidaPainel(bus), new EntradaCicloDeVidaPainel(bus), new EntradaCicloDeVidaPainel(new Bus()) },
                { new ResultadoSeletor(OpcoesSeletor.Configuracao), new ResultadoSeletor(OpcoesSeletor.Configuracao), new ResultadoSeletor(OpcoesSeletor.Cancelar) },
                { new ResultadoTelaConfiguracao(OpcoesTelaConfiguracao.Salvar), new ResultadoTelaConfiguracao(OpcoesTelaConfiguracao.Salvar), new ResultadoTelaConfiguracao(OpcoesTelaConfiguracao.Descartar) },
                { new ResultadoCicloDeVidaPainel(OpcoesCicloDeVidaPainel.Sair), new ResultadoCicloDeVidaPainel(OpcoesCicloDeVidaPainel.Sair), new ResultadoCicloDeVidaPainel(OpcoesCicloDeVidaPainel.Cancelar) }
            };
        }

        /// <summary>
        /// Runs once for each row of Valores, binding the row's three objects in order.
        /// </summary>
        [Theory]
        [MemberData(nameof(Valores))]
        public void IgualdadeDeValorEHash(object valor, object igual, object diferente)
        {
            Assert.True(valor.Equals(igual));
            // Equal values must give equal hashes, otherwise hashed collections would treat them
            // as distinct keys.
            Assert.Equal(valor.GetHashCode(), igual.GetHashCode());
            Assert.False(valor.Equals(diferente));
            // Equals must return false for null and for an object of another type instead of
            // throwing.
            Assert.False(valor.Equals(null));
            Assert.False(valor.Equals(new object()));
        }
    }
}
