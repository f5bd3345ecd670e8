namespace ExemploSeletorLC.Seletor
{
  #region OpcoesSeletor

  /// <summary>
  /// Representa as opções da comunicação do seletor
  /// </summary>
  public enum OpcoesSeletor
  {
    /// <summary>
    /// Cancelar
    /// </summary>
    Cancelar,

    /// <summary>
    /// Voltar
    /// </summary>
    Voltar,

    /// <summary>
    /// Configuração
    /// </summary>
    Configuracao
  }

  #endregion OpcoesSeletor
}
