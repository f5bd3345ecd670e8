/*
 * Presentation model for a selector screen with a status bar, a group bar (Configuração/Operação)
 * and a screen bar (resumo/calendário), a swappable main content and a log panel. The constructor
 * builds every button, wires each to a `SynchronizedCommand` and shows the configuration content.
 * Clicking a primary button fills the group bar's secondary slot with buttons that match that
 * button. It then replaces `ConteudoPrincipal` with freshly built sample items. Secondary buttons
 * (On/Off, mais/menos) edit the selected item of the current content, but only when that content
 * is of the matching type. Navigation back or exit, or the `Configuracao` command, ends the run
 * through `Finish` with a `ResultadoSeletor` option.
 */
using ExemploSeletorLC.Seletor;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading;
using System.Threading.Tasks;
using Verion.Domain.Application.Messaging;
using Verion.Presentation.View;
using Verion.Presentation.View.Collections;
using Verion.Presentation.View.Components;
using Verion.Presentation.View.Components.Seletor;
using Verion.Presentation.View.UseCase;

namespace ExemploSeletorLC.ModeloApresentacao
{
	public class ModeloApresentacaoSeletor : PresentationModelBase<EntradaSeletor, ResultadoSeletor>, IModeloApresentacaoSeletor
	{
		private const String APRESENTADOR = "Seletor";

		/// <summary>
		/// Three status icons, each given a green and a red image name; handed to the status bar
		/// built in the constructor.
		/// </summary>
		private readonly SimpleObservableRangeCollection<IModeloApresentacaoIconeBarraStatus> iconeBarraStatus;

		private readonly IModeloApresentacaoBotaoInterativoBiFasico botaoConfiguracao;
		private readonly IModeloApresentacaoBotaoInterativoBiFasico botaoOperacao;

		/// <summary>
		/// Primary buttons of the group bar, in display order: configuration first, then operation.
		/// </summary>
		private readonly List<IModeloApresentacaoBotaoInterativoBiFasico> grupoTelasBotoesPrimarios;

		private readonly ModeloApresentacaoBotaoInterativo botaoLigar;
		private readonly ModeloApresentacaoBotaoInterativo botaoDesligar;

		private readonly ModeloApresentacaoBotaoInterativo botaoDiagnostico;
		private readonly ModeloApresentacaoBotaoInterativo botaoMais;
		private readonly ModeloApresentacaoBotaoInterativo botaoMenos;

		private readonly IModeloApresentacaoBotaoInterativoBiFasico botaoResumo;
		private readonly IModeloApresentacaoBotaoInterativoBiFasico botaoCalendario;

		/// <summary>
		/// Primary buttons of the screen bar: resumo first, then calendário.
		/// </summary>
		private readonly List<IModeloApresentacaoBotaoInterativoBiFasico> telasBotoesPrimarios;

		private IModeloApresentacaoBarraStatus barraStatus;
		private IModeloApresentacaoBarraBotoesInterativos barraGrupoTelas;
		private IModeloApresentacaoBarraBotoesInterativos barraTelas;

		private Boolean barrasLateraisVisiveis = true;

		private IModeloApresentacaoConteudoPrincipal conteudoPrincipal;

		/// <summary>
		/// These initial colors equal the ones passed to the bars in the constructor. Because the
		/// setters propagate only on change, assigning the same value again does not touch the
		/// buttons.
		/// </summary>
		private String corFundoBotaoPrimarioSelecionado = "#FFFFFF";
		private String corFundoBotaoPrimario = "#FFFFFF";
		private String corFundoBotaoSecundario = "#FFFFFF";
		private String corFundoBarraStatus = "#A3A3A3";

		private Boolean telaLogHabilitada;
		private Boolean telaLogVisivel;

