/*
 * Turns a bool into the label "Ligado" or "Desligado" for display, and turns those labels back
 * into a bool.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace ExemploSeletorLC.Apresentacao
{
  public class ConversorBooleanParaTexto : IValueConverter
  {
    private const string Ligado = "Ligado";

    private const string Desligado = "Desligado";

    /// <summary>
    /// A non-bool value, including null, becomes an empty string rather than a label.
    /// </summary>
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
      if (value is bool boolean)
      {
        return boolean ? Ligado : Desligado;
      }

      return string.Empty;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
      if (value is string text)
      {
        if (text == Ligado)
          return true;
        if (text == Desligado)
          return false;
      }

      // Unknown strings and non-string values all come back as false. Only "Ligado" gives true.
      return false;
    }
  }
}
