namespace ExemploSeletorLC.PainelDeControle
{
  #region OpcoesCicloDeVidaPainel

  /// <summary>
  /// Representa as opções da comunicação do ciclo de vida do painel de controle
  /// </summary>
  public enum OpcoesCicloDeVidaPainel
  {
    /// <summary>
    /// Cancelar
    /// </summary>
    Cancelar,

    /// <summary>
    /// Sair
    /// </summary>
    Sair
  }

  #endregion OpcoesCicloDeVidaPainel
}