		public ModeloApresentacaoSeletor(Bus bus, SynchronizationContext synchronizationContext)
			: base(bus)
		{
			this.PresenterTitle = APRESENTADOR;

			this.SynchronizationContext = synchronizationContext;

			this.iconeBarraStatus = new SimpleObservableRangeCollection<IModeloApresentacaoIconeBarraStatus>
			{
				new ModeloApresentacaoIconeBarraStatus("arrow_down_green", "arrow_down_red"),
				new ModeloApresentacaoIconeBarraStatus("arrow_up_green", "arrow_up_red"),
				new ModeloApresentacaoIconeBarraStatus("circle_green", "circle_red")
			};

			// Built before any button so that `BarraStatus` is set before the color setters can
			// use it; the status bar also receives the same synchronization context.
			this.BarraStatus = new ModeloApresentacaoBarraStatus(synchronizationContext, this.iconeBarraStatus, "Barra de Status", "#A3A3A3", "#323232", "#ED7D31");

			this.botaoConfiguracao = new ModeloApresentacaoBotaoInterativoBiFasico(new SynchronizedCommand(ExibirConfiguracao), null, true)
			{
				Imagem = "configuracao",
				Titulo = "Configuração"
			};

			this.botaoOperacao = new ModeloApresentacaoBotaoInterativoBiFasico(new SynchronizedCommand(ExibirOperacao), null, true)
			{
				Imagem = "operacao",
				Titulo = "Operação"
			};

			this.grupoTelasBotoesPrimarios = new List<IModeloApresentacaoBotaoInterativoBiFasico> { this.botaoConfiguracao, this.botaoOperacao };

			this.botaoLigar = new ModeloApresentacaoBotaoInterativo(new SynchronizedCommand(Ligar), null, true)
			{
				Titulo = "On"
			};

			this.botaoDesligar = new ModeloApresentacaoBotaoInterativo(new SynchronizedCommand(Desligar), null, true)
			{
				Titulo = "Off"
			};

			this.botaoDiagnostico = new ModeloApresentacaoBotaoInterativo(new SynchronizedCommand(Diagnostico), null, true)
			{
				Imagem = "diagnostico",
			};

			this.botaoMais = new ModeloApresentacaoBotaoInterativo(new SynchronizedCommand(Mais), null, true)
			{
				Imagem = "mais"
			};

			this.botaoMenos = new ModeloApresentacaoBotaoInterativo(new SynchronizedCommand(Menos), null, true)
			{
				Imagem = "menos"
			};

			// Must exist before `ExibirConfiguracao` runs at the end of the constructor, which
			// changes this bar's secondary buttons.
			this.BarraGrupoTelas = new ModeloApresentacaoBarraBotoesInterativos(this.grupoTelasBotoesPrimarios, null, "#FFFFFF", "#FFFFFF", "#A3A3A3", "#323232")
			{
				QuantidadeMaximaBotoes = 6
			};

			this.botaoResumo = new ModeloApresentacaoBotaoInterativoBiFasico(new SynchronizedCommand(ExibirResumo), false, true)
			{
				Imagem = "configuracao"
			};

			// This button's command runs `Configuracao`, which finishes the presenter with
			// `OpcoesSeletor.Configuracao`, so clicking it ends the run instead of swapping
			// content.
			this.botaoCalendario = new ModeloApresentacaoBotaoInterativoBiFasico(new SynchronizedCommand(Configuracao), false, true)
			{
				Imagem = "diagnostico"
			};

			this.telasBotoesPrimarios = new List<IModeloApresentacaoBotaoInterativoBiFasico> { this.botaoResumo, this.botaoCalendario };

			this.BarraTelas = new ModeloApresentacaoBarraBotoesInterativos(this.telasBotoesPrimarios, null, "#FFFFFF", "#FFFFFF", "#A3A3A3", "#323232")
			{
				QuantidadeMaximaBotoes = 6
			};

			this.ConteudosPrincipais = new ObservableCollection<IModeloApresentacaoConteudoPrincipal>();
			this.ItemsTelaLog = new ObservableCollection<IItemLog>();

			// Kept last: it needs `BarraGrupoTelas`, `botaoLigar` and `botaoDesligar` already
			// built. It selects the configuration button, adds On/Off as secondary buttons and
			// loads the 18-item content.
			ExibirConfiguracao(this.botaoConfiguracao);
		}

