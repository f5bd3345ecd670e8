/*
 * Fixed descriptive metadata for the application. The Version getter returns a new 1.0.0 instance
 * on each read.
 */
using System;
using Verion.Infrastructure;

namespace ExemploSeletorLC.Wpf
{
    public class WpfApplicationMetaData : ApplicationMetadata
    {
        public string Name => "Projeto Exemplo";
        public string Description => "Exemple de projeto utilizando estrutura de Seletor.";
        public Version Version => new Version(1, 0, 0);
        public string FriendlyVersion => "ALPHA";
        public DevelopmentStage LifeState => DevelopmentStage.Alpha;
    }
}
