/*
 * A WPF view for the configuration screen that also acts as its Presenter: RunAsync and Dispose
 * are passed on to the injected model through its PresentationModelBase. Dependency properties on
 * the control take a title and brushes, and their change callbacks copy them onto the model, with
 * brushes turned into strings. The model itself becomes mainGrid's DataContext, while the control
 * serves as its own DataContext.
 */
using System.Windows.Media;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using Verion.Presentation.View;
using Verion.Presentation.View.UseCase;

namespace ExemploSeletorLC.Configuracao
{
    public partial class TelaConfiguracao : UserControl, Presenter<EntradaTelaConfiguracao, ResultadoTelaConfiguracao>
    {
        /// <summary>
        /// The change callback, not a binding, places this model on mainGrid's DataContext.
        /// </summary>
        public static readonly DependencyProperty ModeloApresentacaoTelaConfiguracaoProperty = DependencyProperty.Register(nameof(ModeloApresentacaoTelaConfiguracao), typeof(IModeloApresentacaoTelaConfiguracao), typeof(TelaConfiguracao), new FrameworkPropertyMetadata(null, OnModeloApresentacaoChanged));

        public static readonly DependencyProperty TituloProperty = DependencyProperty.Register(nameof(Titulo), typeof(string), typeof(TelaConfiguracao), new FrameworkPropertyMetadata(null, OnTituloChanged));

        /// <summary>
        /// CorTitulo and the background properties are WPF brushes. They reach the model as
        /// strings through Brush.ToString(), a solid brush's colour (#AARRGGBB).
        /// </summary>
        public static readonly DependencyProperty CorTituloProperty = DependencyProperty.Register(nameof(CorTitulo), typeof(Brush), typeof(TelaConfiguracao), new FrameworkPropertyMetadata(null, OnCorTituloChanged));

        public static readonly DependencyProperty CorFundoPrimariaProperty = DependencyProperty.Register(nameof(CorFundoPrimaria), typeof(Brush), typeof(TelaConfiguracao), new FrameworkPropertyMetadata(null, OnCorFundoPrimariaChanged));
        public static readonly DependencyProperty CorFundoSecundariaProperty = DependencyProperty.Register(nameof(CorFundoSecundaria), typeof(Brush), typeof(TelaConfiguracao), new FrameworkPropertyMetadata(null, OnCorFundoSecundariaChanged));

        public TelaConfiguracao(IModeloApresentacaoTelaConfiguracao modeloApresentacaoPaginaTelaConfiguracao)
        {
            // The control is its own DataContext, and only mainGrid's DataContext is switched to
            // the model below.
            DataContext = this;
            InitializeComponent();

            // This is set after InitializeComponent because the change callback writes to
            // mainGrid.
            ModeloApresentacaoTelaConfiguracao = modeloApresentacaoPaginaTelaConfiguracao;
        }

        /// <summary>
        /// The cast throws if the model implements the interface without deriving from
        /// PresentationModelBase with these type arguments, and both Dispose and RunAsync go
        /// through it.
        /// </summary>
        public PresentationModelBase<EntradaTelaConfiguracao, ResultadoTelaConfiguracao> ModeloApresentacaoBase => (PresentationModelBase<EntradaTelaConfiguracao, ResultadoTelaConfiguracao>)ModeloApresentacaoTelaConfiguracao;

        public IModeloApresentacaoTelaConfiguracao ModeloApresentacaoTelaConfiguracao
        {
            get => (IModeloApresentacaoTelaConfiguracao)GetValue(ModeloApresentacaoTelaConfiguracaoProperty);
            set => SetValue(ModeloApresentacaoTelaConfiguracaoProperty, value);
        }
        public string Titulo
        {
            get => (string)GetValue(TituloProperty);
            set => SetValue(TituloProperty, value);
        }
        public Brush CorTitulo
        {
            get => (Brush)GetValue(CorTituloProperty);
            set => SetValue(CorTituloProperty, value);
        }
        public Brush CorFundoPrimaria
        {
            get => (Brush)GetValue(CorFundoPrimariaProperty);
            set => SetValue(CorFundoPrimariaProperty, value);
        }
        public Brush CorFundoSecundaria
        {
            get => (Brush)GetValue(CorFundoSecundariaProperty);
            set => SetValue(CorFundoSecundariaProperty, value);
        }
        /// <summary>
        /// Title reads the control's own Titulo property, not the model's.
        /// </summary>
        public string Title => Titulo;

        public void Dispose() => ModeloApresentacaoBase.Dispose();
        /// <summary>
        /// The run, its result and its cancellation all belong to the model, and the view only
        /// passes the call on.
        /// </summary>
        public Task<ResultadoTelaConfiguracao> RunAsync(EntradaTelaConfiguracao entrada, PresentationExecutionContext contexto, CancellationToken cancellationToken = default)
            => ModeloApresentacaoBase.RunAsync(entrada, contexto, cancellationToken);

        private static void OnModeloApresentacaoChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // A null new value clears the grid's DataContext.
            if (d is TelaConfiguracao paginaTelaConfiguracao && e.OldValue != e.NewValue)
                paginaTelaConfiguracao.mainGrid.DataContext = e.NewValue;
        }
        private static void OnTituloChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Only non-null strings are passed on, and only while a model is set. A title set
            // before the model arrives stays on the control and is not sent later.
            if (d is TelaConfiguracao paginaTelaConfiguracao && paginaTelaConfiguracao.ModeloApresentacaoTelaConfiguracao != null && e.OldValue != e.NewValue && e.NewValue is string novoTitulo)
                paginaTelaConfiguracao.ModeloApresentacaoTelaConfiguracao.Titulo = novoTitulo;
        }
        private static void OnCorTituloChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // For a solid brush of the default title colour, ToString gives #FFED7D31, while the
            // model's default is #ED7D31. A null brush is not passed on, so the model keeps its
            // last colour.
            if (d is TelaConfiguracao paginaTelaConfiguracao && e.OldValue != e.NewValue && e.NewValue is Brush novoCor)
                paginaTelaConfiguracao.ModeloApresentacaoTelaConfiguracao.CorTitulo = novoCor.ToString();
        }
        private static void OnCorFundoPrimariaChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is TelaConfiguracao paginaTelaConfiguracao && e.OldValue != e.NewValue && e.NewValue is Brush novoCor)
                paginaTelaConfiguracao.ModeloApresentacaoTelaConfiguracao.CorFundoPrimaria = novoCor.ToString();
        }

        private static void OnCorFundoSecundariaChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is TelaConfiguracao paginaTelaConfiguracao && e.OldValue != e.NewValue && e.NewValue is Brush novoCor)
                paginaTelaConfiguracao.ModeloApresentacaoTelaConfiguracao.CorFundoSecundaria = novoCor.ToString();
        }
    }
}