		public SynchronizationContext SynchronizationContext { get; }

		/// <summary>
		/// Notifies only when a different instance is assigned; reassigning the same object raises
		/// no change.
		/// </summary>
		public IModeloApresentacaoBarraStatus BarraStatus
		{
			get
			{
				return this.barraStatus;
			}
			set
			{
				if (!Object.ReferenceEquals(this.barraStatus, value))
				{
					this.barraStatus = value;
					this.OnPropertyChanged(nameof(BarraStatus));
				}
			}
		}

		public IModeloApresentacaoBarraBotoesInterativos BarraGrupoTelas
		{
			get
			{
				return this.barraGrupoTelas;
			}
			set
			{
				if (!Object.ReferenceEquals(this.barraGrupoTelas, value))
				{
					this.barraGrupoTelas = value;
					this.OnPropertyChanged(nameof(BarraGrupoTelas));
				}
			}
		}

		public IModeloApresentacaoBarraBotoesInterativos BarraTelas
		{
			get
			{
				return this.barraTelas;
			}
			set
			{
				if (!Object.ReferenceEquals(this.barraTelas, value))
				{
					this.barraTelas = value;
					this.OnPropertyChanged(nameof(BarraTelas));
				}
			}
		}

		public Boolean BarrasLateraisVisiveis
		{
			get
			{
				return this.barrasLateraisVisiveis;
			}
			set
			{
				if (this.barrasLateraisVisiveis != value)
				{
					this.barrasLateraisVisiveis = value;
					this.OnPropertyChanged(nameof(BarrasLateraisVisiveis));
				}
			}
		}

		public IModeloApresentacaoConteudoPrincipal ConteudoPrincipal
		{
			get
			{
				return this.conteudoPrincipal;
			}
			set
			{
				if (!Object.ReferenceEquals(this.conteudoPrincipal, value))
				{
					this.conteudoPrincipal = value;
					this.OnPropertyChanged(nameof(ConteudoPrincipal));
				}
			}
		}

		public ObservableCollection<IModeloApresentacaoConteudoPrincipal> ConteudosPrincipais { get; }

		/// <summary>
		/// On change, copies the new color to every primary button of both bars. It dereferences
		/// `barraGrupoTelas` and `barraTelas`, so both bars must already be set.
		/// </summary>
		public String CorFundoBotaoPrimarioSelecionado
		{
			get
			{
				return this.corFundoBotaoPrimarioSelecionado;
			}
			set
			{
				if (this.corFundoBotaoPrimarioSelecionado != value)
				{
					this.corFundoBotaoPrimarioSelecionado = value;
					this.OnPropertyChanged(nameof(CorFundoBotaoPrimarioSelecionado));

					foreach (var botaoPrimario in this.barraGrupoTelas.BotoesInterativosPrimarios)
						botaoPrimario.CorFundoSelecionado = this.corFundoBotaoPrimarioSelecionado.ToString();

					foreach (var botaoPrimario in this.barraTelas.BotoesInterativosPrimarios)
						botaoPrimario.CorFundoSelecionado = this.corFundoBotaoPrimarioSelecionado.ToString();
				}
			}
		}

		/// <summary>
		/// Same propagation as the selected color, applied to the primary buttons' normal
		/// background in both bars.
		/// </summary>
		public String CorFundoBotaoPrimario
		{
			get
			{
				return this.corFundoBotaoPrimario;
			}
			set
			{
				if (this.corFundoBotaoPrimario != value)
				{
					this.corFundoBotaoPrimario = value;
					this.OnPropertyChanged(nameof(CorFundoBotaoPrimario));

					foreach (var botaoPrimario in this.barraGrupoTelas.BotoesInterativosPrimarios)
						botaoPrimario.CorFundo = this.corFundoBotaoPrimario.ToString();

					foreach (var botaoPrimario in this.barraTelas.BotoesInterativosPrimarios)
						botaoPrimario.CorFundo = this.corFundoBotaoPrimario.ToString();
				}
			}
		}


		/// <summary>
		/// Applies to whatever secondary buttons the bars hold at the moment of the change. Buttons
		/// swapped in later by `AlterarBotoesSecundarios` keep their own color.
		/// </summary>
		public String CorFundoBotaoSecundario
		{
			get
			{
				return this.corFundoBotaoSecundario;
			}
			set
			{
				if (this.corFundoBotaoSecundario != value)
				{
					this.corFundoBotaoSecundario = value;
					this.OnPropertyChanged(nameof(CorFundoBotaoSecundario));

					foreach (var botaoSecundario in this.barraGrupoTelas.BotoesInterativosSecundarios)
						botaoSecundario.CorFundo = this.corFundoBotaoSecundario.ToString();

					foreach (var botaoSecundario in this.barraTelas.BotoesInterativosSecundarios)
						botaoSecundario.CorFundo = this.corFundoBotaoSecundario.ToString();
				}
			}
		}

		/// <summary>
		/// One value drives both the primary and the secondary background of the status bar. For
		/// example, setting "#323232" makes `CorFundoPrimaria` and `CorFundoSecundaria` both
		/// "#323232".
		/// </summary>
		public String CorFundoBarraStatus
		{
			get
			{
				return this.corFundoBarraStatus;
			}
			set
			{
				if (this.corFundoBarraStatus != value)
				{
					this.corFundoBarraStatus = value;
					this.OnPropertyChanged(nameof(CorFundoBarraStatus));

					this.barraStatus.CorFundoPrimaria = this.barraStatus.CorFundoSecundaria = this.corFundoBarraStatus;
				}
			}
		}

		/// <summary>
		/// Only stores and notifies. Nothing in this class reads it or ties it to `TelaLogVisivel`.
		/// </summary>
		public Boolean TelaLogHabilitada
		{
			get => this.telaLogHabilitada;
			set
			{
				if (this.telaLogHabilitada != value)
				{
					this.telaLogHabilitada = value;
					this.OnPropertyChanged(nameof(TelaLogHabilitada));
				}
			}
		}

		public Boolean TelaLogVisivel
		{
			get => this.telaLogVisivel;
			set
			{
				if (this.telaLogVisivel != value)
				{
					this.telaLogVisivel = value;
					this.OnPropertyChanged(nameof(TelaLogVisivel));
				}
			}
		}

		public ObservableCollection<IItemLog> ItemsTelaLog { get; }

		#region Métodos Seletor & IPresentationModel

		public void Dispose()
		{
			base.Dispose();
		}

		/// <summary>
		/// When the input asks for initialization, the screen returns to the configuration group
		/// and content before the base run starts, whatever screen was shown before.
		/// </summary>
		protected override void OnRunStarting(EntradaSeletor entrada)
		{
			if (entrada.Inicializar)
				ExibirConfiguracao(this.botaoConfiguracao);

			base.OnRunStarting(entrada);
		}

		/// <summary>
		/// Navigating back ends the run with `Voltar`, and leaving navigation ends it with
		/// `Cancelar`. The returned task is the one from `Finish`.
		/// </summary>
		protected override Task NavigationGotBackHandler(NavigationGotBack mensagem, CancellationToken tokenCancelamento)
		{
			return base.Finish(new ResultadoSeletor(OpcoesSeletor.Voltar));
		}

		protected override Task NavigationExitedHandler(NavigationExited mensagem, CancellationToken tokenCancelamento)
		{
			return base.Finish(new ResultadoSeletor(OpcoesSeletor.Cancelar));
		}

		/// <summary>
		/// As `async void`, callers cannot await completion. `ConfigureAwait(false)` matters only
		/// for the continuation, which has no further work.
		/// </summary>
		private async void Cancelar()
		{
			await base.Finish(new ResultadoSeletor(OpcoesSeletor.Cancelar)).ConfigureAwait(false);
		}

		private async void Configuracao()
		{
			await base.Finish(new ResultadoSeletor(OpcoesSeletor.Configuracao)).ConfigureAwait(false);
		}
		#endregion

		/// <summary>
		/// All property notifications go through the base class's `PropertyChangedDispatcher`
		/// rather than raising an event directly.
		/// </summary>
		protected void OnPropertyChanged(String propertyName)
		{
			this.PropertyChangedDispatcher.Notify(propertyName);
		}

		#region Manipulando Barra de Grupos de Telas

		/// <summary>
		/// The secondary buttons depend on which button arrives as the parameter, not on this
		/// method. Configuration gives On/Off, operation gives diagnóstico/mais/menos, and any
		/// other bi-phase button clears them. A parameter that is not a bi-phase button skips that
		/// step, but the content is still replaced.
		/// </summary>
		protected void ExibirConfiguracao(Object parameter)
		{
			if (parameter is ModeloApresentacaoBotaoInterativoBiFasico botao)
			{
				if (ReferenceEquals(botao, this.botaoConfiguracao))
					this.BarraGrupoTelas.AlterarBotoesSecundarios(new[] { this.botaoLigar, this.botaoDesligar });
				else if (ReferenceEquals(botao, this.botaoOperacao))
					this.BarraGrupoTelas.AlterarBotoesSecundarios(new[] { this.botaoDiagnostico, this.botaoMais, this.botaoMenos });
				else
					this.BarraGrupoTelas.RemoverBotoesSecundarios();

				botao.Selecionado = true;
			}

			// Items carry a Boolean value that `Ligar`/`Desligar` set. Only item 1 starts true.
			var itemsConteudoPrincipal = new ObservableCollection<DadosModeloApresentacaoConteudoPrincipal2>
			{
				new DadosModeloApresentacaoConteudoPrincipal2(1, "Item 1", true),
				new DadosModeloApresentacaoConteudoPrincipal2(2, "Item 2", false),
				new DadosModeloApresentacaoConteudoPrincipal2(3, "Item 3", false),
				new DadosModeloApresentacaoConteudoPrincipal2(4, "Item 4: Testando texto grande para que seja redimensionado automaticamente!", false),
				new DadosModeloApresentacaoConteudoPrincipal2(5, "Item 5", false),
				new DadosModeloApresentacaoConteudoPrincipal2(6, "Item 6", false),
				new DadosModeloApresentacaoConteudoPrincipal2(7, "Item 7", false),
				new DadosModeloApresentacaoConteudoPrincipal2(8, "Item 8", false),
				new DadosModeloApresentacaoConteudoPrincipal2(9, "Item 9", false),
				new DadosModeloApresentacaoConteudoPrincipal2(10, "Item 10", false),
				new DadosModeloApresentacaoConteudoPrincipal2(11, "Item 11", false),
				new DadosModeloApresentacaoConteudoPrincipal2(12, "Item 12", false),
				new DadosModeloApresentacaoConteudoPrincipal2(13, "Item 13", false),
				new DadosModeloApresentacaoConteudoPrincipal2(14, "Item 14", false),
				new DadosModeloApresentacaoConteudoPrincipal2(15, "Item 15", false),
				new DadosModeloApresentacaoConteudoPrincipal2(16, "Item 16", false),
				new DadosModeloApresentacaoConteudoPrincipal2(17, "Item 17", false),
				new DadosModeloApresentacaoConteudoPrincipal2(18, "Item 18", false)
			};

			// Each call builds a new content object, so edits made to the previous items are not
			// carried over.
			this.ConteudoPrincipal = new ModeloApresentacaoConteudoPrincipal2(itemsConteudoPrincipal);
		}

		/// <summary>
		/// Shares the button dispatch of `ExibirConfiguracao`. The content differs: items whose
		/// integer value is changed by `Mais`/`Menos`.
		/// </summary>
		protected void ExibirOperacao(Object parameter)
		{
			if (parameter is ModeloApresentacaoBotaoInterativoBiFasico botao)
			{
				if (ReferenceEquals(botao, this.botaoConfiguracao))
					this.BarraGrupoTelas.AlterarBotoesSecundarios(new[] { this.botaoLigar, this.botaoDesligar });
				else if (ReferenceEquals(botao, this.botaoOperacao))
					this.BarraGrupoTelas.AlterarBotoesSecundarios(new[] { this.botaoDiagnostico, this.botaoMais, this.botaoMenos });
				else
					this.BarraGrupoTelas.RemoverBotoesSecundarios();

				botao.Selecionado = true;
			}

			var itemsConteudoPrincipal = new ObservableCollection<DadosModeloApresentacaoConteudoPrincipal1>
			{
				new DadosModeloApresentacaoConteudoPrincipal1(1, "Item 1", 1),
				new DadosModeloApresentacaoConteudoPrincipal1(2, "Item 2", 2),
				new DadosModeloApresentacaoConteudoPrincipal1(3, "Item 3: Testando texto grande para que seja quebrado em mais de uma linha!", 3),
				new DadosModeloApresentacaoConteudoPrincipal1(4, "Item 4", 4),
				new DadosModeloApresentacaoConteudoPrincipal1(5, "Item 5", 5),
				new DadosModeloApresentacaoConteudoPrincipal1(6, "Item 6", 6),
				new DadosModeloApresentacaoConteudoPrincipal1(7, "Item 7", 7),
				new DadosModeloApresentacaoConteudoPrincipal1(8, "Item 8", 8),
				new DadosModeloApresentacaoConteudoPrincipal1(9, "Item 9", 9)
			};

			// Starts at `Count + 1` = 10 and runs through 100_000 inclusive, adding 99,991 items
			// for a total of 100,000. Each item's value equals its id, for example item 10 has
			// value 10.
			for (var i = itemsConteudoPrincipal.Count + 1; i <= 100_000; ++i)
				itemsConteudoPrincipal.Add(new DadosModeloApresentacaoConteudoPrincipal1(i, $"Item {i}: Testando texto grande para que seja redimensionado automaticamente!", i));

			this.ConteudoPrincipal = new ModeloApresentacaoConteudoPrincipal1(itemsConteudoPrincipal);
		}

		/// <summary>
		/// Loads summary items into a `ModeloApresentacaoResumo`. With that content shown, `Mais`,
		/// `Menos`, `Ligar` and `Desligar` do nothing because their type checks fail.
		/// </summary>
		protected void ExibirResumo(Object parameter)
		{
			if (parameter is ModeloApresentacaoBotaoInterativoBiFasico botao)
			{
				if (ReferenceEquals(botao, this.botaoConfiguracao))
					this.BarraGrupoTelas.AlterarBotoesSecundarios(new[] { this.botaoLigar, this.botaoDesligar });
				else if (ReferenceEquals(botao, this.botaoOperacao))
					this.BarraGrupoTelas.AlterarBotoesSecundarios(new[] { this.botaoDiagnostico, this.botaoMais, this.botaoMenos });
				else
					this.BarraGrupoTelas.RemoverBotoesSecundarios();

				botao.Selecionado = true;
			}

			var itemsConteudoPrincipal = new ObservableCollection<DadosResumoModeloApresentacaoConteudoPrincipal>
			{
				new DadosResumoModeloApresentacaoConteudoPrincipal(1, "Item 1"),
				new DadosResumoModeloApresentacaoConteudoPrincipal(2, "Item 2"),
				new DadosResumoModeloApresentacaoConteudoPrincipal(3, "Item 3"),
				new DadosResumoModeloApresentacaoConteudoPrincipal(4, "Item 4"),
				new DadosResumoModeloApresentacaoConteudoPrincipal(5, "Item 5"),
				new DadosResumoModeloApresentacaoConteudoPrincipal(6, "Item 6"),
				new DadosResumoModeloApresentacaoConteudoPrincipal(7, "Item 7"),
				new DadosResumoModeloApresentacaoConteudoPrincipal(8, "Item 8"),
				new DadosResumoModeloApresentacaoConteudoPrincipal(9, "Item 9"),
				new DadosResumoModeloApresentacaoConteudoPrincipal(10, "Item 10"),
				new DadosResumoModeloApresentacaoConteudoPrincipal(11, "Item 11"),
				new DadosResumoModeloApresentacaoConteudoPrincipal(12, "Item 12"),
				new DadosResumoModeloApresentacaoConteudoPrincipal(13, "Item 13"),
				new DadosResumoModeloApresentacaoConteudoPrincipal(14, "Item 14"),
				new DadosResumoModeloApresentacaoConteudoPrincipal(15, "Item 15"),
				new DadosResumoModeloApresentacaoConteudoPrincipal(16, "Item 16"),
				new DadosResumoModeloApresentacaoConteudoPrincipal(17, "Item 17"),
				new DadosResumoModeloApresentacaoConteudoPrincipal(18, "Item 18")
			};

			this.ConteudoPrincipal = new ModeloApresentacaoResumo(itemsConteudoPrincipal);
		}

		/// <summary>
		/// Marks the button selected and leaves no main content. The secondary buttons of the group
		/// bar are not changed.
		/// </summary>
		protected void ExibirCalendario(Object parameter)
		{
			if (parameter is ModeloApresentacaoBotaoInterativoBiFasico botao)
				botao.Selecionado = true;

			this.ConteudoPrincipal = null;
		}

		protected void Diagnostico(Object parameter)
		{
		}

		/// <summary>
		/// Acts only when the current content is the operation list and an item is selected. For
		/// example, a selected value of 5 becomes 6. Otherwise nothing happens.
		/// </summary>
		protected void Mais(Object parameter)
		{
			if (this.ConteudoPrincipal is ModeloApresentacaoConteudoPrincipal1 conteudoPrincipal1 && conteudoPrincipal1.ItemSelecionado != null)
				conteudoPrincipal1.ItemSelecionado.Valor += 1;
		}

		/// <summary>
		/// Same guard as `Mais`. A selected value of 5 becomes 4, and no lower bound is applied
		/// here.
		/// </summary>
		protected void Menos(Object parameter)
		{
			if (this.ConteudoPrincipal is ModeloApresentacaoConteudoPrincipal1 conteudoPrincipal1 && conteudoPrincipal1.ItemSelecionado != null)
				conteudoPrincipal1.ItemSelecionado.Valor -= 1;
		}

		/// <summary>
		/// Acts only on the configuration content (`ModeloApresentacaoConteudoPrincipal2`) with a
		/// selected item, setting its value to true. For example, pressing On with item 2 selected
		/// turns it true.
		/// </summary>
		protected void Ligar(Object parameter)
		{
			if (this.ConteudoPrincipal is ModeloApresentacaoConteudoPrincipal2 conteudoPrincipal2 && conteudoPrincipal2.ItemSelecionado != null)
				conteudoPrincipal2.ItemSelecionado.Valor = true;
		}

		/// <summary>
		/// Mirror of `Ligar`: sets the selected configuration item to false, and does nothing for
		/// other content types or when no item is selected.
		/// </summary>
		protected void Desligar(Object parameter)
		{
			if (this.ConteudoPrincipal is ModeloApresentacaoConteudoPrincipal2 conteudoPrincipal2 && conteudoPrincipal2.ItemSelecionado != null)
				conteudoPrincipal2.ItemSelecionado.Valor = false;
		}
		#endregion

		/// <summary>
		/// Visibility changes go through the property so that the view receives `TelaLogVisivel`
		/// notifications.
		/// </summary>
		public void ExibirTelaLog()
		{
			this.TelaLogVisivel = true;
		}

		public void EsconderTelaLog()
		{
			this.TelaLogVisivel = false;
		}

		/// <summary>
		/// Appends in call order; the observable collection raises its change event for the view.
		/// </summary>
		public void AdicionarItemTelaLog(IItemLog itemLog)
		{
			this.ItemsTelaLog.Add(itemLog);
		}

		/// <summary>
		/// Removes all log entries but leaves the panel's visibility as it is.
		/// </summary>
		public void LimparTelaLog()
		{
			this.ItemsTelaLog.Clear();
		}
	}
}
